/*
 * Defines the EXAM_MASTER table of the DsUcSearch DataSet. It holds 45 typed columns, one
 * examination per row, keyed by EXAM_ID, and adds typed accessors, row factories, key lookup and
 * change events on top of System.Data.DataTable. InitClass builds the schema and its constraints
 * in a fixed column order, and the long AddEXAM_MASTERRow overload fills rows by position in that
 * same order, so the two must always change together. InitVars rebinds the cached column fields by
 * name when a table gets its schema some other way, as Clone does. Base row events are re-raised
 * as typed EXAM_MASTERRowChangeEvent notifications, and warning 1591 about missing XML comments is
 * suppressed for the file and restored at its end.
 */
#pragma warning disable 1591

namespace IXSANIX.Core.Data.WsUcSearchHost {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsUcSearch : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class EXAM_MASTERDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Cached references to this table's columns. InitClass sets each one when it builds
            /// the schema, and InitVars sets it again when an existing schema is rebound. Each
            /// ...Column property returns one of these fields directly, so a field left unset makes
            /// its property return null.
            /// </summary>
            private global::System.Data.DataColumn columnAPPOINT_ID;
            
            /// <summary>
            /// The key column: non-null, unique, at most 15 characters, and the only column of the
            /// primary key that FindByEXAM_ID searches through Rows.Find.
            /// </summary>
            private global::System.Data.DataColumn columnEXAM_ID;
            
            /// <summary>
            /// Required column of at most 8 characters. The long AddEXAM_MASTERRow overload has no
            /// string argument for it and takes its value from column 0 of a DEPT_LISTRow parent.
            /// </summary>
            private global::System.Data.DataColumn columnPERFORMED_BY;
            
            /// <summary>
            /// Required column of at most one character, filled by the long AddEXAM_MASTERRow
            /// overload from column 0 of an EXAM_CLASS_LISTRow parent.
            /// </summary>
            private global::System.Data.DataColumn columnEXAM_CLASS;
            
            /// <summary>
            /// Required column of at most 2 characters, passed directly as a string. A null
            /// argument therefore reaches a non-null column.
            /// </summary>
            private global::System.Data.DataColumn columnEXAM_ITEM;
            
            private global::System.Data.DataColumn columnPATIENT_ID;
            
            private global::System.Data.DataColumn columnPATIENT_NAME;
            
            /// <summary>
            /// At most one character. Unlike the other parent-derived columns, its value comes from
            /// column 2, not column 0, of a SEX_DICTRow parent.
            /// </summary>
            private global::System.Data.DataColumn columnSEX;
            
            /// <summary>
            /// One of four DateTime columns, with REQ_DATE_TIME, EXAM_DATE_TIME and
            /// REPORT_DATE_TIME. The long AddEXAM_MASTERRow overload takes non-nullable DateTime
            /// parameters, so a row added that way always gets a value in all four.
            /// </summary>
            private global::System.Data.DataColumn columnDATE_OF_BIRTH;
            
            private global::System.Data.DataColumn columnRACE;
            
            private global::System.Data.DataColumn columnUNIT;
            
            private global::System.Data.DataColumn columnMAILING_ADDRESS;
            
            private global::System.Data.DataColumn columnZIP_CODE;
            
            private global::System.Data.DataColumn columnPHONE_NUMBER;
            
            /// <summary>
            /// AGE, BODY_HEIGHT, BODY_WEIGHT, SYSTOLIC_PRESSURE and DIASTOLIC_PRESSURE are the
            /// table's only int columns. Each stores a bare number, and the unit travels in a
            /// separate string column of up to 8 characters.
            /// </summary>
            private global::System.Data.DataColumn columnAGE;
            
            private global::System.Data.DataColumn columnAGE_UNIT;
            
            private global::System.Data.DataColumn columnBODY_HEIGHT;
            
            private global::System.Data.DataColumn columnBODY_HEIGHT_UNIT;
            
            private global::System.Data.DataColumn columnBODY_WEIGHT;
            
            private global::System.Data.DataColumn columnBODY_WEIGHT_UNIT;
            
            private global::System.Data.DataColumn columnSYSTOLIC_PRESSURE;
            
            private global::System.Data.DataColumn columnDIASTOLIC_PRESSURE;
            
