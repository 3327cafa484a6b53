/*
 * Declares a COM interface for a list of strings. Add and Item pass values as BSTR, and RemoveAt
 * and Item address entries by int position.
 */
using System;
using System.Runtime.InteropServices;
namespace EAGetMailObjLib
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("40936428-092E-4974-8315-0163B6D33E94")]
    public interface ISimpleJsonArray
    {
        [DispId(3)]
        void Add([In][MarshalAs(UnmanagedType.BStr)] string newVal);

        [DispId(4)]
        void RemoveAt([In] int Index);

        [DispId(5)]
        void Clear();

        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Item([In] int Index);
    }
}
