/*
 * One document section from IMswSections.Item, exposing only its Headers collection as
 * IMswHeadersFooters through a dispatch-id property.
 */
namespace MultiConvert
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("00020959-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMswSection
    {
        [DispId(0x79)]
        IMswHeadersFooters Headers { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
