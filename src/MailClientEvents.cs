/*
 * Declares the managed signatures for the events that a COM mail client raises, so that .NET
 * handlers can receive them. The _IMailClientEvents dispinterface lists nine callbacks, each bound
 * to a fixed DispId, and each delegate mirrors one callback's parameters so a handler can be
 * attached per event. Every callback receives the raising object as an IDispatch sender and a ref
 * bool Cancel, whose value the handler may change and which is marshalled back to the component.
 */
using System.Runtime.InteropServices;
using System;

namespace EAGetMailObjLib
{
	/// <summary>
	/// ComVisible(false) keeps the delegate out of COM exports. The data argument is marshalled as
	/// a VARIANT, so its runtime type is whatever the component supplies, and IsDataStream is
	/// passed alongside it as a flag. Cancel is marked In and Out so that the value set by the
	/// handler is copied back to the caller.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _IMailClientEvents_OnSendCommandEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object oSender, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object data, [System.Runtime.InteropServices.In] bool IsDataStream, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool Cancel);

	/// <summary>
	/// Sent and Total are plain ints. A handler computing progress as Sent * 100 / Total gets 25
	/// for 512 of 2048, but in that integer form a Total of zero would divide by zero.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _IMailClientEvents_OnSendingDataStreamEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object oSender, [System.Runtime.InteropServices.In] int Sent, [System.Runtime.InteropServices.In] int Total, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool Cancel);

	/// <summary>
	/// Same shape as the send-command delegate, so one handler body can serve both directions if it
	/// branches on IsDataStream.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _IMailClientEvents_OnReceiveResponseEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object oSender, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object data, [System.Runtime.InteropServices.In] bool IsDataStream, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool Cancel);

	/// <summary>
	/// Unlike the sending variant, this one also carries oInfo, a second IDispatch object alongside
	/// the sender, before the Received and Total counters.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _IMailClientEvents_OnReceivingDataStreamEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object oSender, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object oInfo, [System.Runtime.InteropServices.In] int Received, [System.Runtime.InteropServices.In] int Total, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool Cancel);

	/// <summary>
	/// The connection-stage delegates here and below take only the sender and Cancel.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _IMailClientEvents_OnConnectedEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object oSender, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool Cancel);

	[System.Runtime.InteropServices.ComVisible(false)]
	 public delegate void _IMailClientEvents_OnSecuringEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object oSender, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool Cancel);

	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _IMailClientEvents_OnAuthorizedEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object oSender, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool Cancel);

	[System.Runtime.InteropServices.ComVisible(false)]
	public delegate void _IMailClientEvents_OnQuitEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object oSender, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool Cancel);

	[System.Runtime.InteropServices.ComVisible(false)]
	 public delegate void _IMailClientEvents_OnIdleEventHandler([System.Runtime.InteropServices.In, System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object oSender, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref bool Cancel);

    /// <summary>
    /// InterfaceIsIDispatch means that calls arrive through IDispatch by DispId. The DispId values, not declaration order, must match the component, and the Guid
    /// identifies this event interface.
    /// </summary>
    [ComImport]
    [Guid("F9C5042F-13E4-42B7-8160-F511C74A9904")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IMailClientEvents
    {
        /// <summary>
        /// Methods are listed in DispId order 1 to 9, which differs from the order of the delegates
        /// above; renumbering a DispId would route that event to the wrong method.
        /// </summary>
        [DispId(1)]
        void OnIdle([MarshalAs(UnmanagedType.IDispatch)] [In] object oSender, ref bool Cancel);
        [DispId(2)]
        void OnConnected([MarshalAs(UnmanagedType.IDispatch)] [In] object oSender, ref bool Cancel);
        [DispId(3)]
        void OnQuit([MarshalAs(UnmanagedType.IDispatch)] [In] object oSender, ref bool Cancel);
        [DispId(4)]
        void OnSendCommand([MarshalAs(UnmanagedType.IDispatch)] [In] object oSender, [MarshalAs(UnmanagedType.Struct)] [In] object data, [In] bool IsDataStream, ref bool Cancel);
        [DispId(5)]
        void OnReceiveResponse([MarshalAs(UnmanagedType.IDispatch)] [In] object oSender, [MarshalAs(UnmanagedType.Struct)] [In] object data, [In] bool IsDataStream, ref bool Cancel);
        [DispId(6)]
        void OnSecuring([MarshalAs(UnmanagedType.IDispatch)] [In] object oSender, ref bool Cancel);
        [DispId(7)]
        void OnAuthorized([MarshalAs(UnmanagedType.IDispatch)] [In] object oSender, ref bool Cancel);
        [DispId(8)]
        void OnSendingDataStream([MarshalAs(UnmanagedType.IDispatch)] [In] object oSender, [In] int Sent, [In] int Total, ref bool Cancel);
        /// <summary>
        /// The counters are ints, like those in the sending callback at DispId 8.
        /// </summary>
        [DispId(9)]
        void OnReceivingDataStream([MarshalAs(UnmanagedType.IDispatch)] [In] object oSender, [MarshalAs(UnmanagedType.IDispatch)] [In] object oInfo, [In] int Received, [In] int Total, ref bool Cancel);
    }

    /// <summary>
    /// The .NET face of _IMailClientEvents: one event per callback. ComEventInterface names the
    /// provider that the runtime creates with the component object when a handler is first added
    /// to a MailClient, and that provider joins each handler to the component's connection point.
    /// </summary>
    [ComEventInterface(typeof(_IMailClientEvents), typeof(_IMailClientEvents_EventProvider))]
    [ComVisible(false)]
    public interface _IMailClientEvents_Event
    {
        event _IMailClientEvents_OnIdleEventHandler OnIdle;
        event _IMailClientEvents_OnConnectedEventHandler OnConnected;
        event _IMailClientEvents_OnQuitEventHandler OnQuit;
        event _IMailClientEvents_OnSendCommandEventHandler OnSendCommand;
        event _IMailClientEvents_OnReceiveResponseEventHandler OnReceiveResponse;
        event _IMailClientEvents_OnSecuringEventHandler OnSecuring;
        event _IMailClientEvents_OnAuthorizedEventHandler OnAuthorized;
        event _IMailClientEvents_OnSendingDataStreamEventHandler OnSendingDataStream;
        event _IMailClientEvents_OnReceivingDataStreamEventHandler OnReceivingDataStream;
    }
}