            /// <summary>
            /// One unit column serves both pressure values. The schema name is spelled
            /// PRESSUR_UNIT, so the InitVars lookup and any filter or expression must use that
            /// exact name.
            /// </summary>
            private global::System.Data.DataColumn columnPRESSUR_UNIT;
            
            private global::System.Data.DataColumn columnEXAM_REASON;
            
            private global::System.Data.DataColumn columnCLIN_SYMP;
            
            private global::System.Data.DataColumn columnPHYS_SIGN;
            
            private global::System.Data.DataColumn columnRELEVANT_LAB_TEST;
            
            private global::System.Data.DataColumn columnRELEVANT_DIAG;
            
            /// <summary>
            /// At most one character, filled by the long AddEXAM_MASTERRow overload from column 0
            /// of a PATIENT_SOURCE_DICTRow parent.
            /// </summary>
            private global::System.Data.DataColumn columnPATIENT_SOURCE;
            
            private global::System.Data.DataColumn columnVISIT_ID;
            
            private global::System.Data.DataColumn columnWARD_NO;
            
            private global::System.Data.DataColumn columnSICKBED_NO;
            
            private global::System.Data.DataColumn columnREQ_DATE_TIME;
            
            private global::System.Data.DataColumn columnREQ_DEPT_NAME;
            
            private global::System.Data.DataColumn columnREQ_PHYSICIAN;
            
            private global::System.Data.DataColumn columnREQ_MEMO;
            
            private global::System.Data.DataColumn columnDEVICE_ID;
            
            private global::System.Data.DataColumn columnEXAM_DATE_TIME;
            
            private global::System.Data.DataColumn columnTECHNICIAN;
            
            private global::System.Data.DataColumn columnREPORT_DATE_TIME;
            
            private global::System.Data.DataColumn columnREPORTER;
            
            private global::System.Data.DataColumn columnCLIN_DIAG;
            
            /// <summary>
            /// At most one character, filled by the long AddEXAM_MASTERRow overload from column 0
            /// of an EXAM_RESULT_STATUS_DICTRow parent. It sits at array position 42.
            /// </summary>
            private global::System.Data.DataColumn columnRESULT_STATUS;
            
            /// <summary>
            /// Two free-text columns of up to 100 characters each. They are last in column order,
            /// so they occupy positions 43 and 44 of every ItemArray built for this table.
            /// </summary>
            private global::System.Data.DataColumn columnCUSTOM_1;
            
            private global::System.Data.DataColumn columnCUSTOM_2;
            
