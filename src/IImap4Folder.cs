/*
 * Declares a COM interface for a mail folder: Init takes a VARIANT, and FindChild and Find return
 * another Imap4Folder.
 */
using System;
using System.Runtime.InteropServices;
namespace EAGetMailObjLib
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("B07CA536-8921-4B09-B454-BF0081AFE795")]
    public interface IImap4Folder
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(8)]
        void Init([In][MarshalAs(UnmanagedType.Struct)] object newVal);

        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Imap4Folder FindChild([In][MarshalAs(UnmanagedType.BStr)] string Name);

        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Imap4Folder Find([In][MarshalAs(UnmanagedType.Struct)] object Folders, [In][MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
