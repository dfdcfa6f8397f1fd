namespace IXSANIX.Core.Data.WsUcSearchHost {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WsUcSearchSoap", Namespace="http://tempuri.org/")]
    public class WsUcSearch : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetRegistedExamTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRegistedTableByExamIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExamStatusByNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRequestTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExamedTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExamedTableByExamIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRetrieveTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRetrieveTable2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRegistedExamTableCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRequestTableCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExamedTableCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRetrieveTableCountOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRetrieveTableCount2OperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeptListTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExamClassListTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientSourceTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExamResultStatusTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceListTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSexTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSeverityTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback DisableExamItemOperationCompleted;
        private bool useDefaultCredentialsSetExplicitly;
        /// <remarks/>
        public WsUcSearch() {
            this.Url = global::IXSANIX.Core.Data.Properties.Settings.Default.IXSANIX_Core_Data_IxsanixHost_WsUcSearch;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        public event GetRegistedExamTableCompletedEventHandler GetRegistedExamTableCompleted;
        
        /// <remarks/>
        public event GetRegistedTableByExamIDCompletedEventHandler GetRegistedTableByExamIDCompleted;
        
        /// <remarks/>
        public event GetExamStatusByNameCompletedEventHandler GetExamStatusByNameCompleted;
        
        /// <remarks/>
        public event GetRequestTableCompletedEventHandler GetRequestTableCompleted;
        
        /// <remarks/>
        public event GetExamedTableCompletedEventHandler GetExamedTableCompleted;
        
        /// <remarks/>
        public event GetExamedTableByExamIDCompletedEventHandler GetExamedTableByExamIDCompleted;
        
        /// <remarks/>
        public event GetRetrieveTableCompletedEventHandler GetRetrieveTableCompleted;
        
        /// <remarks/>
        public event GetRetrieveTable2CompletedEventHandler GetRetrieveTable2Completed;
        
        /// <remarks/>
        public event GetRegistedExamTableCountCompletedEventHandler GetRegistedExamTableCountCompleted;
        
        /// <remarks/>
        public event GetRequestTableCountCompletedEventHandler GetRequestTableCountCompleted;
        
        /// <remarks/>
        public event GetExamedTableCountCompletedEventHandler GetExamedTableCountCompleted;
        
        /// <remarks/>
        public event GetRetrieveTableCountCompletedEventHandler GetRetrieveTableCountCompleted;
        
        /// <remarks/>
        public event GetRetrieveTableCount2CompletedEventHandler GetRetrieveTableCount2Completed;
        
        /// <remarks/>
        public event GetDeptListTableCompletedEventHandler GetDeptListTableCompleted;
        
        /// <remarks/>
        public event GetExamClassListTableCompletedEventHandler GetExamClassListTableCompleted;
        
        /// <remarks/>
        public event GetPatientSourceTableCompletedEventHandler GetPatientSourceTableCompleted;
        
        /// <remarks/>
        public event GetExamResultStatusTableCompletedEventHandler GetExamResultStatusTableCompleted;
        
        /// <remarks/>
        public event GetDeviceListTableCompletedEventHandler GetDeviceListTableCompleted;
        
        /// <remarks/>
        public event GetSexTableCompletedEventHandler GetSexTableCompleted;
        
        /// <remarks/>
        public event GetSeverityTableCompletedEventHandler GetSeverityTableCompleted;
        
        /// <remarks/>
        public event DisableExamItemCompletedEventHandler DisableExamItemCompleted;
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistedExamTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DsUcSearch.REGISTED_EXAMDataTable GetRegistedExamTable(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regDateTimeEnd) {
            object[] results = this.Invoke("GetRegistedExamTable", new object[] {
                        itemNumber,
                        pageNumber,
                        deptNames,
                        examClassNames,
                        regDateTimeStart,
                        regDateTimeEnd});
            return ((DsUcSearch.REGISTED_EXAMDataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRegistedExamTableAsync(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, System.Nullable<System.DateTime> regDateTimeStart, System.Nullable<System.DateTime> regDateTimeEnd) {
            this.GetRegistedExamTableAsync(itemNumber, pageNumber, deptNames, examClassNames, regDateTimeStart, regDateTimeEnd, null);
        }
        
        /// <remarks/>
        public void GetRegistedExamTableAsync(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, System.Nullable<System.DateTime> regDateTimeStart, System.Nullable<System.DateTime> regDateTimeEnd, object userState) {
            if ((this.GetRegistedExamTableOperationCompleted == null)) {
                this.GetRegistedExamTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegistedExamTableOperationCompleted);
            }
            this.InvokeAsync("GetRegistedExamTable", new object[] {
                        itemNumber,
                        pageNumber,
                        deptNames,
                        examClassNames,
                        regDateTimeStart,
                        regDateTimeEnd}, this.GetRegistedExamTableOperationCompleted, userState);
        }
        
        private void OnGetRegistedExamTableOperationCompleted(object arg) {
            if ((this.GetRegistedExamTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRegistedExamTableCompleted(this, new GetRegistedExamTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistedTableByExamID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DsUcSearch.REGISTED_EXAMDataTable GetRegistedTableByExamID(string examID) {
            object[] results = this.Invoke("GetRegistedTableByExamID", new object[] {
                        examID});
            return ((DsUcSearch.REGISTED_EXAMDataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRegistedTableByExamIDAsync(string examID) {
            this.GetRegistedTableByExamIDAsync(examID, null);
        }
        
        /// <remarks/>
        public void GetRegistedTableByExamIDAsync(string examID, object userState) {
            if ((this.GetRegistedTableByExamIDOperationCompleted == null)) {
                this.GetRegistedTableByExamIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegistedTableByExamIDOperationCompleted);
            }
            this.InvokeAsync("GetRegistedTableByExamID", new object[] {
                        examID}, this.GetRegistedTableByExamIDOperationCompleted, userState);
        }
        
        private void OnGetRegistedTableByExamIDOperationCompleted(object arg) {
            if ((this.GetRegistedTableByExamIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRegistedTableByExamIDCompleted(this, new GetRegistedTableByExamIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamStatusByName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetExamStatusByName(string statusName) {
            object[] results = this.Invoke("GetExamStatusByName", new object[] {
                        statusName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetExamStatusByNameAsync(string statusName) {
            this.GetExamStatusByNameAsync(statusName, null);
        }
        
        /// <remarks/>
        public void GetExamStatusByNameAsync(string statusName, object userState) {
            if ((this.GetExamStatusByNameOperationCompleted == null)) {
                this.GetExamStatusByNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamStatusByNameOperationCompleted);
            }
            this.InvokeAsync("GetExamStatusByName", new object[] {
                        statusName}, this.GetExamStatusByNameOperationCompleted, userState);
        }
        
        private void OnGetExamStatusByNameOperationCompleted(object arg) {
            if ((this.GetExamStatusByNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamStatusByNameCompleted(this, new GetExamStatusByNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRequestTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DsUcSearch.REQUESTED_EXAMDataTable GetRequestTable(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd) {
            object[] results = this.Invoke("GetRequestTable", new object[] {
                        itemNumber,
                        pageNumber,
                        deptNames,
                        examClassNames,
                        reqDateTimeStart,
                        reqDateTimeEnd});
            return ((DsUcSearch.REQUESTED_EXAMDataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRequestTableAsync(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd) {
            this.GetRequestTableAsync(itemNumber, pageNumber, deptNames, examClassNames, reqDateTimeStart, reqDateTimeEnd, null);
        }
        
        /// <remarks/>
        public void GetRequestTableAsync(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, object userState) {
            if ((this.GetRequestTableOperationCompleted == null)) {
                this.GetRequestTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRequestTableOperationCompleted);
            }
            this.InvokeAsync("GetRequestTable", new object[] {
                        itemNumber,
                        pageNumber,
                        deptNames,
                        examClassNames,
                        reqDateTimeStart,
                        reqDateTimeEnd}, this.GetRequestTableOperationCompleted, userState);
        }
        
        private void OnGetRequestTableOperationCompleted(object arg) {
            if ((this.GetRequestTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRequestTableCompleted(this, new GetRequestTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamedTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DsUcSearch.EXAMED_EXAMDataTable GetExamedTable(int itemNumber, int pageNumber, string[] deviceNames, string[] examClassNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTimeEnd) {
            object[] results = this.Invoke("GetExamedTable", new object[] {
                        itemNumber,
                        pageNumber,
                        deviceNames,
                        examClassNames,
                        examDateTimeStart,
                        examDateTimeEnd});
            return ((DsUcSearch.EXAMED_EXAMDataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetExamedTableAsync(int itemNumber, int pageNumber, string[] deviceNames, string[] examClassNames, System.Nullable<System.DateTime> examDateTimeStart, System.Nullable<System.DateTime> examDateTimeEnd) {
            this.GetExamedTableAsync(itemNumber, pageNumber, deviceNames, examClassNames, examDateTimeStart, examDateTimeEnd, null);
        }
        
        /// <remarks/>
        public void GetExamedTableAsync(int itemNumber, int pageNumber, string[] deviceNames, string[] examClassNames, System.Nullable<System.DateTime> examDateTimeStart, System.Nullable<System.DateTime> examDateTimeEnd, object userState) {
            if ((this.GetExamedTableOperationCompleted == null)) {
                this.GetExamedTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamedTableOperationCompleted);
            }
            this.InvokeAsync("GetExamedTable", new object[] {
                        itemNumber,
                        pageNumber,
                        deviceNames,
                        examClassNames,
                        examDateTimeStart,
                        examDateTimeEnd}, this.GetExamedTableOperationCompleted, userState);
        }
        
        private void OnGetExamedTableOperationCompleted(object arg) {
            if ((this.GetExamedTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamedTableCompleted(this, new GetExamedTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamedTableByExamID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DsUcSearch.EXAMED_EXAMDataTable GetExamedTableByExamID(string examID) {
            object[] results = this.Invoke("GetExamedTableByExamID", new object[] {
                        examID});
            return ((DsUcSearch.EXAMED_EXAMDataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetExamedTableByExamIDAsync(string examID) {
            this.GetExamedTableByExamIDAsync(examID, null);
        }
        
        /// <remarks/>
        public void GetExamedTableByExamIDAsync(string examID, object userState) {
            if ((this.GetExamedTableByExamIDOperationCompleted == null)) {
                this.GetExamedTableByExamIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamedTableByExamIDOperationCompleted);
            }
            this.InvokeAsync("GetExamedTableByExamID", new object[] {
                        examID}, this.GetExamedTableByExamIDOperationCompleted, userState);
        }
        
        private void OnGetExamedTableByExamIDOperationCompleted(object arg) {
            if ((this.GetExamedTableByExamIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamedTableByExamIDCompleted(this, new GetExamedTableByExamIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRetrieveTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DsUcSearch.RETRIEVE_EXAMDataTable GetRetrieveTable(int itemNumber, int pageNumber, string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTimeEnd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regiDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regiDateTimeEnd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> diagDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> diagDateTimeEnd) {
            object[] results = this.Invoke("GetRetrieveTable", new object[] {
                        itemNumber,
                        pageNumber,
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
            return ((DsUcSearch.RETRIEVE_EXAMDataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRetrieveTableAsync(int itemNumber, int pageNumber, string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, System.Nullable<System.DateTime> examDateTimeStart, System.Nullable<System.DateTime> examDateTimeEnd, System.Nullable<System.DateTime> regiDateTimeStart, System.Nullable<System.DateTime> regiDateTimeEnd, System.Nullable<System.DateTime> diagDateTimeStart, System.Nullable<System.DateTime> diagDateTimeEnd) {
            this.GetRetrieveTableAsync(itemNumber, pageNumber, deviceNames, examClassNames, examStatusNames, appointID, examID, patientID, visitID, patientName, sexName, ageUnit, patientSource, examDept, reqDeptName, reqPhysician, technician, reporter, startAge, endAge, severity, diagResult, reqDateTimeStart, reqDateTimeEnd, examDateTimeStart, examDateTimeEnd, regiDateTimeStart, regiDateTimeEnd, diagDateTimeStart, diagDateTimeEnd, null);
        }
        
        /// <remarks/>
        public void GetRetrieveTableAsync(int itemNumber, int pageNumber, string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, System.Nullable<System.DateTime> examDateTimeStart, System.Nullable<System.DateTime> examDateTimeEnd, System.Nullable<System.DateTime> regiDateTimeStart, System.Nullable<System.DateTime> regiDateTimeEnd, System.Nullable<System.DateTime> diagDateTimeStart, System.Nullable<System.DateTime> diagDateTimeEnd, object userState) {
            if ((this.GetRetrieveTableOperationCompleted == null)) {
                this.GetRetrieveTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRetrieveTableOperationCompleted);
            }
            this.InvokeAsync("GetRetrieveTable", new object[] {
                        itemNumber,
                        pageNumber,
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
                        diagDateTimeEnd}, this.GetRetrieveTableOperationCompleted, userState);
        }
        
        private void OnGetRetrieveTableOperationCompleted(object arg) {
            if ((this.GetRetrieveTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRetrieveTableCompleted(this, new GetRetrieveTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRetrieveTable2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DsUcSearch.RETRIEVE_EXAM_WITH_DOCNAMEDataTable GetRetrieveTable2(int itemNumber, int pageNumber, string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTimeEnd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regiDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regiDateTimeEnd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> diagDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> diagDateTimeEnd) {
            object[] results = this.Invoke("GetRetrieveTable2", new object[] {
                        itemNumber,
                        pageNumber,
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
            return ((DsUcSearch.RETRIEVE_EXAM_WITH_DOCNAMEDataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetRetrieveTable2Async(int itemNumber, int pageNumber, string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, System.Nullable<System.DateTime> examDateTimeStart, System.Nullable<System.DateTime> examDateTimeEnd, System.Nullable<System.DateTime> regiDateTimeStart, System.Nullable<System.DateTime> regiDateTimeEnd, System.Nullable<System.DateTime> diagDateTimeStart, System.Nullable<System.DateTime> diagDateTimeEnd) {
            this.GetRetrieveTable2Async(itemNumber, pageNumber, deviceNames, examClassNames, examStatusNames, appointID, examID, patientID, visitID, patientName, sexName, ageUnit, patientSource, examDept, reqDeptName, reqPhysician, technician, reporter, startAge, endAge, severity, diagResult, reqDateTimeStart, reqDateTimeEnd, examDateTimeStart, examDateTimeEnd, regiDateTimeStart, regiDateTimeEnd, diagDateTimeStart, diagDateTimeEnd, null);
        }
        
        /// <remarks/>
        public void GetRetrieveTable2Async(int itemNumber, int pageNumber, string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, System.Nullable<System.DateTime> examDateTimeStart, System.Nullable<System.DateTime> examDateTimeEnd, System.Nullable<System.DateTime> regiDateTimeStart, System.Nullable<System.DateTime> regiDateTimeEnd, System.Nullable<System.DateTime> diagDateTimeStart, System.Nullable<System.DateTime> diagDateTimeEnd, object userState) {
            if ((this.GetRetrieveTable2OperationCompleted == null)) {
                this.GetRetrieveTable2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRetrieveTable2OperationCompleted);
            }
            this.InvokeAsync("GetRetrieveTable2", new object[] {
                        itemNumber,
                        pageNumber,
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
                        diagDateTimeEnd}, this.GetRetrieveTable2OperationCompleted, userState);
        }
        
        private void OnGetRetrieveTable2OperationCompleted(object arg) {
            if ((this.GetRetrieveTable2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRetrieveTable2Completed(this, new GetRetrieveTable2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistedExamTableCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetRegistedExamTableCount(string[] deptNames, string[] examClassNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd) {
            object[] results = this.Invoke("GetRegistedExamTableCount", new object[] {
                        deptNames,
                        examClassNames,
                        reqDateTimeStart,
                        reqDateTimeEnd});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetRegistedExamTableCountAsync(string[] deptNames, string[] examClassNames, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd) {
            this.GetRegistedExamTableCountAsync(deptNames, examClassNames, reqDateTimeStart, reqDateTimeEnd, null);
        }
        
        /// <remarks/>
        public void GetRegistedExamTableCountAsync(string[] deptNames, string[] examClassNames, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, object userState) {
            if ((this.GetRegistedExamTableCountOperationCompleted == null)) {
                this.GetRegistedExamTableCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegistedExamTableCountOperationCompleted);
            }
            this.InvokeAsync("GetRegistedExamTableCount", new object[] {
                        deptNames,
                        examClassNames,
                        reqDateTimeStart,
                        reqDateTimeEnd}, this.GetRegistedExamTableCountOperationCompleted, userState);
        }
        
        private void OnGetRegistedExamTableCountOperationCompleted(object arg) {
            if ((this.GetRegistedExamTableCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRegistedExamTableCountCompleted(this, new GetRegistedExamTableCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRequestTableCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetRequestTableCount(string[] deptNames, string[] examClassNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd) {
            object[] results = this.Invoke("GetRequestTableCount", new object[] {
                        deptNames,
                        examClassNames,
                        reqDateTimeStart,
                        reqDateTimeEnd});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetRequestTableCountAsync(string[] deptNames, string[] examClassNames, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd) {
            this.GetRequestTableCountAsync(deptNames, examClassNames, reqDateTimeStart, reqDateTimeEnd, null);
        }
        
        /// <remarks/>
        public void GetRequestTableCountAsync(string[] deptNames, string[] examClassNames, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, object userState) {
            if ((this.GetRequestTableCountOperationCompleted == null)) {
                this.GetRequestTableCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRequestTableCountOperationCompleted);
            }
            this.InvokeAsync("GetRequestTableCount", new object[] {
                        deptNames,
                        examClassNames,
                        reqDateTimeStart,
                        reqDateTimeEnd}, this.GetRequestTableCountOperationCompleted, userState);
        }
        
        private void OnGetRequestTableCountOperationCompleted(object arg) {
            if ((this.GetRequestTableCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRequestTableCountCompleted(this, new GetRequestTableCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamedTableCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetExamedTableCount(string[] deviceNames, string[] examClassNames, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd) {
            object[] results = this.Invoke("GetExamedTableCount", new object[] {
                        deviceNames,
                        examClassNames,
                        reqDateTimeStart,
                        reqDateTimeEnd});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetExamedTableCountAsync(string[] deviceNames, string[] examClassNames, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd) {
            this.GetExamedTableCountAsync(deviceNames, examClassNames, reqDateTimeStart, reqDateTimeEnd, null);
        }
        
        /// <remarks/>
        public void GetExamedTableCountAsync(string[] deviceNames, string[] examClassNames, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, object userState) {
            if ((this.GetExamedTableCountOperationCompleted == null)) {
                this.GetExamedTableCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamedTableCountOperationCompleted);
            }
            this.InvokeAsync("GetExamedTableCount", new object[] {
                        deviceNames,
                        examClassNames,
                        reqDateTimeStart,
                        reqDateTimeEnd}, this.GetExamedTableCountOperationCompleted, userState);
        }
        
        private void OnGetExamedTableCountOperationCompleted(object arg) {
            if ((this.GetExamedTableCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamedTableCountCompleted(this, new GetExamedTableCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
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
        public void GetRetrieveTableCountAsync(string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, System.Nullable<System.DateTime> examDateTimeStart, System.Nullable<System.DateTime> examDateTimeEnd, System.Nullable<System.DateTime> regiDateTimeStart, System.Nullable<System.DateTime> regiDateTimeEnd, System.Nullable<System.DateTime> diagDateTimeStart, System.Nullable<System.DateTime> diagDateTimeEnd) {
            this.GetRetrieveTableCountAsync(deviceNames, examClassNames, examStatusNames, appointID, examID, patientID, visitID, patientName, sexName, ageUnit, patientSource, examDept, reqDeptName, reqPhysician, technician, reporter, startAge, endAge, severity, diagResult, reqDateTimeStart, reqDateTimeEnd, examDateTimeStart, examDateTimeEnd, regiDateTimeStart, regiDateTimeEnd, diagDateTimeStart, diagDateTimeEnd, null);
        }
        
        /// <remarks/>
        public void GetRetrieveTableCountAsync(string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, System.Nullable<System.DateTime> examDateTimeStart, System.Nullable<System.DateTime> examDateTimeEnd, System.Nullable<System.DateTime> regiDateTimeStart, System.Nullable<System.DateTime> regiDateTimeEnd, System.Nullable<System.DateTime> diagDateTimeStart, System.Nullable<System.DateTime> diagDateTimeEnd, object userState) {
            if ((this.GetRetrieveTableCountOperationCompleted == null)) {
                this.GetRetrieveTableCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRetrieveTableCountOperationCompleted);
            }
            this.InvokeAsync("GetRetrieveTableCount", new object[] {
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
                        diagDateTimeEnd}, this.GetRetrieveTableCountOperationCompleted, userState);
        }
        
        private void OnGetRetrieveTableCountOperationCompleted(object arg) {
            if ((this.GetRetrieveTableCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRetrieveTableCountCompleted(this, new GetRetrieveTableCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRetrieveTableCount2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetRetrieveTableCount2(string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTimeEnd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTimeEnd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regiDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regiDateTimeEnd, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> diagDateTimeStart, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> diagDateTimeEnd) {
            object[] results = this.Invoke("GetRetrieveTableCount2", new object[] {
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
        public void GetRetrieveTableCount2Async(string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, System.Nullable<System.DateTime> examDateTimeStart, System.Nullable<System.DateTime> examDateTimeEnd, System.Nullable<System.DateTime> regiDateTimeStart, System.Nullable<System.DateTime> regiDateTimeEnd, System.Nullable<System.DateTime> diagDateTimeStart, System.Nullable<System.DateTime> diagDateTimeEnd) {
            this.GetRetrieveTableCount2Async(deviceNames, examClassNames, examStatusNames, appointID, examID, patientID, visitID, patientName, sexName, ageUnit, patientSource, examDept, reqDeptName, reqPhysician, technician, reporter, startAge, endAge, severity, diagResult, reqDateTimeStart, reqDateTimeEnd, examDateTimeStart, examDateTimeEnd, regiDateTimeStart, regiDateTimeEnd, diagDateTimeStart, diagDateTimeEnd, null);
        }
        
        /// <remarks/>
        public void GetRetrieveTableCount2Async(string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, System.Nullable<System.DateTime> reqDateTimeStart, System.Nullable<System.DateTime> reqDateTimeEnd, System.Nullable<System.DateTime> examDateTimeStart, System.Nullable<System.DateTime> examDateTimeEnd, System.Nullable<System.DateTime> regiDateTimeStart, System.Nullable<System.DateTime> regiDateTimeEnd, System.Nullable<System.DateTime> diagDateTimeStart, System.Nullable<System.DateTime> diagDateTimeEnd, object userState) {
            if ((this.GetRetrieveTableCount2OperationCompleted == null)) {
                this.GetRetrieveTableCount2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRetrieveTableCount2OperationCompleted);
            }
            this.InvokeAsync("GetRetrieveTableCount2", new object[] {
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
                        diagDateTimeEnd}, this.GetRetrieveTableCount2OperationCompleted, userState);
        }
        
        private void OnGetRetrieveTableCount2OperationCompleted(object arg) {
            if ((this.GetRetrieveTableCount2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRetrieveTableCount2Completed(this, new GetRetrieveTableCount2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDeptListTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DsUcSearch.DEPT_LISTDataTable GetDeptListTable() {
            object[] results = this.Invoke("GetDeptListTable", new object[0]);
            return ((DsUcSearch.DEPT_LISTDataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetDeptListTableAsync() {
            this.GetDeptListTableAsync(null);
        }
        
        /// <remarks/>
        public void GetDeptListTableAsync(object userState) {
            if ((this.GetDeptListTableOperationCompleted == null)) {
                this.GetDeptListTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeptListTableOperationCompleted);
            }
            this.InvokeAsync("GetDeptListTable", new object[0], this.GetDeptListTableOperationCompleted, userState);
        }
        
        private void OnGetDeptListTableOperationCompleted(object arg) {
            if ((this.GetDeptListTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeptListTableCompleted(this, new GetDeptListTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamClassListTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DsUcSearch.EXAM_CLASS_LISTDataTable GetExamClassListTable() {
            object[] results = this.Invoke("GetExamClassListTable", new object[0]);
            return ((DsUcSearch.EXAM_CLASS_LISTDataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetExamClassListTableAsync() {
            this.GetExamClassListTableAsync(null);
        }
        
        /// <remarks/>
        public void GetExamClassListTableAsync(object userState) {
            if ((this.GetExamClassListTableOperationCompleted == null)) {
                this.GetExamClassListTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamClassListTableOperationCompleted);
            }
            this.InvokeAsync("GetExamClassListTable", new object[0], this.GetExamClassListTableOperationCompleted, userState);
        }
        
        private void OnGetExamClassListTableOperationCompleted(object arg) {
            if ((this.GetExamClassListTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamClassListTableCompleted(this, new GetExamClassListTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientSourceTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DsUcSearch.PATIENT_SOURCE_DICTDataTable GetPatientSourceTable() {
            object[] results = this.Invoke("GetPatientSourceTable", new object[0]);
            return ((DsUcSearch.PATIENT_SOURCE_DICTDataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetPatientSourceTableAsync() {
            this.GetPatientSourceTableAsync(null);
        }
        
        /// <remarks/>
        public void GetPatientSourceTableAsync(object userState) {
            if ((this.GetPatientSourceTableOperationCompleted == null)) {
                this.GetPatientSourceTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientSourceTableOperationCompleted);
            }
            this.InvokeAsync("GetPatientSourceTable", new object[0], this.GetPatientSourceTableOperationCompleted, userState);
        }
        
        private void OnGetPatientSourceTableOperationCompleted(object arg) {
            if ((this.GetPatientSourceTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientSourceTableCompleted(this, new GetPatientSourceTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamResultStatusTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DsUcSearch.EXAM_RESULT_STATUS_DICTDataTable GetExamResultStatusTable() {
            object[] results = this.Invoke("GetExamResultStatusTable", new object[0]);
            return ((DsUcSearch.EXAM_RESULT_STATUS_DICTDataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetExamResultStatusTableAsync() {
            this.GetExamResultStatusTableAsync(null);
        }
        
        /// <remarks/>
        public void GetExamResultStatusTableAsync(object userState) {
            if ((this.GetExamResultStatusTableOperationCompleted == null)) {
                this.GetExamResultStatusTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamResultStatusTableOperationCompleted);
            }
            this.InvokeAsync("GetExamResultStatusTable", new object[0], this.GetExamResultStatusTableOperationCompleted, userState);
        }
        
        private void OnGetExamResultStatusTableOperationCompleted(object arg) {
            if ((this.GetExamResultStatusTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamResultStatusTableCompleted(this, new GetExamResultStatusTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDeviceListTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DsUcSearch.DEVICE_LISTDataTable GetDeviceListTable() {
            object[] results = this.Invoke("GetDeviceListTable", new object[0]);
            return ((DsUcSearch.DEVICE_LISTDataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetDeviceListTableAsync() {
            this.GetDeviceListTableAsync(null);
        }
        
        /// <remarks/>
        public void GetDeviceListTableAsync(object userState) {
            if ((this.GetDeviceListTableOperationCompleted == null)) {
                this.GetDeviceListTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeviceListTableOperationCompleted);
            }
            this.InvokeAsync("GetDeviceListTable", new object[0], this.GetDeviceListTableOperationCompleted, userState);
        }
        
        private void OnGetDeviceListTableOperationCompleted(object arg) {
            if ((this.GetDeviceListTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeviceListTableCompleted(this, new GetDeviceListTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSexTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DsUcSearch.SEX_DICTDataTable GetSexTable() {
            object[] results = this.Invoke("GetSexTable", new object[0]);
            return ((DsUcSearch.SEX_DICTDataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSexTableAsync() {
            this.GetSexTableAsync(null);
        }
        
        /// <remarks/>
        public void GetSexTableAsync(object userState) {
            if ((this.GetSexTableOperationCompleted == null)) {
                this.GetSexTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSexTableOperationCompleted);
            }
            this.InvokeAsync("GetSexTable", new object[0], this.GetSexTableOperationCompleted, userState);
        }
        
        private void OnGetSexTableOperationCompleted(object arg) {
            if ((this.GetSexTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSexTableCompleted(this, new GetSexTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSeverityTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DsUcSearch.SEVERITY_DICTDataTable GetSeverityTable() {
            object[] results = this.Invoke("GetSeverityTable", new object[0]);
            return ((DsUcSearch.SEVERITY_DICTDataTable)(results[0]));
        }
        
        /// <remarks/>
        public void GetSeverityTableAsync() {
            this.GetSeverityTableAsync(null);
        }
        
        /// <remarks/>
        public void GetSeverityTableAsync(object userState) {
            if ((this.GetSeverityTableOperationCompleted == null)) {
                this.GetSeverityTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSeverityTableOperationCompleted);
            }
            this.InvokeAsync("GetSeverityTable", new object[0], this.GetSeverityTableOperationCompleted, userState);
        }
        
        private void OnGetSeverityTableOperationCompleted(object arg) {
            if ((this.GetSeverityTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSeverityTableCompleted(this, new GetSeverityTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DisableExamItem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DisableExamItem(string examID) {
            this.Invoke("DisableExamItem", new object[] {
                        examID});
        }
        
        /// <remarks/>
        public void DisableExamItemAsync(string examID) {
            this.DisableExamItemAsync(examID, null);
        }
        
        /// <remarks/>
        public void DisableExamItemAsync(string examID, object userState) {
            if ((this.DisableExamItemOperationCompleted == null)) {
                this.DisableExamItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDisableExamItemOperationCompleted);
            }
            this.InvokeAsync("DisableExamItem", new object[] {
                        examID}, this.DisableExamItemOperationCompleted, userState);
        }
        
        private void OnDisableExamItemOperationCompleted(object arg) {
            if ((this.DisableExamItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DisableExamItemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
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
}
