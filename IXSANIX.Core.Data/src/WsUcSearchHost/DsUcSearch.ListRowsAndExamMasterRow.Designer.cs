#pragma warning disable 1591

namespace IXSANIX.Core.Data.WsUcSearchHost {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DsUcSearch")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class DsUcSearch : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class DEPT_LISTRow : global::System.Data.DataRow {
            
            private DEPT_LISTDataTable tableDEPT_LIST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEPT_LISTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEPT_LIST = ((DEPT_LISTDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEPT_CODE {
                get {
                    return ((string)(this[this.tableDEPT_LIST.DEPT_CODEColumn]));
                }
                set {
                    this[this.tableDEPT_LIST.DEPT_CODEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEPT_NAME {
                get {
                    return ((string)(this[this.tableDEPT_LIST.DEPT_NAMEColumn]));
                }
                set {
                    this[this.tableDEPT_LIST.DEPT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_MASTERRow[] GetEXAM_MASTERRows() {
                if ((this.Table.ChildRelations["FK_EXAM_MASTER_DEPT_DICT"] == null)) {
                    return new EXAM_MASTERRow[0];
                }
                else {
                    return ((EXAM_MASTERRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EXAM_MASTER_DEPT_DICT"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EXAM_CLASS_LISTRow : global::System.Data.DataRow {
            
            private EXAM_CLASS_LISTDataTable tableEXAM_CLASS_LIST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EXAM_CLASS_LISTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEXAM_CLASS_LIST = ((EXAM_CLASS_LISTDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_CLASS_CODE {
                get {
                    return ((string)(this[this.tableEXAM_CLASS_LIST.EXAM_CLASS_CODEColumn]));
                }
                set {
                    this[this.tableEXAM_CLASS_LIST.EXAM_CLASS_CODEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_CLASS_NAME {
                get {
                    return ((string)(this[this.tableEXAM_CLASS_LIST.EXAM_CLASS_NAMEColumn]));
                }
                set {
                    this[this.tableEXAM_CLASS_LIST.EXAM_CLASS_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SELECTED {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_CLASS_LIST.SELECTEDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SELECTED\' in table \'EXAM_CLASS_LIST\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_CLASS_LIST.SELECTEDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSELECTEDNull() {
                return this.IsNull(this.tableEXAM_CLASS_LIST.SELECTEDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSELECTEDNull() {
                this[this.tableEXAM_CLASS_LIST.SELECTEDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_MASTERRow[] GetEXAM_MASTERRows() {
                if ((this.Table.ChildRelations["FK_EXAM_MASTER_EXAM_CLASS_DICT"] == null)) {
                    return new EXAM_MASTERRow[0];
                }
                else {
                    return ((EXAM_MASTERRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EXAM_MASTER_EXAM_CLASS_DICT"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EXAM_MASTERRow : global::System.Data.DataRow {
            
            private EXAM_MASTERDataTable tableEXAM_MASTER;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EXAM_MASTERRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEXAM_MASTER = ((EXAM_MASTERDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string APPOINT_ID {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.APPOINT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'APPOINT_ID\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.APPOINT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_ID {
                get {
                    return ((string)(this[this.tableEXAM_MASTER.EXAM_IDColumn]));
                }
                set {
                    this[this.tableEXAM_MASTER.EXAM_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PERFORMED_BY {
                get {
                    return ((string)(this[this.tableEXAM_MASTER.PERFORMED_BYColumn]));
                }
                set {
                    this[this.tableEXAM_MASTER.PERFORMED_BYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_CLASS {
                get {
                    return ((string)(this[this.tableEXAM_MASTER.EXAM_CLASSColumn]));
                }
                set {
                    this[this.tableEXAM_MASTER.EXAM_CLASSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_ITEM {
                get {
                    return ((string)(this[this.tableEXAM_MASTER.EXAM_ITEMColumn]));
                }
                set {
                    this[this.tableEXAM_MASTER.EXAM_ITEMColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_ID {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.PATIENT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_ID\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.PATIENT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.PATIENT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.PATIENT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEX {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.SEXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SEX\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.SEXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DATE_OF_BIRTH {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEXAM_MASTER.DATE_OF_BIRTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DATE_OF_BIRTH\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.DATE_OF_BIRTHColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RACE {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.RACEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RACE\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.RACEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UNIT {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UNIT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.UNITColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MAILING_ADDRESS {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.MAILING_ADDRESSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MAILING_ADDRESS\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.MAILING_ADDRESSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ZIP_CODE {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.ZIP_CODEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ZIP_CODE\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.ZIP_CODEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PHONE_NUMBER {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.PHONE_NUMBERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PHONE_NUMBER\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.PHONE_NUMBERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AGE {
                get {
                    try {
                        return ((int)(this[this.tableEXAM_MASTER.AGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AGE\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.AGEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AGE_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.AGE_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AGE_UNIT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.AGE_UNITColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BODY_HEIGHT {
                get {
                    try {
                        return ((int)(this[this.tableEXAM_MASTER.BODY_HEIGHTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BODY_HEIGHT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.BODY_HEIGHTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BODY_HEIGHT_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.BODY_HEIGHT_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BODY_HEIGHT_UNIT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.BODY_HEIGHT_UNITColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BODY_WEIGHT {
                get {
                    try {
                        return ((int)(this[this.tableEXAM_MASTER.BODY_WEIGHTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BODY_WEIGHT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.BODY_WEIGHTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BODY_WEIGHT_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.BODY_WEIGHT_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BODY_WEIGHT_UNIT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.BODY_WEIGHT_UNITColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SYSTOLIC_PRESSURE {
                get {
                    try {
                        return ((int)(this[this.tableEXAM_MASTER.SYSTOLIC_PRESSUREColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SYSTOLIC_PRESSURE\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.SYSTOLIC_PRESSUREColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DIASTOLIC_PRESSURE {
                get {
                    try {
                        return ((int)(this[this.tableEXAM_MASTER.DIASTOLIC_PRESSUREColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DIASTOLIC_PRESSURE\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.DIASTOLIC_PRESSUREColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PRESSUR_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.PRESSUR_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRESSUR_UNIT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.PRESSUR_UNITColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_REASON {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.EXAM_REASONColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_REASON\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.EXAM_REASONColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CLIN_SYMP {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.CLIN_SYMPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CLIN_SYMP\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.CLIN_SYMPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PHYS_SIGN {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.PHYS_SIGNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PHYS_SIGN\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.PHYS_SIGNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RELEVANT_LAB_TEST {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.RELEVANT_LAB_TESTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RELEVANT_LAB_TEST\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.RELEVANT_LAB_TESTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RELEVANT_DIAG {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.RELEVANT_DIAGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RELEVANT_DIAG\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.RELEVANT_DIAGColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_SOURCE {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.PATIENT_SOURCEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_SOURCE\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.PATIENT_SOURCEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VISIT_ID {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.VISIT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VISIT_ID\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.VISIT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WARD_NO {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.WARD_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WARD_NO\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.WARD_NOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SICKBED_NO {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.SICKBED_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SICKBED_NO\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.SICKBED_NOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime REQ_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEXAM_MASTER.REQ_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_DATE_TIME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.REQ_DATE_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REQ_DEPT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.REQ_DEPT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_DEPT_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.REQ_DEPT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REQ_PHYSICIAN {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.REQ_PHYSICIANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_PHYSICIAN\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.REQ_PHYSICIANColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REQ_MEMO {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.REQ_MEMOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_MEMO\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.REQ_MEMOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_ID {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.DEVICE_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EXAM_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEXAM_MASTER.EXAM_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_DATE_TIME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.EXAM_DATE_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TECHNICIAN {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.TECHNICIANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TECHNICIAN\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.TECHNICIANColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime REPORT_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEXAM_MASTER.REPORT_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REPORT_DATE_TIME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.REPORT_DATE_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REPORTER {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.REPORTERColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REPORTER\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.REPORTERColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CLIN_DIAG {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.CLIN_DIAGColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CLIN_DIAG\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.CLIN_DIAGColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RESULT_STATUS {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.RESULT_STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RESULT_STATUS\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.RESULT_STATUSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CUSTOM_1 {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.CUSTOM_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CUSTOM_1\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.CUSTOM_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CUSTOM_2 {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.CUSTOM_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CUSTOM_2\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.CUSTOM_2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEPT_LISTRow DEPT_LISTRow {
                get {
                    return ((DEPT_LISTRow)(this.GetParentRow(this.Table.ParentRelations["FK_EXAM_MASTER_DEPT_DICT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EXAM_MASTER_DEPT_DICT"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_CLASS_LISTRow EXAM_CLASS_LISTRow {
                get {
                    return ((EXAM_CLASS_LISTRow)(this.GetParentRow(this.Table.ParentRelations["FK_EXAM_MASTER_EXAM_CLASS_DICT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EXAM_MASTER_EXAM_CLASS_DICT"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PATIENT_SOURCE_DICTRow PATIENT_SOURCE_DICTRow {
                get {
                    return ((PATIENT_SOURCE_DICTRow)(this.GetParentRow(this.Table.ParentRelations["FK_EXAM_MASTER_PATIENT_SOURCE_DICT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EXAM_MASTER_PATIENT_SOURCE_DICT"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_RESULT_STATUS_DICTRow EXAM_RESULT_STATUS_DICTRow {
                get {
                    return ((EXAM_RESULT_STATUS_DICTRow)(this.GetParentRow(this.Table.ParentRelations["FK_EXAM_MASTER_EXAM_RESULT_STATUS_DICT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EXAM_MASTER_EXAM_RESULT_STATUS_DICT"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEVICE_LISTRow DEVICE_LISTRow {
                get {
                    return ((DEVICE_LISTRow)(this.GetParentRow(this.Table.ParentRelations["FK_EXAM_MASTER_DEPT_DICT1"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EXAM_MASTER_DEPT_DICT1"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SEX_DICTRow SEX_DICTRow {
                get {
                    return ((SEX_DICTRow)(this.GetParentRow(this.Table.ParentRelations["FK_EXAM_MASTER_SEX_DICT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EXAM_MASTER_SEX_DICT"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAPPOINT_IDNull() {
                return this.IsNull(this.tableEXAM_MASTER.APPOINT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAPPOINT_IDNull() {
                this[this.tableEXAM_MASTER.APPOINT_IDColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
