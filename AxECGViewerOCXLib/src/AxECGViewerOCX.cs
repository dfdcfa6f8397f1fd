/*
 * Wraps a COM ActiveX control, identified by the CLSID passed to AxHost, as a Windows Forms
 * control. AxHost calls AttachInterfaces, which stores the control's typed interface in ocx. Every
 * public method then checks ocx and passes its argument and return value through to the matching
 * COM call. For events, CreateSink connects an AxECGViewerOCXEventMulticaster to the control's
 * event connection point. The control calls the multicaster's parameterless methods, and each one
 * calls the matching RaiseOn method on the wrapper, which fires a .NET EventHandler with the
 * wrapper as sender. DetachSink removes that connection through the stored cookie.
 */
namespace AxECGViewerOCXLib 
{
	using System;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using System.ComponentModel;


	/// <summary>
	/// DesignTimeVisible shows the control in the forms designer, and DefaultEvent makes
	/// EventModifyPatientInfo the event the designer wires on double-click. The Clsid attribute
	/// carries the same GUID that the constructor passes to AxHost.
	/// </summary>
	[DesignTimeVisible(true)]
	[DefaultEvent("EventModifyPatientInfo")]
	[ClsidAttribute("{24ef2ce7-6fb0-4a75-9536-34392a4e8bc6}")]
	public class AxECGViewerOCX : System.Windows.Forms.AxHost
	{
		/// <summary>
		/// Typed interface of the hosted control, set only by AttachInterfaces. While it is null,
		/// every forwarding method throws InvalidActiveXStateException instead of calling into COM.
		/// </summary>
		private ECGViewerOCXLib._DECGViewerOCX ocx = null;
		/// <summary>
		/// Holds the sink created in CreateSink. It is null until then, and it stays null if
		/// constructing it throws.
		/// </summary>
		private AxECGViewerOCXEventMulticaster eventMulticaster = null;
		/// <summary>
		/// Connection returned by ConnectionPointCookie, which DetachSink needs to disconnect the
		/// sink. It is null when CreateSink failed before the connection completed.
		/// </summary>
		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie = null;
		
		/// <summary>
		/// Passes the CLSID as a string so AxHost can create the COM control. No fields are set
		/// here; ocx is filled in later by AttachInterfaces.
		/// </summary>
		public AxECGViewerOCX() : base("24ef2ce7-6fb0-4a75-9536-34392a4e8bc6")
		{
		}
		
		/// <summary>
		/// Each event is raised only through its internal RaiseOn method, which the multicaster
		/// calls. All of them carry a plain EventArgs with no data from the COM side.
		/// </summary>
		public event System.EventHandler EventModifyPatientInfo;
		public event System.EventHandler EventNewPatient;
		public event System.EventHandler EventGetHistoricalRecord;
		public event System.EventHandler EventShowHistoricalRecord;
		public event System.EventHandler EventGetComparisonRecord;
		public event System.EventHandler EventShowComparisonRecord;
		public event System.EventHandler EventResample;
		public event System.EventHandler EventSaveReport;
		public event System.EventHandler EventDiagnosed;
		public event System.EventHandler EventPrinted;
		public event System.EventHandler EventShowHistoricalDiagnosis;
		public event System.EventHandler EventConsult;
		public event System.EventHandler EventPharmaStudy;
		public event System.EventHandler EventSaveFile;

		/// <summary>
		/// Every wrapper method follows one pattern: throw if the control's interface was never
		/// attached, otherwise pass the string through and return the control's integer result
		/// unchanged. The wrapper does not interpret that value.
		/// </summary>
		public virtual int Open(string szPara)
		{
			if(ocx == null)
			{
				// Reached when the method is called before AttachInterfaces ran or after its cast
				// failed. The exception names this member and marks the access as a method
				// invocation.
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("Open", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int Open_retval = ocx.Open(szPara);
			return Open_retval;
		}
		
		public virtual int ShowView(string szPara)
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int ShowView_retval = ocx.ShowView(szPara);
			return ShowView_retval;
		}
		
		/// <summary>
		/// Calls the COM control's own Close. ocx is not cleared here, so later calls still pass
		/// the null check and reach the control.
		/// </summary>
		public virtual int Close()
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("Close", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int Close_retval = ocx.Close();
			return Close_retval;
		}
		
		public virtual int ModifyPatientInfo(string szPatientInfo)
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("ModifyPatientInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int ModifyPatientInfo_retval = ocx.ModifyPatientInfo(szPatientInfo);
			return ModifyPatientInfo_retval;
		}
		
		public virtual int SetHistoricalRecord(string szHistoricalRecord)
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHistoricalRecord", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int SetHistoricalRecord_retval = ocx.SetHistoricalRecord(szHistoricalRecord);
			return SetHistoricalRecord_retval;
		}
		
