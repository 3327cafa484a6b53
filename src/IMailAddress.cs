/*
 * Declares a COM interface with one call, EncodeAddr, which takes a charset name and returns a
 * BSTR.
 */
using System;
using System.Runtime.InteropServices;
namespace EAGetMailObjLib
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("9E7048E1-3574-4EFA-AE7B-67A015BA470F")]
    public interface IMailAddress
    {
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string EncodeAddr([In][MarshalAs(UnmanagedType.BStr)] string Charset);
    }
}