            /// <summary>
            /// Column accessors return the cached field without any lookup. They are meant for
            /// typed code that needs a DataColumn object, for example to read a value with
            /// row[column] or to build a DataView sort, without repeating the name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn WARD_NOColumn {
                get {
                    return this.columnWARD_NO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn SICKBED_NOColumn {
                get {
                    return this.columnSICKBED_NO;
                }
            }
            
            /// <summary>
            /// Returns the DateTime request column. A row's value here is a DateTime or DBNull,
            /// never a string, so comparisons against it should use DateTime values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn REQ_DATE_TIMEColumn {
                get {
                    return this.columnREQ_DATE_TIME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn REQ_DEPT_NAMEColumn {
                get {
                    return this.columnREQ_DEPT_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn REQ_PHYSICIANColumn {
                get {
                    return this.columnREQ_PHYSICIAN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn REQ_MEMOColumn {
                get {
                    return this.columnREQ_MEMO;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn EXAM_DATE_TIMEColumn {
                get {
                    return this.columnEXAM_DATE_TIME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn TECHNICIANColumn {
                get {
                    return this.columnTECHNICIAN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn REPORT_DATE_TIMEColumn {
                get {
                    return this.columnREPORT_DATE_TIME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn REPORTERColumn {
                get {
                    return this.columnREPORTER;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn CLIN_DIAGColumn {
                get {
                    return this.columnCLIN_DIAG;
                }
            }
            
            /// <summary>
            /// Returns the one-character RESULT_STATUS column, whose values come from an
            /// EXAM_RESULT_STATUS_DICTRow parent when rows are added through the long overload.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn RESULT_STATUSColumn {
                get {
                    return this.columnRESULT_STATUS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn CUSTOM_1Column {
                get {
                    return this.columnCUSTOM_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public global::System.Data.DataColumn CUSTOM_2Column {
                get {
                    return this.columnCUSTOM_2;
                }
            }
            
            /// <summary>
            /// Browsable(false) hides this from designer property grids. The count is Rows.Count,
            /// which still includes rows marked Deleted until changes are accepted but excludes
            /// rows taken out with RemoveEXAM_MASTERRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Index must be between 0 and Count - 1, or the row collection throws. The cast holds
            /// because this table creates its rows through NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public EXAM_MASTERRow this[int index] {
                get {
                    return ((EXAM_MASTERRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed counterparts of the base RowChanging, RowChanged, RowDeleting and RowDeleted
            /// events. The On... overrides raise them only after the base events have fired, and
            /// pass the row already cast to EXAM_MASTERRow.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event EXAM_MASTERRowChangeEventHandler EXAM_MASTERRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event EXAM_MASTERRowChangeEventHandler EXAM_MASTERRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event EXAM_MASTERRowChangeEventHandler EXAM_MASTERRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public event EXAM_MASTERRowChangeEventHandler EXAM_MASTERRowDeleted;
            
            /// <summary>
            /// Adds a row that NewEXAM_MASTERRow created and the caller filled. The primary key and
            /// non-null rules from InitClass are checked as the row joins the table, and a row that
            /// already belongs to a table is rejected.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public void AddEXAM_MASTERRow(EXAM_MASTERRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds and adds a row in one call. Arguments go by position into an object array in
            /// the exact column order of InitClass. The five columns that come from parent rows
            /// start as null and are overwritten only when the matching parent is passed.
            /// Value-type arguments such as AGE or the DateTime fields cannot be null, so those
            /// columns always receive a value from this overload.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public EXAM_MASTERRow AddEXAM_MASTERRow(string APPOINT_ID, string EXAM_ID, DEPT_LISTRow parentDEPT_LISTRowByFK_EXAM_MASTER_DEPT_DICT, EXAM_CLASS_LISTRow parentEXAM_CLASS_LISTRowByFK_EXAM_MASTER_EXAM_CLASS_DICT, string EXAM_ITEM, string PATIENT_ID, string PATIENT_NAME, SEX_DICTRow parentSEX_DICTRowByFK_EXAM_MASTER_SEX_DICT, System.DateTime DATE_OF_BIRTH, string RACE, string UNIT, string MAILING_ADDRESS, string ZIP_CODE, string PHONE_NUMBER, int AGE, string AGE_UNIT, int BODY_HEIGHT, string BODY_HEIGHT_UNIT, int BODY_WEIGHT, string BODY_WEIGHT_UNIT, int SYSTOLIC_PRESSURE, int DIASTOLIC_PRESSURE, string PRESSUR_UNIT, string EXAM_REASON, string CLIN_SYMP, string PHYS_SIGN, string RELEVANT_LAB_TEST, string RELEVANT_DIAG, PATIENT_SOURCE_DICTRow parentPATIENT_SOURCE_DICTRowByFK_EXAM_MASTER_PATIENT_SOURCE_DICT, string VISIT_ID, string WARD_NO, string SICKBED_NO, System.DateTime REQ_DATE_TIME, string REQ_DEPT_NAME, string REQ_PHYSICIAN, string REQ_MEMO, string DEVICE_ID, System.DateTime EXAM_DATE_TIME, string TECHNICIAN, System.DateTime REPORT_DATE_TIME, string REPORTER, string CLIN_DIAG, EXAM_RESULT_STATUS_DICTRow parentEXAM_RESULT_STATUS_DICTRowByFK_EXAM_MASTER_EXAM_RESULT_STATUS_DICT, string CUSTOM_1, string CUSTOM_2) {
                // NewRow goes through NewRowFromBuilder, so this cast is valid. The row stays
                // detached, and is not counted or findable, until Rows.Add below.
                EXAM_MASTERRow rowEXAM_MASTERRow = ((EXAM_MASTERRow)(this.NewRow()));
                // Element order must match InitClass: position 2 is PERFORMED_BY, 3 EXAM_CLASS, 7
                // SEX, 28 PATIENT_SOURCE and 42 RESULT_STATUS, and their nulls are placeholders
                // for values read from parent rows. Inserting or reordering a column in InitClass
                // without the same change here shifts every later value into the wrong column.
                object[] columnValuesArray = new object[] {
                        APPOINT_ID,
                        EXAM_ID,
                        null,
                        null,
                        EXAM_ITEM,
                        PATIENT_ID,
                        PATIENT_NAME,
                        null,
                        DATE_OF_BIRTH,
                        RACE,
                        UNIT,
                        MAILING_ADDRESS,
                        ZIP_CODE,
                        PHONE_NUMBER,
                        AGE,
                        AGE_UNIT,
                        BODY_HEIGHT,
                        BODY_HEIGHT_UNIT,
                        BODY_WEIGHT,
                        BODY_WEIGHT_UNIT,
                        SYSTOLIC_PRESSURE,
                        DIASTOLIC_PRESSURE,
                        PRESSUR_UNIT,
                        EXAM_REASON,
                        CLIN_SYMP,
                        PHYS_SIGN,
                        RELEVANT_LAB_TEST,
                        RELEVANT_DIAG,
                        null,
                        VISIT_ID,
                        WARD_NO,
                        SICKBED_NO,
                        REQ_DATE_TIME,
                        REQ_DEPT_NAME,
                        REQ_PHYSICIAN,
                        REQ_MEMO,
                        DEVICE_ID,
                        EXAM_DATE_TIME,
                        TECHNICIAN,
                        REPORT_DATE_TIME,
                        REPORTER,
                        CLIN_DIAG,
                        null,
                        CUSTOM_1,
                        CUSTOM_2};
                // Each parent argument may be null. When it is given, only a value is copied by
                // position: for example, column 0 of the DEPT_LISTRow becomes slot 2,
                // PERFORMED_BY.
                if ((parentDEPT_LISTRowByFK_EXAM_MASTER_DEPT_DICT != null)) {
                    columnValuesArray[2] = parentDEPT_LISTRowByFK_EXAM_MASTER_DEPT_DICT[0];
                }
                if ((parentEXAM_CLASS_LISTRowByFK_EXAM_MASTER_EXAM_CLASS_DICT != null)) {
                    columnValuesArray[3] = parentEXAM_CLASS_LISTRowByFK_EXAM_MASTER_EXAM_CLASS_DICT[0];
                }
                // SEX_DICTRow contributes its column 2 rather than column 0, so a change to that
                // table's column order changes what lands in SEX.
                if ((parentSEX_DICTRowByFK_EXAM_MASTER_SEX_DICT != null)) {
                    columnValuesArray[7] = parentSEX_DICTRowByFK_EXAM_MASTER_SEX_DICT[2];
                }
                // Column 0 of the PATIENT_SOURCE_DICTRow goes to slot 28. The target holds at most
                // one character, so the copied value must fit that limit.
                if ((parentPATIENT_SOURCE_DICTRowByFK_EXAM_MASTER_PATIENT_SOURCE_DICT != null)) {
                    columnValuesArray[28] = parentPATIENT_SOURCE_DICTRowByFK_EXAM_MASTER_PATIENT_SOURCE_DICT[0];
                }
                // Column 0 of the EXAM_RESULT_STATUS_DICTRow goes to slot 42, RESULT_STATUS, again
                // limited to one character.
                if ((parentEXAM_RESULT_STATUS_DICTRowByFK_EXAM_MASTER_EXAM_RESULT_STATUS_DICT != null)) {
                    columnValuesArray[42] = parentEXAM_RESULT_STATUS_DICTRowByFK_EXAM_MASTER_EXAM_RESULT_STATUS_DICT[0];
                }
                // Assigning ItemArray sets every column in one step, matching array elements to
                // columns by position. A null element leaves that column without a value. If
                // DEPT_LIST or EXAM_CLASS_LIST is missing, PERFORMED_BY or EXAM_CLASS stays empty
                // even though InitClass marks both as non-null.
                rowEXAM_MASTERRow.ItemArray = columnValuesArray;
                // Adding the row runs the table's checks. A duplicate EXAM_ID, or no value in
                // EXAM_ID, PERFORMED_BY, EXAM_CLASS or EXAM_ITEM, makes Rows.Add throw while
                // constraints are enforced, and the row is then not added. On success, the
                // RowChanging and RowChanged events fire with the Add action.
                this.Rows.Add(rowEXAM_MASTERRow);
                return rowEXAM_MASTERRow;
            }
            
            /// <summary>
            /// Searches through the primary key that InitClass's UniqueConstraint defines and
            /// returns null when no row has this EXAM_ID. String matching follows the table's
            /// CaseSensitive setting.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public EXAM_MASTERRow FindByEXAM_ID(string EXAM_ID) {
                return ((EXAM_MASTERRow)(this.Rows.Find(new object[] {
                            EXAM_ID})));
            }
            
            /// <summary>
            /// Enumerates Rows in collection order as plain objects, including rows marked Deleted.
            /// A foreach over the table needs a cast or a typed loop variable, and adding or
            /// removing rows during the loop invalidates the enumerator.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone makes the copy through CreateInstance and copies the schema and
            /// constraints but no rows. InitVars then points the copy's cached column fields at the
            /// copy's own Columns collection, so its ...Column accessors describe the copy and not
            /// this table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                EXAM_MASTERDataTable cln = ((EXAM_MASTERDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// DataTable calls this when it needs a new table of the same kind, as in Clone, so
            /// copies stay EXAM_MASTERDataTable instead of a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EXAM_MASTERDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            internal void InitVars() {
                this.columnAPPOINT_ID = base.Columns["APPOINT_ID"];
                this.columnEXAM_ID = base.Columns["EXAM_ID"];
                this.columnPERFORMED_BY = base.Columns["PERFORMED_BY"];
                this.columnEXAM_CLASS = base.Columns["EXAM_CLASS"];
                this.columnEXAM_ITEM = base.Columns["EXAM_ITEM"];
                this.columnPATIENT_ID = base.Columns["PATIENT_ID"];
                this.columnPATIENT_NAME = base.Columns["PATIENT_NAME"];
                this.columnSEX = base.Columns["SEX"];
                this.columnDATE_OF_BIRTH = base.Columns["DATE_OF_BIRTH"];
                this.columnRACE = base.Columns["RACE"];
                this.columnUNIT = base.Columns["UNIT"];
                this.columnMAILING_ADDRESS = base.Columns["MAILING_ADDRESS"];
                this.columnZIP_CODE = base.Columns["ZIP_CODE"];
                this.columnPHONE_NUMBER = base.Columns["PHONE_NUMBER"];
                this.columnAGE = base.Columns["AGE"];
                this.columnAGE_UNIT = base.Columns["AGE_UNIT"];
                this.columnBODY_HEIGHT = base.Columns["BODY_HEIGHT"];
                this.columnBODY_HEIGHT_UNIT = base.Columns["BODY_HEIGHT_UNIT"];
                this.columnBODY_WEIGHT = base.Columns["BODY_WEIGHT"];
                this.columnBODY_WEIGHT_UNIT = base.Columns["BODY_WEIGHT_UNIT"];
                this.columnSYSTOLIC_PRESSURE = base.Columns["SYSTOLIC_PRESSURE"];
                this.columnDIASTOLIC_PRESSURE = base.Columns["DIASTOLIC_PRESSURE"];
                this.columnPRESSUR_UNIT = base.Columns["PRESSUR_UNIT"];
                this.columnEXAM_REASON = base.Columns["EXAM_REASON"];
                this.columnCLIN_SYMP = base.Columns["CLIN_SYMP"];
                this.columnPHYS_SIGN = base.Columns["PHYS_SIGN"];
                this.columnRELEVANT_LAB_TEST = base.Columns["RELEVANT_LAB_TEST"];
                this.columnRELEVANT_DIAG = base.Columns["RELEVANT_DIAG"];
                this.columnPATIENT_SOURCE = base.Columns["PATIENT_SOURCE"];
                this.columnVISIT_ID = base.Columns["VISIT_ID"];
                this.columnWARD_NO = base.Columns["WARD_NO"];
                this.columnSICKBED_NO = base.Columns["SICKBED_NO"];
                this.columnREQ_DATE_TIME = base.Columns["REQ_DATE_TIME"];
                this.columnREQ_DEPT_NAME = base.Columns["REQ_DEPT_NAME"];
                this.columnREQ_PHYSICIAN = base.Columns["REQ_PHYSICIAN"];
                this.columnREQ_MEMO = base.Columns["REQ_MEMO"];
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnEXAM_DATE_TIME = base.Columns["EXAM_DATE_TIME"];
                this.columnTECHNICIAN = base.Columns["TECHNICIAN"];
                this.columnREPORT_DATE_TIME = base.Columns["REPORT_DATE_TIME"];
                this.columnREPORTER = base.Columns["REPORTER"];
                this.columnCLIN_DIAG = base.Columns["CLIN_DIAG"];
                this.columnRESULT_STATUS = base.Columns["RESULT_STATUS"];
                this.columnCUSTOM_1 = base.Columns["CUSTOM_1"];
                this.columnCUSTOM_2 = base.Columns["CUSTOM_2"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            private void InitClass() {
                // Each column is a stored value with no expression and MappingType.Element, so XML
                // written from the DataSet puts each value in a child element of the row.
                this.columnAPPOINT_ID = new global::System.Data.DataColumn("APPOINT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPPOINT_ID);
                this.columnEXAM_ID = new global::System.Data.DataColumn("EXAM_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXAM_ID);
                this.columnPERFORMED_BY = new global::System.Data.DataColumn("PERFORMED_BY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERFORMED_BY);
                this.columnEXAM_CLASS = new global::System.Data.DataColumn("EXAM_CLASS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXAM_CLASS);
                this.columnEXAM_ITEM = new global::System.Data.DataColumn("EXAM_ITEM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXAM_ITEM);
                this.columnPATIENT_ID = new global::System.Data.DataColumn("PATIENT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPATIENT_ID);
                this.columnPATIENT_NAME = new global::System.Data.DataColumn("PATIENT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPATIENT_NAME);
                this.columnSEX = new global::System.Data.DataColumn("SEX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEX);
                // A DateTime column. Values assigned to it must convert to DateTime, and a string
                // that does not convert is rejected when it is set.
                this.columnDATE_OF_BIRTH = new global::System.Data.DataColumn("DATE_OF_BIRTH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATE_OF_BIRTH);
                this.columnRACE = new global::System.Data.DataColumn("RACE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRACE);
                this.columnUNIT = new global::System.Data.DataColumn("UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUNIT);
                this.columnMAILING_ADDRESS = new global::System.Data.DataColumn("MAILING_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMAILING_ADDRESS);
                this.columnZIP_CODE = new global::System.Data.DataColumn("ZIP_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZIP_CODE);
                this.columnPHONE_NUMBER = new global::System.Data.DataColumn("PHONE_NUMBER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPHONE_NUMBER);
                // An int column. A value that does not fit in Int32 cannot be stored in it.
                this.columnAGE = new global::System.Data.DataColumn("AGE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAGE);
                this.columnAGE_UNIT = new global::System.Data.DataColumn("AGE_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAGE_UNIT);
                this.columnBODY_HEIGHT = new global::System.Data.DataColumn("BODY_HEIGHT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBODY_HEIGHT);
                this.columnBODY_HEIGHT_UNIT = new global::System.Data.DataColumn("BODY_HEIGHT_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBODY_HEIGHT_UNIT);
                this.columnBODY_WEIGHT = new global::System.Data.DataColumn("BODY_WEIGHT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBODY_WEIGHT);
                this.columnBODY_WEIGHT_UNIT = new global::System.Data.DataColumn("BODY_WEIGHT_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBODY_WEIGHT_UNIT);
                this.columnSYSTOLIC_PRESSURE = new global::System.Data.DataColumn("SYSTOLIC_PRESSURE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSYSTOLIC_PRESSURE);
                this.columnDIASTOLIC_PRESSURE = new global::System.Data.DataColumn("DIASTOLIC_PRESSURE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIASTOLIC_PRESSURE);
                this.columnPRESSUR_UNIT = new global::System.Data.DataColumn("PRESSUR_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRESSUR_UNIT);
                this.columnEXAM_REASON = new global::System.Data.DataColumn("EXAM_REASON", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXAM_REASON);
                this.columnCLIN_SYMP = new global::System.Data.DataColumn("CLIN_SYMP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCLIN_SYMP);
                this.columnPHYS_SIGN = new global::System.Data.DataColumn("PHYS_SIGN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPHYS_SIGN);
                this.columnRELEVANT_LAB_TEST = new global::System.Data.DataColumn("RELEVANT_LAB_TEST", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRELEVANT_LAB_TEST);
                this.columnRELEVANT_DIAG = new global::System.Data.DataColumn("RELEVANT_DIAG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRELEVANT_DIAG);
                this.columnPATIENT_SOURCE = new global::System.Data.DataColumn("PATIENT_SOURCE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPATIENT_SOURCE);
                this.columnVISIT_ID = new global::System.Data.DataColumn("VISIT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVISIT_ID);
                this.columnWARD_NO = new global::System.Data.DataColumn("WARD_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWARD_NO);
                this.columnSICKBED_NO = new global::System.Data.DataColumn("SICKBED_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSICKBED_NO);
                // The request, exam and report timestamps are separate DateTime columns. Nothing
                // here requires any order among them.
                this.columnREQ_DATE_TIME = new global::System.Data.DataColumn("REQ_DATE_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQ_DATE_TIME);
                this.columnREQ_DEPT_NAME = new global::System.Data.DataColumn("REQ_DEPT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQ_DEPT_NAME);
                this.columnREQ_PHYSICIAN = new global::System.Data.DataColumn("REQ_PHYSICIAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQ_PHYSICIAN);
                this.columnREQ_MEMO = new global::System.Data.DataColumn("REQ_MEMO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQ_MEMO);
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnEXAM_DATE_TIME = new global::System.Data.DataColumn("EXAM_DATE_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXAM_DATE_TIME);
                this.columnTECHNICIAN = new global::System.Data.DataColumn("TECHNICIAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTECHNICIAN);
                this.columnREPORT_DATE_TIME = new global::System.Data.DataColumn("REPORT_DATE_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREPORT_DATE_TIME);
                this.columnREPORTER = new global::System.Data.DataColumn("REPORTER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREPORTER);
                this.columnCLIN_DIAG = new global::System.Data.DataColumn("CLIN_DIAG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCLIN_DIAG);
                this.columnRESULT_STATUS = new global::System.Data.DataColumn("RESULT_STATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESULT_STATUS);
                this.columnCUSTOM_1 = new global::System.Data.DataColumn("CUSTOM_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCUSTOM_1);
                this.columnCUSTOM_2 = new global::System.Data.DataColumn("CUSTOM_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCUSTOM_2);
                // Passing true for isPrimaryKey makes EXAM_ID the table's PrimaryKey as well as
                // unique. Rows.Find in FindByEXAM_ID depends on that key, and it is the only
                // constraint the table declares.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEXAM_ID}, true));
                // MaxLength limits string values in characters: with a limit of 50, an APPOINT_ID
                // of 51 characters is rejected. Columns that get no MaxLength here, which are all
                // the int and DateTime ones, keep the default of no limit.
                this.columnAPPOINT_ID.MaxLength = 50;
                // Column-level non-null and unique settings that match the primary key constraint
                // above, so EXAM_ID must be present and distinct in every row.
                this.columnEXAM_ID.AllowDBNull = false;
                this.columnEXAM_ID.Unique = true;
                this.columnEXAM_ID.MaxLength = 15;
                // PERFORMED_BY, EXAM_CLASS and EXAM_ITEM are the other required columns. The first
                // two are filled only from parent rows in the long AddEXAM_MASTERRow overload, so
                // a null parent argument there leaves a required column empty.
                this.columnPERFORMED_BY.AllowDBNull = false;
                this.columnPERFORMED_BY.MaxLength = 8;
                this.columnEXAM_CLASS.AllowDBNull = false;
                this.columnEXAM_CLASS.MaxLength = 1;
                this.columnEXAM_ITEM.AllowDBNull = false;
                this.columnEXAM_ITEM.MaxLength = 2;
                this.columnPATIENT_ID.MaxLength = 50;
                this.columnPATIENT_NAME.MaxLength = 20;
                // SEX, like EXAM_CLASS, PATIENT_SOURCE and RESULT_STATUS, holds one character.
                // Values copied from the parent dictionary rows into these columns must fit that
                // width.
                this.columnSEX.MaxLength = 1;
                this.columnRACE.MaxLength = 20;
                this.columnUNIT.MaxLength = 40;
                this.columnMAILING_ADDRESS.MaxLength = 40;
                this.columnZIP_CODE.MaxLength = 6;
                this.columnPHONE_NUMBER.MaxLength = 16;
                this.columnAGE_UNIT.MaxLength = 8;
                this.columnBODY_HEIGHT_UNIT.MaxLength = 8;
                this.columnBODY_WEIGHT_UNIT.MaxLength = 8;
                this.columnPRESSUR_UNIT.MaxLength = 8;
                // The free-text clinical columns allow 200 or 400 characters, and CLIN_DIAG allows
                // 100. These are the widest string columns in the table.
                this.columnEXAM_REASON.MaxLength = 200;
                this.columnCLIN_SYMP.MaxLength = 400;
                this.columnPHYS_SIGN.MaxLength = 400;
                this.columnRELEVANT_LAB_TEST.MaxLength = 200;
                this.columnRELEVANT_DIAG.MaxLength = 400;
                this.columnPATIENT_SOURCE.MaxLength = 1;
                this.columnVISIT_ID.MaxLength = 50;
                this.columnWARD_NO.MaxLength = 20;
                this.columnSICKBED_NO.MaxLength = 10;
                this.columnREQ_DEPT_NAME.MaxLength = 20;
                this.columnREQ_PHYSICIAN.MaxLength = 20;
                this.columnREQ_MEMO.MaxLength = 400;
                this.columnDEVICE_ID.MaxLength = 15;
                this.columnTECHNICIAN.MaxLength = 20;
                this.columnREPORTER.MaxLength = 20;
                this.columnCLIN_DIAG.MaxLength = 100;
                this.columnRESULT_STATUS.MaxLength = 1;
                this.columnCUSTOM_1.MaxLength = 100;
                this.columnCUSTOM_2.MaxLength = 100;
            }
            
            /// <summary>
            /// Creates a detached row with the schema's defaults. It is not in Rows, not counted
            /// and not findable until it is passed to AddEXAM_MASTERRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public EXAM_MASTERRow NewEXAM_MASTERRow() {
                return ((EXAM_MASTERRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this for each row it creates for this table, including rows it loads
            /// or imports. That is what makes the EXAM_MASTERRow casts in this table valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EXAM_MASTERRow(builder);
            }
            
            /// <summary>
            /// Tells DataTable which row class this table uses, for example when it creates arrays
            /// of rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(EXAM_MASTERRow);
            }
            
            /// <summary>
            /// The base handler runs first, so the untyped RowChanged event fires before the typed
            /// one. The typed event is raised only when a handler is attached, and e.Action, such
            /// as Add, Change or Commit, passes through unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.EXAM_MASTERRowChanged != null)) {
                    this.EXAM_MASTERRowChanged(this, new EXAM_MASTERRowChangeEvent(((EXAM_MASTERRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs before a change is applied. As with the untyped event, an exception thrown by a
            /// typed handler stops the change from being applied.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.EXAM_MASTERRowChanging != null)) {
                    this.EXAM_MASTERRowChanging(this, new EXAM_MASTERRowChangeEvent(((EXAM_MASTERRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires after a row has been deleted. The row is then in the Deleted state, so reading
            /// its current values from a handler throws; only original values can be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.EXAM_MASTERRowDeleted != null)) {
                    this.EXAM_MASTERRowDeleted(this, new EXAM_MASTERRowChangeEvent(((EXAM_MASTERRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before the delete takes effect, while the row's current values can still be
            /// read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.EXAM_MASTERRowDeleting != null)) {
                    this.EXAM_MASTERRowDeleting(this, new EXAM_MASTERRowChangeEvent(((EXAM_MASTERRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Takes the row out of Rows entirely, unlike DataRow.Delete, which only marks it. No
            /// Deleted row stays behind for a later update to act on, and the row can no longer be
            /// found or counted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public void RemoveEXAM_MASTERRow(EXAM_MASTERRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591
