/*
 * Represents one header or footer returned by IMswHeadersFooters.Item. Its Range property, at
 * dispatch id 0, leads on to the fields inside it.
 */
namespace MultiConvert
{
    using System.Runtime.InteropServices;

    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020985-0000-0000-C000-000000000046")]
    public interface IMswHeaderFooter
    {
        [DispId(1)]
        int Count { [return: MarshalAs(UnmanagedType.I4)] get; }

        [DispId(0)]
        IMswRange Range { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
