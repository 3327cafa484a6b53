/*
 * Declares the coclass interfaces of the creatable classes. Each one extends the interface of its
 * class under the same Guid and adds no members; CoClass names the class, so new MailClient()
 * compiles to new MailClientClass(), which asks COM to create the native object.
 */
using System;
using System.Runtime.InteropServices;
namespace EAGetMailObjLib
{
    /// <summary>
    /// MailClient is the only coclass interface here that also extends _IMailClientEvents_Event, so
    /// one MailClient reference gives both the IMailClient members and the += and -= of the mail
    /// client events, which go through the event provider named on that interface.
    /// </summary>
    [ComImport, Guid("F7463672-BDA9-428F-8A03-E30C0F1B7EA8"), CoClass(typeof(MailClientClass))]
    public interface MailClient : IMailClient, _IMailClientEvents_Event
    {
    }

    [ComImport, Guid("33520F78-AF50-44E7-9730-00E4083AA765"), CoClass(typeof(MailServerClass))]
    public interface MailServer : IMailServer
    {
    }

    [ComImport, Guid("2F71E6CF-9417-46EB-B7C8-1760FDAC17C6"), CoClass(typeof(MailClass))]
    public interface Mail : IMail
    {
    }

    [ComImport, Guid("9E7048E1-3574-4EFA-AE7B-67A015BA470F"), CoClass(typeof(MailAddressClass))]
    public interface MailAddress : IMailAddress
    {
    }

    [ComImport, Guid("861D4252-62F3-4ECD-8F48-BD1C1F703CD1"), CoClass(typeof(MailInfoCollectionClass))]
    public interface MailInfoCollection : IMailInfoCollection
    {
    }

    /// <summary>
    /// AddressCollection's members take and return MailAddress, the coclass interface, so an
    /// address read back with IndexOf can be passed straight to Remove or Insert with no cast.
    /// </summary>
    [ComImport, Guid("FE05B601-2318-402F-ADF9-A9DCE401998D"), CoClass(typeof(AddressCollectionClass))]
    public interface AddressCollection : IAddressCollection
    {
    }

    [ComImport, Guid("CBBF1FE0-0676-4576-89C0-65546AC96557"), CoClass(typeof(AttachmentClass))]
    public interface Attachment : IAttachment
    {
    }

    [ComImport, Guid("613C6B6E-3A33-4CD4-A4E1-C18FED9D9EDA"), CoClass(typeof(AttachmentCollectionClass))]
    public interface AttachmentCollection : IAttachmentCollection
    {
    }

    /// <summary>
    /// Category, which this collection holds, is declared without CoClass, so new Category() does
    /// not compile and Category objects can't be made with new.
    /// </summary>
    [ComImport, Guid("276C9951-B985-4380-856E-20FFC206850F"), CoClass(typeof(CategoryCollectionClass))]
    public interface CategoryCollection : ICategoryCollection
    {
    }

    /// <summary>
    /// FindChild and Find on IImap4Folder return Imap4Folder itself, so a folder found by either
    /// can be searched again the same way.
    /// </summary>
    [ComImport, Guid("B07CA536-8921-4B09-B454-BF0081AFE795"), CoClass(typeof(Imap4FolderClass))]
    public interface Imap4Folder : IImap4Folder
    {
    }

    [ComImport, Guid("40936428-092E-4974-8315-0163B6D33E94"), CoClass(typeof(SimpleJsonArrayClass))]
    public interface SimpleJsonArray : ISimpleJsonArray
    {
    }

    [ComImport, Guid("9C825340-7B0A-432C-B082-DEEB8B2A3E64"), CoClass(typeof(SimpleJsonParserClass))]
    public interface SimpleJsonParser : ISimpleJsonParser
    {
    }

    [ComImport, Guid("6AA9C7EE-BBD2-4941-A348-9E9C343366D2"), CoClass(typeof(ToolsClass))]
    public interface Tools : ITools
    {
    }

    [ComImport, Guid("63D8237A-5DC3-4C82-BE6B-073B32A78759"), CoClass(typeof(UIDLManagerClass))]
    public interface UIDLManager : IUIDLManager
    {
    }
}
