// Stand-in for the CAD program's SolidEdgeGeometry type library: the faces, edges and shapes that
// SolidEdgePart.SheetMetalDocument reads from a .psm text file (see README).
namespace SolidEdgeGeometry
{
    using System;
    using SolidEdgeFramework;

    public enum FeatureTopologyQueryTypeConstants { igQueryAll }

    public class Vertex
    { }

    public class Plane
    { }

    /// <summary>
    /// A point, a direction and a radius, as the part file gives them in that order.
    /// </summary>
    public abstract class Round
    {
        double[] Point;
        double[] Direction;
        double Radius;

        internal static T Read<T>( double[] values ) where T : Round, new()
        {
            return new T { Point = new[] { values[ 0 ], values[ 1 ], values[ 2 ] }, Direction = new[] { values[ 3 ], values[ 4 ], values[ 5 ] }, Radius = values[ 6 ] };
        }

        protected void GetData( ref Array point, ref Array direction, out double radius )
        {
            point = Point;
            direction = Direction;
            radius = Radius;
        }
    }

    public class Cylinder : Round
    {
        public void GetCylinderData( ref Array center, ref Array axis, out double radius )
        {
            GetData( ref center, ref axis, out radius );
        }
    }

    public class Circle : Round
    {
        public void GetCircleData( ref Array center, ref Array normal, out double radius )
        {
            GetData( ref center, ref normal, out radius );
        }
    }

    public class Face
    {
        internal string Name;

        public double Area { get; internal set; }

        /// <summary>
        /// A Plane or a Cylinder.
        /// </summary>
        public object Geometry { get; internal set; }

        /// <summary>
        /// The edges that name this face.
        /// </summary>
        public Edges Edges { get; } = new Edges();
    }

    public class Faces : ItemList<Face>
    { }

    public class Edge
    {
        internal string Name;

        internal double Length;

        internal Face[] Faces;

        public object StartVertex { get; } = new Vertex();

        public object EndVertex { get; } = new Vertex();

        /// <summary>
        /// A Circle, or null for a straight edge.
        /// </summary>
        public object Geometry { get; internal set; }

        /// <summary>
        /// The length between two parameters, which run from 0 at the start to 1 at the end.
        /// </summary>
        public void GetLengthAtParam( double fromParam, double toParam, out double length )
        {
            length = Length * ( toParam - fromParam );
        }

        public void GetFaces( out int count, ref Array faces )
        {
            faces = Faces;
            count = Faces.Length;
        }
    }

    public class Edges : ItemList<Edge>
    { }

    public class Body
    {
        internal Faces Faces = new Faces();

        internal Edges Edges = new Edges();

        public object get_Faces( FeatureTopologyQueryTypeConstants query )
        {
            return Faces;
        }

        public object get_Edges( FeatureTopologyQueryTypeConstants query )
        {
            return Edges;
        }
    }
}
