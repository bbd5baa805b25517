/*
 * Base of the application wrappers, defining the lifecycle Main calls in order:
 * ArrangeApplication, OpenDocument, ConvertDocument, CloseDocuments, ReArrangeApplication. The
 * factory maps a COM program name to the matching wrapper.
 */
namespace MultiConvert
{
    using MultiConvert.Properties;

    public abstract class MultiConvertApplicationWrapper
    {
        internal object Application { get; set; }

        internal MultiConvertDocumentConverter Document { get; set; }

        protected MultiConvertApplicationWrapper()
        { }

        public static MultiConvertApplicationWrapper ApplicationFactory( string application )
        {
            switch ( application )
            {
                case "SolidEdge.Application":
                    return new SEApplicationWrapper();
                case "Word.Application":
                    return new MSWordWrapper();
            }

            // Any other name ends in a ConvertException whose resource message names the requested
            // application.
            throw new ConvertException( string.Format( Resources.ExCanNotGetApplicationWrapper, application.ToString() ) );
        }

        public abstract void ArrangeApplication();

        public abstract void OpenDocument( string fromFile );

        public abstract string ConvertDocument( string convertMethod, string toFileName );

        public abstract void CloseDocuments();

        public abstract void ReArrangeApplication();
    }
}
