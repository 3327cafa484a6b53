/*
 * Declares a COM interface for string-based JSON helpers. Every result returns as a BSTR, except
 * ParseArray, which yields a SimpleJsonArray.
 */
using System;
using System.Runtime.InteropServices;
namespace EAGetMailObjLib
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("9C825340-7B0A-432C-B082-DEEB8B2A3E64")]
    public interface ISimpleJsonParser
    {
        /// <summary>
        /// GetJsonValue takes Source and Key as BSTRs and returns a single BSTR.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetJsonValue([In][MarshalAs(UnmanagedType.BStr)] string Source, [In][MarshalAs(UnmanagedType.BStr)] string Key);

        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        SimpleJsonArray ParseArray([In][MarshalAs(UnmanagedType.BStr)] string Source);

        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Trim([In][MarshalAs(UnmanagedType.BStr)] string Source, [In][MarshalAs(UnmanagedType.BStr)] string Trimer);
    }
}
