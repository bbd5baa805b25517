// Stand-in for the COM runtime's Marshal class: there is no COM here, so no program is ever
// registered as running, and there is no COM reference to release. Declared in MultiConvert, it
// is found before System.Runtime.InteropServices.Marshal by the wrappers.
namespace MultiConvert
{
    using System.Runtime.InteropServices;

    static class Marshal
    {
        /// <summary>
        /// Throws as COM does when no instance of progID runs, so the wrappers start their own.
        /// </summary>
        internal static object GetActiveObject( string progID )
        {
            throw new COMException( progID + " is not running" );
        }

        internal static int ReleaseComObject( object o )
        {
            return 0;
        }
    }
}
