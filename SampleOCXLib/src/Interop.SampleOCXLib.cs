/*
 * Defines the COM interop types that let managed code host an ActiveX control, call its five
 * dispatch methods and receive its four events. Calls go through the _DSampleOCX dispatch
 * interface by DISPID. SampleOCXClass is the creatable control class, and SampleOCX lets "new"
 * create it. Events travel the other way: the control calls _DSampleOCXEvents on a
 * _DSampleOCXEvents_SinkHelper, which forwards each call to a stored delegate.
 * _DSampleOCXEvents_Event presents those same events to .NET code as ordinary events.
 */
namespace SampleOCXLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch-only event interface: the control raises
    /// these by DISPID, so the DispId values, not method order or names, must match what the
    /// control fires.
    /// </summary>
    [ComImport, Guid("660B03DA-A243-4814-8199-98E5132F25ED"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface _DSampleOCXEvents
    {
        /// <summary>
        /// None of the four events carries arguments, so a handler learns only which event fired.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EventSampleCompleted();
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EventExamItemChanged();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void EventModifyPatientInfo();
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void EventFreezePrint();
    }

    /// <summary>
    /// The control's default dispatch interface, whose Guid the SampleOCX interface below reuses.
    /// Each string parameter is marshaled as an in-only BSTR.
    /// </summary>
    [ComImport, Guid("62302A9D-D2D8-4279-B2CA-C80701C0E9F8"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DSampleOCX
    {
        /// <summary>
        /// Because szPara is [In] only, nothing the control does to the BSTR is copied back to the
        /// caller's string.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int Open([In, MarshalAs(UnmanagedType.BStr)] string szPara);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        int ShowView([MarshalAs(UnmanagedType.BStr), In] string szPara);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        int Close();
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int GetSelectedExamItem();
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int ModifyPatientInfo([In, MarshalAs(UnmanagedType.BStr)] string szPatientInfo);
    }

    /// <summary>
    /// ComSourceInterfaces takes a null-separated list ending in a double null, and here it names
    /// just the event interface. FCanCreate plus FControl marks the class as a creatable ActiveX
    /// control.
    /// </summary>
    [ComImport, Guid("3B56D768-3E4C-4C6F-B884-521C5BF4A849"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("SampleOCXLib._DSampleOCXEvents\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class SampleOCXClass : _DSampleOCX, SampleOCX, _DSampleOCXEvents_Event
    {
        /// <summary>
        /// The extern members have no managed bodies, so the runtime routes each call to the COM
        /// object. These DispIds must equal those on _DSampleOCX.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern int Open([In, MarshalAs(UnmanagedType.BStr)] string szPara);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern int ShowView([MarshalAs(UnmanagedType.BStr), In] string szPara);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern int Close();
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int GetSelectedExamItem();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern int ModifyPatientInfo([In, MarshalAs(UnmanagedType.BStr)] string szPatientInfo);
        /// <summary>
        /// The runtime supplies add and remove for these extern events through the event interface
        /// mapping declared on _DSampleOCXEvents_Event.
        /// </summary>
        public virtual extern event _DSampleOCXEvents_EventSampleCompletedEventHandler EventSampleCompleted;
        public virtual extern event _DSampleOCXEvents_EventExamItemChangedEventHandler EventExamItemChanged;
        public virtual extern event _DSampleOCXEvents_EventModifyPatientInfoEventHandler EventModifyPatientInfo;
        public virtual extern event _DSampleOCXEvents_EventFreezePrintEventHandler EventFreezePrint;
    }

    /// <summary>
    /// The coclass interface carries the default interface's Guid; CoClass lets "new SampleOCX()"
    /// create SampleOCXClass.
    /// </summary>
    [ComImport, Guid("62302A9D-D2D8-4279-B2CA-C80701C0E9F8"), CoClass(typeof(SampleOCXClass))]
    public interface SampleOCX : _DSampleOCX, _DSampleOCXEvents_Event
    {
    }

    /// <summary>
    /// ComEventInterface ties these .NET events to the source interface. It also names the provider
    /// type the runtime uses to implement subscribing and unsubscribing.
    /// </summary>
    [ComEventInterface(typeof(_DSampleOCXEvents), typeof(_DSampleOCXEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _DSampleOCXEvents_Event
    {
        event _DSampleOCXEvents_EventSampleCompletedEventHandler EventSampleCompleted;
        event _DSampleOCXEvents_EventExamItemChangedEventHandler EventExamItemChanged;
        event _DSampleOCXEvents_EventModifyPatientInfoEventHandler EventModifyPatientInfo;
        event _DSampleOCXEvents_EventFreezePrintEventHandler EventFreezePrint;
    }

    /// <summary>
    /// Each delegate matches one parameterless, void event method. ComVisible(false) keeps the
    /// delegates out of COM's view.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSampleOCXEvents_EventExamItemChangedEventHandler();

    [ComVisible(false)]
    public delegate void _DSampleOCXEvents_EventFreezePrintEventHandler();

    [ComVisible(false)]
    public delegate void _DSampleOCXEvents_EventModifyPatientInfoEventHandler();

    [ComVisible(false)]
    public delegate void _DSampleOCXEvents_EventSampleCompletedEventHandler();

    /// <summary>
    /// Implements the event interface, so an instance registered as the control's sink receives the
    /// control's event calls and dispatches them to .NET handlers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class _DSampleOCXEvents_SinkHelper : _DSampleOCXEvents
    {
        public _DSampleOCXEvents_EventSampleCompletedEventHandler m_EventSampleCompletedDelegate;
        public _DSampleOCXEvents_EventExamItemChangedEventHandler m_EventExamItemChangedDelegate;
        public _DSampleOCXEvents_EventModifyPatientInfoEventHandler m_EventModifyPatientInfoDelegate;
        public _DSampleOCXEvents_EventFreezePrintEventHandler m_EventFreezePrintDelegate;
        /// <summary>
        /// The cookie starts at zero, and nothing in this class changes it.
        /// </summary>
        public int m_dwCookie;

        internal _DSampleOCXEvents_SinkHelper()
        {
            // Every delegate starts null, so events fired before any handler is stored are
            // silently dropped.
            this.m_dwCookie = 0;
            this.m_EventSampleCompletedDelegate = null;
            this.m_EventExamItemChangedDelegate = null;
            this.m_EventModifyPatientInfoDelegate = null;
            this.m_EventFreezePrintDelegate = null;
        }

        public void EventSampleCompleted()
        {
            // With no handler the call does nothing. When several handlers are combined into one
            // multicast delegate, they run in order, and an exception from one skips the rest and
            // propagates back into the control's call.
            if (this.m_EventSampleCompletedDelegate != null)
            {
                this.m_EventSampleCompletedDelegate();
            }
        }

        public void EventExamItemChanged()
        {
            // Follows the same null-check-then-invoke rule as EventSampleCompleted.
            if (this.m_EventExamItemChangedDelegate != null)
            {
                this.m_EventExamItemChangedDelegate();
            }
        }

        public void EventModifyPatientInfo()
        {
            // Follows the same pattern; the control passes no patient data with this event.
            if (this.m_EventModifyPatientInfoDelegate != null)
            {
                this.m_EventModifyPatientInfoDelegate();
            }
        }

        public void EventFreezePrint()
        {
            // Follows the same pattern, forwarding the control's fourth event.
            if (this.m_EventFreezePrintDelegate != null)
            {
                this.m_EventFreezePrintDelegate();
            }
        }
    }
}
