/*
 * Declares the late-bound entry object of the COM automation model, from which a caller reaches
 * the active document or the collection of open documents, each fetched by dispatch id through
 * IDispatch.
 */
namespace MultiConvert
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("00020970-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMswApplication
    {
        [DispId(3)]
        IMswDocument ActiveDocument
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(6)]
        IMswDocuments Documents
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
