/*
 * Declares the interfaces that other members only take and return. Nothing here calls a member
 * of one, so they declare none: each is an interface pointer handed back to the component as it
 * came.
 */
using System;
using System.Runtime.InteropServices;
namespace EAGetMailObjLib
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("3BBDBA01-5768-4B5B-BE7A-8C591999259D")]
    public interface MailInfo
    {
    }

    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("5D8D07EF-F346-4B74-974C-9F8959C52A0E")]
    public interface UIDLItem
    {
    }

    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("D465387F-C4AA-423A-BCE0-DCA30FF82287")]
    public interface FolderCollection
    {
    }

    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("12BDABFC-90A7-40E8-906F-58E557616EF2")]
    public interface Certificate
    {
    }

    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("B03987E8-D61D-4F34-8BAF-CD8462C8A985")]
    public interface MailReport
    {
    }

    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("AA089A64-4539-4A7F-B14E-19CCE165DCC3")]
    public interface Category
    {
    }
}
