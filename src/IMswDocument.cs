namespace MultiConvert
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("0002096B-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMswDocument
    {
        /// <summary>
        /// Read through dispatch as a BStr and marshalled to a managed string.
        /// </summary>
        [DispId(3)]
        string Path { [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(15)]
        IMswSections Sections { [return: MarshalAs(UnmanagedType.AsAny)] get; }

        /// <summary>
        /// Arguments are positional by DispId; the Optional ones may be omitted, and the order of
        /// parameters must not change.
        /// </summary>
        [DispId(376)]
        void SaveAs(
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object fileName,
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object fileFormat, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object lockComments, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object password,
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object addtoRecentFiles, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object writePassword, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object readOnlyRecommended, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object embedTrueTypeFonts, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object saveFormsData, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object saveAsAoceLetter, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object encoding, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object insertLineBreaks, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object allowSubstitutions, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object lineEnding, 
            [In, Optional, MarshalAs(UnmanagedType.AsAny)] object addBiDiMarks);
    }
}
