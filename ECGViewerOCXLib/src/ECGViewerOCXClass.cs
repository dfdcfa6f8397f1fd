/*
 * Declares the .NET side of a COM ActiveX control so managed code can create it, call its dispatch
 * methods and receive its notifications. A call on ECGViewerOCXClass goes to the COM object that
 * the runtime creates from the class Guid, and reaches the control through the DispId values of
 * _DECGViewerOCX. None of these members has a managed body. Most methods take a single string,
 * marshaled as a BSTR, and return an int that this code never interprets. Notifications run the
 * other way: the control calls _DECGViewerOCXEvents, and the runtime surfaces each call as a
 * parameterless .NET event on the class.
 */
namespace ECGViewerOCXLib
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// InterfaceIsIDispatch makes every call go through IDispatch Invoke keyed by DispId. The
	/// DispId values, not the order of members here, must match the control. The Guid identifies
	/// the interface to COM and has to stay as it is.
	/// </summary>
	[ComImport]
	[Guid("A4523C83-1B9D-4C88-A2C9-5413103824C0")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DECGViewerOCX
	{
		/// <summary>
		/// The argument crosses to the control as a BSTR, and its content and format are defined by
		/// the control rather than checked here. The same holds for every string parameter of this
		/// interface.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int Open([MarshalAs(UnmanagedType.BStr)] string szPara);
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int ShowView([MarshalAs(UnmanagedType.BStr)] string szPara);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int Close();
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int ModifyPatientInfo([MarshalAs(UnmanagedType.BStr)] string szPatientInfo);
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int SetHistoricalRecord([MarshalAs(UnmanagedType.BStr)] string szHistoricalRecord);
		/// <summary>
		/// The returned BSTR is converted into a new .NET string. A null BSTR from the control
		/// arrives as null, so callers should allow for that.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSelectedHistoricalRecord();
		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int SetComparisonRecord([MarshalAs(UnmanagedType.BStr)] string szComparisonRecord);
		/// <summary>
		/// Like the other string getters, this takes no arguments. Whatever it returns is decided
		/// by the control's current state.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetSelectedComparisonRecord();
		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int SaveCurrentReport([MarshalAs(UnmanagedType.BStr)] string szPara);
		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int SaveReport([MarshalAs(UnmanagedType.BStr)] string szPara);
		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int SetHistoricalDiagnosis([MarshalAs(UnmanagedType.BStr)] string szHistoricalDiagnosis);
		/// <summary>
		/// Takes no input and hands back whatever text the control builds. Nothing on the managed
		/// side parses it.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetModifyInfo();
		[DispId(13)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int ReloadDATFile([MarshalAs(UnmanagedType.BStr)] string szDATFileInfo);
		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int PrintReport([MarshalAs(UnmanagedType.BStr)] string szPara);
		/// <summary>
		/// One of four string getters here, with DispIds 6, 8, 12 and 15 (DispId 16 below is the
		/// fifth). They are the only shown way to read data back from the control.
		/// </summary>
		[DispId(15)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetDiagnosisInfo();
		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string GetMeasurementInfo();
		/// <summary>
		/// PreClose and Close are separate dispatch members with DispIds 17 and 3. Nothing in this
		/// declaration ties one call to the other.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		int PreClose();
	}

	/// <summary>
	/// ComSourceInterfaces names the event interface by its full type name in a list separated by
	/// null characters and ending in a double null, so the trailing characters must stay.
	/// ClassInterface None means no class interface is generated for this type. FCanCreate lets
	/// managed code create it with new, which creates the COM object registered under the class
	/// Guid.
	/// </summary>
	[ComImport, ComSourceInterfaces("ECGViewerOCXLib._DECGViewerOCXEvents\0\0")]
	[Guid("24EF2CE7-6FB0-4A75-9536-34392A4E8BC6"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), ClassInterface(ClassInterfaceType.None)]
	public class ECGViewerOCXClass : _DECGViewerOCX, ECGViewerOCX, _DECGViewerOCXEvents_Event
	{
		/// <summary>
		/// Each extern method repeats its _DECGViewerOCX declaration with the same DispId and
		/// marshaling. Both must change together, because a call through the class reference and a
		/// call through the interface reference are meant to reach the same dispatch member.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int Open([MarshalAs(UnmanagedType.BStr)] string szPara);
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int ShowView([MarshalAs(UnmanagedType.BStr)] string szPara);
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int Close();
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int ModifyPatientInfo([MarshalAs(UnmanagedType.BStr)] string szPatientInfo);
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int SetHistoricalRecord([MarshalAs(UnmanagedType.BStr)] string szHistoricalRecord);
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetSelectedHistoricalRecord();
		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int SetComparisonRecord([MarshalAs(UnmanagedType.BStr)] string szComparisonRecord);
		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetSelectedComparisonRecord();
		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int SaveCurrentReport([MarshalAs(UnmanagedType.BStr)] string szPara);
		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int SaveReport([MarshalAs(UnmanagedType.BStr)] string szPara);
		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int SetHistoricalDiagnosis([MarshalAs(UnmanagedType.BStr)] string szHistoricalDiagnosis);
		/// <summary>
		/// Returns a string like the other getters. The DispId must still match the interface
		/// declaration above.
		/// </summary>
		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetModifyInfo();
		[DispId(13)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int ReloadDATFile([MarshalAs(UnmanagedType.BStr)] string szDATFileInfo);
		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int PrintReport([MarshalAs(UnmanagedType.BStr)] string szPara);
		[DispId(15)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetDiagnosisInfo();
		[DispId(16)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetMeasurementInfo();
		/// <summary>
		/// Has no managed body; the runtime forwards the call to the COM object by DispId 17.
		/// </summary>
		[DispId(17)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		public virtual extern int PreClose();
		/// <summary>
		/// Each extern event pairs by name with a method of _DECGViewerOCXEvents. The runtime, not
		/// code here, attaches handlers to the control's event source and detaches them again.
		/// </summary>
		public virtual extern event _DECGViewerOCXEvents_EventModifyPatientInfoEventHandler EventModifyPatientInfo;
		public virtual extern event _DECGViewerOCXEvents_EventNewPatientEventHandler EventNewPatient;
		public virtual extern event _DECGViewerOCXEvents_EventGetHistoricalRecordEventHandler EventGetHistoricalRecord;
		public virtual extern event _DECGViewerOCXEvents_EventShowHistoricalRecordEventHandler EventShowHistoricalRecord;
		public virtual extern event _DECGViewerOCXEvents_EventGetComparisonRecordEventHandler EventGetComparisonRecord;
		public virtual extern event _DECGViewerOCXEvents_EventShowComparisonRecordEventHandler EventShowComparisonRecord;
		/// <summary>
		/// Every handler type is parameterless, so these events say only that something happened.
		/// Any data must be pulled afterwards through the string getters.
		/// </summary>
		public virtual extern event _DECGViewerOCXEvents_EventResampleEventHandler EventResample;
		public virtual extern event _DECGViewerOCXEvents_EventSaveReportEventHandler EventSaveReport;
		public virtual extern event _DECGViewerOCXEvents_EventDiagnosedEventHandler EventDiagnosed;
		public virtual extern event _DECGViewerOCXEvents_EventPrintedEventHandler EventPrinted;
		public virtual extern event _DECGViewerOCXEvents_EventShowHistoricalDiagnosisEventHandler EventShowHistoricalDiagnosis;
		public virtual extern event _DECGViewerOCXEvents_EventConsultEventHandler EventConsult;
		public virtual extern event _DECGViewerOCXEvents_EventPharmaStudyEventHandler EventPharmaStudy;
		/// <summary>
		/// This event is the last of fourteen and matches DispId 14 of the event interface.
		/// </summary>
		public virtual extern event _DECGViewerOCXEvents_EventSaveFileEventHandler EventSaveFile;
	}
	/// <summary>
	/// The control calls into this outgoing interface, which the class reaches through
	/// ComSourceInterfaces. Its DispIds 1 to 14 are numbered independently of _DECGViewerOCX. For
	/// example, DispId 1 here is EventModifyPatientInfo, while DispId 1 there is Open.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("5E475CFE-F79E-4187-AFAC-D7187E64CA40"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DECGViewerOCXEvents
	{
		/// <summary>
		/// Every event method here returns void and takes no arguments. A mismatch with the
		/// control's event signature would break dispatch of that event.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void EventModifyPatientInfo();
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void EventNewPatient();
		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void EventGetHistoricalRecord();
		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void EventShowHistoricalRecord();
		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void EventGetComparisonRecord();
		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void EventShowComparisonRecord();
		/// <summary>
		/// DispId 7 must match the number the control uses when it fires this event. Renumbering it
		/// would route the call to a different handler or to none.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void EventResample();
		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void EventSaveReport();
		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void EventDiagnosed();
		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void EventPrinted();
		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void EventShowHistoricalDiagnosis();
		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void EventConsult();
		[DispId(13)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void EventPharmaStudy();
		/// <summary>
		/// The highest event DispId is 14. Its name must match the EventSaveFile event on the class
		/// for the pairing to hold.
		/// </summary>
		[DispId(14)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void EventSaveFile();
	}
	/// <summary>
	/// ComVisible(false) keeps these delegate types out of anything exported to COM. They exist
	/// only so .NET handlers can subscribe to the class events, and each has the same empty
	/// signature as its event method.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DECGViewerOCXEvents_EventModifyPatientInfoEventHandler();
	[ComVisible(false)]
	public delegate void _DECGViewerOCXEvents_EventNewPatientEventHandler();
	[ComVisible(false)]
	public delegate void _DECGViewerOCXEvents_EventGetHistoricalRecordEventHandler();
	[ComVisible(false)]
	public delegate void _DECGViewerOCXEvents_EventShowHistoricalRecordEventHandler();
	[ComVisible(false)]
	public delegate void _DECGViewerOCXEvents_EventGetComparisonRecordEventHandler();
	[ComVisible(false)]
	public delegate void _DECGViewerOCXEvents_EventShowComparisonRecordEventHandler();
	[ComVisible(false)]
	public delegate void _DECGViewerOCXEvents_EventResampleEventHandler();
	[ComVisible(false)]
	public delegate void _DECGViewerOCXEvents_EventSaveReportEventHandler();
	[ComVisible(false)]
	public delegate void _DECGViewerOCXEvents_EventDiagnosedEventHandler();
	[ComVisible(false)]
	public delegate void _DECGViewerOCXEvents_EventPrintedEventHandler();
	[ComVisible(false)]
	public delegate void _DECGViewerOCXEvents_EventShowHistoricalDiagnosisEventHandler();
	[ComVisible(false)]
	public delegate void _DECGViewerOCXEvents_EventConsultEventHandler();
	[ComVisible(false)]
	public delegate void _DECGViewerOCXEvents_EventPharmaStudyEventHandler();
	/// <summary>
	/// The last delegate types the EventSaveFile event on the class and matches the empty signature
	/// of DispId 14.
	/// </summary>
	[ComVisible(false)]
	public delegate void _DECGViewerOCXEvents_EventSaveFileEventHandler();
}
