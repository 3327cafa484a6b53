/*
 * Declares runtime-callable wrapper classes for a native COM component. Each class is marked
 * ComImport with a class GUID, so creating one with new makes the runtime create the native
 * object. Each extern method is runtime-implemented and forwards to the matching native member
 * rather than running managed code. MailClientClass is the central type: it connects with a
 * MailServer and works on MailInfo, Imap4Folder, Mail and collection objects, some of which it
 * returns from its own calls. The other classes stand alone and pass text as BSTRs and loosely
 * typed values as VARIANTs.
 */
namespace EAGetMailObjLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComSourceInterfaces names the event source interface as a string whose entries are
    /// null-separated and end in a double null. With ClassInterfaceType.None no class interface is
    /// generated and members are reached through the interfaces after the colon. FCanCreate is the
    /// can-create flag. Implementing
    /// _IMailClientEvents_Event is what lets managed handlers subscribe to the native events.
    /// </summary>
    [ComImport, Guid("953EFD7C-8FCE-4D9C-9BD9-E6F19A1B7FC9"), ComSourceInterfaces("EAGetMailObjLib._IMailClientEvents\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class MailClientClass : IMailClient, MailClient, _IMailClientEvents_Event
    {
        /// <summary>
        /// Methods in these classes have no managed body: the runtime routes each call to the
        /// native object. DispId gives the dispatch number used for late-bound calls, so it has to
        /// stay equal to the native numbering. The data argument is marshaled as Struct, which
        /// means it crosses as a VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void Append([In, MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder, [MarshalAs(UnmanagedType.Struct), In] object data);
        /// <summary>
        /// Unlike Append, this overload also passes Flags as a BSTR and a DateTime, which the
        /// default COM marshaling converts to an OLE DATE.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void AppendEx([In, MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder, [MarshalAs(UnmanagedType.Struct), In] object data, [MarshalAs(UnmanagedType.BStr), In] string Flags, [In] DateTime MailDateTime);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void ChangeMailFlags([In, MarshalAs(UnmanagedType.Interface)] MailInfo oInfo, [MarshalAs(UnmanagedType.BStr), In] string Flags);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void Close();
        /// <summary>
        /// Connect accepts any MailServer interface, and MailServerClass below implements it, so an
        /// instance of that class can be passed here directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void Connect([In, MarshalAs(UnmanagedType.Interface)] MailServer oServer);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern void Copy([In, MarshalAs(UnmanagedType.Interface)] MailInfo oInfo, [In, MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Imap4Folder CreateFolder([MarshalAs(UnmanagedType.Interface), In] Imap4Folder RootFolder, [In, MarshalAs(UnmanagedType.BStr)] string FolderName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern void Delete([In, MarshalAs(UnmanagedType.Interface)] MailInfo oInfo);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        public virtual extern void DeleteFolder([In, MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern void Expunge();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Mail GetMail([MarshalAs(UnmanagedType.Interface), In] MailInfo oInfo);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetMailHeader([MarshalAs(UnmanagedType.Interface), In] MailInfo oInfo);
        /// <summary>
        /// The result crosses as a VARIANT and arrives as a plain object, so the caller has to cast
        /// it to its runtime type. GetMailInfoList at DispId 50 declares a typed MailInfoCollection
        /// return instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetMailInfos();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        public virtual extern void Logout();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        public virtual extern void Quit();
        /// <summary>
        /// 0x10 is 16, directly after Quit's 15. Hex and decimal DispIds are mixed throughout this
        /// file, so compare the values rather than the notation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        public virtual extern void ReConnect();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object SearchMail([In, MarshalAs(UnmanagedType.BStr)] string Condition);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        public virtual extern void SelectFolder([In, MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(20)]
        public virtual extern void SubscribeFolder([In, MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x15)]
        public virtual extern void UnsubscribeFolder([In, MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        public virtual extern void WriteLog([In, MarshalAs(UnmanagedType.BStr)] string v);
        /// <summary>
        /// DispIds jump from 0x16 (22) to 0x22 (34); dispatch numbers need not be contiguous.
        /// LeaveCopy has no MarshalAs, so it crosses as the COM default VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x22)]
        public virtual extern void GetMailsByQueue([In, MarshalAs(UnmanagedType.Interface)] MailServer oServer, [In, MarshalAs(UnmanagedType.BStr)] string DownloadFolder, [In] bool LeaveCopy);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        public virtual extern void RenameFolder([In, MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder, [In, MarshalAs(UnmanagedType.BStr)] string NewName);
        /// <summary>
        /// Read has no In attribute, but as a value type it is still passed only inward.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x25)]
        public virtual extern void MarkAsRead([In, MarshalAs(UnmanagedType.Interface)] MailInfo oInfo, bool Read);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x26)]
        public virtual extern void RefreshMailInfos();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x27)]
        public virtual extern void RefreshFolders();
        /// <summary>
        /// DispId(40) is written in decimal and sits between RefreshFolders at 0x27 (39) and
        /// Undelete at 0x29 (41).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        public virtual extern void Move([In, MarshalAs(UnmanagedType.Interface)] MailInfo oInfo, [In, MarshalAs(UnmanagedType.Interface)] Imap4Folder oFolder);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x29)]
        public virtual extern void Undelete([In, MarshalAs(UnmanagedType.Interface)] MailInfo oInfo);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2a)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object QueryEWSPublicFolders();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2c)]
        public virtual extern void NOOP();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2d)]
        public virtual extern bool WaitNewEmail(int WaitTimeout);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x2e)]
        public virtual extern void CancelWaitEmail();
        /// <summary>
        /// 0x30 is 48; the count comes back as a plain int with no marshaling attribute needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x30)]
        public virtual extern int GetMailCount();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(50)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MailInfoCollection GetMailInfoList();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x33)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FolderCollection GetFolderList();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x34)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FolderCollection GetEWSPublicFolderList();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x35)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CategoryCollection GetEWSCategories([In, MarshalAs(UnmanagedType.Interface)] MailInfo oInfo);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x36)]
        public virtual extern void UpdateEWSCategories([In, MarshalAs(UnmanagedType.Interface)] MailInfo oInfo, [In, MarshalAs(UnmanagedType.Interface)] CategoryCollection oCategories);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x37)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object FetchMails([In] bool HeaderOnly);
        public virtual extern event _IMailClientEvents_OnIdleEventHandler OnIdle;
        public virtual extern event _IMailClientEvents_OnConnectedEventHandler OnConnected;
        public virtual extern event _IMailClientEvents_OnQuitEventHandler OnQuit;
        public virtual extern event _IMailClientEvents_OnSendCommandEventHandler OnSendCommand;
        public virtual extern event _IMailClientEvents_OnReceiveResponseEventHandler OnReceiveResponse;
        public virtual extern event _IMailClientEvents_OnSecuringEventHandler OnSecuring;
        public virtual extern event _IMailClientEvents_OnAuthorizedEventHandler OnAuthorized;
        public virtual extern event _IMailClientEvents_OnSendingDataStreamEventHandler OnSendingDataStream;
        public virtual extern event _IMailClientEvents_OnReceivingDataStreamEventHandler OnReceivingDataStream;
    }

    [ComImport, Guid("77072FF5-D841-4B03-BFD0-BD0D038E71CB"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class MailInfoCollectionClass : IMailInfoCollection, MailInfoCollection
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] MailInfo Info);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void Insert([In] int Index, [In, MarshalAs(UnmanagedType.Interface)] MailInfo Info);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void Clear();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Interface)] MailInfo Info);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        public virtual extern void RemoveAt([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MailInfo IndexOf([In] int Index);
    }

    [ComImport, Guid("65ACB9B1-68E6-460B-9738-720E0E3A6DD3"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class MailServerClass : IMailServer, MailServer
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MailServer Copy();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ToConversationString();
    }

    [ComImport, Guid("704C7CE4-C00B-4784-80EA-79F865B3ADCC"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class SimpleJsonArrayClass : ISimpleJsonArray, SimpleJsonArray
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void Add([MarshalAs(UnmanagedType.BStr), In] string newVal);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void RemoveAt([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void Clear();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Item([In] int Index);
    }

    [ComImport, Guid("A308FA17-B94E-4881-9C1E-E30B936E42C2"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class SimpleJsonParserClass : ISimpleJsonParser, SimpleJsonParser
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetJsonValue([In, MarshalAs(UnmanagedType.BStr)] string Source, [In, MarshalAs(UnmanagedType.BStr)] string Key);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SimpleJsonArray ParseArray([In, MarshalAs(UnmanagedType.BStr)] string Source);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Trim([In, MarshalAs(UnmanagedType.BStr)] string Source, [In, MarshalAs(UnmanagedType.BStr)] string Trimer);
    }

    [ComImport, Guid("8B092B61-AE66-4413-B4D0-6B97FBE6DA08"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ToolsClass : ITools, Tools
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string VarToBSTR([In, MarshalAs(UnmanagedType.Struct)] object Var, [In] int CodePage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        public virtual extern void CreateFolder([In, MarshalAs(UnmanagedType.BStr)] string FolderName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern bool ExistFile([In, MarshalAs(UnmanagedType.BStr)] string FileOrFolderName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void RemoveFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        public virtual extern void RemoveFolder([In, MarshalAs(UnmanagedType.BStr)] string FolderName, [In] bool Recursive);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetFiles([In, MarshalAs(UnmanagedType.BStr)] string FolderName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ReadTextFile([MarshalAs(UnmanagedType.BStr), In] string FileName, [In] int CodePage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(8)]
        public virtual extern void WriteTextFile([MarshalAs(UnmanagedType.BStr), In] string FileName, [In, MarshalAs(UnmanagedType.BStr)] string Content, [In] int CodePage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GenFileName([In] int Index);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object BSTRToVar([In, MarshalAs(UnmanagedType.BStr)] string Src, [In] int CodePage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ReadFileToBase64([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadBinaryFile([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }
}
