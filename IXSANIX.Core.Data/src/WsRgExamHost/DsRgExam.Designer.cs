namespace IXSANIX.Core.Data.WsRgExamHost {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsRgExam : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class EXAM_APPOINTSDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BODY_WEIGHT_UNITColumn {
                get {
                    return this.columnBODY_WEIGHT_UNIT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SYSTOLIC_PRESSUREColumn {
                get {
                    return this.columnSYSTOLIC_PRESSURE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DIASTOLIC_PRESSUREColumn {
                get {
                    return this.columnDIASTOLIC_PRESSURE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRESSUR_UNITColumn {
                get {
                    return this.columnPRESSUR_UNIT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXAM_REASONColumn {
                get {
                    return this.columnEXAM_REASON;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PATIENT_SOURCEColumn {
                get {
                    return this.columnPATIENT_SOURCE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VISIT_IDColumn {
                get {
                    return this.columnVISIT_ID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn REQ_DEPT_NAMEColumn {
                get {
                    return this.columnREQ_DEPT_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn REQ_PHYSICIANColumn {
                get {
                    return this.columnREQ_PHYSICIAN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn REQ_MEMOColumn {
                get {
                    return this.columnREQ_MEMO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MEDICINE_HISTORYColumn {
                get {
                    return this.columnMEDICINE_HISTORY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PATIENT_STATEMENTColumn {
                get {
                    return this.columnPATIENT_STATEMENT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DISEASE_HISTORYColumn {
                get {
                    return this.columnDISEASE_HISTORY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEPT_NAMEColumn {
                get {
                    return this.columnDEPT_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AGE_UNIT_NAMEColumn {
                get {
                    return this.columnAGE_UNIT_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXAM_CLASS_NAMEColumn {
                get {
                    return this.columnEXAM_CLASS_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AGE_UNIT_IS_DEFAULTColumn {
                get {
                    return this.columnAGE_UNIT_IS_DEFAULT;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXAM_ITEM_NAMEColumn {
                get {
                    return this.columnEXAM_ITEM_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RACE_NAMEColumn {
                get {
                    return this.columnRACE_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SEX_NAMEColumn {
                get {
                    return this.columnSEX_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PATIENT_SOURCE_NAMEColumn {
                get {
                    return this.columnPATIENT_SOURCE_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DATE_OF_BIRTHColumn {
                get {
                    return this.columnDATE_OF_BIRTH;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CLIN_SYMPColumn {
                get {
                    return this.columnCLIN_SYMP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PHYS_SIGNColumn {
                get {
                    return this.columnPHYS_SIGN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RELEVANT_LAB_TESTColumn {
                get {
                    return this.columnRELEVANT_LAB_TEST;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RELEVANT_DIAGColumn {
                get {
                    return this.columnRELEVANT_DIAG;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WARD_NOColumn {
                get {
                    return this.columnWARD_NO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SICKBED_NOColumn {
                get {
                    return this.columnSICKBED_NO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn REQ_DATE_TIMEColumn {
                get {
                    return this.columnREQ_DATE_TIME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CUSTOM_1Column {
                get {
                    return this.columnCUSTOM_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CUSTOM_2Column {
                get {
                    return this.columnCUSTOM_2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BODY_HEIGHT_UNIT_NAMEColumn {
                get {
                    return this.columnBODY_HEIGHT_UNIT_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BODY_HEIGHT_UNIT_IS_DEFAULTColumn {
                get {
                    return this.columnBODY_HEIGHT_UNIT_IS_DEFAULT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BODY_WEIGHT_UNIT_IS_DEFAULTColumn {
                get {
                    return this.columnBODY_WEIGHT_UNIT_IS_DEFAULT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRESSURE_UNIT_NAMEColumn {
                get {
                    return this.columnPRESSURE_UNIT_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRESSURE_UNIT_IS_DEFAULTColumn {
                get {
                    return this.columnPRESSURE_UNIT_IS_DEFAULT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXAM_CLASS_IS_VALIDColumn {
                get {
                    return this.columnEXAM_CLASS_IS_VALID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXAM_ITEM_IS_VALIDColumn {
                get {
                    return this.columnEXAM_ITEM_IS_VALID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BODY_WEIGHT_UNIT_NAMEColumn {
                get {
                    return this.columnBODY_WEIGHT_UNIT_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BODY_HEIGHTColumn {
                get {
                    return this.columnBODY_HEIGHT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BODY_WEIGHTColumn {
                get {
                    return this.columnBODY_WEIGHT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_APPOINTSRow this[int index] {
                get {
                    return ((EXAM_APPOINTSRow)(this.Rows[index]));
                }
            }

            public event EXAM_APPOINTSRowChangeEventHandler EXAM_APPOINTSRowChanging {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.ke = (EXAM_APPOINTSRowChangeEventHandler)global::System.Delegate.Combine(this.ke, value);
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.ke = (EXAM_APPOINTSRowChangeEventHandler)global::System.Delegate.Remove(this.ke, value);
                }
            }
            
            public event EXAM_APPOINTSRowChangeEventHandler EXAM_APPOINTSRowChanged {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.kf = (EXAM_APPOINTSRowChangeEventHandler)global::System.Delegate.Combine(this.kf, value);
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.kf = (EXAM_APPOINTSRowChangeEventHandler)global::System.Delegate.Remove(this.kf, value);
                }
            }
            
            public event EXAM_APPOINTSRowChangeEventHandler EXAM_APPOINTSRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.kg = (EXAM_APPOINTSRowChangeEventHandler)global::System.Delegate.Combine(this.kg, value);
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.kg = (EXAM_APPOINTSRowChangeEventHandler)global::System.Delegate.Remove(this.kg, value);
                }
            }
            
            public event EXAM_APPOINTSRowChangeEventHandler EXAM_APPOINTSRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.kh = (EXAM_APPOINTSRowChangeEventHandler)global::System.Delegate.Combine(this.kh, value);
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.kh = (EXAM_APPOINTSRowChangeEventHandler)global::System.Delegate.Remove(this.kh, value);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEXAM_APPOINTSRow(EXAM_APPOINTSRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_APPOINTSRow AddEXAM_APPOINTSRow(string APPOINT_ID, string PERFORMED_BY, string EXAM_CLASS, string EXAM_ITEM, string PATIENT_ID, string PATIENT_NAME, string SEX, string RACE, string UNIT, string MAILING_ADDRESS, string ZIP_CODE, string PHONE_NUMBER, int AGE, int AGE_UNIT, int BODY_HEIGHT_UNIT, int BODY_WEIGHT_UNIT, int SYSTOLIC_PRESSURE, int DIASTOLIC_PRESSURE, int PRESSUR_UNIT, string EXAM_REASON, string PATIENT_SOURCE, string VISIT_ID, string REQ_DEPT_NAME, string REQ_PHYSICIAN, string REQ_MEMO, string MEDICINE_HISTORY, string PATIENT_STATEMENT, string DISEASE_HISTORY, string DEPT_NAME, string AGE_UNIT_NAME, string EXAM_CLASS_NAME, string AGE_UNIT_IS_DEFAULT, string EXAM_ITEM_NAME, string RACE_NAME, string SEX_NAME, string PATIENT_SOURCE_NAME, System.DateTime DATE_OF_BIRTH, string CLIN_SYMP, string PHYS_SIGN, string RELEVANT_LAB_TEST, string RELEVANT_DIAG, string WARD_NO, string SICKBED_NO, System.DateTime REQ_DATE_TIME, string CUSTOM_1, string CUSTOM_2, string BODY_HEIGHT_UNIT_NAME, string BODY_HEIGHT_UNIT_IS_DEFAULT, string BODY_WEIGHT_UNIT_IS_DEFAULT, string PRESSURE_UNIT_NAME, string PRESSURE_UNIT_IS_DEFAULT, string EXAM_CLASS_IS_VALID, string EXAM_ITEM_IS_VALID, string BODY_WEIGHT_UNIT_NAME, double BODY_HEIGHT, double BODY_WEIGHT) {
                EXAM_APPOINTSRow rowEXAM_APPOINTSRow = ((EXAM_APPOINTSRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        APPOINT_ID,
                        PERFORMED_BY,
                        EXAM_CLASS,
                        EXAM_ITEM,
                        PATIENT_ID,
                        PATIENT_NAME,
                        SEX,
                        RACE,
                        UNIT,
                        MAILING_ADDRESS,
                        ZIP_CODE,
                        PHONE_NUMBER,
                        AGE,
                        AGE_UNIT,
                        BODY_HEIGHT_UNIT,
                        BODY_WEIGHT_UNIT,
                        SYSTOLIC_PRESSURE,
                        DIASTOLIC_PRESSURE,
                        PRESSUR_UNIT,
                        EXAM_REASON,
                        PATIENT_SOURCE,
                        VISIT_ID,
                        REQ_DEPT_NAME,
                        REQ_PHYSICIAN,
                        REQ_MEMO,
                        MEDICINE_HISTORY,
                        PATIENT_STATEMENT,
                        DISEASE_HISTORY,
                        DEPT_NAME,
                        AGE_UNIT_NAME,
                        EXAM_CLASS_NAME,
                        AGE_UNIT_IS_DEFAULT,
                        EXAM_ITEM_NAME,
                        RACE_NAME,
                        SEX_NAME,
                        PATIENT_SOURCE_NAME,
                        DATE_OF_BIRTH,
                        CLIN_SYMP,
                        PHYS_SIGN,
                        RELEVANT_LAB_TEST,
                        RELEVANT_DIAG,
                        WARD_NO,
                        SICKBED_NO,
                        REQ_DATE_TIME,
                        CUSTOM_1,
                        CUSTOM_2,
                        BODY_HEIGHT_UNIT_NAME,
                        BODY_HEIGHT_UNIT_IS_DEFAULT,
                        BODY_WEIGHT_UNIT_IS_DEFAULT,
                        PRESSURE_UNIT_NAME,
                        PRESSURE_UNIT_IS_DEFAULT,
                        EXAM_CLASS_IS_VALID,
                        EXAM_ITEM_IS_VALID,
                        BODY_WEIGHT_UNIT_NAME,
                        BODY_HEIGHT,
                        BODY_WEIGHT};
                rowEXAM_APPOINTSRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowEXAM_APPOINTSRow);
                return rowEXAM_APPOINTSRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_APPOINTSRow FindByAPPOINT_IDPERFORMED_BYEXAM_CLASSEXAM_ITEM(string APPOINT_ID, string PERFORMED_BY, string EXAM_CLASS, string EXAM_ITEM) {
                return ((EXAM_APPOINTSRow)(this.Rows.Find(new object[] {
                            APPOINT_ID,
                            PERFORMED_BY,
                            EXAM_CLASS,
                            EXAM_ITEM})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EXAM_APPOINTSDataTable cln = ((EXAM_APPOINTSDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EXAM_APPOINTSDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAPPOINT_ID = base.Columns["APPOINT_ID"];
                this.columnPERFORMED_BY = base.Columns["PERFORMED_BY"];
                this.columnEXAM_CLASS = base.Columns["EXAM_CLASS"];
                this.columnEXAM_ITEM = base.Columns["EXAM_ITEM"];
                this.columnPATIENT_ID = base.Columns["PATIENT_ID"];
                this.columnPATIENT_NAME = base.Columns["PATIENT_NAME"];
                this.columnSEX = base.Columns["SEX"];
                this.columnRACE = base.Columns["RACE"];
                this.columnUNIT = base.Columns["UNIT"];
                this.columnMAILING_ADDRESS = base.Columns["MAILING_ADDRESS"];
                this.columnZIP_CODE = base.Columns["ZIP_CODE"];
                this.columnPHONE_NUMBER = base.Columns["PHONE_NUMBER"];
                this.columnAGE = base.Columns["AGE"];
                this.columnAGE_UNIT = base.Columns["AGE_UNIT"];
                this.columnBODY_HEIGHT_UNIT = base.Columns["BODY_HEIGHT_UNIT"];
                this.columnBODY_WEIGHT_UNIT = base.Columns["BODY_WEIGHT_UNIT"];
                this.columnSYSTOLIC_PRESSURE = base.Columns["SYSTOLIC_PRESSURE"];
                this.columnDIASTOLIC_PRESSURE = base.Columns["DIASTOLIC_PRESSURE"];
                this.columnPRESSUR_UNIT = base.Columns["PRESSUR_UNIT"];
                this.columnEXAM_REASON = base.Columns["EXAM_REASON"];
                this.columnPATIENT_SOURCE = base.Columns["PATIENT_SOURCE"];
                this.columnVISIT_ID = base.Columns["VISIT_ID"];
                this.columnREQ_DEPT_NAME = base.Columns["REQ_DEPT_NAME"];
                this.columnREQ_PHYSICIAN = base.Columns["REQ_PHYSICIAN"];
                this.columnREQ_MEMO = base.Columns["REQ_MEMO"];
                this.columnMEDICINE_HISTORY = base.Columns["MEDICINE_HISTORY"];
                this.columnPATIENT_STATEMENT = base.Columns["PATIENT_STATEMENT"];
                this.columnDISEASE_HISTORY = base.Columns["DISEASE_HISTORY"];
                this.columnDEPT_NAME = base.Columns["DEPT_NAME"];
                this.columnAGE_UNIT_NAME = base.Columns["AGE_UNIT_NAME"];
                this.columnEXAM_CLASS_NAME = base.Columns["EXAM_CLASS_NAME"];
                this.columnAGE_UNIT_IS_DEFAULT = base.Columns["AGE_UNIT_IS_DEFAULT"];
                this.columnEXAM_ITEM_NAME = base.Columns["EXAM_ITEM_NAME"];
                this.columnRACE_NAME = base.Columns["RACE_NAME"];
                this.columnSEX_NAME = base.Columns["SEX_NAME"];
                this.columnPATIENT_SOURCE_NAME = base.Columns["PATIENT_SOURCE_NAME"];
                this.columnDATE_OF_BIRTH = base.Columns["DATE_OF_BIRTH"];
                this.columnCLIN_SYMP = base.Columns["CLIN_SYMP"];
                this.columnPHYS_SIGN = base.Columns["PHYS_SIGN"];
                this.columnRELEVANT_LAB_TEST = base.Columns["RELEVANT_LAB_TEST"];
                this.columnRELEVANT_DIAG = base.Columns["RELEVANT_DIAG"];
                this.columnWARD_NO = base.Columns["WARD_NO"];
                this.columnSICKBED_NO = base.Columns["SICKBED_NO"];
                this.columnREQ_DATE_TIME = base.Columns["REQ_DATE_TIME"];
                this.columnCUSTOM_1 = base.Columns["CUSTOM_1"];
                this.columnCUSTOM_2 = base.Columns["CUSTOM_2"];
                this.columnBODY_HEIGHT_UNIT_NAME = base.Columns["BODY_HEIGHT_UNIT_NAME"];
                this.columnBODY_HEIGHT_UNIT_IS_DEFAULT = base.Columns["BODY_HEIGHT_UNIT_IS_DEFAULT"];
                this.columnBODY_WEIGHT_UNIT_IS_DEFAULT = base.Columns["BODY_WEIGHT_UNIT_IS_DEFAULT"];
                this.columnPRESSURE_UNIT_NAME = base.Columns["PRESSURE_UNIT_NAME"];
                this.columnPRESSURE_UNIT_IS_DEFAULT = base.Columns["PRESSURE_UNIT_IS_DEFAULT"];
                this.columnEXAM_CLASS_IS_VALID = base.Columns["EXAM_CLASS_IS_VALID"];
                this.columnEXAM_ITEM_IS_VALID = base.Columns["EXAM_ITEM_IS_VALID"];
                this.columnBODY_WEIGHT_UNIT_NAME = base.Columns["BODY_WEIGHT_UNIT_NAME"];
                this.columnBODY_HEIGHT = base.Columns["BODY_HEIGHT"];
                this.columnBODY_WEIGHT = base.Columns["BODY_WEIGHT"];
            }
        }
    }
}
