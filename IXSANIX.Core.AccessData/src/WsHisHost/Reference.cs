namespace IXSANIX.Core.AccessData.WsHisHost {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PatientInfo {
        
        private string strAppointIDField;
        
        private string strPatientIDField;
        
        private string strPatientNameField;
        
        private string strSexField;
        
        private System.Nullable<System.DateTime> dtDateOfBirthField;
        
        private string strBirthPlaceField;
        
        private string strRaceField;
        
        private string strUnitField;
        
        private string strMailingAddressField;
        
        private string strZipCodeField;
        
        private string strPhoneNumberField;
        
        private string strAgeField;
        
        private string strAgeUnitField;
        
        private string strBodyHeightField;
        
        private string strBodyHeightUnitField;
        
        private string strBodyWeightField;
        
        private string strBodyWeightUnitField;
        
        private string strPatientSourceField;
        
        private string strVisitIDField;
        
        private string strWardNOField;
        
        private string strSickBedNOField;
        
        public string strAppointID {
            get {
                return this.strAppointIDField;
            }
            set {
                this.strAppointIDField = value;
            }
        }
        
        public string strPatientID {
            get {
                return this.strPatientIDField;
            }
            set {
                this.strPatientIDField = value;
            }
        }
        
        public string strPatientName {
            get {
                return this.strPatientNameField;
            }
            set {
                this.strPatientNameField = value;
            }
        }
        
        public string strSex {
            get {
                return this.strSexField;
            }
            set {
                this.strSexField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> dtDateOfBirth {
            get {
                return this.dtDateOfBirthField;
            }
            set {
                this.dtDateOfBirthField = value;
            }
        }
        
        public string strBirthPlace {
            get {
                return this.strBirthPlaceField;
            }
            set {
                this.strBirthPlaceField = value;
            }
        }
        
        public string strRace {
            get {
                return this.strRaceField;
            }
            set {
                this.strRaceField = value;
            }
        }
        
        public string strUnit {
            get {
                return this.strUnitField;
            }
            set {
                this.strUnitField = value;
            }
        }
        
        public string strMailingAddress {
            get {
                return this.strMailingAddressField;
            }
            set {
                this.strMailingAddressField = value;
            }
        }
        
        public string strZipCode {
            get {
                return this.strZipCodeField;
            }
            set {
                this.strZipCodeField = value;
            }
        }
        
        public string strPhoneNumber {
            get {
                return this.strPhoneNumberField;
            }
            set {
                this.strPhoneNumberField = value;
            }
        }
        
        public string strAge {
            get {
                return this.strAgeField;
            }
            set {
                this.strAgeField = value;
            }
        }
        
        public string strAgeUnit {
            get {
                return this.strAgeUnitField;
            }
            set {
                this.strAgeUnitField = value;
            }
        }
        
        public string strBodyHeight {
            get {
                return this.strBodyHeightField;
            }
            set {
                this.strBodyHeightField = value;
            }
        }
        
        public string strBodyHeightUnit {
            get {
                return this.strBodyHeightUnitField;
            }
            set {
                this.strBodyHeightUnitField = value;
            }
        }
        
        public string strBodyWeight {
            get {
                return this.strBodyWeightField;
            }
            set {
                this.strBodyWeightField = value;
            }
        }
        
        public string strBodyWeightUnit {
            get {
                return this.strBodyWeightUnitField;
            }
            set {
                this.strBodyWeightUnitField = value;
            }
        }
        
        public string strPatientSource {
            get {
                return this.strPatientSourceField;
            }
            set {
                this.strPatientSourceField = value;
            }
        }
        
        public string strVisitID {
            get {
                return this.strVisitIDField;
            }
            set {
                this.strVisitIDField = value;
            }
        }
        
        public string strWardNO {
            get {
                return this.strWardNOField;
            }
            set {
                this.strWardNOField = value;
            }
        }
        
        public string strSickBedNO {
            get {
                return this.strSickBedNOField;
            }
            set {
                this.strSickBedNOField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPatientInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPatientInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public PatientInfo [] clsListPatientInfo {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PatientInfo [])(this.results[1]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ReWriteDiagInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ReWriteDiagInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
}
