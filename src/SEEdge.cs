/*
 * Wraps an edge with its length so a list of edges sorts longest first; the sheet-metal converter
 * sorts these to pick the edge for a flat DXF export.
 */
namespace MultiConvert
{
    using System;
    using SolidEdgeGeometry;

    class SEEdge : ISEGeometry, IComparable
    {
        private Edge myedge;
        private Vertex startvertex;
        private Vertex endvertex;
        private double length;

        public SEEdge( Edge edge )
        {
            myedge = edge;

            // If reading the vertices or length fails, length stays 0, so the edge sorts after
            // every edge with a positive length.
            try
            {
                startvertex = ( Vertex ) edge.StartVertex;
                endvertex = ( Vertex ) edge.EndVertex;
                myedge.GetLengthAtParam( 0, 1, out length );
            }
            catch { }
        }

        /// <summary>
        /// Reversed order: a shorter edge compares greater, so Sort puts the longest edge first.
        /// </summary>
        public int CompareTo( object obj )
        {
            if ( obj is SEEdge )
            {
                if ( length < ( ( SEEdge ) obj ).length )
                {
                    return 1;
                }
                else if ( length > ( ( SEEdge ) obj ).length )
                {
                    return -1;
                }
                else
                    return 0;
            }
            return 2; // 2 bedeutet "unkomparabel"
        }

        public object getGeometry()
        {
            return myedge;
        }
    }
}
