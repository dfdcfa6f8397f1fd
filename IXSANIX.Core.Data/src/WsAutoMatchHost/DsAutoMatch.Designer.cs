namespace IXSANIX.Core.Data.WsAutoMatchHost {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsAutoMatch : global::System.Data.DataSet {

        public partial class PATIENT_SOURCE_DICTDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsAutoMatch ds = new DsAutoMatch();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "PATIENT_SOURCE_DICTDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }

        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EXAM_MASTERDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnAPPOINT_ID;

            private global::System.Data.DataColumn columnPATIENT_ID;

            private global::System.Data.DataColumn columnVISIT_ID;

            private global::System.Data.DataColumn columnPATIENT_NAME;

            private global::System.Data.DataColumn columnDEVICE_ID;

            private global::System.Data.DataColumn columnEXAM_DATE_TIME;

            private global::System.Data.DataColumn columnAGE;

            private global::System.Data.DataColumn columnBODY_HEIGHT;

            private global::System.Data.DataColumn columnBODY_WEIGHT;

            private global::System.Data.DataColumn columnSYSTOLIC_PRESSURE;

            private global::System.Data.DataColumn columnDIASTOLIC_PRESSURE;

            private global::System.Data.DataColumn columnDATE_OF_BIRTH;

            private global::System.Data.DataColumn columnRESULT_STATUS;

            private global::System.Data.DataColumn columnMEDICINE_HISTORY;

            private global::System.Data.DataColumn columnPATIENT_STATEMENT;

            private global::System.Data.DataColumn columnDISEASE_HISTORY;

            private global::System.Data.DataColumn columnPERFORMED_BY;

            private global::System.Data.DataColumn columnEXAM_CLASS;

            private global::System.Data.DataColumn columnEXAM_ITEM;

            private global::System.Data.DataColumn columnSEX;

            private global::System.Data.DataColumn columnRACE;

            private global::System.Data.DataColumn columnPATIENT_SOURCE;

            private global::System.Data.DataColumn columnWARD_NO;

            private global::System.Data.DataColumn columnSICKBED_NO;

            private global::System.Data.DataColumn columnREQ_DATE_TIME;

            private global::System.Data.DataColumn columnREQ_DEPT_NAME;

            private global::System.Data.DataColumn columnREQ_PHYSICIAN;

            private global::System.Data.DataColumn columnTECHNICIAN;

            private global::System.Data.DataColumn columnREPORT_DATE_TIME;

            private global::System.Data.DataColumn columnREPORTER;

            private global::System.Data.DataColumn columnSEVERITY;

            private global::System.Data.DataColumn columnDIAG_RESULT;

            private global::System.Data.DataColumn columnEXAM_ID;

            private global::System.Data.DataColumn columnAGE_UNIT;

            private global::System.Data.DataColumn columnBODY_HEIGHT_UNIT;

            private global::System.Data.DataColumn columnBODY_WEIGHT_UNIT;

            private global::System.Data.DataColumn columnPRESSUR_UNIT;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_MASTERDataTable() {
                this.TableName = "EXAM_MASTER";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EXAM_MASTERDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected EXAM_MASTERDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn APPOINT_IDColumn {
                get {
                    return this.columnAPPOINT_ID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PATIENT_IDColumn {
                get {
                    return this.columnPATIENT_ID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VISIT_IDColumn {
                get {
                    return this.columnVISIT_ID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PATIENT_NAMEColumn {
                get {
                    return this.columnPATIENT_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DEVICE_IDColumn {
                get {
                    return this.columnDEVICE_ID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXAM_DATE_TIMEColumn {
                get {
                    return this.columnEXAM_DATE_TIME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AGEColumn {
                get {
                    return this.columnAGE;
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
            public global::System.Data.DataColumn DATE_OF_BIRTHColumn {
                get {
                    return this.columnDATE_OF_BIRTH;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RESULT_STATUSColumn {
                get {
                    return this.columnRESULT_STATUS;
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
            public global::System.Data.DataColumn PERFORMED_BYColumn {
                get {
                    return this.columnPERFORMED_BY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXAM_CLASSColumn {
                get {
                    return this.columnEXAM_CLASS;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXAM_ITEMColumn {
                get {
                    return this.columnEXAM_ITEM;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SEXColumn {
                get {
                    return this.columnSEX;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RACEColumn {
                get {
                    return this.columnRACE;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PATIENT_SOURCEColumn {
                get {
                    return this.columnPATIENT_SOURCE;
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
            public global::System.Data.DataColumn TECHNICIANColumn {
                get {
                    return this.columnTECHNICIAN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn REPORT_DATE_TIMEColumn {
                get {
                    return this.columnREPORT_DATE_TIME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn REPORTERColumn {
                get {
                    return this.columnREPORTER;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SEVERITYColumn {
                get {
                    return this.columnSEVERITY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DIAG_RESULTColumn {
                get {
                    return this.columnDIAG_RESULT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EXAM_IDColumn {
                get {
                    return this.columnEXAM_ID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AGE_UNITColumn {
                get {
                    return this.columnAGE_UNIT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BODY_HEIGHT_UNITColumn {
                get {
                    return this.columnBODY_HEIGHT_UNIT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BODY_WEIGHT_UNITColumn {
                get {
                    return this.columnBODY_WEIGHT_UNIT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PRESSUR_UNITColumn {
                get {
                    return this.columnPRESSUR_UNIT;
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
            public EXAM_MASTERRow this[int index] {
                get {
                    return ((EXAM_MASTERRow)(this.Rows[index]));
                }
            }

            public event EXAM_MASTERRowChangeEventHandler EXAM_MASTERRowChanging;

            public event EXAM_MASTERRowChangeEventHandler EXAM_MASTERRowChanged;

            public event EXAM_MASTERRowChangeEventHandler EXAM_MASTERRowDeleting;

            public event EXAM_MASTERRowChangeEventHandler EXAM_MASTERRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEXAM_MASTERRow(EXAM_MASTERRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_MASTERRow AddEXAM_MASTERRow(string APPOINT_ID, string PATIENT_ID, string VISIT_ID, string PATIENT_NAME, string DEVICE_ID, System.DateTime EXAM_DATE_TIME, int AGE, double BODY_HEIGHT, double BODY_WEIGHT, int SYSTOLIC_PRESSURE, int DIASTOLIC_PRESSURE, System.DateTime DATE_OF_BIRTH, string RESULT_STATUS, string MEDICINE_HISTORY, string PATIENT_STATEMENT, string DISEASE_HISTORY, DEPT_DICTRow parentDEPT_DICTRowByFK_EXAM_MASTER_DEPT_DICT, EXAM_CLASS_DICTRow parentEXAM_CLASS_DICTRowByFK_EXAM_MASTER_EXAM_CLASS_DICT, EXAM_ITEM_DICTRow parentEXAM_ITEM_DICTRowByFK_EXAM_MASTER_EXAM_ITEM_DICT, string SEX, string RACE, PATIENT_SOURCE_DICTRow parentPATIENT_SOURCE_DICTRowByFK_EXAM_MASTER_PATIENT_SOURCE_DICT, string WARD_NO, string SICKBED_NO, System.DateTime REQ_DATE_TIME, string REQ_DEPT_NAME, string REQ_PHYSICIAN, string TECHNICIAN, System.DateTime REPORT_DATE_TIME, string REPORTER, string SEVERITY, string DIAG_RESULT, int EXAM_ID, string AGE_UNIT, BODY_HEIGHT_UNIT_DICTRow parentBODY_HEIGHT_UNIT_DICTRowByFK_EXAM_MASTER_BODY_HEIGHT_UNIT_DICT, BODY_WEIGHT_UNIT_DICTRow parentBODY_WEIGHT_UNIT_DICTRowByFK_EXAM_MASTER_BODY_WEIGHT_UNIT_DICT, PRESSURE_UNIT_DICTRow parentPRESSURE_UNIT_DICTRowByFK_EXAM_MASTER_PRESSURE_UNIT_DICT) {
                EXAM_MASTERRow rowEXAM_MASTERRow = ((EXAM_MASTERRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        APPOINT_ID,
                        PATIENT_ID,
                        VISIT_ID,
                        PATIENT_NAME,
                        DEVICE_ID,
                        EXAM_DATE_TIME,
                        AGE,
                        BODY_HEIGHT,
                        BODY_WEIGHT,
                        SYSTOLIC_PRESSURE,
                        DIASTOLIC_PRESSURE,
                        DATE_OF_BIRTH,
                        RESULT_STATUS,
                        MEDICINE_HISTORY,
                        PATIENT_STATEMENT,
                        DISEASE_HISTORY,
                        null,
                        null,
                        null,
                        SEX,
                        RACE,
                        null,
                        WARD_NO,
                        SICKBED_NO,
                        REQ_DATE_TIME,
                        REQ_DEPT_NAME,
                        REQ_PHYSICIAN,
                        TECHNICIAN,
                        REPORT_DATE_TIME,
                        REPORTER,
                        SEVERITY,
                        DIAG_RESULT,
                        EXAM_ID,
                        AGE_UNIT,
                        null,
                        null,
                        null};
                if ((parentDEPT_DICTRowByFK_EXAM_MASTER_DEPT_DICT != null)) {
                    columnValuesArray[16] = parentDEPT_DICTRowByFK_EXAM_MASTER_DEPT_DICT[0];
                }
                if ((parentEXAM_CLASS_DICTRowByFK_EXAM_MASTER_EXAM_CLASS_DICT != null)) {
                    columnValuesArray[17] = parentEXAM_CLASS_DICTRowByFK_EXAM_MASTER_EXAM_CLASS_DICT[0];
                }
                if ((parentEXAM_ITEM_DICTRowByFK_EXAM_MASTER_EXAM_ITEM_DICT != null)) {
                    columnValuesArray[18] = parentEXAM_ITEM_DICTRowByFK_EXAM_MASTER_EXAM_ITEM_DICT[0];
                }
                if ((parentPATIENT_SOURCE_DICTRowByFK_EXAM_MASTER_PATIENT_SOURCE_DICT != null)) {
                    columnValuesArray[21] = parentPATIENT_SOURCE_DICTRowByFK_EXAM_MASTER_PATIENT_SOURCE_DICT[0];
                }
                if ((parentBODY_HEIGHT_UNIT_DICTRowByFK_EXAM_MASTER_BODY_HEIGHT_UNIT_DICT != null)) {
                    columnValuesArray[34] = parentBODY_HEIGHT_UNIT_DICTRowByFK_EXAM_MASTER_BODY_HEIGHT_UNIT_DICT[1];
                }
                if ((parentBODY_WEIGHT_UNIT_DICTRowByFK_EXAM_MASTER_BODY_WEIGHT_UNIT_DICT != null)) {
                    columnValuesArray[35] = parentBODY_WEIGHT_UNIT_DICTRowByFK_EXAM_MASTER_BODY_WEIGHT_UNIT_DICT[1];
                }
                if ((parentPRESSURE_UNIT_DICTRowByFK_EXAM_MASTER_PRESSURE_UNIT_DICT != null)) {
                    columnValuesArray[36] = parentPRESSURE_UNIT_DICTRowByFK_EXAM_MASTER_PRESSURE_UNIT_DICT[1];
                }
                rowEXAM_MASTERRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowEXAM_MASTERRow);
                return rowEXAM_MASTERRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_MASTERRow FindByEXAM_ID(int EXAM_ID) {
                return ((EXAM_MASTERRow)(this.Rows.Find(new object[] {
                            EXAM_ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EXAM_MASTERDataTable cln = ((EXAM_MASTERDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EXAM_MASTERDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAPPOINT_ID = base.Columns["APPOINT_ID"];
                this.columnPATIENT_ID = base.Columns["PATIENT_ID"];
                this.columnVISIT_ID = base.Columns["VISIT_ID"];
                this.columnPATIENT_NAME = base.Columns["PATIENT_NAME"];
                this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
                this.columnEXAM_DATE_TIME = base.Columns["EXAM_DATE_TIME"];
                this.columnAGE = base.Columns["AGE"];
                this.columnBODY_HEIGHT = base.Columns["BODY_HEIGHT"];
                this.columnBODY_WEIGHT = base.Columns["BODY_WEIGHT"];
                this.columnSYSTOLIC_PRESSURE = base.Columns["SYSTOLIC_PRESSURE"];
                this.columnDIASTOLIC_PRESSURE = base.Columns["DIASTOLIC_PRESSURE"];
                this.columnDATE_OF_BIRTH = base.Columns["DATE_OF_BIRTH"];
                this.columnRESULT_STATUS = base.Columns["RESULT_STATUS"];
                this.columnMEDICINE_HISTORY = base.Columns["MEDICINE_HISTORY"];
                this.columnPATIENT_STATEMENT = base.Columns["PATIENT_STATEMENT"];
                this.columnDISEASE_HISTORY = base.Columns["DISEASE_HISTORY"];
                this.columnPERFORMED_BY = base.Columns["PERFORMED_BY"];
                this.columnEXAM_CLASS = base.Columns["EXAM_CLASS"];
                this.columnEXAM_ITEM = base.Columns["EXAM_ITEM"];
                this.columnSEX = base.Columns["SEX"];
                this.columnRACE = base.Columns["RACE"];
                this.columnPATIENT_SOURCE = base.Columns["PATIENT_SOURCE"];
                this.columnWARD_NO = base.Columns["WARD_NO"];
                this.columnSICKBED_NO = base.Columns["SICKBED_NO"];
                this.columnREQ_DATE_TIME = base.Columns["REQ_DATE_TIME"];
                this.columnREQ_DEPT_NAME = base.Columns["REQ_DEPT_NAME"];
                this.columnREQ_PHYSICIAN = base.Columns["REQ_PHYSICIAN"];
                this.columnTECHNICIAN = base.Columns["TECHNICIAN"];
                this.columnREPORT_DATE_TIME = base.Columns["REPORT_DATE_TIME"];
                this.columnREPORTER = base.Columns["REPORTER"];
                this.columnSEVERITY = base.Columns["SEVERITY"];
                this.columnDIAG_RESULT = base.Columns["DIAG_RESULT"];
                this.columnEXAM_ID = base.Columns["EXAM_ID"];
                this.columnAGE_UNIT = base.Columns["AGE_UNIT"];
                this.columnBODY_HEIGHT_UNIT = base.Columns["BODY_HEIGHT_UNIT"];
                this.columnBODY_WEIGHT_UNIT = base.Columns["BODY_WEIGHT_UNIT"];
                this.columnPRESSUR_UNIT = base.Columns["PRESSUR_UNIT"];
            }
        }
    }
}

#pragma warning restore 1591
