/*
 * Declares a COM interface for an ordered list of MailAddress objects. IndexOf takes a position
 * and returns the address stored there.
 */
using System;
using System.Runtime.InteropServices;
namespace EAGetMailObjLib
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("FE05B601-2318-402F-ADF9-A9DCE401998D")]
    public interface IAddressCollection
    {
        [DispId(4)]
        void Add([In][MarshalAs(UnmanagedType.Interface)] MailAddress Address);

        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MailAddress IndexOf([In] int Index);

        [DispId(5)]
        void Insert([In] int Index, [In][MarshalAs(UnmanagedType.Interface)] MailAddress Address);

        [DispId(6)]
        void Clear();

        [DispId(7)]
        void Remove([In][MarshalAs(UnmanagedType.Interface)] MailAddress Address);

        [DispId(8)]
        void RemoveAt([In] int Index);
    }
}
