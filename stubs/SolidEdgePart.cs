// Stand-in for the CAD program's SolidEdgePart type library: a sheet-metal part read from a text
// file with the lines "face ...", "edge ..." and "flat ..." (see README); SaveAsFlatDXF writes a
// text file that names the face and the edge it was given.
namespace SolidEdgePart
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using SolidEdgeFramework;
    using SolidEdgeGeometry;

    public class FlatPattern
    {
        /// <summary>
        /// A Face, or an Edges collection.
        /// </summary>
        public object Reference { get; internal set; }
    }

    public class PartModel
    {
        public object Body { get; internal set; }
    }

    public class Models : ItemList<PartModel>
    {
        public void SaveAsFlatDXF( string fileName, object face, object edge, object vertex )
        {
            File.WriteAllLines( fileName, new[] { "face " + ( ( Face ) face ).Name, "edge " + ( ( Edge ) edge ).Name } );
        }
    }

    public class SheetMetalDocument : SolidEdgeDocument
    {
        public HighlightSets HighlightSets { get; } = new HighlightSets();

        public Models Models { get; } = new Models();

        /// <summary>
        /// Holds the part's one flat pattern, or none.
        /// </summary>
        public ItemList<FlatPattern> FlatPatternModels { get; } = new ItemList<FlatPattern>();

        public ItemList<FlatPattern> FlatPatternEdgebarFeatures
        {
            get { return FlatPatternModels; }
        }

        /// <summary>
        /// A face or an edge is named before the lines that use it.
        /// </summary>
        internal SheetMetalDocument( string[][] lines )
        {
            Body body = new Body();
            Models.Add( new PartModel { Body = body } );
            Dictionary<string, object> named = new Dictionary<string, object>();

            foreach ( string[] words in lines )
            {
                switch ( words[ 0 ] )
                {
                    case "face":
                        Face face = new Face
                        {
                            Name = words[ 1 ],
                            Area = Number( words[ 3 ] ),
                            Geometry = words[ 2 ] == "cylinder" ? Round.Read<Cylinder>( Numbers( words, 4 ) ) : ( object ) new Plane()
                        };
                        body.Faces.Add( face );
                        named[ face.Name ] = face;
                        break;

                    case "edge":
                        Edge edge = new Edge
                        {
                            Name = words[ 1 ],
                            Length = Number( words[ 2 ] ),
                            Faces = new[] { ( Face ) named[ words[ 3 ] ], ( Face ) named[ words[ 4 ] ] },
                            Geometry = words.Length > 5 ? Round.Read<Circle>( Numbers( words, 6 ) ) : null
                        };
                        body.Edges.Add( edge );
                        named[ edge.Name ] = edge;
                        foreach ( Face edgeface in edge.Faces )
                            edgeface.Edges.Add( edge );
                        break;

                    case "flat":
                        FlatPatternModels.Add( new FlatPattern
                        {
                            Reference = words.Length == 2 ? named[ words[ 1 ] ] : new Edges { ( Edge ) named[ words[ 1 ] ], ( Edge ) named[ words[ 2 ] ] }
                        } );
                        break;
                }
            }
        }

        static double Number( string word )
        {
            return double.Parse( word, CultureInfo.InvariantCulture );
        }

        static double[] Numbers( string[] words, int first )
        {
            return words.Skip( first ).Select( Number ).ToArray();
        }
    }
}
