/*
 * COM interop declarations for an ActiveX ECG viewer control. The ECGViewerOCX interface joins the
 * control's default dispatch interface with a managed events interface. ComEventInterface ties
 * that events interface to the _DECGViewerOCXEvents source interface and to an event provider
 * class. The provider implements each event's add and remove by forwarding to its own add_ and
 * remove_ method for that event. Its Finalize, under a lock on the provider, unadvises the stored
 * sinks and releases the connection point.
 */
namespace ECGViewerOCXLib
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// The coclass interface carries the default interface's Guid; CoClass lets "new ECGViewerOCX()"
	/// create ECGViewerOCXClass.
	/// </summary>
	[ComImport, Guid("A4523C83-1B9D-4C88-A2C9-5413103824C0"), CoClass(typeof(ECGViewerOCXClass))]
	public interface ECGViewerOCX : _DECGViewerOCX, _DECGViewerOCXEvents_Event
	{
	}

	/// <summary>
	/// The managed face of the control's connection point: adding a handler advises a sink
	/// through _DECGViewerOCXEvents_EventProvider.
	/// </summary>
	[ComEventInterface(typeof(_DECGViewerOCXEvents), typeof(_DECGViewerOCXEvents_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
	public interface _DECGViewerOCXEvents_Event
	{
		/// <summary>
		/// Fourteen events, one per member of the control's source interface. Each has its own
		/// delegate type, named after the event.
		/// </summary>
		event _DECGViewerOCXEvents_EventModifyPatientInfoEventHandler EventModifyPatientInfo;
		event _DECGViewerOCXEvents_EventNewPatientEventHandler EventNewPatient;
		event _DECGViewerOCXEvents_EventGetHistoricalRecordEventHandler EventGetHistoricalRecord;
		event _DECGViewerOCXEvents_EventShowHistoricalRecordEventHandler EventShowHistoricalRecord;
		event _DECGViewerOCXEvents_EventGetComparisonRecordEventHandler EventGetComparisonRecord;
		event _DECGViewerOCXEvents_EventShowComparisonRecordEventHandler EventShowComparisonRecord;
		event _DECGViewerOCXEvents_EventResampleEventHandler EventResample;
		event _DECGViewerOCXEvents_EventSaveReportEventHandler EventSaveReport;
		event _DECGViewerOCXEvents_EventDiagnosedEventHandler EventDiagnosed;
		event _DECGViewerOCXEvents_EventPrintedEventHandler EventPrinted;
		event _DECGViewerOCXEvents_EventShowHistoricalDiagnosisEventHandler EventShowHistoricalDiagnosis;
		event _DECGViewerOCXEvents_EventConsultEventHandler EventConsult;
		event _DECGViewerOCXEvents_EventPharmaStudyEventHandler EventPharmaStudy;
		event _DECGViewerOCXEvents_EventSaveFileEventHandler EventSaveFile;
	}

	internal sealed partial class _DECGViewerOCXEvents_EventProvider
	{
		/// <summary>
		/// These are explicit implementations, so the events are reached only through a
		/// _DECGViewerOCXEvents_Event reference. Each accessor is a one-line forward, which keeps
		/// the bookkeeping for every event in its add_ and remove_ pair.
		/// </summary>
		event _DECGViewerOCXEvents_EventModifyPatientInfoEventHandler _DECGViewerOCXEvents_Event.EventModifyPatientInfo
		{
			add { add_EventModifyPatientInfo(value); }
			remove { remove_EventModifyPatientInfo(value); }
		}

		event _DECGViewerOCXEvents_EventNewPatientEventHandler _DECGViewerOCXEvents_Event.EventNewPatient
		{
			add { add_EventNewPatient(value); }
			remove { remove_EventNewPatient(value); }
		}

		event _DECGViewerOCXEvents_EventGetHistoricalRecordEventHandler _DECGViewerOCXEvents_Event.EventGetHistoricalRecord
		{
			add { add_EventGetHistoricalRecord(value); }
			remove { remove_EventGetHistoricalRecord(value); }
		}

		event _DECGViewerOCXEvents_EventShowHistoricalRecordEventHandler _DECGViewerOCXEvents_Event.EventShowHistoricalRecord
		{
			add { add_EventShowHistoricalRecord(value); }
			remove { remove_EventShowHistoricalRecord(value); }
		}

		event _DECGViewerOCXEvents_EventGetComparisonRecordEventHandler _DECGViewerOCXEvents_Event.EventGetComparisonRecord
		{
			add { add_EventGetComparisonRecord(value); }
			remove { remove_EventGetComparisonRecord(value); }
		}

		event _DECGViewerOCXEvents_EventShowComparisonRecordEventHandler _DECGViewerOCXEvents_Event.EventShowComparisonRecord
		{
			add { add_EventShowComparisonRecord(value); }
			remove { remove_EventShowComparisonRecord(value); }
		}

		event _DECGViewerOCXEvents_EventResampleEventHandler _DECGViewerOCXEvents_Event.EventResample
		{
			add { add_EventResample(value); }
			remove { remove_EventResample(value); }
		}

		event _DECGViewerOCXEvents_EventSaveReportEventHandler _DECGViewerOCXEvents_Event.EventSaveReport
		{
			add { add_EventSaveReport(value); }
			remove { remove_EventSaveReport(value); }
		}

		event _DECGViewerOCXEvents_EventDiagnosedEventHandler _DECGViewerOCXEvents_Event.EventDiagnosed
		{
			add { add_EventDiagnosed(value); }
			remove { remove_EventDiagnosed(value); }
		}

		event _DECGViewerOCXEvents_EventPrintedEventHandler _DECGViewerOCXEvents_Event.EventPrinted
		{
			add { add_EventPrinted(value); }
			remove { remove_EventPrinted(value); }
		}

		event _DECGViewerOCXEvents_EventShowHistoricalDiagnosisEventHandler _DECGViewerOCXEvents_Event.EventShowHistoricalDiagnosis
		{
			add { add_EventShowHistoricalDiagnosis(value); }
			remove { remove_EventShowHistoricalDiagnosis(value); }
		}

		event _DECGViewerOCXEvents_EventConsultEventHandler _DECGViewerOCXEvents_Event.EventConsult
		{
			add { add_EventConsult(value); }
			remove { remove_EventConsult(value); }
		}

		event _DECGViewerOCXEvents_EventPharmaStudyEventHandler _DECGViewerOCXEvents_Event.EventPharmaStudy
		{
			add { add_EventPharmaStudy(value); }
			remove { remove_EventPharmaStudy(value); }
		}

		/// <summary>
		/// Every event follows this same pattern. A new event needs a member in the interface above
		/// and an accessor pair here that calls its own add_ and remove_ methods.
		/// </summary>
		event _DECGViewerOCXEvents_EventSaveFileEventHandler _DECGViewerOCXEvents_Event.EventSaveFile
		{
			add { add_EventSaveFile(value); }
			remove { remove_EventSaveFile(value); }
		}

		/// <summary>
		/// Called by Dispose: unadvises every sink still connected and releases the connection
		/// point; errors from a control already gone are ignored.
		/// </summary>
		private void Finalize()
		{
			// The lock is on the provider instance, so two threads never walk m_aEventSinkHelpers
			// at once. Any other code that changes that list must take the same lock for this to
			// hold.
			System.Threading.Monitor.Enter(this);
			try
			{
				// When the connection point is null, the method only takes and releases the lock.
				if (this.m_ConnectionPoint != null)
				{
					foreach (_DECGViewerOCXEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
					{
						// Each sink is unadvised by the cookie stored in its helper. If one
						// Unadvise throws, control jumps to the catch, so the remaining sinks and
						// the release below are skipped.
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					// Drops this wrapper's reference to the connection point once the loop has
					// finished.
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
				}
			}
			catch (System.Exception)
			{
			}
			finally
			{
				// Exiting in finally keeps Enter and Exit paired on every path, including the one
				// where an exception was swallowed.
				System.Threading.Monitor.Exit(this);
			}
		}
	}
}
