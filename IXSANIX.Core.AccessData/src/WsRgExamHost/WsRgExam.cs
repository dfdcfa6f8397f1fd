namespace IXSANIX.Core.AccessData.WsRgExamHost {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WsRgExamSoap", Namespace="http://tempuri.org/")]
    public class WsRgExam : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetDeptListTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback PatientInfoExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeptHasDeviceListTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckPatientInfoExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientSourceListTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExamItemListTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExamItemListTableByExam_Class_CodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExamItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExamClassListTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrencyUnitTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExamClassCodeByExamIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExamClassCodeListTableByExamClassNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExamItemCodeByExamItemNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRaceListTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSexListTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetECGDevicesListTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSeverityListTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetExamAppointsTableOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDataByExamIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertExamMasterRowOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateEXAM_MASTEROperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEXAM_MASTER_ByExamIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateExamInfoByExamIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback NewPatientIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRightOfDeptOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPatientInfoByPatientIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEXAM_PRIORITY_DICTOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateExamMasterRowOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateExamInfoStatusOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public WsRgExam() {
            this.Url = global::IXSANIX.Core.AccessData.Properties.Settings.Default.IXSANIX_Core_AccessData_WsRgExamHost_WsRgExam;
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
        
        public event GetDeptListTableCompletedEventHandler GetDeptListTableCompleted;
        
        public event PatientInfoExistCompletedEventHandler PatientInfoExistCompleted;
        
        public event GetDeptHasDeviceListTableCompletedEventHandler GetDeptHasDeviceListTableCompleted;
        
        public event CheckPatientInfoExistCompletedEventHandler CheckPatientInfoExistCompleted;
        
        public event GetPatientSourceListTableCompletedEventHandler GetPatientSourceListTableCompleted;
        
        public event GetExamItemListTableCompletedEventHandler GetExamItemListTableCompleted;
        
        public event GetExamItemListTableByExam_Class_CodeCompletedEventHandler GetExamItemListTableByExam_Class_CodeCompleted;
        
        public event GetExamItemCompletedEventHandler GetExamItemCompleted;
        
        public event GetExamClassListTableCompletedEventHandler GetExamClassListTableCompleted;
        
        public event GetCurrencyUnitTableCompletedEventHandler GetCurrencyUnitTableCompleted;
        
        public event GetExamClassCodeByExamIDCompletedEventHandler GetExamClassCodeByExamIDCompleted;
        
        public event GetExamClassCodeListTableByExamClassNameCompletedEventHandler GetExamClassCodeListTableByExamClassNameCompleted;
        
        public event GetExamItemCodeByExamItemNameCompletedEventHandler GetExamItemCodeByExamItemNameCompleted;
        
        public event GetRaceListTableCompletedEventHandler GetRaceListTableCompleted;
        
        public event GetSexListTableCompletedEventHandler GetSexListTableCompleted;
        
        public event GetECGDevicesListTableCompletedEventHandler GetECGDevicesListTableCompleted;
        
        public event GetSeverityListTableCompletedEventHandler GetSeverityListTableCompleted;
        
        public event GetExamAppointsTableCompletedEventHandler GetExamAppointsTableCompleted;
        
        public event GetDataByExamIdCompletedEventHandler GetDataByExamIdCompleted;
        
        public event InsertExamMasterRowCompletedEventHandler InsertExamMasterRowCompleted;
        
        public event UpdateEXAM_MASTERCompletedEventHandler UpdateEXAM_MASTERCompleted;
        
        public event GetEXAM_MASTER_ByExamIDCompletedEventHandler GetEXAM_MASTER_ByExamIDCompleted;
        
        public event UpdateExamInfoByExamIDCompletedEventHandler UpdateExamInfoByExamIDCompleted;
        
        public event NewPatientIDCompletedEventHandler NewPatientIDCompleted;
        
        public event GetRightOfDeptCompletedEventHandler GetRightOfDeptCompleted;
        
        public event GetPatientInfoByPatientIDCompletedEventHandler GetPatientInfoByPatientIDCompleted;
        
        public event GetEXAM_PRIORITY_DICTCompletedEventHandler GetEXAM_PRIORITY_DICTCompleted;
        
        public event UpdateExamMasterRowCompletedEventHandler UpdateExamMasterRowCompleted;
        
        public event UpdateExamInfoStatusCompletedEventHandler UpdateExamInfoStatusCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDeptListTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDeptListTable() {
            object[] results = this.Invoke("GetDeptListTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetDeptListTableAsync() {
            this.GetDeptListTableAsync(null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PatientInfoExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int PatientInfoExist(string pid) {
            object[] results = this.Invoke("PatientInfoExist", new object[] {
                        pid});
            return ((int)(results[0]));
        }
        
        public void PatientInfoExistAsync(string pid) {
            this.PatientInfoExistAsync(pid, null);
        }
        
        public void PatientInfoExistAsync(string pid, object userState) {
            if ((this.PatientInfoExistOperationCompleted == null)) {
                this.PatientInfoExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatientInfoExistOperationCompleted);
            }
            this.InvokeAsync("PatientInfoExist", new object[] {
                        pid}, this.PatientInfoExistOperationCompleted, userState);
        }
        
        private void OnPatientInfoExistOperationCompleted(object arg) {
            if ((this.PatientInfoExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PatientInfoExistCompleted(this, new PatientInfoExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDeptHasDeviceListTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDeptHasDeviceListTable() {
            object[] results = this.Invoke("GetDeptHasDeviceListTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetDeptHasDeviceListTableAsync() {
            this.GetDeptHasDeviceListTableAsync(null);
        }
        
        public void GetDeptHasDeviceListTableAsync(object userState) {
            if ((this.GetDeptHasDeviceListTableOperationCompleted == null)) {
                this.GetDeptHasDeviceListTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeptHasDeviceListTableOperationCompleted);
            }
            this.InvokeAsync("GetDeptHasDeviceListTable", new object[0], this.GetDeptHasDeviceListTableOperationCompleted, userState);
        }
        
        private void OnGetDeptHasDeviceListTableOperationCompleted(object arg) {
            if ((this.GetDeptHasDeviceListTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeptHasDeviceListTableCompleted(this, new GetDeptHasDeviceListTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CheckPatientInfoExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CheckPatientInfoExist(string pid) {
            object[] results = this.Invoke("CheckPatientInfoExist", new object[] {
                        pid});
            return ((int)(results[0]));
        }
        
        public void CheckPatientInfoExistAsync(string pid) {
            this.CheckPatientInfoExistAsync(pid, null);
        }
        
        public void CheckPatientInfoExistAsync(string pid, object userState) {
            if ((this.CheckPatientInfoExistOperationCompleted == null)) {
                this.CheckPatientInfoExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckPatientInfoExistOperationCompleted);
            }
            this.InvokeAsync("CheckPatientInfoExist", new object[] {
                        pid}, this.CheckPatientInfoExistOperationCompleted, userState);
        }
        
        private void OnCheckPatientInfoExistOperationCompleted(object arg) {
            if ((this.CheckPatientInfoExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckPatientInfoExistCompleted(this, new CheckPatientInfoExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientSourceListTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPatientSourceListTable() {
            object[] results = this.Invoke("GetPatientSourceListTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetPatientSourceListTableAsync() {
            this.GetPatientSourceListTableAsync(null);
        }
        
        public void GetPatientSourceListTableAsync(object userState) {
            if ((this.GetPatientSourceListTableOperationCompleted == null)) {
                this.GetPatientSourceListTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientSourceListTableOperationCompleted);
            }
            this.InvokeAsync("GetPatientSourceListTable", new object[0], this.GetPatientSourceListTableOperationCompleted, userState);
        }
        
        private void OnGetPatientSourceListTableOperationCompleted(object arg) {
            if ((this.GetPatientSourceListTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientSourceListTableCompleted(this, new GetPatientSourceListTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamItemListTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamItemListTable() {
            object[] results = this.Invoke("GetExamItemListTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetExamItemListTableAsync() {
            this.GetExamItemListTableAsync(null);
        }
        
        public void GetExamItemListTableAsync(object userState) {
            if ((this.GetExamItemListTableOperationCompleted == null)) {
                this.GetExamItemListTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamItemListTableOperationCompleted);
            }
            this.InvokeAsync("GetExamItemListTable", new object[0], this.GetExamItemListTableOperationCompleted, userState);
        }
        
        private void OnGetExamItemListTableOperationCompleted(object arg) {
            if ((this.GetExamItemListTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamItemListTableCompleted(this, new GetExamItemListTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamItemListTableByExam_Class_Code", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamItemListTableByExam_Class_Code(string examClassCode) {
            object[] results = this.Invoke("GetExamItemListTableByExam_Class_Code", new object[] {
                        examClassCode});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetExamItemListTableByExam_Class_CodeAsync(string examClassCode) {
            this.GetExamItemListTableByExam_Class_CodeAsync(examClassCode, null);
        }
        
        public void GetExamItemListTableByExam_Class_CodeAsync(string examClassCode, object userState) {
            if ((this.GetExamItemListTableByExam_Class_CodeOperationCompleted == null)) {
                this.GetExamItemListTableByExam_Class_CodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamItemListTableByExam_Class_CodeOperationCompleted);
            }
            this.InvokeAsync("GetExamItemListTableByExam_Class_Code", new object[] {
                        examClassCode}, this.GetExamItemListTableByExam_Class_CodeOperationCompleted, userState);
        }
        
        private void OnGetExamItemListTableByExam_Class_CodeOperationCompleted(object arg) {
            if ((this.GetExamItemListTableByExam_Class_CodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamItemListTableByExam_Class_CodeCompleted(this, new GetExamItemListTableByExam_Class_CodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamItem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamItem(string selName) {
            object[] results = this.Invoke("GetExamItem", new object[] {
                        selName});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetExamItemAsync(string selName) {
            this.GetExamItemAsync(selName, null);
        }
        
        public void GetExamItemAsync(string selName, object userState) {
            if ((this.GetExamItemOperationCompleted == null)) {
                this.GetExamItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamItemOperationCompleted);
            }
            this.InvokeAsync("GetExamItem", new object[] {
                        selName}, this.GetExamItemOperationCompleted, userState);
        }
        
        private void OnGetExamItemOperationCompleted(object arg) {
            if ((this.GetExamItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamItemCompleted(this, new GetExamItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamClassListTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamClassListTable() {
            object[] results = this.Invoke("GetExamClassListTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetExamClassListTableAsync() {
            this.GetExamClassListTableAsync(null);
        }
        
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCurrencyUnitTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCurrencyUnitTable(bool isRegisterDialog) {
            object[] results = this.Invoke("GetCurrencyUnitTable", new object[] {
                        isRegisterDialog});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetCurrencyUnitTableAsync(bool isRegisterDialog) {
            this.GetCurrencyUnitTableAsync(isRegisterDialog, null);
        }
        
        public void GetCurrencyUnitTableAsync(bool isRegisterDialog, object userState) {
            if ((this.GetCurrencyUnitTableOperationCompleted == null)) {
                this.GetCurrencyUnitTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrencyUnitTableOperationCompleted);
            }
            this.InvokeAsync("GetCurrencyUnitTable", new object[] {
                        isRegisterDialog}, this.GetCurrencyUnitTableOperationCompleted, userState);
        }
        
        private void OnGetCurrencyUnitTableOperationCompleted(object arg) {
            if ((this.GetCurrencyUnitTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrencyUnitTableCompleted(this, new GetCurrencyUnitTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamClassCodeByExamID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetExamClassCodeByExamID(string examId) {
            object[] results = this.Invoke("GetExamClassCodeByExamID", new object[] {
                        examId});
            return ((string)(results[0]));
        }
        
        public void GetExamClassCodeByExamIDAsync(string examId) {
            this.GetExamClassCodeByExamIDAsync(examId, null);
        }
        
        public void GetExamClassCodeByExamIDAsync(string examId, object userState) {
            if ((this.GetExamClassCodeByExamIDOperationCompleted == null)) {
                this.GetExamClassCodeByExamIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamClassCodeByExamIDOperationCompleted);
            }
            this.InvokeAsync("GetExamClassCodeByExamID", new object[] {
                        examId}, this.GetExamClassCodeByExamIDOperationCompleted, userState);
        }
        
        private void OnGetExamClassCodeByExamIDOperationCompleted(object arg) {
            if ((this.GetExamClassCodeByExamIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamClassCodeByExamIDCompleted(this, new GetExamClassCodeByExamIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamClassCodeListTableByExamClassName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetExamClassCodeListTableByExamClassName(string examClassName) {
            object[] results = this.Invoke("GetExamClassCodeListTableByExamClassName", new object[] {
                        examClassName});
            return ((string)(results[0]));
        }
        
        public void GetExamClassCodeListTableByExamClassNameAsync(string examClassName) {
            this.GetExamClassCodeListTableByExamClassNameAsync(examClassName, null);
        }
        
        public void GetExamClassCodeListTableByExamClassNameAsync(string examClassName, object userState) {
            if ((this.GetExamClassCodeListTableByExamClassNameOperationCompleted == null)) {
                this.GetExamClassCodeListTableByExamClassNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamClassCodeListTableByExamClassNameOperationCompleted);
            }
            this.InvokeAsync("GetExamClassCodeListTableByExamClassName", new object[] {
                        examClassName}, this.GetExamClassCodeListTableByExamClassNameOperationCompleted, userState);
        }
        
        private void OnGetExamClassCodeListTableByExamClassNameOperationCompleted(object arg) {
            if ((this.GetExamClassCodeListTableByExamClassNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamClassCodeListTableByExamClassNameCompleted(this, new GetExamClassCodeListTableByExamClassNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamItemCodeByExamItemName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetExamItemCodeByExamItemName(string examItemName) {
            object[] results = this.Invoke("GetExamItemCodeByExamItemName", new object[] {
                        examItemName});
            return ((string)(results[0]));
        }
        
        public void GetExamItemCodeByExamItemNameAsync(string examItemName) {
            this.GetExamItemCodeByExamItemNameAsync(examItemName, null);
        }
        
        public void GetExamItemCodeByExamItemNameAsync(string examItemName, object userState) {
            if ((this.GetExamItemCodeByExamItemNameOperationCompleted == null)) {
                this.GetExamItemCodeByExamItemNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamItemCodeByExamItemNameOperationCompleted);
            }
            this.InvokeAsync("GetExamItemCodeByExamItemName", new object[] {
                        examItemName}, this.GetExamItemCodeByExamItemNameOperationCompleted, userState);
        }
        
        private void OnGetExamItemCodeByExamItemNameOperationCompleted(object arg) {
            if ((this.GetExamItemCodeByExamItemNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamItemCodeByExamItemNameCompleted(this, new GetExamItemCodeByExamItemNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRaceListTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRaceListTable() {
            object[] results = this.Invoke("GetRaceListTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetRaceListTableAsync() {
            this.GetRaceListTableAsync(null);
        }
        
        public void GetRaceListTableAsync(object userState) {
            if ((this.GetRaceListTableOperationCompleted == null)) {
                this.GetRaceListTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRaceListTableOperationCompleted);
            }
            this.InvokeAsync("GetRaceListTable", new object[0], this.GetRaceListTableOperationCompleted, userState);
        }
        
        private void OnGetRaceListTableOperationCompleted(object arg) {
            if ((this.GetRaceListTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRaceListTableCompleted(this, new GetRaceListTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSexListTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSexListTable() {
            object[] results = this.Invoke("GetSexListTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSexListTableAsync() {
            this.GetSexListTableAsync(null);
        }
        
        public void GetSexListTableAsync(object userState) {
            if ((this.GetSexListTableOperationCompleted == null)) {
                this.GetSexListTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSexListTableOperationCompleted);
            }
            this.InvokeAsync("GetSexListTable", new object[0], this.GetSexListTableOperationCompleted, userState);
        }
        
        private void OnGetSexListTableOperationCompleted(object arg) {
            if ((this.GetSexListTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSexListTableCompleted(this, new GetSexListTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetECGDevicesListTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetECGDevicesListTable(string deptID) {
            object[] results = this.Invoke("GetECGDevicesListTable", new object[] {
                        deptID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetECGDevicesListTableAsync(string deptID) {
            this.GetECGDevicesListTableAsync(deptID, null);
        }
        
        public void GetECGDevicesListTableAsync(string deptID, object userState) {
            if ((this.GetECGDevicesListTableOperationCompleted == null)) {
                this.GetECGDevicesListTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetECGDevicesListTableOperationCompleted);
            }
            this.InvokeAsync("GetECGDevicesListTable", new object[] {
                        deptID}, this.GetECGDevicesListTableOperationCompleted, userState);
        }
        
        private void OnGetECGDevicesListTableOperationCompleted(object arg) {
            if ((this.GetECGDevicesListTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetECGDevicesListTableCompleted(this, new GetECGDevicesListTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSeverityListTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSeverityListTable() {
            object[] results = this.Invoke("GetSeverityListTable", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSeverityListTableAsync() {
            this.GetSeverityListTableAsync(null);
        }
        
        public void GetSeverityListTableAsync(object userState) {
            if ((this.GetSeverityListTableOperationCompleted == null)) {
                this.GetSeverityListTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSeverityListTableOperationCompleted);
            }
            this.InvokeAsync("GetSeverityListTable", new object[0], this.GetSeverityListTableOperationCompleted, userState);
        }
        
        private void OnGetSeverityListTableOperationCompleted(object arg) {
            if ((this.GetSeverityListTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSeverityListTableCompleted(this, new GetSeverityListTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamAppointsTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamAppointsTable(string patientID, string patientSourceName, string visitID, string appointID, bool neglectNull) {
            object[] results = this.Invoke("GetExamAppointsTable", new object[] {
                        patientID,
                        patientSourceName,
                        visitID,
                        appointID,
                        neglectNull});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetExamAppointsTableAsync(string patientID, string patientSourceName, string visitID, string appointID, bool neglectNull) {
            this.GetExamAppointsTableAsync(patientID, patientSourceName, visitID, appointID, neglectNull, null);
        }
        
        public void GetExamAppointsTableAsync(string patientID, string patientSourceName, string visitID, string appointID, bool neglectNull, object userState) {
            if ((this.GetExamAppointsTableOperationCompleted == null)) {
                this.GetExamAppointsTableOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetExamAppointsTableOperationCompleted);
            }
            this.InvokeAsync("GetExamAppointsTable", new object[] {
                        patientID,
                        patientSourceName,
                        visitID,
                        appointID,
                        neglectNull}, this.GetExamAppointsTableOperationCompleted, userState);
        }
        
        private void OnGetExamAppointsTableOperationCompleted(object arg) {
            if ((this.GetExamAppointsTableCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetExamAppointsTableCompleted(this, new GetExamAppointsTableCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDataByExamId", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetDataByExamId(string examID) {
            object[] results = this.Invoke("GetDataByExamId", new object[] {
                        examID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetDataByExamIdAsync(string examID) {
            this.GetDataByExamIdAsync(examID, null);
        }
        
        public void GetDataByExamIdAsync(string examID, object userState) {
            if ((this.GetDataByExamIdOperationCompleted == null)) {
                this.GetDataByExamIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDataByExamIdOperationCompleted);
            }
            this.InvokeAsync("GetDataByExamId", new object[] {
                        examID}, this.GetDataByExamIdOperationCompleted, userState);
        }
        
        private void OnGetDataByExamIdOperationCompleted(object arg) {
            if ((this.GetDataByExamIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDataByExamIdCompleted(this, new GetDataByExamIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertExamMasterRow", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string InsertExamMasterRow(string examId, string appoint_id, string performed_by, string exam_class, string exam_item, string patient_id, string patient_name, string sex, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> date_of_birth, string race, string unit, string mailing_address, string zip_code, string phone_number, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> age, string age_unit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> body_height, string body_height_unit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> body_weight, string body_weight_unit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> systolic_pressure, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> diastolic_pressure, string pressure_unit, string exam_reason, string clin_symp, string phys_sign, string relevant_lab_test, string relevant_diag, string patient_source, string visit_id, string ward_no, string sickbed_no, decimal fee, string currency_unit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> req_date_time, string req_dept_name, string req_physician, string req_memo, string device_id, string clinDiag, string result_status, string custom_1, string custom_2, string medicine_history, string patient_statement, string disease_history, string regist_user_id, string serialno, string callstatus, string consultation, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regist_date_time, string pacemake, string fileGuid, string operater, string reqConsultationDateTime, string reqConsultationPhysician, string consultationPurpose, string priority, string tAxis, string qrsAxis, string pAxis, string qtcInterval, string qtInterval, string qrsDuration, string prInterval, string pDuration, string heartRate, string exportStatus, string uploadStatus, string diagResult, string reasonStatements, string severity, string reporter, string reportDateTime, string technician, string examDateTime, string doctorAdvice, string printStatus, string recordGuid) {
            object[] results = this.Invoke("InsertExamMasterRow", new object[] {
                        examId,
                        appoint_id,
                        performed_by,
                        exam_class,
                        exam_item,
                        patient_id,
                        patient_name,
                        sex,
                        date_of_birth,
                        race,
                        unit,
                        mailing_address,
                        zip_code,
                        phone_number,
                        age,
                        age_unit,
                        body_height,
                        body_height_unit,
                        body_weight,
                        body_weight_unit,
                        systolic_pressure,
                        diastolic_pressure,
                        pressure_unit,
                        exam_reason,
                        clin_symp,
                        phys_sign,
                        relevant_lab_test,
                        relevant_diag,
                        patient_source,
                        visit_id,
                        ward_no,
                        sickbed_no,
                        fee,
                        currency_unit,
                        req_date_time,
                        req_dept_name,
                        req_physician,
                        req_memo,
                        device_id,
                        clinDiag,
                        result_status,
                        custom_1,
                        custom_2,
                        medicine_history,
                        patient_statement,
                        disease_history,
                        regist_user_id,
                        serialno,
                        callstatus,
                        consultation,
                        regist_date_time,
                        pacemake,
                        fileGuid,
                        operater,
                        reqConsultationDateTime,
                        reqConsultationPhysician,
                        consultationPurpose,
                        priority,
                        tAxis,
                        qrsAxis,
                        pAxis,
                        qtcInterval,
                        qtInterval,
                        qrsDuration,
                        prInterval,
                        pDuration,
                        heartRate,
                        exportStatus,
                        uploadStatus,
                        diagResult,
                        reasonStatements,
                        severity,
                        reporter,
                        reportDateTime,
                        technician,
                        examDateTime,
                        doctorAdvice,
                        printStatus,
                        recordGuid});
            return ((string)(results[0]));
        }
        
        public void InsertExamMasterRowAsync(string examId, string appoint_id, string performed_by, string exam_class, string exam_item, string patient_id, string patient_name, string sex, System.Nullable<System.DateTime> date_of_birth, string race, string unit, string mailing_address, string zip_code, string phone_number, System.Nullable<int> age, string age_unit, System.Nullable<int> body_height, string body_height_unit, System.Nullable<int> body_weight, string body_weight_unit, System.Nullable<int> systolic_pressure, System.Nullable<int> diastolic_pressure, string pressure_unit, string exam_reason, string clin_symp, string phys_sign, string relevant_lab_test, string relevant_diag, string patient_source, string visit_id, string ward_no, string sickbed_no, decimal fee, string currency_unit, System.Nullable<System.DateTime> req_date_time, string req_dept_name, string req_physician, string req_memo, string device_id, string clinDiag, string result_status, string custom_1, string custom_2, string medicine_history, string patient_statement, string disease_history, string regist_user_id, string serialno, string callstatus, string consultation, System.Nullable<System.DateTime> regist_date_time, string pacemake, string fileGuid, string operater, string reqConsultationDateTime, string reqConsultationPhysician, string consultationPurpose, string priority, string tAxis, string qrsAxis, string pAxis, string qtcInterval, string qtInterval, string qrsDuration, string prInterval, string pDuration, string heartRate, string exportStatus, string uploadStatus, string diagResult, string reasonStatements, string severity, string reporter, string reportDateTime, string technician, string examDateTime, string doctorAdvice, string printStatus, string recordGuid) {
            this.InsertExamMasterRowAsync(examId, appoint_id, performed_by, exam_class, exam_item, patient_id, patient_name, sex, date_of_birth, race, unit, mailing_address, zip_code, phone_number, age, age_unit, body_height, body_height_unit, body_weight, body_weight_unit, systolic_pressure, diastolic_pressure, pressure_unit, exam_reason, clin_symp, phys_sign, relevant_lab_test, relevant_diag, patient_source, visit_id, ward_no, sickbed_no, fee, currency_unit, req_date_time, req_dept_name, req_physician, req_memo, device_id, clinDiag, result_status, custom_1, custom_2, medicine_history, patient_statement, disease_history, regist_user_id, serialno, callstatus, consultation, regist_date_time, pacemake, fileGuid, operater, reqConsultationDateTime, reqConsultationPhysician, consultationPurpose, priority, tAxis, qrsAxis, pAxis, qtcInterval, qtInterval, qrsDuration, prInterval, pDuration, heartRate, exportStatus, uploadStatus, diagResult, reasonStatements, severity, reporter, reportDateTime, technician, examDateTime, doctorAdvice, printStatus, recordGuid, null);
        }
        
        public void InsertExamMasterRowAsync(string examId, string appoint_id, string performed_by, string exam_class, string exam_item, string patient_id, string patient_name, string sex, System.Nullable<System.DateTime> date_of_birth, string race, string unit, string mailing_address, string zip_code, string phone_number, System.Nullable<int> age, string age_unit, System.Nullable<int> body_height, string body_height_unit, System.Nullable<int> body_weight, string body_weight_unit, System.Nullable<int> systolic_pressure, System.Nullable<int> diastolic_pressure, string pressure_unit, string exam_reason, string clin_symp, string phys_sign, string relevant_lab_test, string relevant_diag, string patient_source, string visit_id, string ward_no, string sickbed_no, decimal fee, string currency_unit, System.Nullable<System.DateTime> req_date_time, string req_dept_name, string req_physician, string req_memo, string device_id, string clinDiag, string result_status, string custom_1, string custom_2, string medicine_history, string patient_statement, string disease_history, string regist_user_id, string serialno, string callstatus, string consultation, System.Nullable<System.DateTime> regist_date_time, string pacemake, string fileGuid, string operater, string reqConsultationDateTime, string reqConsultationPhysician, string consultationPurpose, string priority, string tAxis, string qrsAxis, string pAxis, string qtcInterval, string qtInterval, string qrsDuration, string prInterval, string pDuration, string heartRate, string exportStatus, string uploadStatus, string diagResult, string reasonStatements, string severity, string reporter, string reportDateTime, string technician, string examDateTime, string doctorAdvice, string printStatus, string recordGuid, object userState) {
            if ((this.InsertExamMasterRowOperationCompleted == null)) {
                this.InsertExamMasterRowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertExamMasterRowOperationCompleted);
            }
            this.InvokeAsync("InsertExamMasterRow", new object[] {
                        examId,
                        appoint_id,
                        performed_by,
                        exam_class,
                        exam_item,
                        patient_id,
                        patient_name,
                        sex,
                        date_of_birth,
                        race,
                        unit,
                        mailing_address,
                        zip_code,
                        phone_number,
                        age,
                        age_unit,
                        body_height,
                        body_height_unit,
                        body_weight,
                        body_weight_unit,
                        systolic_pressure,
                        diastolic_pressure,
                        pressure_unit,
                        exam_reason,
                        clin_symp,
                        phys_sign,
                        relevant_lab_test,
                        relevant_diag,
                        patient_source,
                        visit_id,
                        ward_no,
                        sickbed_no,
                        fee,
                        currency_unit,
                        req_date_time,
                        req_dept_name,
                        req_physician,
                        req_memo,
                        device_id,
                        clinDiag,
                        result_status,
                        custom_1,
                        custom_2,
                        medicine_history,
                        patient_statement,
                        disease_history,
                        regist_user_id,
                        serialno,
                        callstatus,
                        consultation,
                        regist_date_time,
                        pacemake,
                        fileGuid,
                        operater,
                        reqConsultationDateTime,
                        reqConsultationPhysician,
                        consultationPurpose,
                        priority,
                        tAxis,
                        qrsAxis,
                        pAxis,
                        qtcInterval,
                        qtInterval,
                        qrsDuration,
                        prInterval,
                        pDuration,
                        heartRate,
                        exportStatus,
                        uploadStatus,
                        diagResult,
                        reasonStatements,
                        severity,
                        reporter,
                        reportDateTime,
                        technician,
                        examDateTime,
                        doctorAdvice,
                        printStatus,
                        recordGuid}, this.InsertExamMasterRowOperationCompleted, userState);
        }
        
        private void OnInsertExamMasterRowOperationCompleted(object arg) {
            if ((this.InsertExamMasterRowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertExamMasterRowCompleted(this, new InsertExamMasterRowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateEXAM_MASTER", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateEXAM_MASTER(string EXAM_ID, string publicKey, string elecSign) {
            object[] results = this.Invoke("UpdateEXAM_MASTER", new object[] {
                        EXAM_ID,
                        publicKey,
                        elecSign});
            return ((int)(results[0]));
        }
        
        public void UpdateEXAM_MASTERAsync(string EXAM_ID, string publicKey, string elecSign) {
            this.UpdateEXAM_MASTERAsync(EXAM_ID, publicKey, elecSign, null);
        }
        
        public void UpdateEXAM_MASTERAsync(string EXAM_ID, string publicKey, string elecSign, object userState) {
            if ((this.UpdateEXAM_MASTEROperationCompleted == null)) {
                this.UpdateEXAM_MASTEROperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateEXAM_MASTEROperationCompleted);
            }
            this.InvokeAsync("UpdateEXAM_MASTER", new object[] {
                        EXAM_ID,
                        publicKey,
                        elecSign}, this.UpdateEXAM_MASTEROperationCompleted, userState);
        }
        
        private void OnUpdateEXAM_MASTEROperationCompleted(object arg) {
            if ((this.UpdateEXAM_MASTERCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateEXAM_MASTERCompleted(this, new UpdateEXAM_MASTERCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEXAM_MASTER_ByExamID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEXAM_MASTER_ByExamID(string ExamID) {
            object[] results = this.Invoke("GetEXAM_MASTER_ByExamID", new object[] {
                        ExamID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetEXAM_MASTER_ByExamIDAsync(string ExamID) {
            this.GetEXAM_MASTER_ByExamIDAsync(ExamID, null);
        }
        
        public void GetEXAM_MASTER_ByExamIDAsync(string ExamID, object userState) {
            if ((this.GetEXAM_MASTER_ByExamIDOperationCompleted == null)) {
                this.GetEXAM_MASTER_ByExamIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEXAM_MASTER_ByExamIDOperationCompleted);
            }
            this.InvokeAsync("GetEXAM_MASTER_ByExamID", new object[] {
                        ExamID}, this.GetEXAM_MASTER_ByExamIDOperationCompleted, userState);
        }
        
        private void OnGetEXAM_MASTER_ByExamIDOperationCompleted(object arg) {
            if ((this.GetEXAM_MASTER_ByExamIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEXAM_MASTER_ByExamIDCompleted(this, new GetEXAM_MASTER_ByExamIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateExamInfoByExamID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateExamInfoByExamID(string appointID, string examID, string patientID, string visitID, string patientName, string deviceID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTime, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> age, string ageUnit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> bodyHeight, string bodyHeightUnit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> bodyWeight, string bodyWeightUnit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> systolicPressure, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> diastolicPressure, string pressureUnit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dateOfBirth, string medicineHistory, string patientStatement, string diseaseHistory, string performedBy, string examClass, string examItem, string sex, string race, string patientSource, string wardNo, string sickbedNo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> requestDateTime, string requestDeptName, string requestPhysician, string technician, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reportDateTime, string reporter, string severityCode, string diagResult, string fileGUID, string heartRate, string PDuration, string PRInterval, string QRSDuration, string QTInterval, string QTcInterval, string PAxis, string QRSAxis, string TAxis, string SV1, string SV2, string RV5, string RV6, string pacemaker, string doctorAdvice, string priority, string examReason, string clinDiag, string custom1, string custom2) {
            object[] results = this.Invoke("UpdateExamInfoByExamID", new object[] {
                        appointID,
                        examID,
                        patientID,
                        visitID,
                        patientName,
                        deviceID,
                        examDateTime,
                        age,
                        ageUnit,
                        bodyHeight,
                        bodyHeightUnit,
                        bodyWeight,
                        bodyWeightUnit,
                        systolicPressure,
                        diastolicPressure,
                        pressureUnit,
                        dateOfBirth,
                        medicineHistory,
                        patientStatement,
                        diseaseHistory,
                        performedBy,
                        examClass,
                        examItem,
                        sex,
                        race,
                        patientSource,
                        wardNo,
                        sickbedNo,
                        requestDateTime,
                        requestDeptName,
                        requestPhysician,
                        technician,
                        reportDateTime,
                        reporter,
                        severityCode,
                        diagResult,
                        fileGUID,
                        heartRate,
                        PDuration,
                        PRInterval,
                        QRSDuration,
                        QTInterval,
                        QTcInterval,
                        PAxis,
                        QRSAxis,
                        TAxis,
                        SV1,
                        SV2,
                        RV5,
                        RV6,
                        pacemaker,
                        doctorAdvice,
                        priority,
                        examReason,
                        clinDiag,
                        custom1,
                        custom2});
            return ((bool)(results[0]));
        }
        
        public void UpdateExamInfoByExamIDAsync(string appointID, string examID, string patientID, string visitID, string patientName, string deviceID, System.Nullable<System.DateTime> examDateTime, System.Nullable<int> age, string ageUnit, System.Nullable<int> bodyHeight, string bodyHeightUnit, System.Nullable<int> bodyWeight, string bodyWeightUnit, System.Nullable<int> systolicPressure, System.Nullable<int> diastolicPressure, string pressureUnit, System.Nullable<System.DateTime> dateOfBirth, string medicineHistory, string patientStatement, string diseaseHistory, string performedBy, string examClass, string examItem, string sex, string race, string patientSource, string wardNo, string sickbedNo, System.Nullable<System.DateTime> requestDateTime, string requestDeptName, string requestPhysician, string technician, System.Nullable<System.DateTime> reportDateTime, string reporter, string severityCode, string diagResult, string fileGUID, string heartRate, string PDuration, string PRInterval, string QRSDuration, string QTInterval, string QTcInterval, string PAxis, string QRSAxis, string TAxis, string SV1, string SV2, string RV5, string RV6, string pacemaker, string doctorAdvice, string priority, string examReason, string clinDiag, string custom1, string custom2) {
            this.UpdateExamInfoByExamIDAsync(appointID, examID, patientID, visitID, patientName, deviceID, examDateTime, age, ageUnit, bodyHeight, bodyHeightUnit, bodyWeight, bodyWeightUnit, systolicPressure, diastolicPressure, pressureUnit, dateOfBirth, medicineHistory, patientStatement, diseaseHistory, performedBy, examClass, examItem, sex, race, patientSource, wardNo, sickbedNo, requestDateTime, requestDeptName, requestPhysician, technician, reportDateTime, reporter, severityCode, diagResult, fileGUID, heartRate, PDuration, PRInterval, QRSDuration, QTInterval, QTcInterval, PAxis, QRSAxis, TAxis, SV1, SV2, RV5, RV6, pacemaker, doctorAdvice, priority, examReason, clinDiag, custom1, custom2, null);
        }
        
        public void UpdateExamInfoByExamIDAsync(string appointID, string examID, string patientID, string visitID, string patientName, string deviceID, System.Nullable<System.DateTime> examDateTime, System.Nullable<int> age, string ageUnit, System.Nullable<int> bodyHeight, string bodyHeightUnit, System.Nullable<int> bodyWeight, string bodyWeightUnit, System.Nullable<int> systolicPressure, System.Nullable<int> diastolicPressure, string pressureUnit, System.Nullable<System.DateTime> dateOfBirth, string medicineHistory, string patientStatement, string diseaseHistory, string performedBy, string examClass, string examItem, string sex, string race, string patientSource, string wardNo, string sickbedNo, System.Nullable<System.DateTime> requestDateTime, string requestDeptName, string requestPhysician, string technician, System.Nullable<System.DateTime> reportDateTime, string reporter, string severityCode, string diagResult, string fileGUID, string heartRate, string PDuration, string PRInterval, string QRSDuration, string QTInterval, string QTcInterval, string PAxis, string QRSAxis, string TAxis, string SV1, string SV2, string RV5, string RV6, string pacemaker, string doctorAdvice, string priority, string examReason, string clinDiag, string custom1, string custom2, object userState) {
            if ((this.UpdateExamInfoByExamIDOperationCompleted == null)) {
                this.UpdateExamInfoByExamIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateExamInfoByExamIDOperationCompleted);
            }
            this.InvokeAsync("UpdateExamInfoByExamID", new object[] {
                        appointID,
                        examID,
                        patientID,
                        visitID,
                        patientName,
                        deviceID,
                        examDateTime,
                        age,
                        ageUnit,
                        bodyHeight,
                        bodyHeightUnit,
                        bodyWeight,
                        bodyWeightUnit,
                        systolicPressure,
                        diastolicPressure,
                        pressureUnit,
                        dateOfBirth,
                        medicineHistory,
                        patientStatement,
                        diseaseHistory,
                        performedBy,
                        examClass,
                        examItem,
                        sex,
                        race,
                        patientSource,
                        wardNo,
                        sickbedNo,
                        requestDateTime,
                        requestDeptName,
                        requestPhysician,
                        technician,
                        reportDateTime,
                        reporter,
                        severityCode,
                        diagResult,
                        fileGUID,
                        heartRate,
                        PDuration,
                        PRInterval,
                        QRSDuration,
                        QTInterval,
                        QTcInterval,
                        PAxis,
                        QRSAxis,
                        TAxis,
                        SV1,
                        SV2,
                        RV5,
                        RV6,
                        pacemaker,
                        doctorAdvice,
                        priority,
                        examReason,
                        clinDiag,
                        custom1,
                        custom2}, this.UpdateExamInfoByExamIDOperationCompleted, userState);
        }
        
        private void OnUpdateExamInfoByExamIDOperationCompleted(object arg) {
            if ((this.UpdateExamInfoByExamIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateExamInfoByExamIDCompleted(this, new UpdateExamInfoByExamIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewPatientID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewPatientID(string isAccumulative) {
            object[] results = this.Invoke("NewPatientID", new object[] {
                        isAccumulative});
            return ((string)(results[0]));
        }
        
        public void NewPatientIDAsync(string isAccumulative) {
            this.NewPatientIDAsync(isAccumulative, null);
        }
        
        public void NewPatientIDAsync(string isAccumulative, object userState) {
            if ((this.NewPatientIDOperationCompleted == null)) {
                this.NewPatientIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNewPatientIDOperationCompleted);
            }
            this.InvokeAsync("NewPatientID", new object[] {
                        isAccumulative}, this.NewPatientIDOperationCompleted, userState);
        }
        
        private void OnNewPatientIDOperationCompleted(object arg) {
            if ((this.NewPatientIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NewPatientIDCompleted(this, new NewPatientIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRightOfDept", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRightOfDept(string strUser) {
            object[] results = this.Invoke("GetRightOfDept", new object[] {
                        strUser});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetRightOfDeptAsync(string strUser) {
            this.GetRightOfDeptAsync(strUser, null);
        }
        
        public void GetRightOfDeptAsync(string strUser, object userState) {
            if ((this.GetRightOfDeptOperationCompleted == null)) {
                this.GetRightOfDeptOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRightOfDeptOperationCompleted);
            }
            this.InvokeAsync("GetRightOfDept", new object[] {
                        strUser}, this.GetRightOfDeptOperationCompleted, userState);
        }
        
        private void OnGetRightOfDeptOperationCompleted(object arg) {
            if ((this.GetRightOfDeptCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRightOfDeptCompleted(this, new GetRightOfDeptCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientInfoByPatientID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetPatientInfoByPatientID(string patientID) {
            object[] results = this.Invoke("GetPatientInfoByPatientID", new object[] {
                        patientID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetPatientInfoByPatientIDAsync(string patientID) {
            this.GetPatientInfoByPatientIDAsync(patientID, null);
        }
        
        public void GetPatientInfoByPatientIDAsync(string patientID, object userState) {
            if ((this.GetPatientInfoByPatientIDOperationCompleted == null)) {
                this.GetPatientInfoByPatientIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPatientInfoByPatientIDOperationCompleted);
            }
            this.InvokeAsync("GetPatientInfoByPatientID", new object[] {
                        patientID}, this.GetPatientInfoByPatientIDOperationCompleted, userState);
        }
        
        private void OnGetPatientInfoByPatientIDOperationCompleted(object arg) {
            if ((this.GetPatientInfoByPatientIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPatientInfoByPatientIDCompleted(this, new GetPatientInfoByPatientIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEXAM_PRIORITY_DICT", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetEXAM_PRIORITY_DICT() {
            object[] results = this.Invoke("GetEXAM_PRIORITY_DICT", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetEXAM_PRIORITY_DICTAsync() {
            this.GetEXAM_PRIORITY_DICTAsync(null);
        }
        
        public void GetEXAM_PRIORITY_DICTAsync(object userState) {
            if ((this.GetEXAM_PRIORITY_DICTOperationCompleted == null)) {
                this.GetEXAM_PRIORITY_DICTOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEXAM_PRIORITY_DICTOperationCompleted);
            }
            this.InvokeAsync("GetEXAM_PRIORITY_DICT", new object[0], this.GetEXAM_PRIORITY_DICTOperationCompleted, userState);
        }
        
        private void OnGetEXAM_PRIORITY_DICTOperationCompleted(object arg) {
            if ((this.GetEXAM_PRIORITY_DICTCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEXAM_PRIORITY_DICTCompleted(this, new GetEXAM_PRIORITY_DICTCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateExamMasterRow", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateExamMasterRow(string examId, string appointId, string performedBy, string examClass, string examItem, string patientId, string patientName, string sex, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dateOfBirth, string race, string unit, string mailingAddress, string zipCode, string phoneNumber, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> age, string ageUnit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> bodyHeight, string bodyHeightUnit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> bodyWeight, string bodyWeightUnit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> systolicPressure, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> diastolicPressure, string pressureUnit, string examReason, string clinSymp, string physSign, string relevantLabTest, string relevantDiag, string patientSource, string visitId, string wardNo, string sickbedNo, decimal fee, string currencyUnit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reqDateTime, string reqDeptName, string reqPhysician, string reqMemo, string deviceId, string clinDiag, string resultStatus, string custom1, string custom2, string medicineHistory, string patientStatement, string diseaseHistory, string registUserId, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> registDateTime, string pacemake, string operater, string priority, string reasonStatements, string severity, string reporter, string technician, string doctorAdvice, string printStatus) {
            object[] results = this.Invoke("UpdateExamMasterRow", new object[] {
                        examId,
                        appointId,
                        performedBy,
                        examClass,
                        examItem,
                        patientId,
                        patientName,
                        sex,
                        dateOfBirth,
                        race,
                        unit,
                        mailingAddress,
                        zipCode,
                        phoneNumber,
                        age,
                        ageUnit,
                        bodyHeight,
                        bodyHeightUnit,
                        bodyWeight,
                        bodyWeightUnit,
                        systolicPressure,
                        diastolicPressure,
                        pressureUnit,
                        examReason,
                        clinSymp,
                        physSign,
                        relevantLabTest,
                        relevantDiag,
                        patientSource,
                        visitId,
                        wardNo,
                        sickbedNo,
                        fee,
                        currencyUnit,
                        reqDateTime,
                        reqDeptName,
                        reqPhysician,
                        reqMemo,
                        deviceId,
                        clinDiag,
                        resultStatus,
                        custom1,
                        custom2,
                        medicineHistory,
                        patientStatement,
                        diseaseHistory,
                        registUserId,
                        registDateTime,
                        pacemake,
                        operater,
                        priority,
                        reasonStatements,
                        severity,
                        reporter,
                        technician,
                        doctorAdvice,
                        printStatus});
            return ((string)(results[0]));
        }
        
        public void UpdateExamMasterRowAsync(string examId, string appointId, string performedBy, string examClass, string examItem, string patientId, string patientName, string sex, System.Nullable<System.DateTime> dateOfBirth, string race, string unit, string mailingAddress, string zipCode, string phoneNumber, System.Nullable<int> age, string ageUnit, System.Nullable<int> bodyHeight, string bodyHeightUnit, System.Nullable<int> bodyWeight, string bodyWeightUnit, System.Nullable<int> systolicPressure, System.Nullable<int> diastolicPressure, string pressureUnit, string examReason, string clinSymp, string physSign, string relevantLabTest, string relevantDiag, string patientSource, string visitId, string wardNo, string sickbedNo, decimal fee, string currencyUnit, System.Nullable<System.DateTime> reqDateTime, string reqDeptName, string reqPhysician, string reqMemo, string deviceId, string clinDiag, string resultStatus, string custom1, string custom2, string medicineHistory, string patientStatement, string diseaseHistory, string registUserId, System.Nullable<System.DateTime> registDateTime, string pacemake, string operater, string priority, string reasonStatements, string severity, string reporter, string technician, string doctorAdvice, string printStatus) {
            this.UpdateExamMasterRowAsync(examId, appointId, performedBy, examClass, examItem, patientId, patientName, sex, dateOfBirth, race, unit, mailingAddress, zipCode, phoneNumber, age, ageUnit, bodyHeight, bodyHeightUnit, bodyWeight, bodyWeightUnit, systolicPressure, diastolicPressure, pressureUnit, examReason, clinSymp, physSign, relevantLabTest, relevantDiag, patientSource, visitId, wardNo, sickbedNo, fee, currencyUnit, reqDateTime, reqDeptName, reqPhysician, reqMemo, deviceId, clinDiag, resultStatus, custom1, custom2, medicineHistory, patientStatement, diseaseHistory, registUserId, registDateTime, pacemake, operater, priority, reasonStatements, severity, reporter, technician, doctorAdvice, printStatus, null);
        }
        
        public void UpdateExamMasterRowAsync(string examId, string appointId, string performedBy, string examClass, string examItem, string patientId, string patientName, string sex, System.Nullable<System.DateTime> dateOfBirth, string race, string unit, string mailingAddress, string zipCode, string phoneNumber, System.Nullable<int> age, string ageUnit, System.Nullable<int> bodyHeight, string bodyHeightUnit, System.Nullable<int> bodyWeight, string bodyWeightUnit, System.Nullable<int> systolicPressure, System.Nullable<int> diastolicPressure, string pressureUnit, string examReason, string clinSymp, string physSign, string relevantLabTest, string relevantDiag, string patientSource, string visitId, string wardNo, string sickbedNo, decimal fee, string currencyUnit, System.Nullable<System.DateTime> reqDateTime, string reqDeptName, string reqPhysician, string reqMemo, string deviceId, string clinDiag, string resultStatus, string custom1, string custom2, string medicineHistory, string patientStatement, string diseaseHistory, string registUserId, System.Nullable<System.DateTime> registDateTime, string pacemake, string operater, string priority, string reasonStatements, string severity, string reporter, string technician, string doctorAdvice, string printStatus, object userState) {
            if ((this.UpdateExamMasterRowOperationCompleted == null)) {
                this.UpdateExamMasterRowOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateExamMasterRowOperationCompleted);
            }
            this.InvokeAsync("UpdateExamMasterRow", new object[] {
                        examId,
                        appointId,
                        performedBy,
                        examClass,
                        examItem,
                        patientId,
                        patientName,
                        sex,
                        dateOfBirth,
                        race,
                        unit,
                        mailingAddress,
                        zipCode,
                        phoneNumber,
                        age,
                        ageUnit,
                        bodyHeight,
                        bodyHeightUnit,
                        bodyWeight,
                        bodyWeightUnit,
                        systolicPressure,
                        diastolicPressure,
                        pressureUnit,
                        examReason,
                        clinSymp,
                        physSign,
                        relevantLabTest,
                        relevantDiag,
                        patientSource,
                        visitId,
                        wardNo,
                        sickbedNo,
                        fee,
                        currencyUnit,
                        reqDateTime,
                        reqDeptName,
                        reqPhysician,
                        reqMemo,
                        deviceId,
                        clinDiag,
                        resultStatus,
                        custom1,
                        custom2,
                        medicineHistory,
                        patientStatement,
                        diseaseHistory,
                        registUserId,
                        registDateTime,
                        pacemake,
                        operater,
                        priority,
                        reasonStatements,
                        severity,
                        reporter,
                        technician,
                        doctorAdvice,
                        printStatus}, this.UpdateExamMasterRowOperationCompleted, userState);
        }
        
        private void OnUpdateExamMasterRowOperationCompleted(object arg) {
            if ((this.UpdateExamMasterRowCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateExamMasterRowCompleted(this, new UpdateExamMasterRowCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateExamInfoStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateExamInfoStatus(string examId, bool flag) {
            object[] results = this.Invoke("UpdateExamInfoStatus", new object[] {
                        examId,
                        flag});
            return ((int)(results[0]));
        }
        
        public void UpdateExamInfoStatusAsync(string examId, bool flag) {
            this.UpdateExamInfoStatusAsync(examId, flag, null);
        }
        
        public void UpdateExamInfoStatusAsync(string examId, bool flag, object userState) {
            if ((this.UpdateExamInfoStatusOperationCompleted == null)) {
                this.UpdateExamInfoStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateExamInfoStatusOperationCompleted);
            }
            this.InvokeAsync("UpdateExamInfoStatus", new object[] {
                        examId,
                        flag}, this.UpdateExamInfoStatusOperationCompleted, userState);
        }
        
        private void OnUpdateExamInfoStatusOperationCompleted(object arg) {
            if ((this.UpdateExamInfoStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateExamInfoStatusCompleted(this, new UpdateExamInfoStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
