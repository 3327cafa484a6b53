/*
 * Exposes the mail component's address, attachment and category collections as COM-imported
 * classes whose extern methods call into the component, and routes its session events to .NET
 * delegates. _IMailClientEvents_EventProvider wraps the component's connection-point container.
 * The first handler added looks up the connection point, and each added handler gets its own
 * _IMailClientEvents_SinkHelper, registered with Advise. When the component calls a helper, the
 * helper invokes its stored delegate, if it has one, and passes Cancel by reference so the
 * handler's choice goes back to the component. Removing a handler unadvises its helper, and
 * removing the last one releases the connection point so a later add starts over.
 */
namespace EAGetMailObjLib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    /// <summary>
    /// COM-imported class: its extern members have no .NET body, and calls go to the component's
    /// collection object through the implemented interfaces. Creating an instance activates the COM
    /// class registered under this GUID.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("624D5C57-88A2-4F35-9F3A-5D7CFB18D048")]
    public class AddressCollectionClass : IAddressCollection, AddressCollection
    {
        /// <summary>
        /// DispId values identify the component's members to dispatch callers and don't follow
        /// declaration order (Add is 4, RemoveAt 8, IndexOf 9). Keep each ID with its method when
        /// moving members around.
        /// </summary>
        [DispId(4)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] MailAddress Address);
        /// <summary>
        /// Takes a position and returns the MailAddress stored there as a COM interface. Nothing on
        /// the .NET side checks Index against the collection's size.
        /// </summary>
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern MailAddress IndexOf([In] int Index);
        /// <summary>
        /// Index is the position handed to the component, unchanged and unchecked here.
        /// </summary>
        [DispId(5)]
        public virtual extern void Insert([In] int Index, [In, MarshalAs(UnmanagedType.Interface)] MailAddress Address);
        [DispId(6)]
        public virtual extern void Clear();
        /// <summary>
        /// Remove matches by address object, while RemoveAt below works by position.
        /// </summary>
        [DispId(7)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Interface)] MailAddress Address);
        [DispId(8)]
        public virtual extern void RemoveAt([In] int Index);
    }

    /// <summary>
    /// Attachment class activated through COM by its GUID. It implements both IAttachment and
    /// Attachment, so calls can go through either interface.
    /// </summary>
    [ComImport, Guid("AD59203B-0C25-4192-98F2-C680D6A16738"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AttachmentClass : IAttachment, Attachment
    {
        /// <summary>
        /// The object argument is marshaled as a COM VARIANT. CodePage, Start and Index pass
        /// through as given, and no .NET code here checks their ranges.
        /// </summary>
        [DispId(9), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Struct)] object vt, [In] int CodePage, [In] int Start, [In] int Index);
        /// <summary>
        /// FileName goes to the component as a BSTR. Overwrite is passed as given, and the
        /// component decides what happens when the file already exists.
        /// </summary>
        [DispId(2)]
        public virtual extern void SaveAs([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] bool Overwrite);
    }

    /// <summary>
    /// Same member set as the address collection apart from the element type, but the DispIds
    /// differ (here IndexOf is 4 and Add is 5). IDs can't be copied between the two classes.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("149A39C9-6C10-49D7-8B8A-D46F5E529315"), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class AttachmentCollectionClass : IAttachmentCollection, AttachmentCollection
    {
        [DispId(7)]
        public virtual extern void Clear();
        [DispId(5)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] Attachment Attachment);
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Attachment IndexOf([In] int Index);
        [DispId(6)]
        public virtual extern void Insert([In] int Index, [In, MarshalAs(UnmanagedType.Interface)] Attachment Attachment);
        [DispId(8)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Interface)] Attachment Attachment);
        [DispId(9)]
        public virtual extern void RemoveAt([In] int Index);
    }

    /// <summary>
    /// Smaller collection: elements are read by position with Item, and only Add, Clear and
    /// RemoveAt change it, with no Insert or remove-by-object.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("05F813DF-CAE6-43C0-AF72-738869697FC0"), ComImport]
    public class CategoryCollectionClass : ICategoryCollection, CategoryCollection
    {
        [DispId(2)]
        public virtual extern void Add([MarshalAs(UnmanagedType.Interface)] Category Category);
        [DispId(3)]
        public virtual extern void Clear();
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Category Item([In] int Index);
        [DispId(4)]
        public virtual extern void RemoveAt([In] int Index);
    }

    /// <summary>
    /// Event sink passed to the component through IConnectionPoint.Advise; it implements
    /// _IMailClientEvents so the component can call its methods. Each helper serves one
    /// subscription: the provider sets one of its delegate fields and leaves the rest null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IMailClientEvents_SinkHelper : _IMailClientEvents
    {
        /// <summary>
        /// The delegate fields are public so the provider can fill and compare them. A null field
        /// means this helper ignores that event.
        /// </summary>
        public _IMailClientEvents_OnAuthorizedEventHandler m_OnAuthorizedDelegate;
        public _IMailClientEvents_OnConnectedEventHandler m_OnConnectedDelegate;
        /// <summary>
        /// Cookie returned by Advise for this helper. The provider passes it to Unadvise when the
        /// handler is removed, so it has to stay exactly as Advise returned it.
        /// </summary>
        public int m_dwCookie;
        public _IMailClientEvents_OnIdleEventHandler m_OnIdleDelegate;
        public _IMailClientEvents_OnQuitEventHandler m_OnQuitDelegate;
        public _IMailClientEvents_OnReceiveResponseEventHandler m_OnReceiveResponseDelegate;
        public _IMailClientEvents_OnReceivingDataStreamEventHandler m_OnReceivingDataStreamDelegate;
        public _IMailClientEvents_OnSecuringEventHandler m_OnSecuringDelegate;
        public _IMailClientEvents_OnSendCommandEventHandler m_OnSendCommandDelegate;
        public _IMailClientEvents_OnSendingDataStreamEventHandler m_OnSendingDataStreamDelegate;

        /// <summary>
        /// Internal, so only code in this assembly, such as the provider, creates helpers. The
        /// explicit assignments only repeat the field defaults.
        /// </summary>
        internal _IMailClientEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnIdleDelegate = null;
            this.m_OnConnectedDelegate = null;
            this.m_OnQuitDelegate = null;
            this.m_OnSendCommandDelegate = null;
            this.m_OnReceiveResponseDelegate = null;
            this.m_OnSecuringDelegate = null;
            this.m_OnAuthorizedDelegate = null;
            this.m_OnSendingDataStreamDelegate = null;
            this.m_OnReceivingDataStreamDelegate = null;
        }

        /// <summary>
        /// Forwards with Cancel by reference. If the handler sets it to true, that value goes back
        /// to the component when this call returns. With no handler, Cancel is returned untouched.
        /// </summary>
        public void OnAuthorized(object sender, ref bool Cancel)
        {
            if (this.m_OnAuthorizedDelegate != null)
            {
                this.m_OnAuthorizedDelegate(sender, ref Cancel);
            }
        }

        public void OnConnected(object sender, ref bool Cancel)
        {
            if (this.m_OnConnectedDelegate != null)
            {
                this.m_OnConnectedDelegate(sender, ref Cancel);
            }
        }

        public void OnIdle(object sender, ref bool Cancel)
        {
            if (this.m_OnIdleDelegate != null)
            {
                this.m_OnIdleDelegate(sender, ref Cancel);
            }
        }

        public void OnQuit(object sender, ref bool Cancel)
        {
            if (this.m_OnQuitDelegate != null)
            {
                this.m_OnQuitDelegate(sender, ref Cancel);
            }
        }

        /// <summary>
        /// sender and data arrive as plain objects and are forwarded unchanged in the
        /// delegate's order. Any conversion of their contents is left to the handler.
        /// </summary>
        public void OnReceiveResponse(object sender, object data, bool isDataStream, ref bool Cancel)
        {
            if (this.m_OnReceiveResponseDelegate != null)
            {
                this.m_OnReceiveResponseDelegate(sender, data, isDataStream, ref Cancel);
            }
        }

        /// <summary>
        /// dwReceived and dwTotal are forwarded as reported, together with the info object. A handler
        /// computing progress gets, for example, 4096 of 16384 = 25 percent, and has to guard
        /// against a dwTotal of 0 before dividing.
        /// </summary>
        public void OnReceivingDataStream(object sender, object info, int dwReceived, int dwTotal, ref bool Cancel)
        {
            if (this.m_OnReceivingDataStreamDelegate != null)
            {
                this.m_OnReceivingDataStreamDelegate(sender, info, dwReceived, dwTotal, ref Cancel);
            }
        }

        public void OnSecuring(object sender, ref bool Cancel)
        {
            if (this.m_OnSecuringDelegate != null)
            {
                this.m_OnSecuringDelegate(sender, ref Cancel);
            }
        }

        /// <summary>
        /// The argument order matches the delegate: sender, then data, then the flag and Cancel.
        /// sender and data are both object, so swapping them would still compile but would hand
        /// the handler the wrong values.
        /// </summary>
        public void OnSendCommand(object sender, object data, bool isDataStream, ref bool Cancel)
        {
            if (this.m_OnSendCommandDelegate != null)
            {
                this.m_OnSendCommandDelegate(sender, data, isDataStream, ref Cancel);
            }
        }

        /// <summary>
        /// Unlike the receiving event, sending progress carries no data object, only the counts:
        /// for example, dwSent 512 of dwTotal 2048 is a quarter done.
        /// </summary>
        public void OnSendingDataStream(object sender, int dwSent, int dwTotal, ref bool Cancel)
        {
            if (this.m_OnSendingDataStreamDelegate != null)
            {
                this.m_OnSendingDataStreamDelegate(sender, dwSent, dwTotal, ref Cancel);
            }
        }
    }

    /// <summary>
    /// Backs the add and remove accessors for the component's events. It holds the container, the
    /// lazily found connection point and the list of advised helpers, and guards them with a lock
    /// on this instance.
    /// </summary>
    internal sealed class _IMailClientEvents_EventProvider : _IMailClientEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and read only by Init to look up the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null until the first handler is added, and null again after the last one is removed.
        /// Each add checks it to decide whether to call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Advised helpers in the order they were added. The list is created and dropped together
        /// with m_ConnectionPoint, so a null list tells remove that nothing is subscribed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// The cast queries the object for IConnectionPointContainer and throws
        /// InvalidCastException if the object doesn't support it. No connection point is looked up
        /// until a handler is added.
        /// </summary>
        public _IMailClientEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        /// Each add creates its own helper and makes its own Advise call. Adding three handlers,
        /// for any mix of events, gives three sink connections, each with a separate cookie.
        /// </summary>
        public event _IMailClientEvents_OnAuthorizedEventHandler OnAuthorized
        {
            add
            {
                _IMailClientEvents_SinkHelper helper;
                bool lockTaken = false;
                try
                {
                    // Every accessor in this class locks this instance, so the lazy Init, the list
                    // and the connection point change under one lock. lockTaken lets the finally
                    // release only a lock that was actually acquired.
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        // Lazy setup: finds the connection point and creates the helper list on
                        // first use, or again after the last handler was removed.
                        this.Init();
                    }
                    helper = new _IMailClientEvents_SinkHelper();
                    // Advise registers the helper and returns its cookie. If Advise throws, the
                    // helper never reaches the list and the finally still releases the lock.
                    this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    // The delegate is stored only after Advise returns. Until then the helper's
                    // null check skips calls for this event.
                    helper.m_OnAuthorizedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int count;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    // A null list means no handler is advised, because none was added yet or the
                    // last was removed, so removing does nothing. Removing a handler that was
                    // never added also leaves everything unchanged, because the loop finds no
                    // match.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        count = this.m_aEventSinkHelpers.Count;
                        // The loop stops right after RemoveAt, so it never reads the shifted
                        // indices past the removed entry.
                        for (int i = 0; i < count; i++)
                        {
                            _IMailClientEvents_SinkHelper helper = (_IMailClientEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            // Delegate Equals compares target and method, so a new delegate built
                            // from the same method on the same object still matches. If one
                            // handler was added twice, each remove takes out only the first
                            // matching helper.
                            if ((helper.m_OnAuthorizedDelegate != null) && helper.m_OnAuthorizedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise with the stored cookie stops the component from calling
                                // this helper.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count is taken before RemoveAt, so count <= 1 means the list is
                                // now empty. With an OnIdle and an OnQuit handler, removing one
                                // sees count=2 and keeps the point; removing the other sees count=1
                                // and releases it.
                                if (count <= 1)
                                {
                                    // Releases the runtime wrapper for the connection point and
                                    // clears both fields, so the next add runs Init instead of
                                    // using a released object.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// Same add and remove pattern, keyed on m_OnConnectedDelegate. A helper created for
        /// another event never matches here, because this field stays null in it.
        /// </summary>
        public event _IMailClientEvents_OnConnectedEventHandler OnConnected
        {
            add
            {
                _IMailClientEvents_SinkHelper helper;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IMailClientEvents_SinkHelper();
                    // The helper's preset cookie of 0 is overwritten by a successful Advise.
                    this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    helper.m_OnConnectedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int count;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IMailClientEvents_SinkHelper helper = (_IMailClientEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnConnectedDelegate != null) && helper.m_OnConnectedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // The helper is already out of the list when Unadvise runs. If
                                // Unadvise throws, the exception leaves the accessor after the
                                // finally releases the lock, and the list no longer holds that
                                // helper.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// Adding the same idle handler twice gives two advised helpers, so the handler runs once
        /// per helper each time the component raises the idle event on them.
        /// </summary>
        public event _IMailClientEvents_OnIdleEventHandler OnIdle
        {
            add
            {
                _IMailClientEvents_SinkHelper helper;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IMailClientEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    // If null is added, the helper is still advised, but its field stays null.
                    // Remove skips helpers with null fields, so such a helper stays in the list.
                    helper.m_OnIdleDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int count;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IMailClientEvents_SinkHelper helper = (_IMailClientEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnIdleDelegate != null) && helper.m_OnIdleDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // Only the cookie of the matched helper is used. Other helpers
                                // keep their connections, and the component can keep calling them.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// OnQuit subscribes like the others; its handler receives only sender and Cancel, as
        /// OnAuthorized, OnConnected, OnIdle and OnSecuring do.
        /// </summary>
        public event _IMailClientEvents_OnQuitEventHandler OnQuit
        {
            add
            {
                _IMailClientEvents_SinkHelper helper;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IMailClientEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    // Only this field is set, so this helper forwards quit events and ignores the
                    // other events the component sends it.
                    helper.m_OnQuitDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int count;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IMailClientEvents_SinkHelper helper = (_IMailClientEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnQuitDelegate != null) && helper.m_OnQuitDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// The response handler takes four arguments, and the helper forwards them in the same
        /// order, with Cancel last and by reference.
        /// </summary>
        public event _IMailClientEvents_OnReceiveResponseEventHandler OnReceiveResponse
        {
            add
            {
                _IMailClientEvents_SinkHelper helper;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IMailClientEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    // This helper answers response events only. A command handler added separately
                    // lives in a different helper with its own cookie.
                    helper.m_OnReceiveResponseDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int count;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IMailClientEvents_SinkHelper helper = (_IMailClientEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnReceiveResponseDelegate != null) && helper.m_OnReceiveResponseDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// Progress calls can come many times per transfer. The helper invokes the delegate
        /// directly and takes no lock, because the lock here guards only subscription changes.
        /// </summary>
        public event _IMailClientEvents_OnReceivingDataStreamEventHandler OnReceivingDataStream
        {
            add
            {
                _IMailClientEvents_SinkHelper helper;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IMailClientEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    // The handler set here receives the info object together with the received and
                    // total counts on each progress call.
                    helper.m_OnReceivingDataStreamDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int count;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IMailClientEvents_SinkHelper helper = (_IMailClientEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnReceivingDataStreamDelegate != null) && helper.m_OnReceivingDataStreamDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// Adding a handler while other handlers are subscribed makes no Init call: Advise runs on
        /// the connection point that is already held.
        /// </summary>
        public event _IMailClientEvents_OnSecuringEventHandler OnSecuring
        {
            add
            {
                _IMailClientEvents_SinkHelper helper;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IMailClientEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    // As with the other events, assigning the delegate after Advise means a
                    // securing call that arrives in between finds a null field and is not
                    // forwarded.
                    helper.m_OnSecuringDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int count;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IMailClientEvents_SinkHelper helper = (_IMailClientEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnSecuringDelegate != null) && helper.m_OnSecuringDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// With one handler on OnSendCommand and another on OnReceiveResponse, the list holds two
        /// helpers. Removing the command handler sees count=2, so the connection point stays for the
        /// response handler.
        /// </summary>
        public event _IMailClientEvents_OnSendCommandEventHandler OnSendCommand
        {
            add
            {
                _IMailClientEvents_SinkHelper helper;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IMailClientEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    // The command delegate receives the data object and the IsDataStream flag
                    // exactly as the component passes them to the helper.
                    helper.m_OnSendCommandDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int count;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IMailClientEvents_SinkHelper helper = (_IMailClientEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnSendCommandDelegate != null) && helper.m_OnSendCommandDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// OnSendingDataStream completes the set of session events offered by the provider, using
        /// the same per-handler helper scheme.
        /// </summary>
        public event _IMailClientEvents_OnSendingDataStreamEventHandler OnSendingDataStream
        {
            add
            {
                _IMailClientEvents_SinkHelper helper;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new _IMailClientEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    // The sending-progress delegate gets sender, dwSent and dwTotal, but no data
                    // object.
                    helper.m_OnSendingDataStreamDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                int count;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        count = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; i < count; i++)
                        {
                            _IMailClientEvents_SinkHelper helper = (_IMailClientEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if ((helper.m_OnSendingDataStreamDelegate != null) && helper.m_OnSendingDataStreamDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Removing the last sending-progress handler when it is the only
                                // subscription of any kind releases the connection point here too.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }

        /// <summary>
        /// Called only from an add accessor, with the lock held. It asks the container for the
        /// connection point whose interface ID is the GUID below and starts a fresh helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid iid = new Guid("F9C5042F-13E4-42B7-8160-F511C74A9904");
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            // A new list each time, so no helpers from before a full release carry over.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Unadvises every helper still advised and releases the connection point, as removing the
        /// last handler does, then suppresses finalization. Both fields are cleared before the
        /// release, so a later add runs Init again.
        /// </summary>
        public void Dispose()
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint != null)
                {
                    IConnectionPoint connectionPoint = this.m_ConnectionPoint;
                    foreach (_IMailClientEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        connectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                    Marshal.ReleaseComObject(connectionPoint);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(this);
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
