/*
 * Names integer save-format codes. The members are not in value order, and several of them share a
 * value.
 */
namespace MultiConvert
{
    public enum WDSaveFormat
    {
        wdFormatDocument = 0,
        wdFormatDOSText = 4,
        wdFormatDOSTextLineBreaks = 5,
        wdFormatEncodedText = 7,
        wdFormatFilteredHTML = 10,
        wdFormatHTML = 8,
        wdFormatRTF = 6,
        wdFormatTemplate = 1,
        wdFormatText = 2,
        wdFormatTextLineBreaks = 3,
        /// <summary>
        /// This member shares 7 with wdFormatEncodedText, so Enum.ToString on 7 may print either
        /// name. Compare values, not names.
        /// </summary>
        wdFormatUnicodeText = 7,
        wdFormatWebArchive = 9,
        wdFormatXML = 11,
        wdFormatDocument97 = 0,
        wdFormatDocumentDefault = 16,
        wdFormatPDF = 17,
        wdFormatTemplate97 = 1,
        wdFormatXMLDocument = 12,
        wdFormatXMLDocumentMacroEnabled = 13,
        wdFormatXMLTemplate = 14,
        wdFormatXMLTemplateMacroEnabled = 15,
        /// <summary>
        /// 0x12 is 18, one above wdFormatPDF.
        /// </summary>
        wdFormatXPS = 0x12
    }
}
