/*
 * Turns a method name into a Word save. convert maps "doc2pdf" and "doc2doc" to a save format and
 * hands it to saveAs, which writes through the wrapped document's SaveAs and sets ConversionResult
 * to the success message. Any other method leaves the not-implemented message. RefreshFields
 * updates the header fields on its own and is not called by convert.
 */
namespace MultiConvert
{
    using System;
    using System.Reflection;
    using MultiConvert.Properties;

    /// <summary>
    /// Saves a Word document as PDF or as .doc.
    /// </summary>
    class MSWDocumentConverter : MultiConvertDocumentConverter
    {
        MSWordWrapper Application;

        /// <summary>
        /// The document that both RefreshFields and saveAs work on; it is set once in the
        /// constructor.
        /// </summary>
        internal IMswDocument Document;

        public MSWDocumentConverter( IMswDocument WordDoc, MSWordWrapper Base )
        {
            Application = Base;
            Document = WordDoc;
        }

        /// <summary>
        /// Updates the fields in every header of every section; the collections are one-based.
        /// </summary>
        internal void RefreshFields()
        {
            IMswSections sections = Document.Sections;
            // The bound is <= Count because the items run from 1. A document with two sections of
            // three headers each makes six Update calls.
            for ( int i = 1; i <= sections.Count; i++ )
            {
                IMswHeadersFooters headers = sections.Item( i ).Headers;
                for ( int j = 1; j <= headers.Count; j++ )
                {
                    headers.Item( j ).Range.Fields.Update();
                }
            }
        }

        internal override string convert( string ConvertMethod, string toFileName )
        {
            // This is reset on each call, so a saveAs that throws leaves the failure message here
            // rather than an earlier success.
            ConversionResult = Resources.MsgConvFailed;

            // The match is exact and case-sensitive, so "DOC2PDF" falls to default.
            switch ( ConvertMethod )
            {
                case "doc2pdf":
                    saveAs( toFileName, WDSaveFormat.wdFormatPDF );
                    break;

                case "doc2doc":
                    saveAs( toFileName, WDSaveFormat.wdFormatDocument );
                    break;

                default:
                    ConversionResult = Resources.MsgNoConvImplemented;
                    break;
            }
            return ConversionResult;
        }

        private void saveAs( string toFileName, WDSaveFormat format )
        {
            try
            {
                // Missing.Value leaves each optional SaveAs argument at Word's default.
                Document.SaveAs( toFileName, format, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value
                    , Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value );

                // Reached only when SaveAs returned without throwing.
                ConversionResult = Resources.MsgConvSuccess;
            }
            catch ( Exception ex )
            {
                // ex.ToString() puts the type, message and stack trace into the message, and ex
                // stays as the inner exception.
                throw new ConvertException( ex.ToString(), ex );
            }
        }
    }
}
