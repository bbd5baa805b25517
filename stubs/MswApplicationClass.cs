// Stand-in for the word processor, which does not run here: a document is the text of its file,
// with one section that has one header, and SaveAs writes the name of the format it was given on
// the first line, then that text (see README).
namespace MultiConvert
{
    using System.Collections.Generic;
    using System.IO;

    class MswApplicationClass : IMswApplication
    {
        readonly MswDocuments documents = new MswDocuments();

        public IMswDocument ActiveDocument
        {
            get { return documents.ActiveDocument; }
        }

        public IMswDocuments Documents
        {
            get { return documents; }
        }
    }

    class MswDocuments : IMswDocuments
    {
        readonly List<IMswDocument> open = new List<IMswDocument>();

        internal IMswDocument ActiveDocument;

        public int Count
        {
            get { return open.Count; }
        }

        public void Close( object saveChanges, object originalFormat, object routeDocument )
        {
            open.Clear();
            ActiveDocument = null;
        }

        /// <summary>
        /// A file that cannot be read throws.
        /// </summary>
        public IMswDocument Open( object fileName, object confirmConversions, object readOnly, object addToRecentFiles, object passwordDocument
            , object passwordTemplate, object revert, object writePasswordDocument, object writePasswordTemplate, object format
            , object encoding, object visible, object openAndRepair, object documentDirection, object noEncodingDialog, object xmlTransform )
        {
            ActiveDocument = new MswDocument( ( string ) fileName, open );
            open.Add( ActiveDocument );
            return ActiveDocument;
        }
    }

    class MswDocument : IMswDocument
    {
        readonly string Text;

        readonly List<IMswDocument> Open;

        internal MswDocument( string fileName, List<IMswDocument> open )
        {
            Text = File.ReadAllText( fileName );
            Path = System.IO.Path.GetDirectoryName( fileName );
            Open = open;
        }

        public string Path { get; }

        public IMswSections Sections { get; } = new MswSections();

        public void SaveAs( object fileName, object fileFormat, object lockComments, object password, object addtoRecentFiles
            , object writePassword, object readOnlyRecommended, object embedTrueTypeFonts, object saveFormsData, object saveAsAoceLetter
            , object encoding, object insertLineBreaks, object allowSubstitutions, object lineEnding, object addBiDiMarks )
        {
            // Writes the format's name and the read text rather than a file in that format, as
            // Word would; the other arguments are ignored.
            File.WriteAllText( ( string ) fileName, fileFormat + "\n" + Text );
        }

        public void Close( object saveChanges, object originalFormat, object routeDocument )
        {
            Open.Remove( this );
        }
    }

    class MswSections : IMswSections
    {
        readonly IMswSection[] sections = { new MswSection() };

        public int Count
        {
            get { return sections.Length; }
        }

        public IMswSection Item( int index )
        {
            return sections[ index - 1 ];
        }
    }

    class MswSection : IMswSection
    {
        public IMswHeadersFooters Headers { get; } = new MswHeadersFooters();
    }

    class MswHeadersFooters : IMswHeadersFooters
    {
        /// <summary>
        /// One header per section here, where Word's HeadersFooters always holds three (primary,
        /// first page, even pages).
        /// </summary>
        readonly IMswHeaderFooter[] headers = { new MswHeaderFooter() };

        public int Count
        {
            get { return headers.Length; }
        }

        public IMswHeaderFooter Item( int index )
        {
            return headers[ index - 1 ];
        }
    }

    class MswHeaderFooter : IMswHeaderFooter
    {
        public int Count
        {
            get { return Range.Fields.Count; }
        }

        public IMswRange Range { get; } = new MswRange();
    }

    class MswRange : IMswRange
    {
        public IMswFields Fields { get; } = new MswFields();
    }

    /// <summary>
    /// The header holds no fields; Updates counts the calls of Update.
    /// </summary>
    class MswFields : IMswFields
    {
        internal int Updates;

        public int Count
        {
            // Always zero here, where Word counts the fields in the range; Update likewise always
            // gives 0, where Word gives the index of the first field that failed.
            get { return 0; }
        }

        public int Update()
        {
            Updates++;
            return 0;
        }
    }
}
