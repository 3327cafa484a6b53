/*
 * Declares a COM interface whose Copy returns another MailServer and whose ToConversationString
 * returns a BSTR.
 */
using System;
using System.Runtime.InteropServices;
namespace EAGetMailObjLib
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("33520F78-AF50-44E7-9730-00E4083AA765")]
    public interface IMailServer
    {
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MailServer Copy();

        [DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ToConversationString();
    }
}
