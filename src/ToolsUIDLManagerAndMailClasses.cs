/*
 * Declares managed views of COM types from an email library so .NET code can call them: two dual
 * interfaces, one of file and text helpers and one holding UIDLItem records tied to a MailServer,
 * and three creatable classes whose extern methods are forwarded to the COM object at run time.
 * Strings cross as BSTR, loosely typed values as VARIANT, and objects as interface pointers. No
 * method has a managed body, so behaviour lives in the COM component; these declarations fix
 * identity, dispatch numbers and marshalling.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace EAGetMailObjLib
{
    /// <summary>
    /// FDual lets callers reach members through the vtable or through IDispatch by DispId. With
    /// ComImport and no InterfaceType attribute the runtime treats the interface as dual, so method
    /// order here must match the COM vtable order; reordering or inserting a member would call the
    /// wrong native slot.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("6AA9C7EE-BBD2-4941-A348-9E9C343366D2")]
    [ComImport()]
    public interface ITools
    {
        /// <summary>
        /// Var is marshalled as a VARIANT, so any value the interop layer can convert may be
        /// passed, for instance a byte array becomes a SAFEARRAY; CodePage is a plain 32-bit
        /// integer handed to the component.
        /// </summary>
        [DispId(1)]
        string VarToBSTR(
            [MarshalAs(UnmanagedType.Struct), In()] object Var, 
            [In()] int CodePage);
        
        [DispId(2)]
        void CreateFolder(
            [MarshalAs(UnmanagedType.BStr), In()] string FolderName);
        
        [DispId(3)]
        bool ExistFile(
            [MarshalAs(UnmanagedType.BStr), In()] string FileOrFolderName);
        
        [DispId(4)]
        void RemoveFile(
            [MarshalAs(UnmanagedType.BStr), In()] string FileName);
        
        [DispId(5)]
        void RemoveFolder(
            [MarshalAs(UnmanagedType.BStr), In()] string FolderName, 
            [In()] bool Recursive);
        
        /// <summary>
        /// The VARIANT result is unwrapped to a managed object; the declaration fixes no element
        /// type, so callers must cast it to whatever the component places in it.
        /// </summary>
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetFiles(
            [MarshalAs(UnmanagedType.BStr), In()] string FolderName);
        
        [DispId(7)]
        string ReadTextFile(
            [MarshalAs(UnmanagedType.BStr), In()] string FileName, 
            [In()] int CodePage);
        
        [DispId(8)]
        void WriteTextFile(
            [MarshalAs(UnmanagedType.BStr), In()] string FileName, 
            [MarshalAs(UnmanagedType.BStr), In()] string Content, 
            [In()] int CodePage);
        
        [DispId(9)]
        string GenFileName(
            [In()] int Index);
        
        /// <summary>
        /// Same shape as VarToBSTR reversed: a BSTR and a code page go in, and a VARIANT comes back
        /// typed as object.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object BSTRToVar(
            [MarshalAs(UnmanagedType.BStr), In()] string Src, 
            [In()] int CodePage);
        
        [DispId(11)]
        string ReadFileToBase64(
            [MarshalAs(UnmanagedType.BStr), In()] string FileName);
        
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ReadBinaryFile(
            [MarshalAs(UnmanagedType.BStr), In()] string FileName);
    }
    
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    [Guid("63D8237A-5DC3-4C82-BE6B-073B32A78759")]
    [ComImport()]
    public interface IUIDLManager
    {
        [DispId(1)]
        void Load(
            [MarshalAs(UnmanagedType.BStr), In()] string FileName);
        
        [DispId(2)]
        void Update();
        
        /// <summary>
        /// Infos is a VARIANT, so the managed argument is converted by the marshaller before the
        /// call; the content it must hold is set by the component, not by this signature.
        /// </summary>
        [DispId(3)]
        void SyncUIDL(
            [MarshalAs(UnmanagedType.Interface), In()] MailServer oServer, 
            [MarshalAs(UnmanagedType.Struct), In()] object Infos);
        
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UIDLItem AddUIDL(
            [MarshalAs(UnmanagedType.Interface), In()] MailServer oServer, 
            [MarshalAs(UnmanagedType.BStr), In()] string UIDL, 
            [MarshalAs(UnmanagedType.BStr), In()] string LocalFileName);
        
        [DispId(5)]
        void RemoveUIDL(
            [MarshalAs(UnmanagedType.Interface), In()] MailServer oServer, 
            [MarshalAs(UnmanagedType.BStr), In()] string UIDL);
        
        [DispId(6)]
        void RemoveUIDLEX(
            [MarshalAs(UnmanagedType.Interface), In()] UIDLItem oItem);
        
        [DispId(7)]
        void RemoveAt(
            [In()] int Index);
        
        [DispId(8)]
        void Clear();
        
        /// <summary>
        /// Late-bound callers invoke members by these DispId numbers, so editing a number breaks
        /// IDispatch calls while vtable calls keep working.
        /// </summary>
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UIDLItem Item(
            [In()] int Index);
        
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UIDLItem FindUIDL(
            [MarshalAs(UnmanagedType.Interface), In()] MailServer oServer, 
            [MarshalAs(UnmanagedType.BStr), In()] string UIDL);
        
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        UIDLItem FindLocalFile(
            [MarshalAs(UnmanagedType.BStr), In()] string FileName);
    }
    
    /// <summary>
    /// ComImport with a Guid on a class makes new Imap4FolderClass() ask COM to create the object
    /// from that CLSID; ClassInterfaceType.None stops the runtime generating its own class
    /// interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("C06966A4-9F1D-497F-84B9-9204F31994A3")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class Imap4FolderClass : IImap4Folder, Imap4Folder
    {
        /// <summary>
        /// FRestricted marks Init as not meant for macro or scripting clients; managed code can
        /// still call it, passing its argument as a VARIANT.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(8)]
        public virtual extern void Init(
            [MarshalAs(UnmanagedType.Struct), In()] object newVal);
        
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Imap4Folder FindChild(
            [MarshalAs(UnmanagedType.BStr), In()] string Name);
        
        /// <summary>
        /// Folders is a VARIANT rather than a typed array, so the caller's collection is converted
        /// by the marshaller; the result comes back as an Imap4Folder interface pointer.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Imap4Folder Find(
            [MarshalAs(UnmanagedType.Struct), In()] object Folders, 
            [MarshalAs(UnmanagedType.BStr), In()] string Name);
    }
    
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("D6DA04B9-6D72-424A-9582-9752409AAD9C")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class MailAddressClass : IMailAddress, MailAddress
    {
        /// <summary>
        /// Charset travels as a BSTR and the result returns as a BSTR converted to a managed
        /// string.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string EncodeAddr(
            [MarshalAs(UnmanagedType.BStr), In()] string Charset);
    }
    
    /// <summary>
    /// Instances are COM objects whose lifetime follows COM reference counting;
    /// Marshal.ReleaseComObject releases one at once instead of waiting for its runtime callable
    /// wrapper to be collected.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("AE30137E-07C8-403F-8772-07AF79C1DD2E")]
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    public class MailClass : IMail, Mail
    {
        /// <summary>
        /// data is a VARIANT, so a byte array or other convertible value can be passed; LoadFile
        /// and LoadOMSGFile take a path instead.
        /// </summary>
        [DispId(1)]
        public virtual extern void Load(
            [MarshalAs(UnmanagedType.Struct), In()] object data);
        
        [DispId(3)]
        public virtual extern void SaveAs(
            [MarshalAs(UnmanagedType.BStr), In()] string FileName, 
            [In()] bool Overwrite);
        
        [DispId(4)]
        public virtual extern void Clear();
        
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Mail Decrypt(
            [MarshalAs(UnmanagedType.Interface), In()] Certificate Cert);
        
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MailReport GetReport();
        
        [DispId(7)]
        public virtual extern void LoadFile(
            [MarshalAs(UnmanagedType.BStr), In()] string FileName, 
            [In()] bool LateLoadBody);
        
        /// <summary>
        /// Both the input and the result are VARIANTs typed as object, so the caller decides how to
        /// cast the returned value; IncludeRTFBody crosses as VARIANT_BOOL by default.
        /// </summary>
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ParseTNEF(
            [MarshalAs(UnmanagedType.Struct), In()] object data, 
            [In()] bool IncludeRTFBody);
        
        [DispId(9)]
        public virtual extern void RemoveAttachment(
            [MarshalAs(UnmanagedType.Interface), In()] Attachment Att);
        
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Certificate VerifySignature();
        
        [DispId(31)]
        public virtual extern void UpdateHeader();
        
        [DispId(34)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Html2Text(
            [MarshalAs(UnmanagedType.BStr), In()] string Html);
        
        [DispId(36)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string RTFToHTML(
            [MarshalAs(UnmanagedType.Struct), In()] object RTFData);
        
        [DispId(37)]
        public virtual extern void DecodeTNEF();
        
        [DispId(38)]
        public virtual extern void LoadOMSG(
            [MarshalAs(UnmanagedType.Struct), In()] object MsgData);
        
        /// <summary>
        /// TNEFData arrives as a VARIANT and the result is a separate Mail interface pointer, so
        /// the new message is a distinct COM object from the one this method is called on.
        /// </summary>
        [DispId(39)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Mail TNEFToMail(
            [MarshalAs(UnmanagedType.Struct), In()] object TNEFData);
        
        [DispId(40)]
        public virtual extern void LoadOMSGFile(
            [MarshalAs(UnmanagedType.BStr), In()] string FileName);
        
        [DispId(41)]
        public virtual extern void DecodeTNEFEx();
        
        /// <summary>
        /// Overwrite and Unsent are managed bools that the COM marshaller passes as VARIANT_BOOL by
        /// default.
        /// </summary>
        [DispId(43)]
        public virtual extern void SaveAsOMSG(
            [MarshalAs(UnmanagedType.BStr), In()] string FileName, 
            [In()] bool Overwrite, 
            [In()] bool Unsent);
        
        /// <summary>
        /// PreserveSig is not set on these members, so a failure HRESULT from the component, here
        /// or in any other call, surfaces in managed code as an exception rather than a return
        /// value.
        /// </summary>
        [DispId(49)]
        public virtual extern void Update();
    }
}
