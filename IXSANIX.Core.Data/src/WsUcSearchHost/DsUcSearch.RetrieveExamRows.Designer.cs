#pragma warning disable 1591

namespace IXSANIX.Core.Data.WsUcSearchHost {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsUcSearch : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RETRIEVE_EXAMRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime REGIST_DATE_TIME {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableRETRIEVE_EXAM.REGIST_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REGIST_DATE_TIME\' in table \'RETRIEVE_EXAM\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.REGIST_DATE_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REPORTER {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM.REPORTERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REPORTER\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.REPORTERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime REPORT_DATE_TIME {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableRETRIEVE_EXAM.REPORT_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REPORT_DATE_TIME\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.REPORT_DATE_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_RESULT_STATUS_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM.EXAM_RESULT_STATUS_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_RESULT_STATUS_NAME\' in table \'RETRIEVE_EXAM\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.EXAM_RESULT_STATUS_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEVERITY_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM.SEVERITY_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SEVERITY_NAME\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.SEVERITY_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DIAG_RESULT {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM.DIAG_RESULTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DIAG_RESULT\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.DIAG_RESULTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string USER_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM.USER_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'USER_NAME\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.USER_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAPPOINT_IDNull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.APPOINT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAPPOINT_IDNull() {
                this[this.tableRETRIEVE_EXAM.APPOINT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_IDNull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.PATIENT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_IDNull() {
                this[this.tableRETRIEVE_EXAM.PATIENT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVISIT_IDNull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.VISIT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVISIT_IDNull() {
                this[this.tableRETRIEVE_EXAM.VISIT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_SOURCE_NAMENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.PATIENT_SOURCE_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_SOURCE_NAMENull() {
                this[this.tableRETRIEVE_EXAM.PATIENT_SOURCE_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_NAMENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.PATIENT_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_NAMENull() {
                this[this.tableRETRIEVE_EXAM.PATIENT_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAGENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.AGEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAGENull() {
                this[this.tableRETRIEVE_EXAM.AGEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAGE_UNIT_NAMENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.AGE_UNIT_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAGE_UNIT_NAMENull() {
                this[this.tableRETRIEVE_EXAM.AGE_UNIT_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEVICE_NAMENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.DEVICE_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEVICE_NAMENull() {
                this[this.tableRETRIEVE_EXAM.DEVICE_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTECHNICIANNull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.TECHNICIANColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTECHNICIANNull() {
                this[this.tableRETRIEVE_EXAM.TECHNICIANColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_DATE_TIMENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.EXAM_DATE_TIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_DATE_TIMENull() {
                this[this.tableRETRIEVE_EXAM.EXAM_DATE_TIMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREQ_DEPT_NAMENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.REQ_DEPT_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREQ_DEPT_NAMENull() {
                this[this.tableRETRIEVE_EXAM.REQ_DEPT_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREQ_PHYSICIANNull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.REQ_PHYSICIANColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREQ_PHYSICIANNull() {
                this[this.tableRETRIEVE_EXAM.REQ_PHYSICIANColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREQ_DATE_TIMENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.REQ_DATE_TIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREQ_DATE_TIMENull() {
                this[this.tableRETRIEVE_EXAM.REQ_DATE_TIMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREGIST_DATE_TIMENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.REGIST_DATE_TIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREGIST_DATE_TIMENull() {
                this[this.tableRETRIEVE_EXAM.REGIST_DATE_TIMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREPORTERNull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.REPORTERColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREPORTERNull() {
                this[this.tableRETRIEVE_EXAM.REPORTERColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREPORT_DATE_TIMENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.REPORT_DATE_TIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREPORT_DATE_TIMENull() {
                this[this.tableRETRIEVE_EXAM.REPORT_DATE_TIMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_RESULT_STATUS_NAMENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.EXAM_RESULT_STATUS_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_RESULT_STATUS_NAMENull() {
                this[this.tableRETRIEVE_EXAM.EXAM_RESULT_STATUS_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSEVERITY_NAMENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.SEVERITY_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSEVERITY_NAMENull() {
                this[this.tableRETRIEVE_EXAM.SEVERITY_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDIAG_RESULTNull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.DIAG_RESULTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDIAG_RESULTNull() {
                this[this.tableRETRIEVE_EXAM.DIAG_RESULTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUSER_NAMENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM.USER_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUSER_NAMENull() {
                this[this.tableRETRIEVE_EXAM.USER_NAMEColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class RETRIEVE_EXAM_WITH_DOCNAMERow : global::System.Data.DataRow {
            
            private RETRIEVE_EXAM_WITH_DOCNAMEDataTable tableRETRIEVE_EXAM_WITH_DOCNAME;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RETRIEVE_EXAM_WITH_DOCNAMERow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableRETRIEVE_EXAM_WITH_DOCNAME = ((RETRIEVE_EXAM_WITH_DOCNAMEDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string APPOINT_ID {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.APPOINT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'APPOINT_ID\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.APPOINT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EXAM_ID {
                get {
                    return ((int)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.EXAM_IDColumn]));
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.EXAM_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_ID {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.PATIENT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_ID\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.PATIENT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VISIT_ID {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.VISIT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VISIT_ID\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.VISIT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_SOURCE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.PATIENT_SOURCE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_SOURCE_NAME\' in table \'RETRIEVE_EXAM_WITH_DOC" +
                                "NAME\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.PATIENT_SOURCE_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.PATIENT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_NAME\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\' i" +
                                "s DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.PATIENT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEX_NAME {
                get {
                    return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.SEX_NAMEColumn]));
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.SEX_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AGE {
                get {
                    try {
                        return ((int)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.AGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AGE\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.AGEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AGE_UNIT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.AGE_UNIT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AGE_UNIT_NAME\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\' " +
                                "is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.AGE_UNIT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEPT_NAME {
                get {
                    return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.DEPT_NAMEColumn]));
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.DEPT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.DEVICE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_NAME\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\' " +
                                "is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.DEVICE_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_CLASS_NAME {
                get {
                    return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.EXAM_CLASS_NAMEColumn]));
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.EXAM_CLASS_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_ITEM_NAME {
                get {
                    return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.EXAM_ITEM_NAMEColumn]));
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.EXAM_ITEM_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TECHNICIAN {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.TECHNICIANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TECHNICIAN\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.TECHNICIANColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EXAM_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.EXAM_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_DATE_TIME\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\' " +
                                "is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.EXAM_DATE_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REQ_DEPT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.REQ_DEPT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_DEPT_NAME\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.REQ_DEPT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REQ_PHYSICIAN {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.REQ_PHYSICIANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_PHYSICIAN\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.REQ_PHYSICIANColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime REQ_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.REQ_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_DATE_TIME\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.REQ_DATE_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime REGIST_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.REGIST_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REGIST_DATE_TIME\' in table \'RETRIEVE_EXAM_WITH_DOCNAM" +
                                "E\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.REGIST_DATE_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REPORTER {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.REPORTERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REPORTER\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.REPORTERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime REPORT_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.REPORT_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REPORT_DATE_TIME\' in table \'RETRIEVE_EXAM_WITH_DOCNA" +
                                "ME\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.REPORT_DATE_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_RESULT_STATUS_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.EXAM_RESULT_STATUS_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_RESULT_STATUS_NAME\' in table \'RETRIEVE_EXAM_WITH" +
                                "_DOCNAME\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.EXAM_RESULT_STATUS_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEVERITY_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.SEVERITY_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SEVERITY_NAME\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.SEVERITY_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DIAG_RESULT {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.DIAG_RESULTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DIAG_RESULT\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\'" +
                                " is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.DIAG_RESULTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string USER_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.USER_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'USER_NAME\' in table \'RETRIEVE_EXAM_WITH_DOCNAME\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.USER_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAPPOINT_IDNull() {
                return this.IsNull(this.tableRETRIEVE_EXAM_WITH_DOCNAME.APPOINT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAPPOINT_IDNull() {
                this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.APPOINT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_IDNull() {
                return this.IsNull(this.tableRETRIEVE_EXAM_WITH_DOCNAME.PATIENT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_IDNull() {
                this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.PATIENT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVISIT_IDNull() {
                return this.IsNull(this.tableRETRIEVE_EXAM_WITH_DOCNAME.VISIT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVISIT_IDNull() {
                this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.VISIT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_SOURCE_NAMENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM_WITH_DOCNAME.PATIENT_SOURCE_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_SOURCE_NAMENull() {
                this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.PATIENT_SOURCE_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_NAMENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM_WITH_DOCNAME.PATIENT_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_NAMENull() {
                this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.PATIENT_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAGENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM_WITH_DOCNAME.AGEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAGENull() {
                this[this.tableRETRIEVE_EXAM_WITH_DOCNAME.AGEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAGE_UNIT_NAMENull() {
                return this.IsNull(this.tableRETRIEVE_EXAM_WITH_DOCNAME.AGE_UNIT_NAMEColumn);
            }
        }
    }
}

#pragma warning restore 1591
