/*
 * Drives the CAD conversions through the stub type libraries. asm2par_simpl writes the names of
 * the simplified envelope's occurrences, psm2dxf writes the face and edge it unfolded by, and the
 * printed message names the rule that picked them. The other tests call SEApplicationWrapper
 * directly to check highlighting and CloseDocuments, and check how Double32 compares and how
 * SEEdge and SEFace sort.
 */
namespace MultiConvert.Tests
{
    using System.Collections;
    using System.IO;
    using System.Linq;
    using SolidEdgeFramework;
    using SolidEdgeGeometry;
    using SolidEdgePart;
    using Xunit;

    public class SolidEdgeTests
    {
        /// <summary>
        /// A bent part: the largest face is top, the longest edge e2, and e3 is a circle on the
        /// cylinder bend.
        /// </summary>
        static readonly string[] Part = {
            "face top plane 100", "face side plane 40", "face bend cylinder 30 0 0 0 0 0 1 5", "face lip plane 20",
            "edge e1 10 top side", "edge e2 20 top bend", "edge e3 5 side bend circle 0 0 0 0 0 1 5", "edge e4 8 side lip" };

        /// <summary>
        /// A created envelope takes every occurrence, while an existing one keeps its own list (B
        /// C, without A); a weldment also goes the created way.
        /// </summary>
        [Theory]
        [InlineData( "by created envelope", "A B C", "occurrence A", "occurrence B", "occurrence C" )]
        [InlineData( "by existing envelope", "B C", "occurrence A", "occurrence B", "occurrence C", "simplified B C" )]
        [InlineData( "by created envelope", "A B", "weldment", "occurrence A", "occurrence B" )]
        public void Asm2ParSimplSavesTheSimplifiedEnvelope( string message, string names, params string[] lines )
        {
            string frame = Program.Write( "frame.asm", lines );

            string output = Program.Convert( "asm2par_simpl", frame, ".par" );

            Assert.Contains( "for ASM " + message, output );
            // The .par file is the stub's SaveSimplifiedAssemblyAs output, with one occurrence
            // name per line.
            Assert.Equal( names.Split( ' ' ), File.ReadAllLines( Path.ChangeExtension( frame, ".par" ) ) );
        }

        /// <summary>
        /// Expected picks traced on Part. "flat top" gives top, and of its edges e1 (10) and e2
        /// (20), the longer e2. "flat e3 e4" names two edges whose shared face is side, and of
        /// side's edges e1 (10), e4 (8) and e3 (5), e1. "flat bend" is a cylinder face and gives
        /// its circle edge e3, although e2 is longer. No flat line falls back to the largest face,
        /// top at 100.
        /// </summary>
        [Theory]
        [InlineData( "flat top", "by plane", "top", "e2" )]
        [InlineData( "flat e3 e4", "by plane", "side", "e1" )]
        [InlineData( "flat bend", "by cylinder", "bend", "e3" )]
        [InlineData( "", "by maxarea", "top", "e2" )]
        public void Psm2DxfUnfoldsByTheFlatPatternThenByACylinderEdgeThenByTheLargestFace( string flat, string message, string face, string edge )
        {
            // The stub's Open drops an empty line as having no words, so the last case has no flat
            // pattern at all.
            string bracket = Program.Write( "bracket.psm", Part.Concat( new[] { flat } ).ToArray() );

            string output = Program.Convert( "psm2dxf", bracket, ".dxf" );

            // The expected line repeats psm2dxf before the rule's message.
            Assert.Contains( "psm2dxf psm2dxf " + message, output );
            Assert.Equal( new[] { "face " + face, "edge " + edge }, File.ReadAllLines( Path.ChangeExtension( bracket, ".dxf" ) ) );
        }

        [Fact]
        public void HighlightAddsTheGeometryAndRemoveHighlightTakesItOut()
        {
            SEApplicationWrapper cad = new SEApplicationWrapper();
            cad.OpenDocument( Program.Write( "bracket.psm", Part ) );
            // Items run from 1, so Faces.Item(1) is top and Edges.Item(1) is e1, in the order of
            // Part.
            Body body = ( Body ) ( ( SheetMetalDocument ) cad.Application.ActiveDocument ).Models.Item( 1 ).Body;
            Face face = body.Faces.Item( 1 );
            Edge edge = body.Edges.Item( 1 );

            cad.Highlight( new SEFace( face ) );
            // A single SE object and an array of them both go into the first highlight set, in the
            // order of adding.
            cad.Highlight( new object[] { new SEEdge( edge ) } );
            HighlightSet highlighted = cad.Document.HighlightSets.Item( 1 );
            Assert.Equal( new object[] { face, edge }, highlighted );

            // A new SEFace around the same face still removes it, so removal goes by the wrapped
            // geometry, not by the SEFace instance.
            cad.RemoveHighlight( new SEFace( face ) );
            Assert.Equal( new object[] { edge }, highlighted );
        }

        [Fact]
        public void CloseDocumentsClosesOnlyTheOpenedDocument()
        {
            SEApplicationWrapper cad = new SEApplicationWrapper();
            cad.OpenDocument( Program.Write( "bracket.psm", Part ) );
            cad.OpenDocument( Program.Write( "frame.asm", "occurrence A" ) );

            cad.CloseDocuments();

            // Of the two documents opened here, one stays in the application's list after
            // CloseDocuments.
            Assert.Equal( 1, cad.Application.Documents.Count );
        }

        [Fact]
        public void Double32EqualsAtSinglePrecisionAndGeometrySortsLargestFirst()
        {
            Double32 tenth = 0.1;
            // 0.1 + 1e-12 rounds to the same float as 0.1 and counts as equal, while 0.1001 does
            // not.
            Assert.True( tenth.Equals( 0.1 + 1e-12 ) );
            Assert.False( tenth.Equals( 0.1001 ) );
            // A float argument is not equal, even though 0.1f has the same single-precision value.
            Assert.False( tenth.Equals( 0.1f ) );
            Assert.True( tenth == 0.1 + 1e-12 && tenth != 0.1001 && tenth < 0.2 && tenth > 0.0 );
            Assert.True( Double32.IsNaN( Double32.NaN ) );

            Edge shortEdge = new Edge { Length = 5 }, longEdge = new Edge { Length = 20 };
            ArrayList edges = new ArrayList { new SEEdge( shortEdge ), new SEEdge( longEdge ) };
            // ArrayList.Sort goes by the elements' own comparison, which puts the longer edge (20
            // before 5) first; faces sort by area the same way, 100 before 20.
            edges.Sort();
            Assert.Same( longEdge, ( ( SEEdge ) edges[ 0 ] ).getGeometry() );

            Face small = new Face { Area = 20 }, large = new Face { Area = 100 };
            ArrayList faces = new ArrayList { new SEFace( small ), new SEFace( large ) };
            faces.Sort();
            Assert.Same( large, ( ( SEFace ) faces[ 0 ] ).getGeometry() );
        }
    }
}
