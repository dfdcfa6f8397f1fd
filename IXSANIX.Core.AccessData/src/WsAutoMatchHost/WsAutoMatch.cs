namespace IXSANIX.Core.AccessData.WsAutoMatchHost {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="WsAutoMatchSoap", Namespace="http://tempuri.org/")]
    public partial class WsAutoMatch : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WsAutoMatch() {
            this.Url = global::IXSANIX.Core.AccessData.Properties.Settings.Default.IXSANIX_Core_AccessData_WsAutoMatchHost_WsAutoMatch;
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamMasterTableByExamID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamMasterTableByExamID(string examID) {
            object[] results = this.Invoke("GetExamMasterTableByExamID", new object[] {
                        examID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamMasterTableByPatientID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetExamMasterTableByPatientID(string patientID) {
            object[] results = this.Invoke("GetExamMasterTableByPatientID", new object[] {
                        patientID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistedByExamID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRegistedByExamID(string examID) {
            object[] results = this.Invoke("GetRegistedByExamID", new object[] {
                        examID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistedByPatientID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRegistedByPatientID(string patientID) {
            object[] results = this.Invoke("GetRegistedByPatientID", new object[] {
                        patientID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistedByPatientName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRegistedByPatientName(string patientName) {
            object[] results = this.Invoke("GetRegistedByPatientName", new object[] {
                        patientName});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistedByVisitID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRegistedByVisitID(string visitID, string patientSource) {
            object[] results = this.Invoke("GetRegistedByVisitID", new object[] {
                        visitID,
                        patientSource});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistedByVisitID_NoSource", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRegistedByVisitID_NoSource(string visitID) {
            object[] results = this.Invoke("GetRegistedByVisitID_NoSource", new object[] {
                        visitID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegistedByAppointID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetRegistedByAppointID(string appointID) {
            object[] results = this.Invoke("GetRegistedByAppointID", new object[] {
                        appointID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateStatusByExamID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateStatusByExamID(string examID, string resultStatus) {
            object[] results = this.Invoke("UpdateStatusByExamID", new object[] {
                        examID,
                        resultStatus});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateByExamID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateByExamID(string appointID, string examID, string patientID, string visitID, string patientName, string deviceID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTime, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> age, string ageUnit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> bodyHeight, string bodyHeightUnit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> bodyWeight, string bodyWeightUnit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> systolicPressure, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> diastolicPressure, string pressureUnit, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dateOfBirth, string medicineHistory, string patientStatement, string diseaseHistory, string performedBy, string examClass, string examItem, string sex, string race, string patientSource, string wardNo, string sickbedNo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> requestDateTime, string requestDeptName, string requestPhysician, string technician, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> reportDateTime, string reporter, string severityCode, string diagResult, string fileGUID, string heartRate, string PDuration, string PRInterval, string QRSDuration, string QTInterval, string QTcInterval, string PAxis, string QRSAxis, string TAxis, string SV1, string SV2, string RV5, string RV6, string pacemaker, string doctorAdvice, string priority, string examReason, string clinDiag, string custom1, string custom2) {
            object[] results = this.Invoke("UpdateByExamID", new object[] {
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
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertToMatch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertToMatch(string appointID, string examID, string performedBy, string examClass, string examItem, string patientID, string name, string sex, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> dateOfBirth, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<int> age, string ageUnit, string visitID, string deviceID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> examDateTime, string cause, string guid, string resultStatus) {
            object[] results = this.Invoke("InsertToMatch", new object[] {
                        appointID,
                        examID,
                        performedBy,
                        examClass,
                        examItem,
                        patientID,
                        name,
                        sex,
                        dateOfBirth,
                        age,
                        ageUnit,
                        visitID,
                        deviceID,
                        examDateTime,
                        cause,
                        guid,
                        resultStatus});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertToMedia", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int InsertToMedia(string examID, int media, string path, string dataType, string guid) {
            object[] results = this.Invoke("InsertToMedia", new object[] {
                        examID,
                        media,
                        path,
                        dataType,
                        guid});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMediaByIdAndType", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetMediaByIdAndType(string examID, string dataType) {
            object[] results = this.Invoke("GetMediaByIdAndType", new object[] {
                        examID,
                        dataType});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCurrentMedia", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetCurrentMedia() {
            object[] results = this.Invoke("GetCurrentMedia", new object[0]);
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSpecifiedMedia", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSpecifiedMedia(int ID) {
            object[] results = this.Invoke("GetSpecifiedMedia", new object[] {
                        ID});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSpecificGUIDCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetSpecificGUIDCount(string guid) {
            object[] results = this.Invoke("GetSpecificGUIDCount", new object[] {
                        guid});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDeptCodeByName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDeptCodeByName(string deptName) {
            object[] results = this.Invoke("GetDeptCodeByName", new object[] {
                        deptName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDeptNameByCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetDeptNameByCode(string deptCode) {
            object[] results = this.Invoke("GetDeptNameByCode", new object[] {
                        deptCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamClassCodeByName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetExamClassCodeByName(string examClassName) {
            object[] results = this.Invoke("GetExamClassCodeByName", new object[] {
                        examClassName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamClassNameByCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetExamClassNameByCode(string examClassCode) {
            object[] results = this.Invoke("GetExamClassNameByCode", new object[] {
                        examClassCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamItemCodeByName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetExamItemCodeByName(string examItemName) {
            object[] results = this.Invoke("GetExamItemCodeByName", new object[] {
                        examItemName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetExamItemNameByCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetExamItemNameByCode(string examItemCode) {
            object[] results = this.Invoke("GetExamItemNameByCode", new object[] {
                        examItemCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientSourceCodeByName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPatientSourceCodeByName(string patientSourceName) {
            object[] results = this.Invoke("GetPatientSourceCodeByName", new object[] {
                        patientSourceName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPatientSourceNameByCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPatientSourceNameByCode(string patientSourceCode) {
            object[] results = this.Invoke("GetPatientSourceNameByCode", new object[] {
                        patientSourceCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAgeUnitCodeByName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAgeUnitCodeByName(string ageUnitName) {
            object[] results = this.Invoke("GetAgeUnitCodeByName", new object[] {
                        ageUnitName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAgeUnitNameByCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAgeUnitNameByCode(string ageUnitCode) {
            object[] results = this.Invoke("GetAgeUnitNameByCode", new object[] {
                        ageUnitCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBodyHeightUnitCodeByName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBodyHeightUnitCodeByName(string bodyHeightUnitName) {
            object[] results = this.Invoke("GetBodyHeightUnitCodeByName", new object[] {
                        bodyHeightUnitName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBodyHeightUnitNameByCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBodyHeightUnitNameByCode(string bodyHeightUnitCode) {
            object[] results = this.Invoke("GetBodyHeightUnitNameByCode", new object[] {
                        bodyHeightUnitCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBodyWeightUnitCodeByName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBodyWeightUnitCodeByName(string bodyWeightUnitName) {
            object[] results = this.Invoke("GetBodyWeightUnitCodeByName", new object[] {
                        bodyWeightUnitName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBodyWeightUnitNameByCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetBodyWeightUnitNameByCode(string bodyWeightUnitCode) {
            object[] results = this.Invoke("GetBodyWeightUnitNameByCode", new object[] {
                        bodyWeightUnitCode});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPressureUnitCodeByName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPressureUnitCodeByName(string pressureUnitName) {
            object[] results = this.Invoke("GetPressureUnitCodeByName", new object[] {
                        pressureUnitName});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPressureUnitNameByCode", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPressureUnitNameByCode(string pressureUnitCode) {
            object[] results = this.Invoke("GetPressureUnitNameByCode", new object[] {
                        pressureUnitCode});
            return ((string)(results[0]));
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
