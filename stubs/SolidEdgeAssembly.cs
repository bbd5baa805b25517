// Stand-in for the CAD program's SolidEdgeAssembly type library: an assembly read from a text
// file with the lines "occurrence NAME", "simplified NAME NAME..." and "weldment" (see README).
namespace SolidEdgeAssembly
{
    using System;
    using System.IO;
    using System.Linq;
    using SolidEdgeFramework;

    public class Occurrence
    {
        internal string Name;

        public bool Visible { get; set; }
    }

    public class Occurrences : ItemList<Occurrence>
    { }

    public class AssemblyDocument : SolidEdgeDocument
    {
        /// <summary>
        /// Names of the occurrences that the simplified envelope is made of; null when there is none.
        /// </summary>
        string[] Simplified;

        public HighlightSets HighlightSets { get; } = new HighlightSets();

        public Occurrences Occurrences { get; } = new Occurrences();

        public bool IsAssemblySimplified
        {
            get { return Simplified != null; }
        }

        internal AssemblyDocument( string[][] lines )
        {
            foreach ( string[] words in lines )
            {
                if ( words[ 0 ] == "occurrence" )
                    Occurrences.Add( new Occurrence { Name = words[ 1 ] } );
                else if ( words[ 0 ] == "simplified" )
                    Simplified = words.Skip( 1 ).ToArray();
            }
        }

        public void DeleteSimplifiedAssembly()
        {
            Simplified = null;
        }

        public void ActivateAll()
        { }

        /// <summary>
        /// The envelope is made of the given middles.
        /// </summary>
        public void CreateOrEditSimplifiedAssembly( int type, ref Array envelopes, double value, int rows, ref Array middles )
        {
            Simplified = middles.Cast<Occurrence>().Select( occurrence => occurrence.Name ).ToArray();
        }

        /// <summary>
        /// Writes the names of the envelope's occurrences, one a line.
        /// </summary>
        public void SaveSimplifiedAssemblyAs( string fileName )
        {
            if ( Simplified == null )
                throw new InvalidOperationException( "The assembly has no simplified envelope" );

            File.WriteAllLines( fileName, Simplified );
        }
    }
}
