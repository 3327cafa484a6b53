/*
 * Declares a COM interface for one attachment: Init takes its data as a VARIANT, and SaveAs
 * writes it to a file named by a BSTR.
 */
using System;
using System.Runtime.InteropServices;
namespace EAGetMailObjLib
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("CBBF1FE0-0676-4576-89C0-65546AC96557")]
    public interface IAttachment
    {
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(9)]
        void Init([In][MarshalAs(UnmanagedType.Struct)] object vt, [In] int CodePage, [In] int Start, [In] int Index);

        [DispId(2)]
        void SaveAs([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Overwrite);
    }
}