		/// <summary>
		/// String-returning members hand the control's result straight back to the caller without
		/// checking or copying it.
		/// </summary>
		public virtual string GetSelectedHistoricalRecord()
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSelectedHistoricalRecord", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			string GetSelectedHistoricalRecord_retval = ocx.GetSelectedHistoricalRecord();
			return GetSelectedHistoricalRecord_retval;
		}

		public virtual int SetComparisonRecord(string szComparisonRecord)
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetComparisonRecord", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int SetComparisonRecord_retval = ocx.SetComparisonRecord(szComparisonRecord);
			return SetComparisonRecord_retval;
		}

		public virtual string GetSelectedComparisonRecord()
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetSelectedComparisonRecord", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			string GetSelectedComparisonRecord_retval = ocx.GetSelectedComparisonRecord();
			return GetSelectedComparisonRecord_retval;
		}
		
		public virtual int SaveCurrentReport(string szPara)
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveCurrentReport", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int SaveCurrentReport_retval = ocx.SaveCurrentReport(szPara);
			return SaveCurrentReport_retval;
		}
		
		public virtual int SaveReport(string szPara)
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveReport", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int SaveReport_retval = ocx.SaveReport(szPara);
			return SaveReport_retval;
		}

		public virtual int SetHistoricalDiagnosis(string szHistoricalDiagnosis)
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetHistoricalDiagnosis", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int SetHistoricalDiagnosis_retval = ocx.SetHistoricalDiagnosis(szHistoricalDiagnosis);
			return SetHistoricalDiagnosis_retval;
		}
		
		public virtual string GetModifyInfo()
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetModifyInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			string GetModifyInfo_retval = ocx.GetModifyInfo();
			return GetModifyInfo_retval;
		}
		
		public virtual int ReloadDATFile(string szDATFileInfo)
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("ReloadDATFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int ReloadDATFile_retval = ocx.ReloadDATFile(szDATFileInfo);
			return ReloadDATFile_retval;
		}
		
		public virtual int PrintReport(string szPara)
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintReport", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int PrintReport_retval = ocx.PrintReport(szPara);
			return PrintReport_retval;
		}
		
		public virtual string GetDiagnosisInfo()
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetDiagnosisInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			string GetDiagnosisInfo_retval = ocx.GetDiagnosisInfo();
			return GetDiagnosisInfo_retval;
		}
		
		public virtual string GetMeasurementInfo()
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMeasurementInfo", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			string GetMeasurementInfo_retval = ocx.GetMeasurementInfo();
			return GetMeasurementInfo_retval;
		}
		
		public virtual int PreClose()
		{
			if(ocx == null)
			{
				throw(new System.Windows.Forms.AxHost.InvalidActiveXStateException("PreClose", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke));
			}
			int PreClose_retval = ocx.PreClose();
			return PreClose_retval;
		}
		

		/// <summary>
		/// When constructing the sink or connecting it fails, cookie stays null and no wrapper
		/// event ever fires, with no error reported to the host.
		/// </summary>
		protected override void CreateSink()
		{
			// Create the event multicaster object and hook it up to our ConnectionPoint. Do not
			// throw an exception if any error occurs in advising the events!
			try 
			{
				eventMulticaster = new AxECGViewerOCXEventMulticaster(this);
				// Connects eventMulticaster to the connection point for _DECGViewerOCXEvents,
				// reached through ocx. The returned cookie is the only handle DetachSink has to
				// undo this connection.
				cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(ECGViewerOCXLib._DECGViewerOCXEvents));
			}
			catch(Exception )
			{
			}
		}

		/// <summary>
		/// The empty catch means detaching never throws. If CreateSink left cookie null, the
		/// exception from calling Disconnect is absorbed here as well.
		/// </summary>
		protected override void DetachSink()
		{
			try 
			{				
				// disconnect the eventMulticaster from the connection point
				cookie.Disconnect();
			}
			catch(Exception )
			{
			}
		}

		protected override void AttachInterfaces()
		{
			try 
			{				
				// Casts the raw object from GetOcx to the typed interface. A failed cast is
				// swallowed and leaves ocx null, so the problem only shows up later as
				// InvalidActiveXStateException from the first method call.
				ocx = (ECGViewerOCXLib._DECGViewerOCX)this.GetOcx();
			}
			catch(Exception )
			{
			}
		}
		
		/// <summary>
		/// The null check skips raising when no handler is subscribed. Otherwise all handlers run
		/// synchronously, in subscription order, on the thread that called the sink method.
		/// </summary>
		internal void RaiseOnEventModifyPatientInfo(object sender, System.EventArgs e)
		{
			if(EventModifyPatientInfo != null)
			{
				EventModifyPatientInfo(sender, e);
			}
		}
		
		internal void RaiseOnEventNewPatient(object sender, System.EventArgs e)
		{
			if(EventNewPatient != null)
			{
				EventNewPatient(sender, e);
			}
		}
		
		internal void RaiseOnEventGetHistoricalRecord(object sender, System.EventArgs e)
		{
			if(EventGetHistoricalRecord != null)
			{
				EventGetHistoricalRecord(sender, e);
			}
		}
		
		internal void RaiseOnEventShowHistoricalRecord(object sender, System.EventArgs e)
		{
			if(EventShowHistoricalRecord != null)
			{
				EventShowHistoricalRecord(sender, e);
			}
		}

		internal void RaiseOnEventGetComparisonRecord(object sender, System.EventArgs e)
		{
			if (EventGetComparisonRecord != null)
			{
				EventGetComparisonRecord(sender, e);
			}
		}

		internal void RaiseOnEventShowComparisonRecord(object sender, System.EventArgs e)
		{
			if (EventShowComparisonRecord != null)
			{
				EventShowComparisonRecord(sender, e);
			}
		}

		internal void RaiseOnEventResample(object sender, System.EventArgs e)
		{
			if(EventResample != null)
			{
				EventResample(sender, e);
			}
		}
		
		internal void RaiseOnEventSaveReport(object sender, System.EventArgs e)
		{
			if(EventSaveReport != null)
			{
				EventSaveReport(sender, e);
			}
		}
		
		internal void RaiseOnEventDiagnosed(object sender, System.EventArgs e)
		{
			if(EventDiagnosed != null)
			{
				EventDiagnosed(sender, e);
			}
		}
		
		internal void RaiseOnEventPrinted(object sender, System.EventArgs e)
		{
			if(EventPrinted != null)
			{
				EventPrinted(sender, e);
			}
		}
		
		internal void RaiseOnEventShowHistoricalDiagnosis(object sender, System.EventArgs e)
		{
			if(EventShowHistoricalDiagnosis != null)
			{
				EventShowHistoricalDiagnosis(sender, e);
			}
		}

		internal void RaiseOnEventConsult(object sender, System.EventArgs e)
		{
			if(EventConsult != null)
			{
				EventConsult(sender, e);
			}
		}

		internal void RaiseOnEventPharmaStudy(object sender, System.EventArgs e)
		{
			if (EventPharmaStudy != null)
			{
				EventPharmaStudy(sender, e);
			}
		}

		/// <summary>
		/// Uses the same null-checked forwarding as the other RaiseOn methods. It is internal so
		/// that only code in this assembly, such as the multicaster, can fire the event.
		/// </summary>
		internal void RaiseOnEventSaveFile(object sender, System.EventArgs e)
		{
			if (EventSaveFile != null)
			{
				EventSaveFile(sender, e);
			}
		}
	}
	
	
	/// <summary>
	/// ClassInterface None stops COM from getting a generated class interface, so the control
	/// reaches this object only through _DECGViewerOCXEvents. Every method on that interface takes
	/// no arguments, so no data arrives with an event.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxECGViewerOCXEventMulticaster : ECGViewerOCXLib._DECGViewerOCXEvents
	{
		
		/// <summary>
		/// Wrapper whose events are fired. It must be non-null, because every event method below
		/// dereferences it.
		/// </summary>
		private AxECGViewerOCX parent;

		public AxECGViewerOCXEventMulticaster(AxECGViewerOCX parent)
		{
			this.parent = parent;
		}

		/// <summary>
		/// Creates a fresh EventArgs and passes parent, not this sink, as sender, so handlers see
		/// the wrapper control.
		/// </summary>
		public virtual void EventModifyPatientInfo()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventModifyPatientInfo(parent, e);
		}
		
		public virtual void EventNewPatient()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventNewPatient(parent, e);
		}
		
		public virtual void EventGetHistoricalRecord()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventGetHistoricalRecord(parent, e);
		}
		
		public virtual void EventShowHistoricalRecord()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventShowHistoricalRecord(parent, e);
		}

		public virtual void EventGetComparisonRecord()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventGetComparisonRecord(parent, e);
		}

		public virtual void EventShowComparisonRecord()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventShowComparisonRecord(parent, e);
		}

		public virtual void EventResample()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventResample(parent, e);
		}
		
		public virtual void EventSaveReport()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventSaveReport(parent, e);
		}
		
		public virtual void EventDiagnosed()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventDiagnosed(parent, e);
		}
		
		public virtual void EventPrinted()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventPrinted(parent, e);
		}
		
		public virtual void EventShowHistoricalDiagnosis()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventShowHistoricalDiagnosis(parent, e);
		}
		
		public virtual void EventConsult()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventConsult(parent, e);
		}

		public virtual void EventPharmaStudy()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventPharmaStudy(parent, e);
		}

		/// <summary>
		/// Each sink method maps one-to-one to the RaiseOn method of the same event name. Adding an
		/// event to the COM interface therefore needs a method here, plus an event and a RaiseOn
		/// method on the wrapper.
		/// </summary>
		public virtual void EventSaveFile()
		{
			EventArgs e = new EventArgs();
			parent.RaiseOnEventSaveFile(parent, e);
		}
	}
}
