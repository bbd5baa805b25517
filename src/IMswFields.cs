/*
 * Exposes a range's field collection through IDispatch: how many fields it holds, and a call that
 * updates them and returns the server's integer result without interpreting it.
 */
namespace MultiConvert
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("00020930-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMswFields
    {
        [DispId(1)]
        int Count { [return: MarshalAs(UnmanagedType.I4)] get; }

        [DispId(0x65)]
        [return: MarshalAs(UnmanagedType.I4)]
        int Update();
    }
}
