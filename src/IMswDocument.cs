/*
 * Describes one open document as reached through IDispatch: its file path, its sections collection
 * (which leads on to headers, ranges and fields), and calls to save it and to close it. Each call
 * is resolved by the DispId on its member, so member order here does not matter, but the ids and
 * argument positions must match the server.
 */
namespace MultiConvert
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("0002096B-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMswDocument
    {
        [DispId(3)]
        string Path { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(15)]
        IMswSections Sections { [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Every argument is optional and marshaled as a VARIANT. An argument the caller leaves out
        /// is sent as a missing value, so a call can pass only the leading positions, such as
        /// fileName and fileFormat.
        /// </summary>
        [DispId(376)]
        void SaveAs(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object fileName,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object fileFormat, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object lockComments, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object password,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object addtoRecentFiles, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object writePassword, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object readOnlyRecommended, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object embedTrueTypeFonts, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object saveFormsData, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object saveAsAoceLetter, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object encoding, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object insertLineBreaks, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object allowSubstitutions, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object lineEnding, 
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object addBiDiMarks);

        /// <summary>
        /// Follows the same optional VARIANT pattern as SaveAs, with all three arguments left out
        /// when only the default close is wanted.
        /// </summary>
        [DispId(1105)]
        void Close(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object saveChanges,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object originalFormat,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object routeDocument);
    }
}
