/*
 * Indexed collection of headers or footers from IMswSection.Headers. Item takes an int index and,
 * as dispatch id 0 (the default member), returns one IMswHeaderFooter.
 */
namespace MultiConvert
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("00020984-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMswHeadersFooters
    {
        [DispId(1)]
        int Count { [return: MarshalAs(UnmanagedType.I4)] get; }

        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMswHeaderFooter Item([MarshalAs(UnmanagedType.I4)] int index);
    }
}
