using System;

namespace MultiConvert
{
    /// <summary>
    /// Geometry items must be comparable so collections of them can be sorted.
    /// </summary>
    interface ISEGeometry : IComparable
    {
        /// <summary>
        /// Return an object representing geometric data.
        /// </summary>
        object getGeometry();

    } // end ISEGeometry
} // end namespace MultiConvert
