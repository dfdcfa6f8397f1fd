namespace IXSANIX.Core.AccessData.WsUcSearchHost {
    
    
    public partial class WsUcSearch : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private GetElectronicStampCompletedEventHandler getElectronicStampCompleted;
        
        private GetRegistedExamTableMoreCompletedEventHandler getRegistedExamTableMoreCompleted;
        
        private GetAssignRegistedCompletedEventHandler getAssignRegistedCompleted;
        
        private GetRegistedExamTableCountCompletedEventHandler getRegistedExamTableCountCompleted;
        
        private GetRegistedTableByExamIDCompletedEventHandler getRegistedTableByExamIDCompleted;
        
        private GetHistoryDataByPatient_IDCompletedEventHandler getHistoryDataByPatient_IDCompleted;
        
        private GetExamStatusByNameCompletedEventHandler getExamStatusByNameCompleted;
        
        private GetRequestTableCompletedEventHandler getRequestTableCompleted;
        
        private GetExamedTableByMoreCompletedEventHandler getExamedTableByMoreCompleted;
        
        private GetExamedTableByExamIDCompletedEventHandler getExamedTableByExamIDCompleted;
        
        private GetPatientInfoAndExamTableCompletedEventHandler getPatientInfoAndExamTableCompleted;
        
        private GetRetrieveTableCompletedEventHandler getRetrieveTableCompleted;
        
        private GetExamDataByPatientIdCompletedEventHandler getExamDataByPatientIdCompleted;
        
        private GetPatientInfoCompletedEventHandler getPatientInfoCompleted;
        
        private GetPatientInfoExamCountCompletedEventHandler getPatientInfoExamCountCompleted;
        
        private PatientInfoCompletedEventHandler patientInfoCompleted;
        
        private PatientInfoAdvancedSearchCompletedEventHandler patientInfoAdvancedSearchCompleted;
        
        private GetPatientInfoCountCompletedEventHandler getPatientInfoCountCompleted;
        
        private GetExamInfoByPatientIDCompletedEventHandler getExamInfoByPatientIDCompleted;
        
        private GetPatientInfoExamCountByMoreCompletedEventHandler getPatientInfoExamCountByMoreCompleted;
        
        private GetExamedTableCountCompletedEventHandler getExamedTableCountCompleted;
        
        private GetViewPatientinfoExammasterByExamIdCompletedEventHandler getViewPatientinfoExammasterByExamIdCompleted;
        
        private GetRetrieveTableCountCompletedEventHandler getRetrieveTableCountCompleted;
        
        private GetRetrieveTableCount2CompletedEventHandler getRetrieveTableCount2Completed;
        
        private GetDeptListTableCompletedEventHandler getDeptListTableCompleted;
        
        private GetExamIdByPatientIdCompletedEventHandler getExamIdByPatientIdCompleted;
        
        private GetExamClassListTableCompletedEventHandler getExamClassListTableCompleted;
        
        private GetPatientSourceTableCompletedEventHandler getPatientSourceTableCompleted;
        
        private GetExamResultStatusTableCompletedEventHandler getExamResultStatusTableCompleted;
        
        private GetDeviceListTableCompletedEventHandler getDeviceListTableCompleted;
        
        private DeletePatientInfoCompletedEventHandler deletePatientInfoCompleted;
        
        private GetPrintStatusTableCompletedEventHandler getPrintStatusTableCompleted;
        
        private DeleteExamInfoByIdCompletedEventHandler deleteExamInfoByIdCompleted;
        
        private GetUploadStatusTableCompletedEventHandler getUploadStatusTableCompleted;
        
        private GetExportStatusTableCompletedEventHandler getExportStatusTableCompleted;
        
        private GetSexTableCompletedEventHandler getSexTableCompleted;
        
        private CancelRecordsCompletedEventHandler cancelRecordsCompleted;
        
        private XmlToExam_masterCompletedEventHandler xmlToExam_masterCompleted;
        
        private XmlToExam_masterforSignatureCompletedEventHandler xmlToExam_masterforSignatureCompleted;
        
        private GetComparisonRecordCompletedEventHandler getComparisonRecordCompleted;
        
        private DeletePatientInfoByIdCompletedEventHandler deletePatientInfoByIdCompleted;
        
        private GetSeverityTableCompletedEventHandler getSeverityTableCompleted;
        
        private DisableExamItemCompletedEventHandler disableExamItemCompleted;
        
        private UpdateResultStatusToRegisterCompletedEventHandler updateResultStatusToRegisterCompleted;
        
        private UpdateResultStatusToExamedCompletedEventHandler updateResultStatusToExamedCompleted;
        
        private GetDataByExamidAndStatusCompletedEventHandler getDataByExamidAndStatusCompleted;
        
        private UpdateConsultationCompletedEventHandler updateConsultationCompleted;
        
        private GetExamInfoByExamIdCompletedEventHandler getExamInfoByExamIdCompleted;
        
        private GetExamInfoByGUIDCompletedEventHandler getExamInfoByGUIDCompleted;
        
        private GetExamInfoByPatientIdAndExamDateCompletedEventHandler getExamInfoByPatientIdAndExamDateCompleted;
        
        private UpdateResultStatusToDiagnosedCompletedEventHandler updateResultStatusToDiagnosedCompleted;
        
        private GetDiagnoseCompletedEventHandler getDiagnoseCompleted;
        
        private UpdateRecordStatusCompletedEventHandler updateRecordStatusCompleted;
        
        private UpdateAppointRecordStatusCompletedEventHandler updateAppointRecordStatusCompleted;
        
        /// <remarks/>
        public event GetConsultationListCount2CompletedEventHandler GetConsultationListCount2Completed;
        
        /// <remarks/>
        public event GetCompleteExamTableCountCompletedEventHandler GetCompleteExamTableCountCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Assign", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Assign(string registedExamID, string examedExamID) {
            object[] results = this.Invoke("Assign", new object[] {
                        registedExamID,
                        examedExamID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CancelRecords", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CancelRecords(string[] newExamId, string[] examId, string[] checkStatus) {
            object[] results = this.Invoke("CancelRecords", new object[] {
                        newExamId,
                        examId,
                        checkStatus});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CollectionDataExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CollectionDataExist(string examId) {
            object[] results = this.Invoke("CollectionDataExist", new object[] {
                        examId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDictCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDictCode(string examId, string pid) {
            object[] results = this.Invoke("GetDictCode", new object[] {
                        examId,
                        pid});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteCollectionData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteCollectionData(string[] examId) {
            object[] results = this.Invoke("DeleteCollectionData", new object[] {
                        examId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteExamInfoById", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteExamInfoById(string[] examId, bool flag) {
            object[] results = this.Invoke("DeleteExamInfoById", new object[] {
                        examId,
                        flag});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteExamRecord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteExamRecord(string[] patient_id) {
            object[] results = this.Invoke("DeleteExamRecord", new object[] {
                        patient_id});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteItemDataByExamID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeleteItemDataByExamID(string examID) {
            object[] results = this.Invoke("DeleteItemDataByExamID", new object[] {
                        examID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeletePatientInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeletePatientInfo(string patientId) {
            object[] results = this.Invoke("DeletePatientInfo", new object[] {
                        patientId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeletePatientInfoById", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DeletePatientInfoById(bool flag, string[] patientId, string reason, string userId, ref string[] arrexamId, out string Ishint) {
            object[] results = this.Invoke("DeletePatientInfoById", new object[] {
                        flag,
                        patientId,
                        reason,
                        userId,
                        arrexamId});
            arrexamId = ((string[])(results[1]));
            Ishint = ((string)(results[2]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DisableExamItem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int DisableExamItem(string examID) {
            object[] results = this.Invoke("DisableExamItem", new object[] {
                        examID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAssignRegisted", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAssignRegisted() {
            object[] results = this.Invoke("GetAssignRegisted", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCallStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetCallStatus(string callCode) {
            object[] results = this.Invoke("GetCallStatus", new object[] {
                        callCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCallInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCallInfo(string[] deptNames, string[] examClassNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regDateTimeEnd, string sex, string patientID, string patientName, string visitID, string reqDeptName, string selectDocotr, string sortOrder) {
            object[] results = this.Invoke("GetCallInfo", new object[] {
                        deptNames,
                        examClassNames,
                        regDateTimeStart,
                        regDateTimeEnd,
                        sex,
                        patientID,
                        patientName,
                        visitID,
                        reqDeptName,
                        selectDocotr,
                        sortOrder});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCollectDataPath", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCollectDataPath(string examId) {
            object[] results = this.Invoke("GetCollectDataPath", new object[] {
                        examId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCollectionCout", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetCollectionCout(string sqlCondition) {
            object[] results = this.Invoke("GetCollectionCout", new object[] {
                        sqlCondition});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCollectionData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCollectionData(string sqlCondition) {
            object[] results = this.Invoke("GetCollectionData", new object[] {
                        sqlCondition});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCollectionType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCollectionType() {
            object[] results = this.Invoke("GetCollectionType", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetComparisonRecord", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetComparisonRecord(string patientId, string examId) {
            object[] results = this.Invoke("GetComparisonRecord", new object[] {
                        patientId,
                        examId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCompletePrintCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetCompletePrintCount(string[] deptNames, string[] doctorIDs, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> printDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> printDateTimeEnd) {
            object[] results = this.Invoke("GetCompletePrintCount", new object[] {
                        deptNames,
                        doctorIDs,
                        printDateTimeStart,
                        printDateTimeEnd});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetConsultation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetConsultation(string ConsultationCode, ref string error) {
            object[] results = this.Invoke("GetConsultation", new object[] {
                        ConsultationCode,
                        error});
            error = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetConsultationStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetConsultationStatus(string examId) {
            object[] results = this.Invoke("GetConsultationStatus", new object[] {
                        examId});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCountByType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCountByType() {
            object[] results = this.Invoke("GetCountByType", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDataByExamidAndStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetDataByExamidAndStatus(string status, string examid) {
            object[] results = this.Invoke("GetDataByExamidAndStatus", new object[] {
                        status,
                        examid});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDeptListTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDeptListTable() {
            object[] results = this.Invoke("GetDeptListTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDeptNoByExamID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDeptNoByExamID(string examId) {
            object[] results = this.Invoke("GetDeptNoByExamID", new object[] {
                        examId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDeptNoByExamID_Collection", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDeptNoByExamID_Collection(string examId) {
            object[] results = this.Invoke("GetDeptNoByExamID_Collection", new object[] {
                        examId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDeviceListTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDeviceListTable() {
            object[] results = this.Invoke("GetDeviceListTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDigitalSignature", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDigitalSignature(string examId) {
            object[] results = this.Invoke("GetDigitalSignature", new object[] {
                        examId});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDiagnose", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDiagnose(string examid) {
            object[] results = this.Invoke("GetDiagnose", new object[] {
                        examid});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDiagnoses", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDiagnoses() {
            object[] results = this.Invoke("GetDiagnoses", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamClassListTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamClassListTable() {
            object[] results = this.Invoke("GetExamClassListTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamedTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamedTable(UnitedSearchCondition searchCondition, string selectDoctor, out int totalCount) {
            object[] results = this.Invoke("GetExamedTable", new object[] {
                        searchCondition,
                        selectDoctor});
            totalCount = ((int)(results[1]));
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamedTableCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetExamedTableCount(string[] deptNames, string[] examClassNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd, string sex, string diagnose) {
            object[] results = this.Invoke("GetExamedTableCount", new object[] {
                        deptNames,
                        examClassNames,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        sex,
                        diagnose});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamIdByPatientId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamIdByPatientId(string pId) {
            object[] results = this.Invoke("GetExamIdByPatientId", new object[] {
                        pId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamIemData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamIemData(string search) {
            object[] results = this.Invoke("GetExamIemData", new object[] {
                        search});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamInfo(int itemNumber, int pageNumber, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Data.DataTable dtSearch, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd, string selectDoctor, string[] reqDept) {
            object[] results = this.Invoke("GetExamInfo", new object[] {
                        itemNumber,
                        pageNumber,
                        order,
                        flag,
                        key,
                        value,
                        deptNames,
                        examClassNames,
                        dtSearch,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        selectDoctor,
                        reqDept});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamInfoAdvanceSearchCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetExamInfoAdvanceSearchCount(string diagnose, string name, string[] devices, string[] examClassNames, System.Data.DataTable dtSearch, System.Nullable<System.DateTime>[] examDt, System.Nullable<System.DateTime>[] diagnoseDt, System.Data.DataTable rangeMin, System.Data.DataTable rangeMax) {
            object[] results = this.Invoke("GetExamInfoAdvanceSearchCount", new object[] {
                        diagnose,
                        name,
                        devices,
                        examClassNames,
                        dtSearch,
                        examDt,
                        diagnoseDt,
                        rangeMin,
                        rangeMax});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamInfoByExamId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamInfoByExamId(string examId) {
            object[] results = this.Invoke("GetExamInfoByExamId", new object[] {
                        examId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamInfoByGUID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamInfoByGUID(string fileGUID) {
            object[] results = this.Invoke("GetExamInfoByGUID", new object[] {
                        fileGUID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamInfoById", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamInfoById(string examId) {
            object[] results = this.Invoke("GetExamInfoById", new object[] {
                        examId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamInfoCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetExamInfoCount(bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Data.DataTable dtSearch, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd, string selectDoctor, string[] reqDept) {
            object[] results = this.Invoke("GetExamInfoCount", new object[] {
                        flag,
                        key,
                        value,
                        deptNames,
                        examClassNames,
                        dtSearch,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        selectDoctor,
                        reqDept});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamInfoAdvanced", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamInfoAdvanced(int itemNumber, int pageNumber, string order, string diagnose, string name, string[] devices, string[] examClassNames, System.Data.DataTable dtSearch, System.Nullable<System.DateTime>[] examDt, System.Nullable<System.DateTime>[] diagnoseDt, System.Data.DataTable rangeMin, System.Data.DataTable rangeMax) {
            object[] results = this.Invoke("GetExamInfoAdvanced", new object[] {
                        itemNumber,
                        pageNumber,
                        order,
                        diagnose,
                        name,
                        devices,
                        examClassNames,
                        dtSearch,
                        examDt,
                        diagnoseDt,
                        rangeMin,
                        rangeMax});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamInfoByPatientId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamInfoByPatientId(string patientId) {
            object[] results = this.Invoke("GetExamInfoByPatientId", new object[] {
                        patientId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamInfoByPatientID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamInfoByPatientID(string patientId, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Data.DataTable dtSearch, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd, string selectDoctor, string[] reqDept) {
            object[] results = this.Invoke("GetExamInfoByPatientID", new object[] {
                        patientId,
                        order,
                        flag,
                        key,
                        value,
                        deptNames,
                        examClassNames,
                        dtSearch,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        selectDoctor,
                        reqDept});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamInfoByPatientIdAndExamDate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamInfoByPatientIdAndExamDate(string patientId, System.DateTime examDateTime) {
            object[] results = this.Invoke("GetExamInfoByPatientIdAndExamDate", new object[] {
                        patientId,
                        examDateTime});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamResultStatusTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamResultStatusTable() {
            object[] results = this.Invoke("GetExamResultStatusTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamStatusByName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetExamStatusByName(string statusName) {
            object[] results = this.Invoke("GetExamStatusByName", new object[] {
                        statusName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExportStatusTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExportStatusTable() {
            object[] results = this.Invoke("GetExportStatusTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetHistoryDataByPatient_ID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetHistoryDataByPatient_ID(string patientID) {
            object[] results = this.Invoke("GetHistoryDataByPatient_ID", new object[] {
                        patientID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistedExamTableFromNet", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRegistedExamTableFromNet(string patientID, string[] reqDeptNames, string[] examDeptNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regDateTimeEnd) {
            object[] results = this.Invoke("GetRegistedExamTableFromNet", new object[] {
                        patientID,
                        reqDeptNames,
                        examDeptNames,
                        regDateTimeStart,
                        regDateTimeEnd});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientInfoAdvanced", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPatientInfoAdvanced(int itemNumber, int pageNumber, string order, string name, string diagnose, string[] devices, string[] examClassNames, System.Data.DataTable dtSearch, System.Data.DataTable rangeMax, System.Data.DataTable rangeMin, System.Nullable<System.DateTime>[] examDt, System.Nullable<System.DateTime>[] diagnoseDt) {
            object[] results = this.Invoke("GetPatientInfoAdvanced", new object[] {
                        itemNumber,
                        pageNumber,
                        order,
                        name,
                        diagnose,
                        devices,
                        examClassNames,
                        dtSearch,
                        rangeMax,
                        rangeMin,
                        examDt,
                        diagnoseDt});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientInfoExamCountByMore", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetPatientInfoExamCountByMore(string diagnose, string name, string[] devices, string[] examClassNames, System.Data.DataTable dtSearch, System.Nullable<System.DateTime>[] examDt, System.Nullable<System.DateTime>[] diagnoseDt, System.Data.DataTable rangeMin, System.Data.DataTable rangeMax) {
            object[] results = this.Invoke("GetPatientInfoExamCountByMore", new object[] {
                        diagnose,
                        name,
                        devices,
                        examClassNames,
                        dtSearch,
                        examDt,
                        diagnoseDt,
                        rangeMin,
                        rangeMax});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientInfoExamDataByMore", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPatientInfoExamDataByMore(string diagnose, string name, string[] devices, string[] examClassNames, System.Data.DataTable dtSearch, System.Nullable<System.DateTime>[] examDt, System.Nullable<System.DateTime>[] diagnoseDt, System.Data.DataTable rangeMin, System.Data.DataTable rangeMax, string order) {
            object[] results = this.Invoke("GetPatientInfoExamDataByMore", new object[] {
                        diagnose,
                        name,
                        devices,
                        examClassNames,
                        dtSearch,
                        examDt,
                        diagnoseDt,
                        rangeMin,
                        rangeMax,
                        order});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientSourceTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPatientSourceTable() {
            object[] results = this.Invoke("GetPatientSourceTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPrintStatusTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPrintStatusTable() {
            object[] results = this.Invoke("GetPrintStatusTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistedExamTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRegistedExamTable(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regDateTimeEnd, string sex) {
            object[] results = this.Invoke("GetRegistedExamTable", new object[] {
                        itemNumber,
                        pageNumber,
                        deptNames,
                        examClassNames,
                        regDateTimeStart,
                        regDateTimeEnd,
                        sex});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistedExamTableMore", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRegistedExamTableMore(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regDateTimeEnd, string sex, string patientID, string patientName, string visitID, string reqDeptName, string selectDocotr, string sortOrder) {
            object[] results = this.Invoke("GetRegistedExamTableMore", new object[] {
                        itemNumber,
                        pageNumber,
                        deptNames,
                        examClassNames,
                        regDateTimeStart,
                        regDateTimeEnd,
                        sex,
                        patientID,
                        patientName,
                        visitID,
                        reqDeptName,
                        selectDocotr,
                        sortOrder});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistedExamTableCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetRegistedExamTableCount(string[] deptNames, string[] examClassNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regDateTimeEnd, string sex, string patientID, string patientName, string visitID, string reqDeptName, string selectDocotr) {
            object[] results = this.Invoke("GetRegistedExamTableCount", new object[] {
                        deptNames,
                        examClassNames,
                        regDateTimeStart,
                        regDateTimeEnd,
                        sex,
                        patientID,
                        patientName,
                        visitID,
                        reqDeptName,
                        selectDocotr});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistedTableByExamID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRegistedTableByExamID(string examID) {
            object[] results = this.Invoke("GetRegistedTableByExamID", new object[] {
                        examID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRetrieveTableCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetRetrieveTableCount(string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTimeEnd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regiDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regiDateTimeEnd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> diagDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> diagDateTimeEnd) {
            object[] results = this.Invoke("GetRetrieveTableCount", new object[] {
                        deviceNames,
                        examClassNames,
                        examStatusNames,
                        appointID,
                        examID,
                        patientID,
                        visitID,
                        patientName,
                        sexName,
                        ageUnit,
                        patientSource,
                        examDept,
                        reqDeptName,
                        reqPhysician,
                        technician,
                        reporter,
                        startAge,
                        endAge,
                        severity,
                        diagResult,
                        reqDateTimeStart,
                        reqDateTimeEnd,
                        examDateTimeStart,
                        examDateTimeEnd,
                        regiDateTimeStart,
                        regiDateTimeEnd,
                        diagDateTimeStart,
                        diagDateTimeEnd});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSeverityTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSeverityTable() {
            object[] results = this.Invoke("GetSeverityTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSexTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSexTable() {
            object[] results = this.Invoke("GetSexTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUploadDataInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetUploadDataInfo(string examId) {
            object[] results = this.Invoke("GetUploadDataInfo", new object[] {
                        examId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUploadStatusTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetUploadStatusTable() {
            object[] results = this.Invoke("GetUploadStatusTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetViewPatientinfoExammasterByExamId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetViewPatientinfoExammasterByExamId(string examId) {
            object[] results = this.Invoke("GetViewPatientinfoExammasterByExamId", new object[] {
                        examId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertCollectionData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertCollectionData(System.Data.DataTable collectionData, bool IsExist, bool isOther) {
            object[] results = this.Invoke("InsertCollectionData", new object[] {
                        collectionData,
                        IsExist,
                        isOther});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MergeRecords", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int MergeRecords(string[] examId, bool checkRecordExist, System.Data.DataTable dtParam, string[] listPatientId, bool flag) {
            object[] results = this.Invoke("MergeRecords", new object[] {
                        examId,
                        checkRecordExist,
                        dtParam,
                        listPatientId,
                        flag});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PatientInfoExists", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool PatientInfoExists(string patientId) {
            object[] results = this.Invoke("PatientInfoExists", new object[] {
                        patientId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RecordMerge", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int RecordMerge(bool flag, string[] examid) {
            object[] results = this.Invoke("RecordMerge", new object[] {
                        flag,
                        examid});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/saveDiagnoseHis", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int saveDiagnoseHis(string examid, System.DateTime ReportDt, string doctor, string result) {
            object[] results = this.Invoke("saveDiagnoseHis", new object[] {
                        examid,
                        ReportDt,
                        doctor,
                        result});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/saveDiagnose_Electronic_Signature", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int saveDiagnose_Electronic_Signature(string examid, System.DateTime ReportDt, string doctor, string result, string result_signature, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] electronic_stamp, string UserCertID, string date_stamp) {
            object[] results = this.Invoke("saveDiagnose_Electronic_Signature", new object[] {
                        examid,
                        ReportDt,
                        doctor,
                        result,
                        result_signature,
                        electronic_stamp,
                        UserCertID,
                        date_stamp});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveCollectDataPath", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveCollectDataPath(string exam_id, string media, string[] path, string[] data_type) {
            object[] results = this.Invoke("SaveCollectDataPath", new object[] {
                        exam_id,
                        media,
                        path,
                        data_type});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveConsultationDoctor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int SaveConsultationDoctor(string[] userId, string examId, string reason, string status, string reqDoctor) {
            object[] results = this.Invoke("SaveConsultationDoctor", new object[] {
                        userId,
                        examId,
                        reason,
                        status,
                        reqDoctor});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ShowPatientInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable ShowPatientInfo(string patientId, string examId) {
            object[] results = this.Invoke("ShowPatientInfo", new object[] {
                        patientId,
                        examId});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateAppointRecordStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateAppointRecordStatus(string status, string appointId) {
            object[] results = this.Invoke("UpdateAppointRecordStatus", new object[] {
                        status,
                        appointId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateConsultation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateConsultation(string Consultation, string ExamId) {
            object[] results = this.Invoke("UpdateConsultation", new object[] {
                        Consultation,
                        ExamId});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateConsultationStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateConsultationStatus(string examId, string status) {
            object[] results = this.Invoke("UpdateConsultationStatus", new object[] {
                        examId,
                        status});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateExamIDByExamID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateExamIDByExamID(string registedExamID, string examedExamID) {
            object[] results = this.Invoke("UpdateExamIDByExamID", new object[] {
                        registedExamID,
                        examedExamID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateExamMaster_ExamItem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateExamMaster_ExamItem(string examId, string item, decimal fee) {
            object[] results = this.Invoke("UpdateExamMaster_ExamItem", new object[] {
                        examId,
                        item,
                        fee});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePrintStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdatePrintStatus(string examId) {
            object[] results = this.Invoke("UpdatePrintStatus", new object[] {
                        examId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateQueue", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateQueue(string serial, System.DateTime dt, string examid) {
            object[] results = this.Invoke("UpdateQueue", new object[] {
                        serial,
                        dt,
                        examid});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateQueueStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateQueueStatus(string status, string examid) {
            object[] results = this.Invoke("UpdateQueueStatus", new object[] {
                        status,
                        examid});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateRecordStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateRecordStatus(string status, string examId) {
            object[] results = this.Invoke("UpdateRecordStatus", new object[] {
                        status,
                        examId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateResultStatusToDiagnosed", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateResultStatusToDiagnosed(string examID, string reporter, System.DateTime reportTime) {
            object[] results = this.Invoke("UpdateResultStatusToDiagnosed", new object[] {
                        examID,
                        reporter,
                        reportTime});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateResultStatusToExamed", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateResultStatusToExamed(string examID, string technician, System.DateTime examTime, string diagnoseResult) {
            object[] results = this.Invoke("UpdateResultStatusToExamed", new object[] {
                        examID,
                        technician,
                        examTime,
                        diagnoseResult});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateResultStatusToDiagnosedAssign", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateResultStatusToDiagnosedAssign(string examID, string technician, System.DateTime examTime, string reporter, System.DateTime reportTime, string diagnoseResult) {
            object[] results = this.Invoke("UpdateResultStatusToDiagnosedAssign", new object[] {
                        examID,
                        technician,
                        examTime,
                        reporter,
                        reportTime,
                        diagnoseResult});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateResultStatusToRegister", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateResultStatusToRegister(string examID) {
            object[] results = this.Invoke("UpdateResultStatusToRegister", new object[] {
                        examID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateUploadStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateUploadStatus(string examId) {
            object[] results = this.Invoke("UpdateUploadStatus", new object[] {
                        examId});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/XmlToExam_master", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int XmlToExam_master(bool flag, string examid, System.DateTime reportDt, string doctor, string result, System.Data.DataTable dtValue) {
            object[] results = this.Invoke("XmlToExam_master", new object[] {
                        flag,
                        examid,
                        reportDt,
                        doctor,
                        result,
                        dtValue});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/XmlToExam_masterforSignature", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int XmlToExam_masterforSignature(bool flag, string examid, System.DateTime ReportDt, string doctor, string result, string result_signature, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] electronic_stamp, string UserCertId, string date_stamp, System.Data.DataTable dtValue) {
            object[] results = this.Invoke("XmlToExam_masterforSignature", new object[] {
                        flag,
                        examid,
                        ReportDt,
                        doctor,
                        result,
                        result_signature,
                        electronic_stamp,
                        UserCertId,
                        date_stamp,
                        dtValue});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetFiledelivery_status_dict", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetFiledelivery_status_dict() {
            object[] results = this.Invoke("GetFiledelivery_status_dict", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UnitedSearchCondition {
        
        private bool isSearchDataField;
        
        private string ageFromField;
        
        private string ageToField;
        
        private string ageUnitField;
        
        private string appointIDField;
        
        private int curPageNumberField;
        
        private System.Nullable<System.DateTime> diagEndDateTimeField;
        
        private string diagnoseField;
        
        private string diagPhysicianField;
        
        private string diagResultField;
        
        private System.Nullable<System.DateTime> diagStartDateTimeField;
        
        private string[] examClassField;
        
        private string examDeptField;
        
        private string[] examDeptsField;
        
        private System.Nullable<System.DateTime> examEndDateTimeField;
        
        private string examIdField;
        
        private string examPhysicianField;
        
        private System.Nullable<System.DateTime> examStartDateTimeField;
        
        private string[] examStatusField;
        
        private string exportStatusField;
        
        private string fileDeliveryStatusField;
        
        private System.Nullable<int> heartRateMaxField;
        
        private System.Nullable<int> heartRateMinField;
        
        private string[] listBoxDeviceField;
        
        private string patientIDField;
        
        private string patientNameField;
        
        private string patientSourceField;
        
        private System.Nullable<int> pAxisMaxField;
        
        private System.Nullable<int> pAxisMinField;
        
        private System.Nullable<int> pDurationMaxField;
        
        private System.Nullable<int> pDurationMinField;
        
        private System.Nullable<int> pRIntervalMaxField;
        
        private System.Nullable<int> pRIntervalMinField;
        
        private string printStatusField;
        
        private System.Nullable<int> qRSAxisMaxField;
        
        private System.Nullable<int> qRSAxisMinField;
        
        private System.Nullable<int> qRSDurationMaxField;
        
        private System.Nullable<int> qRSDurationMinField;
        
        private System.Nullable<int> qTcIntervalMaxField;
        
        private System.Nullable<int> qTcIntervalMinField;
        
        private System.Nullable<int> qTIntervalMaxField;
        
        private System.Nullable<int> qTIntervalMinField;
        
        private int recordPerPageField;
        
        private System.Nullable<System.DateTime> registEndDateTimeField;
        
        private System.Nullable<System.DateTime> registStartDateTimeField;
        
        private string reqDeptField;
        
        private string[] reqDeptsField;
        
        private System.Nullable<System.DateTime> reqEndDateTimeField;
        
        private string reqPhysicianField;
        
        private System.Nullable<System.DateTime> reqStartDateTimeField;
        
        private string severityField;
        
        private string sexField;
        
        private string sortOrderField;
        
        private System.Nullable<int> tAxisMaxField;
        
        private System.Nullable<int> tAxisMinField;
        
        private string uploadStatusField;
        
        private string visitIDField;
        
        private string sickBedNoField;
        
        /// <remarks/>
        public bool IsSearchData {
            get {
                return this.isSearchDataField;
            }
            set {
                this.isSearchDataField = value;
            }
        }
        
        /// <remarks/>
        public string AgeFrom {
            get {
                return this.ageFromField;
            }
            set {
                this.ageFromField = value;
            }
        }
        
        /// <remarks/>
        public string AgeTo {
            get {
                return this.ageToField;
            }
            set {
                this.ageToField = value;
            }
        }
        
        /// <remarks/>
        public string AgeUnit {
            get {
                return this.ageUnitField;
            }
            set {
                this.ageUnitField = value;
            }
        }
        
        /// <remarks/>
        public string AppointID {
            get {
                return this.appointIDField;
            }
            set {
                this.appointIDField = value;
            }
        }
        
        /// <remarks/>
        public int CurPageNumber {
            get {
                return this.curPageNumberField;
            }
            set {
                this.curPageNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DiagEndDateTime {
            get {
                return this.diagEndDateTimeField;
            }
            set {
                this.diagEndDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string Diagnose {
            get {
                return this.diagnoseField;
            }
            set {
                this.diagnoseField = value;
            }
        }
        
        /// <remarks/>
        public string DiagPhysician {
            get {
                return this.diagPhysicianField;
            }
            set {
                this.diagPhysicianField = value;
            }
        }
        
        /// <remarks/>
        public string DiagResult {
            get {
                return this.diagResultField;
            }
            set {
                this.diagResultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> DiagStartDateTime {
            get {
                return this.diagStartDateTimeField;
            }
            set {
                this.diagStartDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string[] ExamClass {
            get {
                return this.examClassField;
            }
            set {
                this.examClassField = value;
            }
        }
        
        /// <remarks/>
        public string ExamDept {
            get {
                return this.examDeptField;
            }
            set {
                this.examDeptField = value;
            }
        }
        
        /// <remarks/>
        public string[] ExamDepts {
            get {
                return this.examDeptsField;
            }
            set {
                this.examDeptsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ExamEndDateTime {
            get {
                return this.examEndDateTimeField;
            }
            set {
                this.examEndDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string ExamId {
            get {
                return this.examIdField;
            }
            set {
                this.examIdField = value;
            }
        }
        
        /// <remarks/>
        public string ExamPhysician {
            get {
                return this.examPhysicianField;
            }
            set {
                this.examPhysicianField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ExamStartDateTime {
            get {
                return this.examStartDateTimeField;
            }
            set {
                this.examStartDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string[] ExamStatus {
            get {
                return this.examStatusField;
            }
            set {
                this.examStatusField = value;
            }
        }
        
        /// <remarks/>
        public string ExportStatus {
            get {
                return this.exportStatusField;
            }
            set {
                this.exportStatusField = value;
            }
        }
        
        /// <remarks/>
        public string FileDeliveryStatus {
            get {
                return this.fileDeliveryStatusField;
            }
            set {
                this.fileDeliveryStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> HeartRateMax {
            get {
                return this.heartRateMaxField;
            }
            set {
                this.heartRateMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> HeartRateMin {
            get {
                return this.heartRateMinField;
            }
            set {
                this.heartRateMinField = value;
            }
        }
        
        /// <remarks/>
        public string[] ListBoxDevice {
            get {
                return this.listBoxDeviceField;
            }
            set {
                this.listBoxDeviceField = value;
            }
        }
        
        /// <remarks/>
        public string PatientID {
            get {
                return this.patientIDField;
            }
            set {
                this.patientIDField = value;
            }
        }
        
        /// <remarks/>
        public string PatientName {
            get {
                return this.patientNameField;
            }
            set {
                this.patientNameField = value;
            }
        }
        
        /// <remarks/>
        public string PatientSource {
            get {
                return this.patientSourceField;
            }
            set {
                this.patientSourceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PAxisMax {
            get {
                return this.pAxisMaxField;
            }
            set {
                this.pAxisMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PAxisMin {
            get {
                return this.pAxisMinField;
            }
            set {
                this.pAxisMinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PDurationMax {
            get {
                return this.pDurationMaxField;
            }
            set {
                this.pDurationMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PDurationMin {
            get {
                return this.pDurationMinField;
            }
            set {
                this.pDurationMinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PRIntervalMax {
            get {
                return this.pRIntervalMaxField;
            }
            set {
                this.pRIntervalMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PRIntervalMin {
            get {
                return this.pRIntervalMinField;
            }
            set {
                this.pRIntervalMinField = value;
            }
        }
        
        /// <remarks/>
        public string PrintStatus {
            get {
                return this.printStatusField;
            }
            set {
                this.printStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QRSAxisMax {
            get {
                return this.qRSAxisMaxField;
            }
            set {
                this.qRSAxisMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QRSAxisMin {
            get {
                return this.qRSAxisMinField;
            }
            set {
                this.qRSAxisMinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QRSDurationMax {
            get {
                return this.qRSDurationMaxField;
            }
            set {
                this.qRSDurationMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QRSDurationMin {
            get {
                return this.qRSDurationMinField;
            }
            set {
                this.qRSDurationMinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QTcIntervalMax {
            get {
                return this.qTcIntervalMaxField;
            }
            set {
                this.qTcIntervalMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QTcIntervalMin {
            get {
                return this.qTcIntervalMinField;
            }
            set {
                this.qTcIntervalMinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QTIntervalMax {
            get {
                return this.qTIntervalMaxField;
            }
            set {
                this.qTIntervalMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> QTIntervalMin {
            get {
                return this.qTIntervalMinField;
            }
            set {
                this.qTIntervalMinField = value;
            }
        }
        
        /// <remarks/>
        public int RecordPerPage {
            get {
                return this.recordPerPageField;
            }
            set {
                this.recordPerPageField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> RegistEndDateTime {
            get {
                return this.registEndDateTimeField;
            }
            set {
                this.registEndDateTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> RegistStartDateTime {
            get {
                return this.registStartDateTimeField;
            }
            set {
                this.registStartDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string ReqDept {
            get {
                return this.reqDeptField;
            }
            set {
                this.reqDeptField = value;
            }
        }
        
        /// <remarks/>
        public string[] ReqDepts {
            get {
                return this.reqDeptsField;
            }
            set {
                this.reqDeptsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ReqEndDateTime {
            get {
                return this.reqEndDateTimeField;
            }
            set {
                this.reqEndDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string ReqPhysician {
            get {
                return this.reqPhysicianField;
            }
            set {
                this.reqPhysicianField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> ReqStartDateTime {
            get {
                return this.reqStartDateTimeField;
            }
            set {
                this.reqStartDateTimeField = value;
            }
        }
        
        /// <remarks/>
        public string Severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        /// <remarks/>
        public string Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        /// <remarks/>
        public string SortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TAxisMax {
            get {
                return this.tAxisMaxField;
            }
            set {
                this.tAxisMaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TAxisMin {
            get {
                return this.tAxisMinField;
            }
            set {
                this.tAxisMinField = value;
            }
        }
        
        /// <remarks/>
        public string UploadStatus {
            get {
                return this.uploadStatusField;
            }
            set {
                this.uploadStatusField = value;
            }
        }
        
        /// <remarks/>
        public string VisitID {
            get {
                return this.visitIDField;
            }
            set {
                this.visitIDField = value;
            }
        }
        
        /// <remarks/>
        public string SickBedNo {
            get {
                return this.sickBedNoField;
            }
            set {
                this.sickBedNoField = value;
            }
        }
        
    }
}
