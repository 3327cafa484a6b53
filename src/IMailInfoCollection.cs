/*
 * Declares a COM interface for an ordered list of MailInfo objects, with calls to add, insert,
 * remove and clear entries plus a lookup by position.
 */
using System;
using System.Runtime.InteropServices;
namespace EAGetMailObjLib
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("861D4252-62F3-4ECD-8F48-BD1C1F703CD1")]
    public interface IMailInfoCollection
    {
        [DispId(3)]
        void Add([In][MarshalAs(UnmanagedType.Interface)] MailInfo Info);

        [DispId(4)]
        void Insert([In] int Index, [In][MarshalAs(UnmanagedType.Interface)] MailInfo Info);

        [DispId(5)]
        void Clear();

        [DispId(6)]
        void Remove([In][MarshalAs(UnmanagedType.Interface)] MailInfo Info);

        [DispId(7)]
        void RemoveAt([In] int Index);

        /// <summary>
        /// IndexOf takes a position and returns the MailInfo stored there, not a position.
        /// </summary>
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MailInfo IndexOf([In] int Index);
    }
}
