/*
 * Declares one public completion event for each service operation on the SOAP HTTP client proxy
 * WsUcSearch, so callers can subscribe to the result of one particular call. Each event has its
 * own delegate type. Warning 1591, for public members without XML documentation, is turned off for
 * these declarations and restored after them.
 */
#pragma warning disable 1591

namespace IXSANIX.Core.AccessData.WsUcSearchHost {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    public partial class WsUcSearch : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Each event here is field-like: a private delegate field sits behind it with default add
        /// and remove accessors, so handlers attach with += and detach with -=. The field stays
        /// null while no handler is attached.
        /// </summary>
        public event saveDiagnoseHisCompletedEventHandler saveDiagnoseHisCompleted;
        public event saveDiagnose_Electronic_SignatureCompletedEventHandler saveDiagnose_Electronic_SignatureCompleted;
        public event PatientInfoExistsCompletedEventHandler PatientInfoExistsCompleted;
        public event MergeRecordsCompletedEventHandler MergeRecordsCompleted;
        public event UpdateQueueCompletedEventHandler UpdateQueueCompleted;
        public event UpdateResultStatusToDiagnosedAssignCompletedEventHandler UpdateResultStatusToDiagnosedAssignCompleted;
        public event UpdateQueueStatusCompletedEventHandler UpdateQueueStatusCompleted;
        public event DeleteExamRecordCompletedEventHandler DeleteExamRecordCompleted;
        public event DeleteItemDataByExamIDCompletedEventHandler DeleteItemDataByExamIDCompleted;
        public event UpdateExamIDByExamIDCompletedEventHandler UpdateExamIDByExamIDCompleted;
        public event GetExamIemDataCompletedEventHandler GetExamIemDataCompleted;
        public event GetCallStatusCompletedEventHandler GetCallStatusCompleted;
        public event GetDiagnosesCompletedEventHandler GetDiagnosesCompleted;
        public event GetConsultationCompletedEventHandler GetConsultationCompleted;
        public event GetPatientInfoAdvancedCompletedEventHandler GetPatientInfoAdvancedCompleted;
        public event GetExamInfoCompletedEventHandler GetExamInfoCompleted;
        /// <summary>
        /// The two count events are separate from GetExamInfoCompleted and
        /// GetExamInfoAdvancedCompleted, and each has its own delegate type.
        /// </summary>
        public event GetExamInfoCountCompletedEventHandler GetExamInfoCountCompleted;
        public event GetExamInfoAdvanceSearchCountCompletedEventHandler GetExamInfoAdvanceSearchCountCompleted;
        public event GetExamInfoAdvancedCompletedEventHandler GetExamInfoAdvancedCompleted;
        public event GetUploadDataInfoCompletedEventHandler GetUploadDataInfoCompleted;
        public event UpdateUploadStatusCompletedEventHandler UpdateUploadStatusCompleted;
        public event UpdatePrintStatusCompletedEventHandler UpdatePrintStatusCompleted;
        public event SaveConsultationDoctorCompletedEventHandler SaveConsultationDoctorCompleted;
        public event UpdateConsultationStatusCompletedEventHandler UpdateConsultationStatusCompleted;
        /// <summary>
        /// Subscriptions are per event: a handler attached to GetExamInfoByPatientIdCompleted is
        /// not attached to ShowPatientInfoCompleted or to any other event in this list.
        /// </summary>
        public event GetExamInfoByPatientIdCompletedEventHandler GetExamInfoByPatientIdCompleted;
        public event ShowPatientInfoCompletedEventHandler ShowPatientInfoCompleted;
    }
}

#pragma warning restore 1591
