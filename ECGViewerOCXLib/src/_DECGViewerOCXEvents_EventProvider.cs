/*
 * Connects .NET delegate events to a COM object's outgoing event interface. The constructor stores
 * the object as a connection-point container, and the first handler added asks it for one
 * connection point through Init. Each add_ method wraps its handler in a new
 * _DECGViewerOCXEvents_SinkHelper, registers that sink with Advise, stores the returned cookie on
 * the sink and keeps the sink in one list shared by every event. Each remove_ method finds the
 * first sink holding that handler, drops it from the list and Unadvises its cookie; removing the
 * last sink releases the connection point and nulls both fields, so the next add starts again with
 * Init. All add and remove methods lock on the instance, so they share this state one call at a
 * time.
 */
namespace ECGViewerOCXLib {
    internal sealed partial class _DECGViewerOCXEvents_EventProvider : _DECGViewerOCXEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once by the constructor and read only by Init, which asks it for the event
        /// connection point. No COM call goes through it until the first handler is added.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink per successful add, in the order the adds happened. It is null before the
        /// first add and again after the last sink is removed; remove methods read null as nothing
        /// to remove and return at once.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null until the first add runs Init, and set back to null when the last sink is removed.
        /// Add methods test this field, not the list, to decide whether Init must run, so the two
        /// fields must be set and cleared together.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point and starts an empty sink list. Add methods call it only
        /// while m_ConnectionPoint is null and while holding the instance lock, so it never runs
        /// while sinks are still registered.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            // The interface ID of the outgoing event interface; the container is asked for the
            // connection point that serves exactly this interface.
            System.Guid pIID = new System.Guid(new byte[] {
                        254,
                        92,
                        71,
                        94,
                        158,
                        247,
                        135,
                        65,
                        175,
                        172,
                        215,
                        24,
                        126,
                        100,
                        202,
                        64});
            // If the container has no connection point for this interface, the call throws and
            // neither field below is assigned. The calling add then fails, and the next add tries
            // Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref pIID, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            // A new empty list replaces whatever was there. Running Init while sinks were still
            // registered would lose their cookies, which is why callers check for a null
            // connection point first.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes one handler by giving it its own sink and its own COM subscription. Adding
        /// the same delegate twice makes two sinks with two cookies, so the handler runs twice per
        /// event until it has been removed twice.
        /// </summary>
        public void add_EventModifyPatientInfo(_DECGViewerOCXEvents_EventModifyPatientInfoEventHandler value) {
            _DECGViewerOCXEvents_SinkHelper sinkHelper;
            int cookie;
            // lockTaken lets the finally block call Exit only when Enter really took the lock,
            // even if Enter is interrupted before it returns.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The connection is made lazily: the first add after construction, or the first
                // add after the last remove released the connection point, looks it up again.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A sink has one delegate field for each event, and only this event's field is set
                // below. Its other fields stay null, so remove methods for other events skip this
                // sink.
                sinkHelper = new _DECGViewerOCXEvents_SinkHelper();
                cookie = 0;
                // Advise hands the sink to the COM object and returns a cookie naming this
                // subscription. If Advise throws, the sink never reaches the list, and the finally
                // block still releases the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie is kept on the sink because Unadvise needs it to end exactly this
                // subscription and no other.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EventModifyPatientInfoDelegate = value;
                // Only sinks in this list can be found by a remove method; the list is also what
                // tells remove when the last subscription is gone.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Unsubscribes the first sink whose ModifyPatientInfo handler equals value, using delegate
        /// equality (same method and target). If no sink matches, or no handler was ever added,
        /// nothing changes and no COM call is made.
        /// </summary>
        public void remove_EventModifyPatientInfo(_DECGViewerOCXEvents_EventModifyPatientInfoEventHandler value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Null means no add has happened yet or the last sink is already gone. There is no
                // connection point to Unadvise in that state, so the method returns.
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                // len is read before any removal. The loop always breaks right after a RemoveAt,
                // so the index shift that RemoveAt causes never affects a later pass.
                int len = this.m_aEventSinkHelpers.Count;
                int n = 0;
                if ((0 < len)) {
                    for (
                    ; (n < len); 
                    n = (n + 1)) {
                        _DECGViewerOCXEvents_SinkHelper sinkHelper = ((_DECGViewerOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                        // The null test skips sinks made by other events' add methods, whose field
                        // for this event is null. Among several sinks holding equal delegates,
                        // only the one with the lowest index is removed.
                        if (((sinkHelper.m_EventModifyPatientInfoDelegate != null) 
                                    && sinkHelper.m_EventModifyPatientInfoDelegate.Equals(value))) {
                            // The sink leaves the list before Unadvise runs, using the cookie that
                            // add stored on it.
                            this.m_aEventSinkHelpers.RemoveAt(n);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // len > 1 means other sinks still use the connection point, so it is
                            // kept. Example: with three sinks and a match at index 1, len is 3,
                            // the list shrinks to two and the loop stops here.
                            if ((len > 1)) {
                                break;
                            }
                            // Here len was 1, so the list is now empty. The connection point's
                            // runtime wrapper is released and both fields are cleared; the next
                            // add sees m_ConnectionPoint null, calls Init and builds a new list.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Follows the same steps as add_EventModifyPatientInfo but stores the handler in
        /// m_EventNewPatientDelegate. The connection point and sink list are shared with every
        /// other event, so this sink also keeps the connection alive for them.
        /// </summary>
        public void add_EventNewPatient(_DECGViewerOCXEvents_EventNewPatientEventHandler value) {
            _DECGViewerOCXEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Whichever event is subscribed first pays for Init; later adds for any event
                // reuse the same connection point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DECGViewerOCXEvents_SinkHelper();
                cookie = 0;
                // Every call makes its own COM subscription, even for a handler that is already
                // registered under another event.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Because this sink holds only the NewPatient field, remove_EventNewPatient is the
                // only remove method that can match it.
                sinkHelper.m_EventNewPatientDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one NewPatient subscription. A handler that was added only for other events is
        /// never matched here, even when it is the same delegate.
        /// </summary>
        public void remove_EventNewPatient(_DECGViewerOCXEvents_EventNewPatientEventHandler value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // After the last sink of any event is removed this is null, so a late remove call
                // becomes a no-op rather than touching a released connection point.
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int len = this.m_aEventSinkHelpers.Count;
                int n = 0;
                if ((0 < len)) {
                    for (
                    ; (n < len); 
                    n = (n + 1)) {
                        _DECGViewerOCXEvents_SinkHelper sinkHelper = ((_DECGViewerOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                        // Equals compares the stored delegate with value. A different delegate
                        // instance for the same method and target also counts as a match.
                        if (((sinkHelper.m_EventNewPatientDelegate != null) 
                                    && sinkHelper.m_EventNewPatientDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(n);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Any sink left in the list, for any event, keeps the connection point
                            // open.
                            if ((len > 1)) {
                                break;
                            }
                            // The last remaining sink has just been unadvised, so the wrapper is
                            // released here and the next add looks up a new connection point.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a GetHistoricalRecord handler on its own sink. The lock is held across Init,
        /// Advise and the list insert, so a concurrent remove never sees half-built state.
        /// </summary>
        public void add_EventGetHistoricalRecord(_DECGViewerOCXEvents_EventGetHistoricalRecordEventHandler value) {
            _DECGViewerOCXEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A new sink per call means the cookie on it belongs to this handler alone.
                sinkHelper = new _DECGViewerOCXEvents_SinkHelper();
                cookie = 0;
                // cookie was set to 0 just before, so it has a definite value before being passed
                // out; Advise overwrites it on success.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EventGetHistoricalRecordDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first sink whose GetHistoricalRecord handler equals value and ends its COM
        /// subscription.
        /// </summary>
        public void remove_EventGetHistoricalRecord(_DECGViewerOCXEvents_EventGetHistoricalRecordEventHandler value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                // A list of zero length can only appear before any sink is added to a new list;
                // the 0 < len test then skips the loop entirely.
                int len = this.m_aEventSinkHelpers.Count;
                int n = 0;
                if ((0 < len)) {
                    for (
                    ; (n < len); 
                    n = (n + 1)) {
                        _DECGViewerOCXEvents_SinkHelper sinkHelper = ((_DECGViewerOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                        // Sinks added for other events fail the null test and are passed over
                        // without any change.
                        if (((sinkHelper.m_EventGetHistoricalRecordDelegate != null) 
                                    && sinkHelper.m_EventGetHistoricalRecordDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(n);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: with two sinks, len is 2, so after this removal one sink
                            // remains and the connection point stays open.
                            if ((len > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a ShowHistoricalRecord handler. If Init or Advise throws, the exception
        /// reaches the caller after the lock is released, and the list is not changed.
        /// </summary>
        public void add_EventShowHistoricalRecord(_DECGViewerOCXEvents_EventShowHistoricalRecordEventHandler value) {
            _DECGViewerOCXEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DECGViewerOCXEvents_SinkHelper();
                cookie = 0;
                // The sink object itself is what the COM side calls back into when it raises
                // events on this connection.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EventShowHistoricalRecordDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one ShowHistoricalRecord subscription, matched by delegate equality; unmatched
        /// handlers leave the list and connection point unchanged.
        /// </summary>
        public void remove_EventShowHistoricalRecord(_DECGViewerOCXEvents_EventShowHistoricalRecordEventHandler value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int len = this.m_aEventSinkHelpers.Count;
                int n = 0;
                if ((0 < len)) {
                    for (
                    ; (n < len); 
                    n = (n + 1)) {
                        _DECGViewerOCXEvents_SinkHelper sinkHelper = ((_DECGViewerOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                        if (((sinkHelper.m_EventShowHistoricalRecordDelegate != null) 
                                    && sinkHelper.m_EventShowHistoricalRecordDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(n);
                            // Unadvise takes the cookie that add_EventShowHistoricalRecord stored
                            // on this sink.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((len > 1)) {
                                break;
                            }
                            // Only the last sink reaches this point, because every earlier case
                            // broke out while len was still above 1.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a GetComparisonRecord handler with its own sink and cookie; the sink joins the
        /// same list as every other event's sinks.
        /// </summary>
        public void add_EventGetComparisonRecord(_DECGViewerOCXEvents_EventGetComparisonRecordEventHandler value) {
            _DECGViewerOCXEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DECGViewerOCXEvents_SinkHelper();
                cookie = 0;
                // The cookie comes from the connection point found by Init; it is only meaningful
                // for Unadvise on that same connection point.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EventGetComparisonRecordDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first sink whose GetComparisonRecord handler equals value.
        /// </summary>
        public void remove_EventGetComparisonRecord(_DECGViewerOCXEvents_EventGetComparisonRecordEventHandler value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Checking the list rather than the connection point works because both are
                // cleared together when the last sink is removed.
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int len = this.m_aEventSinkHelpers.Count;
                int n = 0;
                if ((0 < len)) {
                    for (
                    ; (n < len); 
                    n = (n + 1)) {
                        _DECGViewerOCXEvents_SinkHelper sinkHelper = ((_DECGViewerOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                        if (((sinkHelper.m_EventGetComparisonRecordDelegate != null) 
                                    && sinkHelper.m_EventGetComparisonRecordDelegate.Equals(value))) {
                            // The list changes before Unadvise runs, so the removed sink can no
                            // longer be matched by another remove call.
                            this.m_aEventSinkHelpers.RemoveAt(n);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((len > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a ShowComparisonRecord handler on a new sink under the instance lock.
        /// </summary>
        public void add_EventShowComparisonRecord(_DECGViewerOCXEvents_EventShowComparisonRecordEventHandler value) {
            _DECGViewerOCXEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DECGViewerOCXEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this event's delegate field is filled; if the COM object raises a different
                // event, this sink has no handler stored for it.
                sinkHelper.m_EventShowComparisonRecordDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one ShowComparisonRecord subscription; a handler added twice needs two calls to
        /// be fully removed.
        /// </summary>
        public void remove_EventShowComparisonRecord(_DECGViewerOCXEvents_EventShowComparisonRecordEventHandler value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int len = this.m_aEventSinkHelpers.Count;
                int n = 0;
                if ((0 < len)) {
                    for (
                    ; (n < len); 
                    n = (n + 1)) {
                        _DECGViewerOCXEvents_SinkHelper sinkHelper = ((_DECGViewerOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                        if (((sinkHelper.m_EventShowComparisonRecordDelegate != null) 
                                    && sinkHelper.m_EventShowComparisonRecordDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(n);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Breaking right away means at most one sink is removed per call, even
                            // when several hold equal delegates.
                            if ((len > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a Resample handler on its own sink and COM subscription, running Init first if
        /// no connection point is held.
        /// </summary>
        public void add_EventResample(_DECGViewerOCXEvents_EventResampleEventHandler value) {
            _DECGViewerOCXEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DECGViewerOCXEvents_SinkHelper();
                cookie = 0;
                // Each sink gets its own cookie from Advise, and that cookie is what later lets
                // one subscription be ended without disturbing the rest.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EventResampleDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first sink whose Resample handler equals value and ends its subscription.
        /// </summary>
        public void remove_EventResample(_DECGViewerOCXEvents_EventResampleEventHandler value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int len = this.m_aEventSinkHelpers.Count;
                int n = 0;
                if ((0 < len)) {
                    for (
                    ; (n < len); 
                    n = (n + 1)) {
                        _DECGViewerOCXEvents_SinkHelper sinkHelper = ((_DECGViewerOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                        // A null value never matches, because sinks with a null field for this
                        // event are skipped before Equals is called.
                        if (((sinkHelper.m_EventResampleDelegate != null) 
                                    && sinkHelper.m_EventResampleDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(n);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((len > 1)) {
                                break;
                            }
                            // Release happens only when no sink of any event remains, so handlers
                            // for other events keep working until they are removed too.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a SaveReport handler following the same lock, Init, Advise and list steps as
        /// the other add methods.
        /// </summary>
        public void add_EventSaveReport(_DECGViewerOCXEvents_EventSaveReportEventHandler value) {
            _DECGViewerOCXEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DECGViewerOCXEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EventSaveReportDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one SaveReport subscription; when no sink matches, the method leaves everything
        /// as it was.
        /// </summary>
        public void remove_EventSaveReport(_DECGViewerOCXEvents_EventSaveReportEventHandler value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int len = this.m_aEventSinkHelpers.Count;
                int n = 0;
                if ((0 < len)) {
                    for (
                    ; (n < len); 
                    n = (n + 1)) {
                        _DECGViewerOCXEvents_SinkHelper sinkHelper = ((_DECGViewerOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                        if (((sinkHelper.m_EventSaveReportDelegate != null) 
                                    && sinkHelper.m_EventSaveReportDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(n);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // With len greater than 1 the connection point and list stay as they
                            // are, minus the one sink just removed.
                            if ((len > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a Diagnosed handler on its own sink and adds that sink to the shared list.
        /// </summary>
        public void add_EventDiagnosed(_DECGViewerOCXEvents_EventDiagnosedEventHandler value) {
            _DECGViewerOCXEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DECGViewerOCXEvents_SinkHelper();
                cookie = 0;
                // If Advise fails, no cookie is stored and the sink is dropped, leaving the list
                // exactly as it was before the call.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EventDiagnosedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first sink whose Diagnosed handler equals value and ends its COM
        /// subscription.
        /// </summary>
        public void remove_EventDiagnosed(_DECGViewerOCXEvents_EventDiagnosedEventHandler value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int len = this.m_aEventSinkHelpers.Count;
                int n = 0;
                if ((0 < len)) {
                    for (
                    ; (n < len); 
                    n = (n + 1)) {
                        _DECGViewerOCXEvents_SinkHelper sinkHelper = ((_DECGViewerOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                        if (((sinkHelper.m_EventDiagnosedDelegate != null) 
                                    && sinkHelper.m_EventDiagnosedDelegate.Equals(value))) {
                            // The index n is used only once before breaking, so the list's shift
                            // after RemoveAt never causes a sink to be skipped.
                            this.m_aEventSinkHelpers.RemoveAt(n);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((len > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a Printed handler; the same delegate may also be registered for other events,
        /// each on its own sink.
        /// </summary>
        public void add_EventPrinted(_DECGViewerOCXEvents_EventPrintedEventHandler value) {
            _DECGViewerOCXEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DECGViewerOCXEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EventPrintedDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one Printed subscription, leaving sinks for all other events in place.
        /// </summary>
        public void remove_EventPrinted(_DECGViewerOCXEvents_EventPrintedEventHandler value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int len = this.m_aEventSinkHelpers.Count;
                int n = 0;
                if ((0 < len)) {
                    for (
                    ; (n < len); 
                    n = (n + 1)) {
                        _DECGViewerOCXEvents_SinkHelper sinkHelper = ((_DECGViewerOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                        if (((sinkHelper.m_EventPrintedDelegate != null) 
                                    && sinkHelper.m_EventPrintedDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(n);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((len > 1)) {
                                break;
                            }
                            // Clearing m_ConnectionPoint after the release means the add methods
                            // will not reuse a wrapper that has already been released.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a ShowHistoricalDiagnosis handler on a new sink and COM subscription.
        /// </summary>
        public void add_EventShowHistoricalDiagnosis(_DECGViewerOCXEvents_EventShowHistoricalDiagnosisEventHandler value) {
            _DECGViewerOCXEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DECGViewerOCXEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler is stored only after Advise succeeds, and the sink enters the list
                // last, so every listed sink has both its cookie and its handler.
                sinkHelper.m_EventShowHistoricalDiagnosisDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first sink whose ShowHistoricalDiagnosis handler equals value.
        /// </summary>
        public void remove_EventShowHistoricalDiagnosis(_DECGViewerOCXEvents_EventShowHistoricalDiagnosisEventHandler value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int len = this.m_aEventSinkHelpers.Count;
                int n = 0;
                if ((0 < len)) {
                    for (
                    ; (n < len); 
                    n = (n + 1)) {
                        _DECGViewerOCXEvents_SinkHelper sinkHelper = ((_DECGViewerOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                        if (((sinkHelper.m_EventShowHistoricalDiagnosisDelegate != null) 
                                    && sinkHelper.m_EventShowHistoricalDiagnosisDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(n);
                            // Unadvise runs while the instance lock is still held, so no add for
                            // any event can run between the removal and the Unadvise.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((len > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a Consult handler on its own sink, under the shared instance lock.
        /// </summary>
        public void add_EventConsult(_DECGViewerOCXEvents_EventConsultEventHandler value) {
            _DECGViewerOCXEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DECGViewerOCXEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EventConsultDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes one Consult subscription; a null list means there is nothing to remove.
        /// </summary>
        public void remove_EventConsult(_DECGViewerOCXEvents_EventConsultEventHandler value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int len = this.m_aEventSinkHelpers.Count;
                int n = 0;
                if ((0 < len)) {
                    for (
                    ; (n < len); 
                    n = (n + 1)) {
                        _DECGViewerOCXEvents_SinkHelper sinkHelper = ((_DECGViewerOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                        if (((sinkHelper.m_EventConsultDelegate != null) 
                                    && sinkHelper.m_EventConsultDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(n);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: with one sink, len is 1, so this break is skipped and the
                            // connection point is released below.
                            if ((len > 1)) {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a PharmaStudy handler on its own sink, running Init first when no connection
        /// point is held.
        /// </summary>
        public void add_EventPharmaStudy(_DECGViewerOCXEvents_EventPharmaStudyEventHandler value) {
            _DECGViewerOCXEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DECGViewerOCXEvents_SinkHelper();
                cookie = 0;
                // Advise, the cookie and the list insert all happen under the same lock, so the
                // sink's state is complete before any remove can see it.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_EventPharmaStudyDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first sink whose PharmaStudy handler equals value and ends its subscription.
        /// </summary>
        public void remove_EventPharmaStudy(_DECGViewerOCXEvents_EventPharmaStudyEventHandler value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int len = this.m_aEventSinkHelpers.Count;
                int n = 0;
                if ((0 < len)) {
                    for (
                    ; (n < len); 
                    n = (n + 1)) {
                        _DECGViewerOCXEvents_SinkHelper sinkHelper = ((_DECGViewerOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                        if (((sinkHelper.m_EventPharmaStudyDelegate != null) 
                                    && sinkHelper.m_EventPharmaStudyDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(n);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((len > 1)) {
                                break;
                            }
                            // Both fields go back to null together, returning the object to its
                            // state right after construction, so the next add runs Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Registers a SaveFile handler with its own sink and COM subscription.
        /// </summary>
        public void add_EventSaveFile(_DECGViewerOCXEvents_EventSaveFileEventHandler value) {
            _DECGViewerOCXEvents_SinkHelper sinkHelper;
            int cookie;
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                sinkHelper = new _DECGViewerOCXEvents_SinkHelper();
                cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Setting only m_EventSaveFileDelegate ties this sink to remove_EventSaveFile
                // alone.
                sinkHelper.m_EventSaveFileDelegate = value;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Removes the first sink whose SaveFile handler equals value; with no match, nothing
        /// changes.
        /// </summary>
        public void remove_EventSaveFile(_DECGViewerOCXEvents_EventSaveFileEventHandler value) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int len = this.m_aEventSinkHelpers.Count;
                int n = 0;
                if ((0 < len)) {
                    for (
                    ; (n < len); 
                    n = (n + 1)) {
                        _DECGViewerOCXEvents_SinkHelper sinkHelper = ((_DECGViewerOCXEvents_SinkHelper)(this.m_aEventSinkHelpers[n]));
                        if (((sinkHelper.m_EventSaveFileDelegate != null) 
                                    && sinkHelper.m_EventSaveFileDelegate.Equals(value))) {
                            this.m_aEventSinkHelpers.RemoveAt(n);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((len > 1)) {
                                break;
                            }
                            // Runs only when the removed sink was the last one of any event; the
                            // wrapper is released and the next add reconnects through Init.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Only stores the container, and no connection is made until the first add. The cast asks
        /// the object for IConnectionPointContainer and throws InvalidCastException if it does not
        /// support that interface.
        /// </summary>
        public _DECGViewerOCXEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Calls the class's Finalize method directly, then SuppressFinalize keeps the garbage
        /// collector from running the finalizer again later for this object.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
