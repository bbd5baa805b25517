/*
 * Wraps the collection of open documents reached from IMswApplication.Documents: it reports how
 * many are open, opens a file as a new IMswDocument, and closes documents, all by dispatch id over
 * IDispatch.
 */
namespace MultiConvert
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("0002096C-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(0x10c0)]
    public interface IMswDocuments
    {
        [DispId(2)]
        int Count { [return: MarshalAs(UnmanagedType.I4)] get; }

        /// <summary>
        /// This Close is on the collection rather than on one document. It can share dispatch id
        /// 1105 with IMswDocument.Close because dispatch ids are resolved per interface.
        /// </summary>
        [DispId(1105)]
        void Close(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object saveChanges, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object originalFormat, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object routeDocument);

        /// <summary>
        /// fileName is the only argument without Optional, so every call must supply it. The other
        /// fifteen positions are VARIANTs that may be left out and are then sent as missing. The
        /// result is a COM reference to the opened document.
        /// </summary>
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IMswDocument Open(
            [In, MarshalAs(UnmanagedType.Struct)] object fileName,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object confirmConversions, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object readOnly,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object addToRecentFiles, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object passwordDocument,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object passwordTemplate,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object revert,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object writePasswordDocument, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object writePasswordTemplate, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object format, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object encoding,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object visible, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object openAndRepair, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object documentDirection, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object noEncodingDialog, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object xmlTransform);
    }
}
