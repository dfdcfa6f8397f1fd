/*
 * Connects four .NET events to a COM connection point so that managed handlers receive callbacks
 * from the control passed to the constructor. Each subscription creates its own sink helper,
 * advises it on the connection point and stores it, with the cookie it gets back, in a shared
 * list. Each unsubscription finds the first helper holding an equal delegate for that event,
 * unadvises it and drops it from the list. The connection point is looked up lazily on the first
 * subscription and released when the last helper is removed, and the next subscription looks it up
 * again. All four add/remove pairs and the cleanup path share the same fields and lock on the
 * instance.
 */
namespace SampleOCXLib
{
    /// <summary>
    /// The explicit interface events route to the public add_/remove_ methods, and Dispose
    /// disconnects any helpers still advised.
    /// </summary>
    internal sealed class _DSampleOCXEvents_EventProvider : _DSampleOCXEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once in the constructor; Init queries it each time the connection point has to be
        /// acquired again.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per live subscription across all four events. It is null before
        /// the first add and after the last remove.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no connection is held; the add methods test it to decide whether to call
        /// Init.
        /// </summary>
        System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface identified by the GUID below and
        /// starts a new, empty helper list. It is called only under the lock, from an add method,
        /// when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
            System.Guid tmp = new System.Guid(0x660B03DA, unchecked((short)0xA243),
                (short)0x4814, 0x81, 0x99,
                0x98, 0xE5, 0x13,
                0x2F, 0x25, 0xED);
            // If the container does not expose this interface, FindConnectionPoint throws, and the
            // add fails before any helper is created.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new helper, even for a delegate that is already subscribed. Adding
        /// the same handler twice gives two helpers and two callbacks per event, and two removes
        /// are needed to drop both.
        /// </summary>
        public void add_EventSampleCompleted(_DSampleOCXEvents_EventSampleCompletedEventHandler eventSampleCompletedDelegate)
        {
            lock(this)
            {
                // This also covers subscribing again after the last helper was removed, which
                // nulled the connection point.
                if (m_ConnectionPoint == null) Init();

                _DSampleOCXEvents_SinkHelper tmpSinkHelper = new _DSampleOCXEvents_SinkHelper();
                int cookie;
                // Advise runs before the helper is stored, so if it throws, the list is left
                // unchanged.
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                // Unadvise needs this cookie later to disconnect this exact helper.
                tmpSinkHelper.m_dwCookie = cookie;
                // Only this event's delegate field is set and the other delegate fields stay null,
                // which lets the remove methods skip helpers that belong to other events.
                tmpSinkHelper.m_EventSampleCompletedDelegate = eventSampleCompletedDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Scans the shared list from the start and removes only the first helper whose delegate
        /// for this event equals the argument. A delegate that was never added is ignored.
        /// </summary>
        public void remove_EventSampleCompleted(_DSampleOCXEvents_EventSampleCompletedEventHandler eventSampleCompletedDelegate)
        {
            lock(this)
            {
                // A null list means nothing is subscribed, so removing does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < cnt)
                    {
                        do
                        {
                            _DSampleOCXEvents_SinkHelper tmp = (_DSampleOCXEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Delegate equality compares target and method, so a newly built
                            // delegate over the same method and object still matches.
                            if (tmp.m_EventSampleCompletedDelegate != null && tmp.m_EventSampleCompletedDelegate.Equals(eventSampleCompletedDelegate))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                                // cnt is the count taken before RemoveAt, so 1 here means the list
                                // is now empty. For example, with one helper for each of two
                                // events, removing one sees cnt as 2, and the connection point
                                // stays held.
                                if (cnt == 1)
                                {
                                    // Drops the runtime wrapper's reference to the connection
                                    // point; nulling both fields below lets the next add call Init
                                    // again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Stops after the first match, because index and cnt no longer fit
                                // the shortened list.
                                break;
                            }
                            index++;
                        } while (index < cnt);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as add_EventSampleCompleted, but the delegate goes into the helper's
        /// exam-item field.
        /// </summary>
        public void add_EventExamItemChanged(_DSampleOCXEvents_EventExamItemChangedEventHandler eventExamItemChangedDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) Init();

                _DSampleOCXEvents_SinkHelper tmpSinkHelper = new _DSampleOCXEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_EventExamItemChangedDelegate = eventExamItemChangedDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Same scan as remove_EventSampleCompleted, matching only helpers whose exam-item delegate
        /// is set.
        /// </summary>
        public void remove_EventExamItemChanged(_DSampleOCXEvents_EventExamItemChangedEventHandler eventExamItemChangedDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < cnt)
                    {
                        do
                        {
                            _DSampleOCXEvents_SinkHelper tmp = (_DSampleOCXEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if (tmp.m_EventExamItemChangedDelegate != null && tmp.m_EventExamItemChangedDelegate.Equals(eventExamItemChangedDelegate))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                                if (cnt == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        } while (index < cnt);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as add_EventSampleCompleted, but the delegate goes into the helper's
        /// patient-info field.
        /// </summary>
        public void add_EventModifyPatientInfo(_DSampleOCXEvents_EventModifyPatientInfoEventHandler eventModifyPatientInfoDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) Init();

                _DSampleOCXEvents_SinkHelper tmpSinkHelper = new _DSampleOCXEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_EventModifyPatientInfoDelegate = eventModifyPatientInfoDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Same scan as remove_EventSampleCompleted, matching only helpers whose patient-info
        /// delegate is set.
        /// </summary>
        public void remove_EventModifyPatientInfo(_DSampleOCXEvents_EventModifyPatientInfoEventHandler eventModifyPatientInfoDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < cnt)
                    {
                        do
                        {
                            _DSampleOCXEvents_SinkHelper tmp = (_DSampleOCXEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if (tmp.m_EventModifyPatientInfoDelegate != null && tmp.m_EventModifyPatientInfoDelegate.Equals(eventModifyPatientInfoDelegate))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                                if (cnt == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        } while (index < cnt);
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as add_EventSampleCompleted, but the delegate goes into the helper's
        /// freeze-print field.
        /// </summary>
        public void add_EventFreezePrint(_DSampleOCXEvents_EventFreezePrintEventHandler eventFreezePrintDelegate)
        {
            lock(this)
            {
                if (m_ConnectionPoint == null) Init();

                _DSampleOCXEvents_SinkHelper tmpSinkHelper = new _DSampleOCXEvents_SinkHelper();
                int cookie;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_EventFreezePrintDelegate = eventFreezePrintDelegate;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
        }

        /// <summary>
        /// Same scan as remove_EventSampleCompleted, matching only helpers whose freeze-print
        /// delegate is set.
        /// </summary>
        public void remove_EventFreezePrint(_DSampleOCXEvents_EventFreezePrintEventHandler eventFreezePrintDelegate)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < cnt)
                    {
                        do
                        {
                            _DSampleOCXEvents_SinkHelper tmp = (_DSampleOCXEvents_SinkHelper)m_aEventSinkHelpers[index];
                            if (tmp.m_EventFreezePrintDelegate != null && tmp.m_EventFreezePrintDelegate.Equals(eventFreezePrintDelegate))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                                if (cnt == 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        } while (index < cnt);
                    }
                }
            }
        }

        /// <summary>
        /// Subscribing through the _DSampleOCXEvents_Event interface goes through these explicit
        /// implementations, so it reaches the locked methods above.
        /// </summary>
        event _DSampleOCXEvents_EventSampleCompletedEventHandler _DSampleOCXEvents_Event.EventSampleCompleted
        {
            add { add_EventSampleCompleted(value); }
            remove { remove_EventSampleCompleted(value); }
        }

        event _DSampleOCXEvents_EventExamItemChangedEventHandler _DSampleOCXEvents_Event.EventExamItemChanged
        {
            add { add_EventExamItemChanged(value); }
            remove { remove_EventExamItemChanged(value); }
        }

        event _DSampleOCXEvents_EventModifyPatientInfoEventHandler _DSampleOCXEvents_Event.EventModifyPatientInfo
        {
            add { add_EventModifyPatientInfo(value); }
            remove { remove_EventModifyPatientInfo(value); }
        }

        event _DSampleOCXEvents_EventFreezePrintEventHandler _DSampleOCXEvents_Event.EventFreezePrint
        {
            add { add_EventFreezePrint(value); }
            remove { remove_EventFreezePrint(value); }
        }

        /// <summary>
        /// The container is cast at once, so an object that is not an IConnectionPointContainer
        /// fails here with InvalidCastException. No connection is made until the first
        /// subscription.
        /// </summary>
        public _DSampleOCXEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// Called by Dispose: unadvises every sink still connected and releases the connection
        /// point; errors from a control already gone are ignored.
        /// </summary>
        private void Finalize()
        {
            // Taking the same lock as add and remove keeps cleanup from running in the middle of a
            // subscription change.
            lock(this)
            {
                try
                {
                    // When this is null, no helpers are advised, so there is nothing to unadvise.
                    if (m_ConnectionPoint != null)
                    {
                        foreach (_DSampleOCXEvents_SinkHelper tmp in m_aEventSinkHelpers)
                        {
                            // Each remaining helper, whatever event it serves, is disconnected
                            // with its own cookie.
                            m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }

        public void Dispose()
        {
            Finalize();
            // After cleanup, this tells the garbage collector that no finalizer run is needed for
            // this instance.
            System.GC.SuppressFinalize(this);
        }
    }
}
