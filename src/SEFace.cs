/*
 * Wraps a face with its area, read once in the constructor, so a list of faces sorts largest
 * first.
 */
namespace MultiConvert
{
    using System;
    using SolidEdgeGeometry;

    class SEFace : ISEGeometry, IComparable
    {
        private Face myface;
        private double Area;

        public SEFace( Face face )
        {
            myface = face;
            Area = face.Area;
        }

        /// <summary>
        /// A smaller area compares greater, so after Sort the largest face is at index 0, which
        /// getMaxFace relies on.
        /// </summary>
        public int CompareTo( object obj )
        {
            if ( obj is SEFace )
            {
                if ( this.Area < ( ( SEFace ) obj ).Area )
                {
                    return 1;
                }
                else if ( this.Area > ( ( SEFace ) obj ).Area )
                {
                    return -1;
                }
                else
                    return 0;
            }
            return 2; // bedeutet "unkomparabel"
        }

        public object getGeometry()
        {
            return myface;
        }
    }
}
