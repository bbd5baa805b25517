// Stand-in for the CAD program's SolidEdgeFramework type library: no CAD system runs here. These
// plain classes hold only the members that MultiConvert calls; Documents.Open reads a document
// from a text file, one item a line (see README).
namespace SolidEdgeFramework
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;

    public enum DocumentTypeConstants { igAssemblyDocument, igSheetMetalDocument, igWeldmentAssemblyDocument }

    /// <summary>
    /// A collection of the stand-in: Item is one-based, and an index outside 1..Count throws.
    /// </summary>
    public class ItemList<T> : List<T>
    {
        public T Item( int index )
        {
            return this[ index - 1 ];
        }
    }

    public class Application
    {
        public bool Visible { get; set; }

        public bool DisplayAlerts { get; set; }

        public object ApplicationEvents { get; } = new DISEApplicationEvents_Event();

        public Documents Documents { get; }

        public object ActiveDocument { get; internal set; }

        public DocumentTypeConstants ActiveDocumentType { get; internal set; }

        public object ActiveWindow { get; } = new Window();

        public Application()
        {
            Documents = new Documents( this );
        }
    }

    public class DISEApplicationEvents_Event
    { }

    public class Window
    {
        public View View { get; } = new View();
    }

    public class View
    {
        public void Update()
        { }
    }

    /// <summary>
    /// The documents that are open, in the order of opening.
    /// </summary>
    public class Documents : ItemList<object>
    {
        readonly Application Application;

        internal Documents( Application application )
        {
            Application = application;
        }

        /// <summary>
        /// Opens a .psm file as a sheet-metal part and any other file as an assembly, which is a
        /// weldment when the file has a line "weldment". A file that cannot be read throws the COM
        /// error of a file that can not be opened.
        /// </summary>
        public object Open( string fileName, params object[] options )
        {
            string[][] lines;
            try
            {
                lines = File.ReadAllLines( fileName )
                    .Select( line => line.Split( ( char[] ) null, StringSplitOptions.RemoveEmptyEntries ) )
                    .Where( words => words.Length > 0 ).ToArray();
            }
            catch ( IOException e )
            {
                throw new COMException( e.Message, -2147287007 );
            }

            if ( Path.GetExtension( fileName ) == ".psm" )
            {
                Application.ActiveDocument = new SolidEdgePart.SheetMetalDocument( lines );
                Application.ActiveDocumentType = DocumentTypeConstants.igSheetMetalDocument;
            }
            else
            {
                Application.ActiveDocument = new SolidEdgeAssembly.AssemblyDocument( lines );
                Application.ActiveDocumentType = lines.Any( words => words[ 0 ] == "weldment" )
                    ? DocumentTypeConstants.igWeldmentAssemblyDocument : DocumentTypeConstants.igAssemblyDocument;
            }
            ( ( SolidEdgeDocument ) Application.ActiveDocument ).Documents = this;
            Add( Application.ActiveDocument );
            return Application.ActiveDocument;
        }
    }

    /// <summary>
    /// An open document; Close takes it out of the open documents.
    /// </summary>
    public class SolidEdgeDocument
    {
        internal Documents Documents;

        public void Close()
        {
            Documents.Remove( this );
        }
    }

    public class HighlightSets : ItemList<HighlightSet>
    {
        public void Add()
        {
            Add( new HighlightSet() );
        }
    }

    /// <summary>
    /// Holds what is highlighted; Item gives the added objects in the order of adding.
    /// </summary>
    public class HighlightSet : ItemList<object>
    {
        public void AddItem( object item )
        {
            Add( item );
        }

        public void RemoveItem( int index )
        {
            RemoveAt( index - 1 );
        }

        public void RemoveAll()
        {
            Clear();
        }

        public void Draw()
        { }
    }
}

namespace MultiConvert
{
    /// <summary>
    /// The CAD program that SEApplicationWrapper starts when none runs.
    /// </summary>
    class SolidEdgeApplication : SolidEdgeFramework.Application
    { }
}
