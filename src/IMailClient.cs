/*
 * Declares the COM interface for a native mail-client session. Connect takes a MailServer, and
 * later calls work on MailInfo and Imap4Folder objects passed as interface pointers. Some methods
 * return a raw VARIANT that callers must cast, such as GetMailInfos, SearchMail and FetchMails.
 * Others return typed collections, such as GetMailInfoList and GetFolderList. Each method carries
 * a DispId for late-bound dispatch.
 */
using System;
using System.Runtime.InteropServices;
namespace EAGetMailObjLib
{
    /// <summary>
    /// Guid and ComImport bind this interface to the native type. Declaration order sets the call
    /// slots, so the members must not be reordered.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("F7463672-BDA9-428F-8A03-E30C0F1B7EA8")]
    public interface IMailClient
    {
        [DispId(1)]
        void Append([In][MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder, [In][MarshalAs(UnmanagedType.Struct)] object data);

        /// <summary>
        /// Flags crosses as a BSTR, and MailDateTime crosses as an OLE Automation DATE under
        /// default COM marshaling for DateTime.
        /// </summary>
        [DispId(2)]
        void AppendEx([In][MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder, [In][MarshalAs(UnmanagedType.Struct)] object data, [In][MarshalAs(UnmanagedType.BStr)] string Flags, [In] DateTime MailDateTime);

        [DispId(3)]
        void ChangeMailFlags([In][MarshalAs(UnmanagedType.Interface)] MailInfo oInfo, [In][MarshalAs(UnmanagedType.BStr)] string Flags);

        [DispId(4)]
        void Close();

        [DispId(5)]
        void Connect([In][MarshalAs(UnmanagedType.Interface)] MailServer oServer);

        [DispId(6)]
        void Copy([In][MarshalAs(UnmanagedType.Interface)] MailInfo oInfo, [In][MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder);

        [DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Imap4Folder CreateFolder([In][MarshalAs(UnmanagedType.Interface)] Imap4Folder RootFolder, [In][MarshalAs(UnmanagedType.BStr)] string FolderName);

        [DispId(8)]
        void Delete([In][MarshalAs(UnmanagedType.Interface)] MailInfo oInfo);

        [DispId(9)]
        void DeleteFolder([In][MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder);

        [DispId(10)]
        void Expunge();

        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Mail GetMail([In][MarshalAs(UnmanagedType.Interface)] MailInfo oInfo);

        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMailHeader([In][MarshalAs(UnmanagedType.Interface)] MailInfo oInfo);

        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetMailInfos();

        [DispId(14)]
        void Logout();

        [DispId(15)]
        void Quit();

        [DispId(16)]
        void ReConnect();

        [DispId(17)]
        void Reset();

        /// <summary>
        /// SearchMail sends Condition as a BSTR and returns a VARIANT, whose contents callers must
        /// cast.
        /// </summary>
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SearchMail([In][MarshalAs(UnmanagedType.BStr)] string Condition);

        [DispId(19)]
        void SelectFolder([In][MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder);

        [DispId(20)]
        void SubscribeFolder([In][MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder);

        [DispId(21)]
        void UnsubscribeFolder([In][MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder);

        [DispId(22)]
        void WriteLog([In][MarshalAs(UnmanagedType.BStr)] string v);

        [DispId(34)]
        void GetMailsByQueue([In][MarshalAs(UnmanagedType.Interface)] MailServer oServer, [In][MarshalAs(UnmanagedType.BStr)] string DownloadFolder, [In] bool LeaveCopy);

        [DispId(35)]
        void RenameFolder([In][MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder, [In][MarshalAs(UnmanagedType.BStr)] string NewName);

        /// <summary>
        /// Read has no In or MarshalAs attribute, so it takes the default COM marshaling for bool,
        /// a VARIANT_BOOL, as the other bool parameters here do.
        /// </summary>
        [DispId(37)]
        void MarkAsRead([In][MarshalAs(UnmanagedType.Interface)] MailInfo oInfo, bool Read);

        [DispId(38)]
        void RefreshMailInfos();

        [DispId(39)]
        void RefreshFolders();

        [DispId(40)]
        void Move([In][MarshalAs(UnmanagedType.Interface)] MailInfo oInfo, [In][MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder);

        [DispId(41)]
        void Undelete([In][MarshalAs(UnmanagedType.Interface)] MailInfo oInfo);

        [DispId(42)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object QueryEWSPublicFolders();

        [DispId(44)]
        void NOOP();

        /// <summary>
        /// WaitNewEmail takes WaitTimeout as a plain int and returns a bool. The unit of the
        /// timeout is set by the native side.
        /// </summary>
        [DispId(45)]
        bool WaitNewEmail(int WaitTimeout);

        [DispId(46)]
        void CancelWaitEmail();

        [DispId(48)]
        int GetMailCount();

        [DispId(50)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MailInfoCollection GetMailInfoList();

        [DispId(51)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FolderCollection GetFolderList();

        [DispId(52)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FolderCollection GetEWSPublicFolderList();

        /// <summary>
        /// GetEWSCategories and UpdateEWSCategories share the CategoryCollection type, so a
        /// collection read for one MailInfo can be passed back to the update call.
        /// </summary>
        [DispId(53)]
        [return: MarshalAs(UnmanagedType.Interface)]
        CategoryCollection GetEWSCategories([In][MarshalAs(UnmanagedType.Interface)] MailInfo oInfo);

        [DispId(54)]
        void UpdateEWSCategories([In][MarshalAs(UnmanagedType.Interface)] MailInfo oInfo, [In][MarshalAs(UnmanagedType.Interface)] CategoryCollection oCategories);

        /// <summary>
        /// HeaderOnly is the only argument, and the result is a VARIANT that the caller must cast.
        /// </summary>
        [DispId(55)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object FetchMails([In] bool HeaderOnly);
    }
}
