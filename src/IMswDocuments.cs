namespace MultiConvert
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Every call goes through IDispatch using the DispId on the member, so renaming a parameter is
    /// harmless but reordering one shifts every later argument.
    /// </summary>
    [ComImport]
    [Guid("0002096C-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(0x10c0)]
    public interface IMswDocuments
    {
        /// <summary>
        /// Count is marshalled as a 32-bit integer.
        /// </summary>
        [DispId(2)]
        int Count { [return: MarshalAs(UnmanagedType.I4)] get; }

        /// <summary>
        /// All three arguments are optional; leaving them out lets the automation server use its
        /// own defaults.
        /// </summary>
        [DispId(1105)]
        void Close(
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object saveChanges, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object originalFormat, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object routeDocument);

        /// <summary>
        /// Only fileName is required, and it must stay first; the other fifteen are optional and
        /// positional, so their order matters.
        /// </summary>
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMswDocument Open(
            [In, MarshalAs(UnmanagedType.AsAny)] object fileName,
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object confirmConversions, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object readOnly,
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object addToRecentFiles, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object passwordDocument,
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object rasswordTemplate,
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object revert,
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object writePasswordDocument, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object writePasswordTemplate, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object format, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object encoding,
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object visible, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object openAndRepair, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object documentDirection, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object noEncodingDialog, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object xmlTransform);
    }
}
