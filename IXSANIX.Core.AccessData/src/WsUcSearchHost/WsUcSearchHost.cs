namespace IXSANIX.Core.AccessData.WsUcSearchHost {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WsUcSearchSoap", Namespace="http://tempuri.org/")]
    public partial class WsUcSearch : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback CheckRecordStatusOperationCompleted;

        private System.Threading.SendOrPostCallback CheckExamRecordStatusOperationCompleted;

        private System.Threading.SendOrPostCallback GetConsultationListOperationCompleted;

        private System.Threading.SendOrPostCallback GetConsultationListCountOperationCompleted;

        private System.Threading.SendOrPostCallback RequestTableCountOperationCompleted;

        private System.Threading.SendOrPostCallback AllPatientOperationCompleted;

        private System.Threading.SendOrPostCallback ExamRecordExistsOperationCompleted;

        private System.Threading.SendOrPostCallback MergeExamInfoAndPatientInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetRegistedExamTableCount2OperationCompleted;

        private System.Threading.SendOrPostCallback GetExamedTableCount2OperationCompleted;

        private System.Threading.SendOrPostCallback RequestTableCount2OperationCompleted;

        private System.Threading.SendOrPostCallback GetConsultationListCount2OperationCompleted;

        private System.Threading.SendOrPostCallback GetCompleteExamTableCountOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamIdByPIdOperationCompleted;

        private System.Threading.SendOrPostCallback GetConsultationStatusOperationCompleted;

        private System.Threading.SendOrPostCallback AssignOperationCompleted;

        private System.Threading.SendOrPostCallback InsertCollectionDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetCollectionDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetCollectionTypeOperationCompleted;

        private System.Threading.SendOrPostCallback GetCollectionCoutOperationCompleted;

        private System.Threading.SendOrPostCallback GetCountByTypeOperationCompleted;

        private System.Threading.SendOrPostCallback GetDeptNoByExamIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetFiledelivery_status_dictOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamInfoByIdOperationCompleted;

        private System.Threading.SendOrPostCallback CollectionDataExistOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteCollectionDataOperationCompleted;

        private System.Threading.SendOrPostCallback SaveCollectDataPathOperationCompleted;

        private System.Threading.SendOrPostCallback GetCollectDataPathOperationCompleted;

        private System.Threading.SendOrPostCallback GetCompletePrintCountOperationCompleted;

        private System.Threading.SendOrPostCallback RecordMergeOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientInfoExamDataByMoreOperationCompleted;

        private System.Threading.SendOrPostCallback GetDictCodeOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateExamMaster_ExamItemOperationCompleted;

        private System.Threading.SendOrPostCallback GetCallInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetRegistedExamTableOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamedTableOperationCompleted;

        private System.Threading.SendOrPostCallback GetRegistedExamTableFromNetOperationCompleted;

        private System.Threading.SendOrPostCallback GetDigitalSignatureOperationCompleted;

        private System.Threading.SendOrPostCallback GetElectronicStampOperationCompleted;

        private System.Threading.SendOrPostCallback GetRegistedExamTableMoreOperationCompleted;

        private System.Threading.SendOrPostCallback GetAssignRegistedOperationCompleted;

        private System.Threading.SendOrPostCallback GetRegistedExamTableCountOperationCompleted;

        private System.Threading.SendOrPostCallback GetRegistedTableByExamIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetHistoryDataByPatient_IDOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamStatusByNameOperationCompleted;

        private System.Threading.SendOrPostCallback GetRequestTableOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamedTableByMoreOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamedTableByExamIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientInfoAndExamTableOperationCompleted;

        private System.Threading.SendOrPostCallback GetRetrieveTableOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamDataByPatientIdOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientInfoExamCountOperationCompleted;

        private System.Threading.SendOrPostCallback PatientInfoOperationCompleted;

        private System.Threading.SendOrPostCallback PatientInfoAdvancedSearchOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientInfoCountOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamInfoByPatientIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientInfoExamCountByMoreOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamedTableCountOperationCompleted;

        private System.Threading.SendOrPostCallback GetViewPatientinfoExammasterByExamIdOperationCompleted;

        private System.Threading.SendOrPostCallback GetRetrieveTableCountOperationCompleted;

        private System.Threading.SendOrPostCallback GetRetrieveTableCount2OperationCompleted;

        private System.Threading.SendOrPostCallback GetDeptListTableOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamIdByPatientIdOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamClassListTableOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientSourceTableOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamResultStatusTableOperationCompleted;

        private System.Threading.SendOrPostCallback GetDeviceListTableOperationCompleted;

        private System.Threading.SendOrPostCallback DeletePatientInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetPrintStatusTableOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteExamInfoByIdOperationCompleted;

        private System.Threading.SendOrPostCallback GetUploadStatusTableOperationCompleted;

        private System.Threading.SendOrPostCallback GetExportStatusTableOperationCompleted;

        private System.Threading.SendOrPostCallback GetSexTableOperationCompleted;

        private System.Threading.SendOrPostCallback CancelRecordsOperationCompleted;

        private System.Threading.SendOrPostCallback XmlToExam_masterOperationCompleted;

        private System.Threading.SendOrPostCallback XmlToExam_masterforSignatureOperationCompleted;

        private System.Threading.SendOrPostCallback GetComparisonRecordOperationCompleted;

        private System.Threading.SendOrPostCallback DeletePatientInfoByIdOperationCompleted;

        private System.Threading.SendOrPostCallback GetSeverityTableOperationCompleted;

        private System.Threading.SendOrPostCallback DisableExamItemOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateResultStatusToRegisterOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateResultStatusToExamedOperationCompleted;

        private System.Threading.SendOrPostCallback GetDataByExamidAndStatusOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateConsultationOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamInfoByExamIdOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamInfoByGUIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamInfoByPatientIdAndExamDateOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateResultStatusToDiagnosedOperationCompleted;

        private System.Threading.SendOrPostCallback GetDiagnoseOperationCompleted;

        private System.Threading.SendOrPostCallback saveDiagnoseHisOperationCompleted;

        private System.Threading.SendOrPostCallback saveDiagnose_Electronic_SignatureOperationCompleted;

        private System.Threading.SendOrPostCallback PatientInfoExistsOperationCompleted;

        private System.Threading.SendOrPostCallback MergeRecordsOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateQueueOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateResultStatusToDiagnosedAssignOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateQueueStatusOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteExamRecordOperationCompleted;

        private System.Threading.SendOrPostCallback DeleteItemDataByExamIDOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateExamIDByExamIDOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamIemDataOperationCompleted;

        private System.Threading.SendOrPostCallback GetCallStatusOperationCompleted;

        private System.Threading.SendOrPostCallback GetDiagnosesOperationCompleted;

        private System.Threading.SendOrPostCallback GetConsultationOperationCompleted;

        private System.Threading.SendOrPostCallback GetPatientInfoAdvancedOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamInfoOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamInfoCountOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamInfoAdvanceSearchCountOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamInfoAdvancedOperationCompleted;

        private System.Threading.SendOrPostCallback GetUploadDataInfoOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateUploadStatusOperationCompleted;

        private System.Threading.SendOrPostCallback UpdatePrintStatusOperationCompleted;

        private System.Threading.SendOrPostCallback SaveConsultationDoctorOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateConsultationStatusOperationCompleted;

        private System.Threading.SendOrPostCallback GetExamInfoByPatientIdOperationCompleted;

        private System.Threading.SendOrPostCallback ShowPatientInfoOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateRecordStatusOperationCompleted;

        private System.Threading.SendOrPostCallback UpdateAppointRecordStatusOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WsUcSearch() {
            this.Url = global::IXSANIX.Core.AccessData.Properties.Settings.Default.IXSANIX_Core_AccessData_WsUcSearchHost_WsUcSearch;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event CheckRecordStatusCompletedEventHandler CheckRecordStatusCompleted;
        
        /// <remarks/>
        public event CheckExamRecordStatusCompletedEventHandler CheckExamRecordStatusCompleted;
        
        /// <remarks/>
        public event GetConsultationListCompletedEventHandler GetConsultationListCompleted;
        
        /// <remarks/>
        public event GetConsultationListCountCompletedEventHandler GetConsultationListCountCompleted;
        
        /// <remarks/>
        public event RequestTableCountCompletedEventHandler RequestTableCountCompleted;
        
        /// <remarks/>
        public event AllPatientCompletedEventHandler AllPatientCompleted;
        
        /// <remarks/>
        public event ExamRecordExistsCompletedEventHandler ExamRecordExistsCompleted;
        
        /// <remarks/>
        public event MergeExamInfoAndPatientInfoCompletedEventHandler MergeExamInfoAndPatientInfoCompleted;
        
        /// <remarks/>
        public event GetRegistedExamTableCount2CompletedEventHandler GetRegistedExamTableCount2Completed;
        
        /// <remarks/>
        public event GetExamedTableCount2CompletedEventHandler GetExamedTableCount2Completed;
        
        /// <remarks/>
        public event RequestTableCount2CompletedEventHandler RequestTableCount2Completed;
    }
}
