/*
 * Declares a COM interface for an ordered list of Attachment objects. IndexOf takes a position
 * and returns the attachment stored there.
 */
using System;
using System.Runtime.InteropServices;
namespace EAGetMailObjLib
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("613C6B6E-3A33-4CD4-A4E1-C18FED9D9EDA")]
    public interface IAttachmentCollection
    {
        [DispId(7)]
        void Clear();

        [DispId(5)]
        void Add([In][MarshalAs(UnmanagedType.Interface)] Attachment Attachment);

        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Attachment IndexOf([In] int Index);

        [DispId(6)]
        void Insert([In] int Index, [In][MarshalAs(UnmanagedType.Interface)] Attachment Attachment);

        [DispId(8)]
        void Remove([In][MarshalAs(UnmanagedType.Interface)] Attachment Attachment);

        [DispId(9)]
        void RemoveAt([In] int Index);
    }
}
