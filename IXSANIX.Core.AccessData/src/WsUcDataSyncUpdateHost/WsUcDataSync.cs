namespace IXSANIX.Core.AccessData.WsUcDataSyncUpdateHost {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WsUcDataSyncSoap", Namespace="http://tempuri.org/")]
    public partial class WsUcDataSync : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WsUcDataSync() {
            this.Url = global::IXSANIX.Core.AccessData.Properties.Settings.Default.IXSANIX_Core_AccessData_WsUcDataSyncUpdateHost_WsUcDataSync;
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateExam_Master", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateExam_Master(string examId, string appoint_id, string performed_by, string exam_class, string exam_item, string patient_id, string patient_name, string sex, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> date_of_birth, string race, string unit, string mailing_address, string zip_code, string phone_number, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> age, string age_unit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> body_height, string body_height_unit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> body_weight, string body_weight_unit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> systolic_pressure, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> diastolic_pressure, string pressure_unit, string exam_reason, string clin_symp, string phys_sign, string relevant_lab_test, string relevant_diag, string patient_source, string visit_id, string ward_no, string sickbed_no, decimal fee, string currency_unit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> req_date_time, string req_dept_name, string req_physician, string req_memo, string device_id, string clinDiag, string result_status, string custom_1, string custom_2, string medicine_history, string patient_statement, string disease_history, string regist_user_id, string serialno, string callstatus, string consultation, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> regist_date_time, string pacemake, string fileGuid, string operater, string reqConsultationDateTime, string reqConsultationPhysician, string consultationPurpose, string priority, string tAxis, string qrsAxis, string pAxis, string qtcInterval, string qtInterval, string qrsDuration, string prInterval, string pDuration, string heartRate, string exportStatus, string uploadStatus, string diagResult, string reasonStatements, string severity, string reporter, string reportDateTime, string technician, string examDateTime, string doctorAdvice, string printStatus, string recordGuid) {
            object[] results = this.Invoke("UpdateExam_Master", new object[] {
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRole_of_User", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRole_of_User() {
            object[] results = this.Invoke("GetRole_of_User", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRight_of_Role", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRight_of_Role() {
            object[] results = this.Invoke("GetRight_of_Role", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRole_Class", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRole_Class() {
            object[] results = this.Invoke("GetRole_Class", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAdded_Right_of_User", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetAdded_Right_of_User() {
            object[] results = this.Invoke("GetAdded_Right_of_User", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRight_Detail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRight_Detail() {
            object[] results = this.Invoke("GetRight_Detail", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMessage_Group_of_User", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMessage_Group_of_User() {
            object[] results = this.Invoke("GetMessage_Group_of_User", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRight_Class", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRight_Class() {
            object[] results = this.Invoke("GetRight_Class", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMessage_Group", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMessage_Group() {
            object[] results = this.Invoke("GetMessage_Group", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUsers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetUsers() {
            object[] results = this.Invoke("GetUsers", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetKeyInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetKeyInfo() {
            object[] results = this.Invoke("GetKeyInfo", new object[0]);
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
}
