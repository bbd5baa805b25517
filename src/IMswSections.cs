/*
 * A document's sections from IMswDocument.Sections: Count gives how many there are, and Item, the
 * default member at dispatch id 0, returns one IMswSection by index.
 */
namespace MultiConvert
{
    using System.Runtime.InteropServices;

    [Guid("0002095A-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface IMswSections
    {
        [DispId(2)]
        int Count { [return: MarshalAs(UnmanagedType.I4)] get; }

        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMswSection Item([MarshalAs(UnmanagedType.I4)] int index);
    }
}
