/*
 * Receives the control's event calls through the _DECGViewerOCXEvents interface and passes each
 * one on to a matching public delegate field. Each of the fourteen event methods takes no
 * arguments and calls its delegate only when one is set, so code elsewhere subscribes by assigning
 * or combining delegates into these fields. The internal constructor starts the object with every
 * delegate null and m_dwCookie at zero.
 */
using System.Runtime.InteropServices;
namespace ECGViewerOCXLib
{
	#pragma warning disable 1591

	#region Sink helper class
	/// <summary>
	/// FHidden hides this type in a type library, and ClassInterfaceType.None stops the runtime
	/// from generating a class interface, so COM sees the object only through the event interface
	/// it implements.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class _DECGViewerOCXEvents_SinkHelper : _DECGViewerOCXEvents
	{
		/// <summary>
		/// There is one delegate per event method. Assigning a field directly replaces any earlier
		/// handler, while a delegate built with Delegate.Combine makes the event method call every
		/// handler in its invocation list, in order.
		/// </summary>
		public _DECGViewerOCXEvents_EventModifyPatientInfoEventHandler m_EventModifyPatientInfoDelegate;
		public _DECGViewerOCXEvents_EventNewPatientEventHandler m_EventNewPatientDelegate;
		public _DECGViewerOCXEvents_EventGetHistoricalRecordEventHandler m_EventGetHistoricalRecordDelegate;
		public _DECGViewerOCXEvents_EventShowHistoricalRecordEventHandler m_EventShowHistoricalRecordDelegate;
		public _DECGViewerOCXEvents_EventGetComparisonRecordEventHandler m_EventGetComparisonRecordDelegate;
		public _DECGViewerOCXEvents_EventShowComparisonRecordEventHandler m_EventShowComparisonRecordDelegate;
		public _DECGViewerOCXEvents_EventResampleEventHandler m_EventResampleDelegate;
		public _DECGViewerOCXEvents_EventSaveReportEventHandler m_EventSaveReportDelegate;
		public _DECGViewerOCXEvents_EventDiagnosedEventHandler m_EventDiagnosedDelegate;
		public _DECGViewerOCXEvents_EventPrintedEventHandler m_EventPrintedDelegate;
		public _DECGViewerOCXEvents_EventShowHistoricalDiagnosisEventHandler m_EventShowHistoricalDiagnosisDelegate;
		public _DECGViewerOCXEvents_EventConsultEventHandler m_EventConsultDelegate;
		public _DECGViewerOCXEvents_EventPharmaStudyEventHandler m_EventPharmaStudyDelegate;
		public _DECGViewerOCXEvents_EventSaveFileEventHandler m_EventSaveFileDelegate;
		/// <summary>
		/// Set to zero by the constructor and neither read nor changed elsewhere in this class, so
		/// any other value comes from code outside it.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// The null check turns an event with no subscriber into a no-op instead of a
		/// NullReferenceException; each method below follows the same pattern with its own field.
		/// </summary>
		public void EventModifyPatientInfo()
		{
			// event EventModifyPatientInfo
			if (m_EventModifyPatientInfoDelegate != null)
				m_EventModifyPatientInfoDelegate();
		}
		public void EventNewPatient()
		{
			// event EventNewPatient
			if (m_EventNewPatientDelegate != null)
				m_EventNewPatientDelegate();
		}
		public void EventGetHistoricalRecord()
		{
			// event EventGetHistoricalRecord
			if (m_EventGetHistoricalRecordDelegate != null)
				m_EventGetHistoricalRecordDelegate();
		}
		public void EventShowHistoricalRecord()
		{
			// event EventShowHistoricalRecord
			if (m_EventShowHistoricalRecordDelegate != null)
				m_EventShowHistoricalRecordDelegate();
		}
		public void EventGetComparisonRecord()
		{
			// event EventGetComparisonRecord
			if (m_EventGetComparisonRecordDelegate != null)
				m_EventGetComparisonRecordDelegate();
		}
		public void EventShowComparisonRecord()
		{
			// event EventShowComparisonRecord
			if (m_EventShowComparisonRecordDelegate != null)
				m_EventShowComparisonRecordDelegate();
		}
		public void EventResample()
		{
			// event EventResample
			if (m_EventResampleDelegate != null)
				m_EventResampleDelegate();
		}
		public void EventSaveReport()
		{
			// event EventSaveReport
			if (m_EventSaveReportDelegate != null)
				m_EventSaveReportDelegate();
		}
		public void EventDiagnosed()
		{
			// event EventDiagnosed
			if (m_EventDiagnosedDelegate != null)
				m_EventDiagnosedDelegate();
		}
		public void EventPrinted()
		{
			// event EventPrinted
			if (m_EventPrintedDelegate != null)
				m_EventPrintedDelegate();
		}
		public void EventShowHistoricalDiagnosis()
		{
			// event EventShowHistoricalDiagnosis
			if (m_EventShowHistoricalDiagnosisDelegate != null)
				m_EventShowHistoricalDiagnosisDelegate();
		}
		public void EventConsult()
		{
			// event EventConsult
			if (m_EventConsultDelegate != null)
				m_EventConsultDelegate();
		}
		public void EventPharmaStudy()
		{
			// event EventPharmaStudy
			if (m_EventPharmaStudyDelegate != null)
				m_EventPharmaStudyDelegate();
		}
		/// <summary>
		/// If this or any other handler throws, the exception propagates out of the event method to
		/// whatever made the call, because none of these methods catch.
		/// </summary>
		public void EventSaveFile()
		{
			// event EventSaveFile
			if (m_EventSaveFileDelegate != null)
				m_EventSaveFileDelegate();
		}
		#region Helper methods
		/// <summary>
		/// Because the constructor is internal, only code in this assembly can create the sink. The
		/// assignments set the starting state of no handlers and a zero cookie, so every event is
		/// ignored until a delegate is attached.
		/// </summary>
		internal _DECGViewerOCXEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_EventModifyPatientInfoDelegate = null;
			m_EventNewPatientDelegate = null;
			m_EventGetHistoricalRecordDelegate = null;
			m_EventShowHistoricalRecordDelegate = null;
			m_EventGetComparisonRecordDelegate = null;
			m_EventShowComparisonRecordDelegate = null;
			m_EventResampleDelegate = null;
			m_EventSaveReportDelegate = null;
			m_EventDiagnosedDelegate = null;
			m_EventPrintedDelegate = null;
			m_EventShowHistoricalDiagnosisDelegate = null;
			m_EventConsultDelegate = null;
			m_EventPharmaStudyDelegate = null;
			m_EventSaveFileDelegate = null;
		}
		#endregion // Helper methods
	}
	#endregion // Sink helper class
}
#pragma warning restore 1591
