/*
 * Declares the COM interface through which managed code drives a native message object. Each
 * method carries a DispId for late-bound dispatch. Its MarshalAs hints send strings as BSTR,
 * object values as VARIANT, and library objects such as Certificate and Attachment as interface
 * pointers. Decrypt and TNEFToMail return a Mail, so their result is reached only through the
 * returned reference.
 */
using System;
using System.Runtime.InteropServices;
namespace EAGetMailObjLib
{
    /// <summary>
    /// Guid and ComImport bind this interface to the native type. The runtime maps calls by
    /// declaration order, so the members must not be reordered.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual), ComImport]
    [Guid("2F71E6CF-9417-46EB-B7C8-1760FDAC17C6")]
    public interface IMail
    {
        /// <summary>
        /// Data crosses as a VARIANT, so the kinds of content it accepts are set by the native side
        /// and not by this signature.
        /// </summary>
        [DispId(1)]
        void Load([In][MarshalAs(UnmanagedType.Struct)] object data);

        [DispId(3)]
        void SaveAs([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Overwrite);

        [DispId(4)]
        void Clear();

        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Mail Decrypt([In][MarshalAs(UnmanagedType.Interface)] Certificate Cert);

        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        MailReport GetReport();

        [DispId(7)]
        void LoadFile([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool LateLoadBody);

        /// <summary>
        /// ParseTNEF also returns a VARIANT, which callers must cast to whatever the native side
        /// placed in it.
        /// </summary>
        [DispId(8)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ParseTNEF([In][MarshalAs(UnmanagedType.Struct)] object data, [In] bool IncludeRTFBody);

        [DispId(9)]
        void RemoveAttachment([In][MarshalAs(UnmanagedType.Interface)] Attachment Att);

        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Certificate VerifySignature();

        [DispId(31)]
        void UpdateHeader();

        [DispId(34)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Html2Text([In][MarshalAs(UnmanagedType.BStr)] string Html);

        [DispId(36)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string RTFToHTML([In][MarshalAs(UnmanagedType.Struct)] object RTFData);

        [DispId(37)]
        void DecodeTNEF();

        [DispId(38)]
        void LoadOMSG([In][MarshalAs(UnmanagedType.Struct)] object MsgData);

        [DispId(39)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Mail TNEFToMail([In][MarshalAs(UnmanagedType.Struct)] object TNEFData);

        [DispId(40)]
        void LoadOMSGFile([In][MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(41)]
        void DecodeTNEFEx();

        [DispId(43)]
        void SaveAsOMSG([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Overwrite, [In] bool Unsent);

        [DispId(49)]
        void Update();
    }
}
