/*
 * Exposes a COM-created store of message identifiers to managed code. Constructing
 * UIDLManagerClass creates the COM object named by its Guid, and every method is an extern
 * InternalCall whose call the runtime forwards to the COM implementation under the DispId shown.
 * Entries are added, found or removed either by a MailServer plus UIDL string pair or, for lookup,
 * by local file name.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System;

namespace EAGetMailObjLib
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so callers reach these members through
    /// the implemented interfaces; FCanCreate marks the class as creatable.
    /// </summary>
    [Guid("440B896B-8AAD-4FEE-8F39-066F79F73E5C")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport()]
    public class UIDLManagerClass : IUIDLManager, UIDLManager
    {
        /// <summary>
        /// InternalCall with extern means the method has no managed body; the file name is
        /// marshalled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        
        public virtual extern void Load([MarshalAs(UnmanagedType.BStr)] [In] string FileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Update();

        /// <summary>
        /// Infos is marshalled as a VARIANT, so whatever object the component accepts passes
        /// through unchanged in type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void SyncUIDL([MarshalAs(UnmanagedType.Interface)] [In] MailServer oServer, [MarshalAs(UnmanagedType.Struct)] [In] object Infos);

        /// <summary>
        /// Returns the component's interface pointer for the new entry, wrapped as a UIDLItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        
        public virtual extern UIDLItem AddUIDL([MarshalAs(UnmanagedType.Interface)] [In] MailServer oServer, [MarshalAs(UnmanagedType.BStr)] [In] string UIDL, [MarshalAs(UnmanagedType.BStr)] [In] string LocalFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        
        public virtual extern void RemoveUIDL([MarshalAs(UnmanagedType.Interface)] [In] MailServer oServer, [MarshalAs(UnmanagedType.BStr)] [In] string UIDL);

        /// <summary>
        /// Removes by an item reference, such as one returned from AddUIDL or FindUIDL, rather than
        /// by a server and UIDL pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        
        public virtual extern void RemoveUIDLEX([MarshalAs(UnmanagedType.Interface)] [In] UIDLItem oItem);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        
        public virtual extern void RemoveAt([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void Clear();

        /// <summary>
        /// Index-based access pairs with RemoveAt.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        
        public virtual extern UIDLItem Item([In] int Index);

        /// <summary>
        /// The lookup key combines the server and the UIDL string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        
        public virtual extern UIDLItem FindUIDL([MarshalAs(UnmanagedType.Interface)] [In] MailServer oServer, [MarshalAs(UnmanagedType.BStr)] [In] string UIDL);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        
        public virtual extern UIDLItem FindLocalFile([MarshalAs(UnmanagedType.BStr)] [In] string FileName);
    }
}
