namespace IXSANIX.Core.Data.WsUcSearchHost {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsUcSearch : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class EXAM_MASTERRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_IDNull() {
                return this.IsNull(this.tableEXAM_MASTER.PATIENT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_IDNull() {
                this[this.tableEXAM_MASTER.PATIENT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_NAMENull() {
                return this.IsNull(this.tableEXAM_MASTER.PATIENT_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_NAMENull() {
                this[this.tableEXAM_MASTER.PATIENT_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSEXNull() {
                return this.IsNull(this.tableEXAM_MASTER.SEXColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSEXNull() {
                this[this.tableEXAM_MASTER.SEXColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDATE_OF_BIRTHNull() {
                return this.IsNull(this.tableEXAM_MASTER.DATE_OF_BIRTHColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDATE_OF_BIRTHNull() {
                this[this.tableEXAM_MASTER.DATE_OF_BIRTHColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRACENull() {
                return this.IsNull(this.tableEXAM_MASTER.RACEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRACENull() {
                this[this.tableEXAM_MASTER.RACEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUNITNull() {
                return this.IsNull(this.tableEXAM_MASTER.UNITColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUNITNull() {
                this[this.tableEXAM_MASTER.UNITColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMAILING_ADDRESSNull() {
                return this.IsNull(this.tableEXAM_MASTER.MAILING_ADDRESSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMAILING_ADDRESSNull() {
                this[this.tableEXAM_MASTER.MAILING_ADDRESSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZIP_CODENull() {
                return this.IsNull(this.tableEXAM_MASTER.ZIP_CODEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZIP_CODENull() {
                this[this.tableEXAM_MASTER.ZIP_CODEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPHONE_NUMBERNull() {
                return this.IsNull(this.tableEXAM_MASTER.PHONE_NUMBERColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPHONE_NUMBERNull() {
                this[this.tableEXAM_MASTER.PHONE_NUMBERColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAGENull() {
                return this.IsNull(this.tableEXAM_MASTER.AGEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAGENull() {
                this[this.tableEXAM_MASTER.AGEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAGE_UNITNull() {
                return this.IsNull(this.tableEXAM_MASTER.AGE_UNITColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAGE_UNITNull() {
                this[this.tableEXAM_MASTER.AGE_UNITColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBODY_HEIGHTNull() {
                return this.IsNull(this.tableEXAM_MASTER.BODY_HEIGHTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBODY_HEIGHTNull() {
                this[this.tableEXAM_MASTER.BODY_HEIGHTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBODY_HEIGHT_UNITNull() {
                return this.IsNull(this.tableEXAM_MASTER.BODY_HEIGHT_UNITColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBODY_HEIGHT_UNITNull() {
                this[this.tableEXAM_MASTER.BODY_HEIGHT_UNITColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBODY_WEIGHTNull() {
                return this.IsNull(this.tableEXAM_MASTER.BODY_WEIGHTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBODY_WEIGHTNull() {
                this[this.tableEXAM_MASTER.BODY_WEIGHTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBODY_WEIGHT_UNITNull() {
                return this.IsNull(this.tableEXAM_MASTER.BODY_WEIGHT_UNITColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBODY_WEIGHT_UNITNull() {
                this[this.tableEXAM_MASTER.BODY_WEIGHT_UNITColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSYSTOLIC_PRESSURENull() {
                return this.IsNull(this.tableEXAM_MASTER.SYSTOLIC_PRESSUREColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSYSTOLIC_PRESSURENull() {
                this[this.tableEXAM_MASTER.SYSTOLIC_PRESSUREColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDIASTOLIC_PRESSURENull() {
                return this.IsNull(this.tableEXAM_MASTER.DIASTOLIC_PRESSUREColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDIASTOLIC_PRESSURENull() {
                this[this.tableEXAM_MASTER.DIASTOLIC_PRESSUREColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRESSUR_UNITNull() {
                return this.IsNull(this.tableEXAM_MASTER.PRESSUR_UNITColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRESSUR_UNITNull() {
                this[this.tableEXAM_MASTER.PRESSUR_UNITColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_REASONNull() {
                return this.IsNull(this.tableEXAM_MASTER.EXAM_REASONColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_REASONNull() {
                this[this.tableEXAM_MASTER.EXAM_REASONColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCLIN_SYMPNull() {
                return this.IsNull(this.tableEXAM_MASTER.CLIN_SYMPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCLIN_SYMPNull() {
                this[this.tableEXAM_MASTER.CLIN_SYMPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPHYS_SIGNNull() {
                return this.IsNull(this.tableEXAM_MASTER.PHYS_SIGNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPHYS_SIGNNull() {
                this[this.tableEXAM_MASTER.PHYS_SIGNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRELEVANT_LAB_TESTNull() {
                return this.IsNull(this.tableEXAM_MASTER.RELEVANT_LAB_TESTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRELEVANT_LAB_TESTNull() {
                this[this.tableEXAM_MASTER.RELEVANT_LAB_TESTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRELEVANT_DIAGNull() {
                return this.IsNull(this.tableEXAM_MASTER.RELEVANT_DIAGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRELEVANT_DIAGNull() {
                this[this.tableEXAM_MASTER.RELEVANT_DIAGColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_SOURCENull() {
                return this.IsNull(this.tableEXAM_MASTER.PATIENT_SOURCEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_SOURCENull() {
                this[this.tableEXAM_MASTER.PATIENT_SOURCEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVISIT_IDNull() {
                return this.IsNull(this.tableEXAM_MASTER.VISIT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVISIT_IDNull() {
                this[this.tableEXAM_MASTER.VISIT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWARD_NONull() {
                return this.IsNull(this.tableEXAM_MASTER.WARD_NOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWARD_NONull() {
                this[this.tableEXAM_MASTER.WARD_NOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSICKBED_NONull() {
                return this.IsNull(this.tableEXAM_MASTER.SICKBED_NOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSICKBED_NONull() {
                this[this.tableEXAM_MASTER.SICKBED_NOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREQ_DATE_TIMENull() {
                return this.IsNull(this.tableEXAM_MASTER.REQ_DATE_TIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREQ_DATE_TIMENull() {
                this[this.tableEXAM_MASTER.REQ_DATE_TIMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREQ_DEPT_NAMENull() {
                return this.IsNull(this.tableEXAM_MASTER.REQ_DEPT_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREQ_DEPT_NAMENull() {
                this[this.tableEXAM_MASTER.REQ_DEPT_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREQ_PHYSICIANNull() {
                return this.IsNull(this.tableEXAM_MASTER.REQ_PHYSICIANColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREQ_PHYSICIANNull() {
                this[this.tableEXAM_MASTER.REQ_PHYSICIANColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREQ_MEMONull() {
                return this.IsNull(this.tableEXAM_MASTER.REQ_MEMOColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREQ_MEMONull() {
                this[this.tableEXAM_MASTER.REQ_MEMOColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEVICE_IDNull() {
                return this.IsNull(this.tableEXAM_MASTER.DEVICE_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEVICE_IDNull() {
                this[this.tableEXAM_MASTER.DEVICE_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_DATE_TIMENull() {
                return this.IsNull(this.tableEXAM_MASTER.EXAM_DATE_TIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_DATE_TIMENull() {
                this[this.tableEXAM_MASTER.EXAM_DATE_TIMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTECHNICIANNull() {
                return this.IsNull(this.tableEXAM_MASTER.TECHNICIANColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTECHNICIANNull() {
                this[this.tableEXAM_MASTER.TECHNICIANColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREPORT_DATE_TIMENull() {
                return this.IsNull(this.tableEXAM_MASTER.REPORT_DATE_TIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREPORT_DATE_TIMENull() {
                this[this.tableEXAM_MASTER.REPORT_DATE_TIMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREPORTERNull() {
                return this.IsNull(this.tableEXAM_MASTER.REPORTERColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREPORTERNull() {
                this[this.tableEXAM_MASTER.REPORTERColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCLIN_DIAGNull() {
                return this.IsNull(this.tableEXAM_MASTER.CLIN_DIAGColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCLIN_DIAGNull() {
                this[this.tableEXAM_MASTER.CLIN_DIAGColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRESULT_STATUSNull() {
                return this.IsNull(this.tableEXAM_MASTER.RESULT_STATUSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRESULT_STATUSNull() {
                this[this.tableEXAM_MASTER.RESULT_STATUSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCUSTOM_1Null() {
                return this.IsNull(this.tableEXAM_MASTER.CUSTOM_1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCUSTOM_1Null() {
                this[this.tableEXAM_MASTER.CUSTOM_1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCUSTOM_2Null() {
                return this.IsNull(this.tableEXAM_MASTER.CUSTOM_2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCUSTOM_2Null() {
                this[this.tableEXAM_MASTER.CUSTOM_2Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EXAMED_EXAMRow : global::System.Data.DataRow {

            private EXAMED_EXAMDataTable tableEXAMED_EXAM;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EXAMED_EXAMRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEXAMED_EXAM = ((EXAMED_EXAMDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string APPOINT_ID {
                get {
                    try {
                        return ((string)(this[this.tableEXAMED_EXAM.APPOINT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'APPOINT_ID\' in table \'EXAMED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAMED_EXAM.APPOINT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_ID {
                get {
                    return ((string)(this[this.tableEXAMED_EXAM.EXAM_IDColumn]));
                }
                set {
                    this[this.tableEXAMED_EXAM.EXAM_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_ID {
                get {
                    try {
                        return ((string)(this[this.tableEXAMED_EXAM.PATIENT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_ID\' in table \'EXAMED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAMED_EXAM.PATIENT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VISIT_ID {
                get {
                    try {
                        return ((string)(this[this.tableEXAMED_EXAM.VISIT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VISIT_ID\' in table \'EXAMED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAMED_EXAM.VISIT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_SOURCE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAMED_EXAM.PATIENT_SOURCE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_SOURCE_NAME\' in table \'EXAMED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAMED_EXAM.PATIENT_SOURCE_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAMED_EXAM.PATIENT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_NAME\' in table \'EXAMED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAMED_EXAM.PATIENT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEX {
                get {
                    try {
                        return ((string)(this[this.tableEXAMED_EXAM.SEXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SEX\' in table \'EXAMED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAMED_EXAM.SEXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AGE {
                get {
                    try {
                        return ((int)(this[this.tableEXAMED_EXAM.AGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AGE\' in table \'EXAMED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAMED_EXAM.AGEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AGE_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableEXAMED_EXAM.AGE_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AGE_UNIT\' in table \'EXAMED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAMED_EXAM.AGE_UNITColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEPT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAMED_EXAM.DEPT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEPT_NAME\' in table \'EXAMED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAMED_EXAM.DEPT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_CLASS_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAMED_EXAM.EXAM_CLASS_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_CLASS_NAME\' in table \'EXAMED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAMED_EXAM.EXAM_CLASS_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_ITEM_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAMED_EXAM.EXAM_ITEM_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_ITEM_NAME\' in table \'EXAMED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAMED_EXAM.EXAM_ITEM_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REQ_DEPT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAMED_EXAM.REQ_DEPT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_DEPT_NAME\' in table \'EXAMED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAMED_EXAM.REQ_DEPT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REQ_PHYSICIAN {
                get {
                    try {
                        return ((string)(this[this.tableEXAMED_EXAM.REQ_PHYSICIANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_PHYSICIAN\' in table \'EXAMED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAMED_EXAM.REQ_PHYSICIANColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EXAM_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEXAMED_EXAM.EXAM_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_DATE_TIME\' in table \'EXAMED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAMED_EXAM.EXAM_DATE_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAMED_EXAM.DEVICE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_NAME\' in table \'EXAMED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAMED_EXAM.DEVICE_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAPPOINT_IDNull() {
                return this.IsNull(this.tableEXAMED_EXAM.APPOINT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAPPOINT_IDNull() {
                this[this.tableEXAMED_EXAM.APPOINT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_IDNull() {
                return this.IsNull(this.tableEXAMED_EXAM.PATIENT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_IDNull() {
                this[this.tableEXAMED_EXAM.PATIENT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVISIT_IDNull() {
                return this.IsNull(this.tableEXAMED_EXAM.VISIT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVISIT_IDNull() {
                this[this.tableEXAMED_EXAM.VISIT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_SOURCE_NAMENull() {
                return this.IsNull(this.tableEXAMED_EXAM.PATIENT_SOURCE_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_SOURCE_NAMENull() {
                this[this.tableEXAMED_EXAM.PATIENT_SOURCE_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_NAMENull() {
                return this.IsNull(this.tableEXAMED_EXAM.PATIENT_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_NAMENull() {
                this[this.tableEXAMED_EXAM.PATIENT_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSEXNull() {
                return this.IsNull(this.tableEXAMED_EXAM.SEXColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSEXNull() {
                this[this.tableEXAMED_EXAM.SEXColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAGENull() {
                return this.IsNull(this.tableEXAMED_EXAM.AGEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAGENull() {
                this[this.tableEXAMED_EXAM.AGEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAGE_UNITNull() {
                return this.IsNull(this.tableEXAMED_EXAM.AGE_UNITColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAGE_UNITNull() {
                this[this.tableEXAMED_EXAM.AGE_UNITColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEPT_NAMENull() {
                return this.IsNull(this.tableEXAMED_EXAM.DEPT_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEPT_NAMENull() {
                this[this.tableEXAMED_EXAM.DEPT_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_CLASS_NAMENull() {
                return this.IsNull(this.tableEXAMED_EXAM.EXAM_CLASS_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_CLASS_NAMENull() {
                this[this.tableEXAMED_EXAM.EXAM_CLASS_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_ITEM_NAMENull() {
                return this.IsNull(this.tableEXAMED_EXAM.EXAM_ITEM_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_ITEM_NAMENull() {
                this[this.tableEXAMED_EXAM.EXAM_ITEM_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREQ_DEPT_NAMENull() {
                return this.IsNull(this.tableEXAMED_EXAM.REQ_DEPT_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREQ_DEPT_NAMENull() {
                this[this.tableEXAMED_EXAM.REQ_DEPT_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREQ_PHYSICIANNull() {
                return this.IsNull(this.tableEXAMED_EXAM.REQ_PHYSICIANColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREQ_PHYSICIANNull() {
                this[this.tableEXAMED_EXAM.REQ_PHYSICIANColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_DATE_TIMENull() {
                return this.IsNull(this.tableEXAMED_EXAM.EXAM_DATE_TIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_DATE_TIMENull() {
                this[this.tableEXAMED_EXAM.EXAM_DATE_TIMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEVICE_NAMENull() {
                return this.IsNull(this.tableEXAMED_EXAM.DEVICE_NAMEColumn);
            }
        }
    }
}

#pragma warning restore 1591
