/*
 * Managed wrappers that let .NET code create and call an ActiveX control through IDispatch and
 * receive its one completion event. Calls on ECGBrokerOCX or ECGBrokerOCXClass go to the control
 * by DispId. Event subscriptions are routed, through the ComEventInterface attribute, to
 * _DECGBrokerOCXEvents_EventProvider. The provider finds the control's connection point and
 * advises one _DECGBrokerOCXEvents_SinkHelper per handler, and COM calls back into that sink. The
 * provider's sink list and connection point are created together on the first subscription and
 * dropped together after the last one.
 */
namespace ECGBrokerOCXLib
{

    /// <summary>
    /// Sink object that the control calls through the _DECGBrokerOCXEvents dispatch interface; with
    /// ClassInterfaceType.None, COM sees only that interface and no generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DECGBrokerOCXEvents_SinkHelper : _DECGBrokerOCXEvents
    {
        /// <summary>
        /// Cookie returned by Advise. Unadvise needs it to detach exactly this sink.
        /// </summary>
        public _DECGBrokerOCXEvents_EventReceiveCompletedEventHandler m_EventReceiveCompletedDelegate;
        public int m_dwCookie;

        /// <summary>
        /// Forwards the COM callback to the one handler stored for this sink; with no handler
        /// stored it returns without doing anything.
        /// </summary>
        public void EventReceiveCompleted()
        {
            if (m_EventReceiveCompletedDelegate != null)
            {
                m_EventReceiveCompletedDelegate();
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates sinks; the cookie and delegate stay zero and
        /// null until add_EventReceiveCompleted fills them in.
        /// </summary>
        internal _DECGBrokerOCXEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_EventReceiveCompletedDelegate = null;
        }
    }

    /// <summary>
    /// Event provider for one control instance, holding its container, connection point and advised
    /// sinks; an instance is reached through _DECGBrokerOCXEvents_Event's ComEventInterface
    /// attribute.
    /// </summary>
    internal sealed class _DECGBrokerOCXEvents_EventProvider : _DECGBrokerOCXEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and reused each time Init looks the connection point up
        /// again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks in subscription order; null before the first add and after the last remove.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set in Init together with the sink list and nulled together with it, so a null here
        /// means no live subscriptions.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // This must equal the Guid on _DECGBrokerOCXEvents, or FindConnectionPoint will not
            // return the matching event source.
            System.Guid eventsGuid = new System.Guid("DA1C95E9-C3BA-4EEE-93AE-C55412F7E533");
            // Interop converts a failed lookup into an exception; the fields are assigned only
            // afterwards, so a failure leaves the provider unchanged and the next add tries again.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // A new empty list, since any earlier list was discarded with the earlier connection
            // point.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_EventReceiveCompleted(_DECGBrokerOCXEvents_EventReceiveCompletedEventHandler ev)
        {
            // Add and remove both lock this instance, so the list and the connection point change
            // only one caller at a time.
            lock (this)
            {
                // The connection point is looked up lazily on the first subscription, and again
                // after the last one has been removed.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                _DECGBrokerOCXEvents_SinkHelper sinkHelper = new _DECGBrokerOCXEvents_SinkHelper();
                int cookie = 0;
                // Every subscriber gets its own sink and cookie. The delegate is set after Advise,
                // so an event arriving in between hits the null check in EventReceiveCompleted.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is kept on the sink so remove can pass it to Unadvise for exactly
                // this subscription.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EventReceiveCompletedDelegate = ev;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        public void remove_EventReceiveCompleted(_DECGBrokerOCXEvents_EventReceiveCompletedEventHandler ev)
        {
            lock (this)
            {
                // Remove before any add, or after the last sink went, does nothing.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }
                // Read once before the loop; the loop breaks right after a RemoveAt, so the index
                // never passes the shrunken list.
                int count = m_aEventSinkHelpers.Count;
                // Only the first matching sink is removed. Each add makes its own Advise, so a
                // handler added twice needs two removes.
                for (int index = 0; index < count; index++)
                {
                    _DECGBrokerOCXEvents_SinkHelper sinkHelper = (_DECGBrokerOCXEvents_SinkHelper)m_aEventSinkHelpers[index];
                    // Delegate Equals matches on the same target and method, so an equivalent new
                    // delegate also unsubscribes.
                    if (sinkHelper.m_EventReceiveCompletedDelegate == null || !sinkHelper.m_EventReceiveCompletedDelegate.Equals(ev))
                    {
                        continue;
                    }
                    m_aEventSinkHelpers.RemoveAt(index);
                    // The sink leaves the list first and then the control is told to stop calling
                    // it.
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // count was read before RemoveAt, so count <= 1 means this was the last sink.
                    // The connection point is then released and both fields nulled, so the next
                    // add runs Init again.
                    if (count <= 1)
                    {
                        // Decrements the runtime wrapper's reference count on the connection point
                        // obtained in Init.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Explicit implementation of the interface event; subscribing through
        /// _DECGBrokerOCXEvents_Event lands in the public add and remove methods above.
        /// </summary>
        event _DECGBrokerOCXEvents_EventReceiveCompletedEventHandler _DECGBrokerOCXEvents_Event.EventReceiveCompleted
        {
            add { add_EventReceiveCompleted(value); }
            remove { remove_EventReceiveCompleted(value); }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object does not expose
        /// IConnectionPointContainer; no connection point is sought until the first add.
        /// </summary>
        public _DECGBrokerOCXEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// ComSourceInterfaces lists the event interfaces as a string ended by two null characters.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("F051C787-8360-490F-8505-1034E32E4BF5")]
    [System.Runtime.InteropServices.ComSourceInterfaces("ECGBrokerOCXLib._DECGBrokerOCXEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    public class ECGBrokerOCXClass : _DECGBrokerOCX, ECGBrokerOCX, _DECGBrokerOCXEvents_Event
    {

        /// <summary>
        /// PreserveSig hands back the int result unchanged instead of raising an exception for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        public virtual extern int Open([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szPara);

        /// <summary>
        /// Close, dispatched as DispId 2; its int result is passed back as the control returned it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        public virtual extern int Close();

        /// <summary>
        /// The module name is marshaled to the control as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        public virtual extern int SyncScan([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strModuleName);

        /// <summary>
        /// PauseAsyncScan and StartAsyncScan, the two methods below, take no arguments and hand
        /// back the control's int result unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        public virtual extern int PauseAsyncScan();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        public virtual extern int StartAsyncScan();

        /// <summary>
        /// The BSTR the control returns is turned into a managed string; a null BSTR arrives as
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string ConvertToDicomGuidIfPossible([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szGuid);

        /// <summary>
        /// Extern event: add and remove are carried out by the runtime, which reaches
        /// _DECGBrokerOCXEvents_EventProvider through the ComEventInterface attribute on
        /// _DECGBrokerOCXEvents_Event.
        /// </summary>
        public virtual extern event _DECGBrokerOCXEvents_EventReceiveCompletedEventHandler EventReceiveCompleted;
    }

    /// <summary>
    /// The coclass interface carries the default interface's Guid; CoClass lets "new ECGBrokerOCX()"
    /// create ECGBrokerOCXClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("1387D756-04A7-4881-9CC4-12905E609FEB")]
    [System.Runtime.InteropServices.CoClass(typeof(ECGBrokerOCXClass))]
    public interface ECGBrokerOCX : _DECGBrokerOCX, _DECGBrokerOCXEvents_Event
    {
    }

    /// <summary>
    /// Binds the source interface to the provider type, so subscribing to this event on a control
    /// object uses _DECGBrokerOCXEvents_EventProvider.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterface(typeof(_DECGBrokerOCXEvents), typeof(_DECGBrokerOCXEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface _DECGBrokerOCXEvents_Event
    {
        /// <summary>
        /// Each add creates its own COM subscription in the provider, so every handler added is
        /// called once for each add.
        /// </summary>
        event _DECGBrokerOCXEvents_EventReceiveCompletedEventHandler EventReceiveCompleted;
    }

    /// <summary>
    /// Takes no arguments and returns nothing, matching the control's EventReceiveCompleted
    /// callback; ComVisible(false) keeps it out of COM's view.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DECGBrokerOCXEvents_EventReceiveCompletedEventHandler();

    /// <summary>
    /// Dispatch-only interface: every call goes through IDispatch::Invoke by DispId, so the DispIds
    /// here and in ECGBrokerOCXClass must match the control's.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("1387D756-04A7-4881-9CC4-12905E609FEB")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DECGBrokerOCX
    {

        /// <summary>
        /// Open, DispId 1, passes its parameter string as a BSTR and returns the control's int
        /// result without converting it to an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        int Open([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szPara);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        int Close();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        int SyncScan([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strModuleName);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        int PauseAsyncScan();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        int StartAsyncScan();

        /// <summary>
        /// DispId 6 is the only method here that returns a string rather than an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string ConvertToDicomGuidIfPossible([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string szGuid);
    }

    /// <summary>
    /// This Guid is the one Init passes to FindConnectionPoint, and ComSourceInterfaces names this
    /// interface as the class's event source.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("DA1C95E9-C3BA-4EEE-93AE-C55412F7E533")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DECGBrokerOCXEvents
    {

        /// <summary>
        /// The control invokes DispId 1 on each advised sink, which reaches
        /// _DECGBrokerOCXEvents_SinkHelper.EventReceiveCompleted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void EventReceiveCompleted();
    }
}
