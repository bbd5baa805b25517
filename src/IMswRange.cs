/*
 * Minimal view of a text range that exposes only its Fields collection, fetched through IDispatch
 * by dispatch id.
 */
namespace MultiConvert
{
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("0002095E-0000-0000-C000-000000000046")]
    [ComImport]
    public interface IMswRange
    {
        [DispId(0x40)]
        IMswFields Fields { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
