/*
 * Exports a sheet-metal part as a flat DXF for the method "psm2dxf" by choosing a face, an edge
 * and a start vertex for SaveAsFlatDXF. It first takes the face referenced by the first
 * flat-pattern feature, or the largest face beside its first two edges. A planar face is exported
 * with its longest edge, while for a cylindrical face the body is searched for a circular edge
 * matching the cylinder. If nothing was saved, the body's largest face is used. ConversionResult
 * starts as the failure message and records which route succeeded.
 */
namespace MultiConvert
{
    using System;
    using System.Collections;
    using SolidEdgeGeometry;
    using SolidEdgePart;
    using MultiConvert.Properties;

    class SESheetMetalConverter : SEDocumentConverter
    {
        SheetMetalDocument Document;

        /// <summary>
        /// Chosen face, kept between steps; getMaxFace reads it to prefer a candidate of the same
        /// area, so setting it changes later choices.
        /// </summary>
        Face Face;

        string ToFile;

        public SESheetMetalConverter( object SolidEdgeDoc, SEApplicationWrapper parent )
        {
            Application = parent;
            Document = ( SheetMetalDocument ) SolidEdgeDoc;
            HighlightSets = Document.HighlightSets;
        }

        internal override string convert( string ConvertMethod, string toFileName )
        {
            ConversionResult = Resources.MsgConvFailed;
            // Stored for saveDXF, which writes to this path.
            ToFile = toFileName;

            switch ( ConvertMethod )
            {
                case "psm2dxf":

                    Body body = null;
                    Edge edge = null;
                    Edges edges = null;
                    Vertex startvertex = null;
                    // Out-array for GetFaces; it must be an Array variable to be passed by ref and
                    // is refilled on each call.
                    Array faceobjects = new object[0];
                    int numofentries = 0;

                    try
                    {
                        // A part without a flat-pattern model skips straight to the fallback
                        // below.
                        if ( Document.FlatPatternModels.Count != 0 )
                        {
                            FlatPattern flatPattern = ( FlatPattern ) Document.FlatPatternEdgebarFeatures.Item( 1 );

                            if ( flatPattern.Reference is Face )
                            {
                                Face = ( Face ) flatPattern.Reference;
                            }
                            else if ( flatPattern.Reference is Edges )
                            {
                                edges = ( Edges ) flatPattern.Reference;
                                // Two edges with two faces each fill the four slots: edge 1 gives
                                // slots 0 and 1, edge 2 slots 2 and 3. If an edge has fewer faces
                                // or anything else fails, the empty catch leaves Face unset and
                                // the fallback runs.
                                Face[] flatfaces = new Face[4];

                                for ( int i = 0; i <= 1; i++ )
                                {
                                    edge = ( Edge ) edges.Item( i + 1 );
                                    edge.GetFaces( out numofentries, ref faceobjects );

                                    flatfaces.SetValue( ( Face ) faceobjects.GetValue( 0 ), i * 2 );
                                    flatfaces.SetValue( ( Face ) faceobjects.GetValue( 1 ), i * 2 + 1 );
                                }

                                Face = getMaxFace( flatfaces );
                            }
                        }
                    }
                    catch
                    { }

                    // A missing face, or one that is neither a plane nor a cylinder, leaves the
                    // result at the failure message for the fallback.
                    if ( Face != null )
                    {
                        if ( Face.Geometry is Plane )
                        {
                            saveDXF( Face, Resources.MsgConvByIgPlane );
                        }
                        else if ( Face.Geometry is Cylinder )
                        {
                            Array cylaxis = new double[3];
                            Array cylcenter = new double[3];
                            double cylradius;

                            ( ( Cylinder ) Face.Geometry ).GetCylinderData( ref cylcenter, ref cylaxis, out cylradius );
                            // Cylinder data is held at float precision so circle data can be
                            // matched with Double32.Equals, which narrows both sides: radii 5.0
                            // and 5.0000000001 match.
                            Double32 dblCylradius = cylradius;


                            Double32[] cylaxis32 = new Double32[3];
                            cylaxis32[0] = ( double ) cylaxis.GetValue( 0 );
                            cylaxis32[1] = ( double ) cylaxis.GetValue( 1 );
                            cylaxis32[2] = ( double ) cylaxis.GetValue( 2 );

                            Double32[] cylcenter32 = new Double32[3];
                            cylcenter32[0] = ( double ) cylcenter.GetValue( 0 );
                            cylcenter32[1] = ( double ) cylcenter.GetValue( 1 );
                            cylcenter32[2] = ( double ) cylcenter.GetValue( 2 );


                            Array Center2 = new double[3];

                            Array Normal2 = new double[3];

                            double Radius2;

                            body = ( Body ) Document.Models.Item( 1 ).Body;
                            edges = ( Edges ) body.get_Edges( FeatureTopologyQueryTypeConstants.igQueryAll);

                            for ( int i = 1; i <= edges.Count; i++ )
                            {
                                edge = ( Edge ) edges.Item( i );

                                if ( edge.Geometry is Circle )
                                {
                                    Circle circle = ( ( Circle ) edge.Geometry );
                                    circle.GetCircleData( ref Center2, ref Normal2, out Radius2 );

                                    // A circle matches only if its radius, normal and centre equal
                                    // the cylinder's radius, axis and centre at float precision;
                                    // the normal is compared component by component, so an axis
                                    // pointing the opposite way does not match.
                                    if ( dblCylradius.Equals( Radius2 )
                                        && cylaxis32[0].Equals( Normal2.GetValue( 0 ) )
                                        && cylaxis32[ 1 ].Equals( Normal2.GetValue( 1 ) )
                                        && cylaxis32[ 2 ].Equals( Normal2.GetValue( 2 ) )
                                        && cylcenter32[ 0 ].Equals( Center2.GetValue( 0 ) )
                                        && cylcenter32[ 1 ].Equals( Center2.GetValue( 1 ) )
                                        && cylcenter32[ 2 ].Equals( Center2.GetValue( 2 ) )
                                        )
                                    {
                                        edge = ( Edge ) edges.Item( i );
                                        startvertex = ( Vertex ) edge.StartVertex;

                                        // Faces beside the matching edge; getMaxFace prefers the
                                        // one whose area equals the cylinder face held in Face,
                                        // otherwise the largest.
                                        edge.GetFaces( out numofentries, ref faceobjects );

                                        // A failed save moves on to the next circular edge; the
                                        // first successful save ends the search.
                                        try
                                        {
                                            saveDXF( getMaxFace( faceobjects ), edge, startvertex, Resources.MsgConvByIgCylinder );
                                        }
                                        catch
                                        {
                                            continue;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    // The result still being the failure message means no save succeeded above.
                    // Because getMaxFace prefers a face whose area equals Face, a face found
                    // earlier steers this choice; otherwise the largest face of the first model's
                    // body is used.
                    if ( ConversionResult == Resources.MsgConvFailed )
                    {
                        PartModel partmodel = Document.Models.Item( 1 );
                        body = ( Body ) partmodel.Body;
                        Faces faces = ( Faces ) body.get_Faces( FeatureTopologyQueryTypeConstants.igQueryAll );
                        Face = getMaxFace( faces );
                        saveDXF( Face, Resources.MsgConvByMaxArea );
                    }
                    break;

                default:
                    ConversionResult = Resources.MsgNoConvImplemented;
                    break;
            }

            return ConversionResult;
        }

        /// <summary>
        /// Accepts a Faces collection or an array of faces and returns a candidate whose area
        /// exactly equals that of the Face field if one exists, otherwise the largest by area.
        /// Example: areas 120, 80 and 200 with Face.Area 80 return the 80 face; with Face null they
        /// return the 200 face. An empty candidate list throws when index 0 is read.
        /// </summary>
        private Face getMaxFace( object faces )
        {
            SEFace sefacemax = null;
            ArrayList list = new ArrayList();
            if ( faces is Faces )
            {
                Faces facecoll = ( Faces ) faces;
                for ( int i = 1; i <= facecoll.Count; i++ )
                {
                    list.Add( new SEFace( ( Face ) facecoll.Item( i ) ) );
                }
            }
            else if ( faces is Array )
            {
                Array facearray = ( Array ) faces;

                foreach ( Face facetest in facearray )
                    list.Add( new SEFace( facetest ) );
            }

            // A candidate whose area cannot be read is skipped.
            if ( Face != null )
            {
                foreach ( SEFace sefacetest in list )
                {
                    Face facetest = ( Face ) sefacetest.getGeometry();
                    try
                    {
                        if ( facetest.Area.Equals( Face.Area ) )
                        {
                            sefacemax = sefacetest;
                            break;
                        }
                    }
                    catch
                    { }
                }
            }

            if ( sefacemax == null )
            {
                list.Sort();
                sefacemax = ( SEFace ) list[ 0 ];
            }

            return ( Face ) sefacemax.getGeometry();
        }

        /// <summary>
        /// Exports the face with its longest edge and that edge's start vertex; if that save
        /// throws, the next longest is tried, and if all fail ConversionResult keeps its earlier
        /// value.
        /// </summary>
        private void saveDXF( Face face, string retVal )
        {
            Edges edges = ( Edges ) face.Edges;
            Edge edge;
            Vertex startvertex = null;
            ArrayList list = new ArrayList();

            for ( int i = 1; i <= edges.Count; i++ )
            {
                edge = ( Edge ) edges.Item( i );

                list.Add( new SEEdge( edge ) );
            }

            list.Sort();

            foreach ( SEEdge sedge in list )
            {
                try
                {
                    edge = ( Edge ) sedge.getGeometry();
                    startvertex = ( Vertex ) edge.StartVertex;
                    saveDXF( face, edge, startvertex, retVal );
                    break;
                }
                catch
                { }
            }
        }

        private void saveDXF( Face face, Edge edge, Vertex startvertex, string retVal )
        {
            Document.Models.SaveAsFlatDXF( ToFile, face, edge, startvertex );
            // Set only after SaveAsFlatDXF returns, so a failing save leaves the result unchanged
            // and callers can detect that.
            ConversionResult = retVal;
        }
    }
}
