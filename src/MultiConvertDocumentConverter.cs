/*
 * Base of the document converters; convert returns a status message, kept in ConversionResult
 * while a conversion runs.
 */
namespace MultiConvert
{
    public abstract class MultiConvertDocumentConverter
    {
        protected string ConversionResult;

        internal abstract string convert( string ConvertMethod, string toFileName );
    }
}
