/*
 * Declares a COM interface for a list of Category objects, read by position with Item.
 */
using System;
using System.Runtime.InteropServices;
namespace EAGetMailObjLib
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("276C9951-B985-4380-856E-20FFC206850F")]
    public interface ICategoryCollection
    {
        [DispId(2)]
        void Add([MarshalAs(UnmanagedType.Interface)] Category Category);

        [DispId(3)]
        void Clear();

        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Category Item([In] int Index);

        [DispId(4)]
        void RemoveAt([In] int Index);
    }
}
