/*
 * Drives the "Word.Application" COM server for .doc sources: the constructor attaches to a running
 * instance or starts one, OpenDocument opens the source and wraps it in an MSWDocumentConverter,
 * ConvertDocument passes the method and target path to that converter, and CloseDocuments closes
 * it. ArrangeApplication and ReArrangeApplication have nothing to do here.
 */
namespace MultiConvert
{
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using Reflection = System.Reflection;

    public sealed class MSWordWrapper : MultiConvertApplicationWrapper
    {
        /// <summary>
        /// Shadows the base property with a typed view; the value lives in the base property, so
        /// base-class callers see the same object, and the cast throws if another type was stored.
        /// </summary>
        internal new IMswApplication Application
        {
            get { return ( IMswApplication ) base.Application; }
            set { base.Application = value; }
        }

        internal new MSWDocumentConverter Document
        {
            get { return ( MSWDocumentConverter ) base.Document; }
            set { base.Document = value; }
        }

        internal IMswDocuments Documents;

        [EnvironmentPermission( SecurityAction.LinkDemand, Unrestricted = true )]
        public MSWordWrapper()
        {
            // GetActiveObject throws COMException when no instance is registered as running, which
            // leads to creating a new one.
            try
            {
                Application = ( IMswApplication ) Marshal.GetActiveObject( "Word.Application" );
                Documents = Application.Documents;
            }
            catch ( COMException )
            {
                Application = new MswApplicationClass();
                Documents = Application.Documents;
            }
        }

        public override void OpenDocument( string fromFile )
        {
            // Only the file name is given; every optional argument is passed as Missing so the
            // application uses its defaults.
            IMswDocument document = Application.Documents.Open( fromFile, Reflection.Missing.Value, Reflection.Missing.Value, Reflection.Missing.Value, Reflection.Missing.Value, Reflection.Missing.Value, Reflection.Missing.Value, Reflection.Missing.Value, Reflection.Missing.Value, Reflection.Missing.Value, Reflection.Missing.Value
                , Reflection.Missing.Value, Reflection.Missing.Value, Reflection.Missing.Value, Reflection.Missing.Value, Reflection.Missing.Value );

            Document = new MSWDocumentConverter( document, this );
            Document.RefreshFields();
        }

        public override void CloseDocuments()
        {
            // Closes only the document opened here; false leaves its file as it was.
            Document.Document.Close( false, Reflection.Missing.Value, Reflection.Missing.Value );
        }

        public override string ConvertDocument( string convertMethod, string toFileName )
        {
            return Document.convert( convertMethod, toFileName );
        }

        /// <summary>
        /// The empty bodies satisfy the lifecycle Main calls; no alert settings are changed for
        /// this application.
        /// </summary>
        public override void ArrangeApplication()
        { }

        public override void ReArrangeApplication()
        { }
    }
}
