namespace IXSANIX.Core.Data.WsRgExamHost {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsRgExam : global::System.Data.DataSet {

        public partial class EXAM_APPOINTSDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
				columnAPPOINT_ID = new global::System.Data.DataColumn("APPOINT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnAPPOINT_ID);
				columnPERFORMED_BY = new global::System.Data.DataColumn("PERFORMED_BY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnPERFORMED_BY);
				columnEXAM_CLASS = new global::System.Data.DataColumn("EXAM_CLASS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnEXAM_CLASS);
				columnEXAM_ITEM = new global::System.Data.DataColumn("EXAM_ITEM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnEXAM_ITEM);
				columnPATIENT_ID = new global::System.Data.DataColumn("PATIENT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnPATIENT_ID);
				columnPATIENT_NAME = new global::System.Data.DataColumn("PATIENT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnPATIENT_NAME);
				columnSEX = new global::System.Data.DataColumn("SEX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnSEX);
				columnRACE = new global::System.Data.DataColumn("RACE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnRACE);
				columnUNIT = new global::System.Data.DataColumn("UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnUNIT);
				columnMAILING_ADDRESS = new global::System.Data.DataColumn("MAILING_ADDRESS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnMAILING_ADDRESS);
				columnZIP_CODE = new global::System.Data.DataColumn("ZIP_CODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnZIP_CODE);
				columnPHONE_NUMBER = new global::System.Data.DataColumn("PHONE_NUMBER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnPHONE_NUMBER);
				columnAGE = new global::System.Data.DataColumn("AGE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnAGE);
				columnAGE_UNIT = new global::System.Data.DataColumn("AGE_UNIT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnAGE_UNIT);
				columnBODY_HEIGHT_UNIT = new global::System.Data.DataColumn("BODY_HEIGHT_UNIT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnBODY_HEIGHT_UNIT);
				columnBODY_WEIGHT_UNIT = new global::System.Data.DataColumn("BODY_WEIGHT_UNIT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnBODY_WEIGHT_UNIT);
				columnSYSTOLIC_PRESSURE = new global::System.Data.DataColumn("SYSTOLIC_PRESSURE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnSYSTOLIC_PRESSURE);
				columnDIASTOLIC_PRESSURE = new global::System.Data.DataColumn("DIASTOLIC_PRESSURE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnDIASTOLIC_PRESSURE);
				columnPRESSUR_UNIT = new global::System.Data.DataColumn("PRESSUR_UNIT", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnPRESSUR_UNIT);
				columnEXAM_REASON = new global::System.Data.DataColumn("EXAM_REASON", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnEXAM_REASON);
				columnPATIENT_SOURCE = new global::System.Data.DataColumn("PATIENT_SOURCE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnPATIENT_SOURCE);
				columnVISIT_ID = new global::System.Data.DataColumn("VISIT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnVISIT_ID);
				columnREQ_DEPT_NAME = new global::System.Data.DataColumn("REQ_DEPT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnREQ_DEPT_NAME);
				columnREQ_PHYSICIAN = new global::System.Data.DataColumn("REQ_PHYSICIAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnREQ_PHYSICIAN);
				columnREQ_MEMO = new global::System.Data.DataColumn("REQ_MEMO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnREQ_MEMO);
				columnMEDICINE_HISTORY = new global::System.Data.DataColumn("MEDICINE_HISTORY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnMEDICINE_HISTORY);
				columnPATIENT_STATEMENT = new global::System.Data.DataColumn("PATIENT_STATEMENT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnPATIENT_STATEMENT);
				columnDISEASE_HISTORY = new global::System.Data.DataColumn("DISEASE_HISTORY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnDISEASE_HISTORY);
				columnDEPT_NAME = new global::System.Data.DataColumn("DEPT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnDEPT_NAME);
				columnAGE_UNIT_NAME = new global::System.Data.DataColumn("AGE_UNIT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnAGE_UNIT_NAME);
				columnEXAM_CLASS_NAME = new global::System.Data.DataColumn("EXAM_CLASS_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnEXAM_CLASS_NAME);
				columnAGE_UNIT_IS_DEFAULT = new global::System.Data.DataColumn("AGE_UNIT_IS_DEFAULT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnAGE_UNIT_IS_DEFAULT);
				columnEXAM_ITEM_NAME = new global::System.Data.DataColumn("EXAM_ITEM_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnEXAM_ITEM_NAME);
				columnRACE_NAME = new global::System.Data.DataColumn("RACE_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnRACE_NAME);
				columnSEX_NAME = new global::System.Data.DataColumn("SEX_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnSEX_NAME);
				columnPATIENT_SOURCE_NAME = new global::System.Data.DataColumn("PATIENT_SOURCE_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnPATIENT_SOURCE_NAME);
				columnDATE_OF_BIRTH = new global::System.Data.DataColumn("DATE_OF_BIRTH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnDATE_OF_BIRTH);
				columnCLIN_SYMP = new global::System.Data.DataColumn("CLIN_SYMP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnCLIN_SYMP);
				columnPHYS_SIGN = new global::System.Data.DataColumn("PHYS_SIGN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnPHYS_SIGN);
				columnRELEVANT_LAB_TEST = new global::System.Data.DataColumn("RELEVANT_LAB_TEST", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnRELEVANT_LAB_TEST);
				columnRELEVANT_DIAG = new global::System.Data.DataColumn("RELEVANT_DIAG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnRELEVANT_DIAG);
				columnWARD_NO = new global::System.Data.DataColumn("WARD_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnWARD_NO);
				columnSICKBED_NO = new global::System.Data.DataColumn("SICKBED_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnSICKBED_NO);
				columnREQ_DATE_TIME = new global::System.Data.DataColumn("REQ_DATE_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnREQ_DATE_TIME);
				columnCUSTOM_1 = new global::System.Data.DataColumn("CUSTOM_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnCUSTOM_1);
				columnCUSTOM_2 = new global::System.Data.DataColumn("CUSTOM_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnCUSTOM_2);
				columnBODY_HEIGHT_UNIT_NAME = new global::System.Data.DataColumn("BODY_HEIGHT_UNIT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnBODY_HEIGHT_UNIT_NAME);
				columnBODY_HEIGHT_UNIT_IS_DEFAULT = new global::System.Data.DataColumn("BODY_HEIGHT_UNIT_IS_DEFAULT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnBODY_HEIGHT_UNIT_IS_DEFAULT);
				columnBODY_WEIGHT_UNIT_IS_DEFAULT = new global::System.Data.DataColumn("BODY_WEIGHT_UNIT_IS_DEFAULT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnBODY_WEIGHT_UNIT_IS_DEFAULT);
				columnPRESSURE_UNIT_NAME = new global::System.Data.DataColumn("PRESSURE_UNIT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnPRESSURE_UNIT_NAME);
				columnPRESSURE_UNIT_IS_DEFAULT = new global::System.Data.DataColumn("PRESSURE_UNIT_IS_DEFAULT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnPRESSURE_UNIT_IS_DEFAULT);
				columnEXAM_CLASS_IS_VALID = new global::System.Data.DataColumn("EXAM_CLASS_IS_VALID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnEXAM_CLASS_IS_VALID);
				columnEXAM_ITEM_IS_VALID = new global::System.Data.DataColumn("EXAM_ITEM_IS_VALID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnEXAM_ITEM_IS_VALID);
				columnBODY_WEIGHT_UNIT_NAME = new global::System.Data.DataColumn("BODY_WEIGHT_UNIT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnBODY_WEIGHT_UNIT_NAME);
				columnBODY_HEIGHT = new global::System.Data.DataColumn("BODY_HEIGHT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnBODY_HEIGHT);
				columnBODY_WEIGHT = new global::System.Data.DataColumn("BODY_WEIGHT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnBODY_WEIGHT);
				this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                columnAPPOINT_ID,
                                columnPERFORMED_BY,
                                columnEXAM_CLASS,
                                columnEXAM_ITEM}, true));
				columnAPPOINT_ID.AllowDBNull = false;
                columnAPPOINT_ID.MaxLength = 50;
                columnPERFORMED_BY.AllowDBNull = false;
                columnPERFORMED_BY.MaxLength = 8;
                columnEXAM_CLASS.AllowDBNull = false;
                columnEXAM_CLASS.MaxLength = 1;
                columnEXAM_ITEM.AllowDBNull = false;
                columnEXAM_ITEM.MaxLength = 2;
                columnPATIENT_ID.MaxLength = 50;
                columnPATIENT_NAME.MaxLength = 20;
                columnSEX.MaxLength = 1;
                columnRACE.MaxLength = 20;
                columnUNIT.MaxLength = 40;
                columnMAILING_ADDRESS.MaxLength = 40;
                columnZIP_CODE.MaxLength = 6;
                columnPHONE_NUMBER.MaxLength = 16;
                columnEXAM_REASON.MaxLength = 200;
                columnPATIENT_SOURCE.MaxLength = 1;
                columnVISIT_ID.MaxLength = 50;
                columnREQ_DEPT_NAME.MaxLength = 20;
                columnREQ_PHYSICIAN.MaxLength = 8;
                columnREQ_MEMO.MaxLength = 400;
                columnMEDICINE_HISTORY.MaxLength = 400;
                columnPATIENT_STATEMENT.MaxLength = 400;
                columnDISEASE_HISTORY.MaxLength = 400;
                columnDEPT_NAME.MaxLength = 20;
                columnAGE_UNIT_NAME.MaxLength = 8;
                columnEXAM_CLASS_NAME.MaxLength = 8;
                columnAGE_UNIT_IS_DEFAULT.MaxLength = 1;
                columnEXAM_ITEM_NAME.MaxLength = 40;
                columnRACE_NAME.MaxLength = 20;
                columnSEX_NAME.MaxLength = 8;
                columnPATIENT_SOURCE_NAME.MaxLength = 10;
                columnCLIN_SYMP.MaxLength = 400;
                columnPHYS_SIGN.MaxLength = 400;
                columnRELEVANT_LAB_TEST.MaxLength = 200;
                columnRELEVANT_DIAG.MaxLength = 400;
                columnWARD_NO.MaxLength = 20;
                columnSICKBED_NO.MaxLength = 10;
                columnCUSTOM_1.MaxLength = 100;
                columnCUSTOM_2.MaxLength = 100;
                columnBODY_HEIGHT_UNIT_NAME.MaxLength = 8;
                columnBODY_HEIGHT_UNIT_IS_DEFAULT.MaxLength = 1;
                columnBODY_WEIGHT_UNIT_IS_DEFAULT.MaxLength = 1;
                columnPRESSURE_UNIT_NAME.MaxLength = 8;
                columnPRESSURE_UNIT_IS_DEFAULT.MaxLength = 1;
                columnEXAM_CLASS_IS_VALID.MaxLength = 1;
                columnEXAM_ITEM_IS_VALID.MaxLength = 1;
                columnBODY_WEIGHT_UNIT_NAME.MaxLength = 8;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_APPOINTSRow NewEXAM_APPOINTSRow() {
                return ((EXAM_APPOINTSRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EXAM_APPOINTSRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EXAM_APPOINTSRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.EXAM_APPOINTSRowChanged != null)) {
                    this.EXAM_APPOINTSRowChanged(this, new EXAM_APPOINTSRowChangeEvent(((EXAM_APPOINTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.EXAM_APPOINTSRowChanging != null)) {
                    this.EXAM_APPOINTSRowChanging(this, new EXAM_APPOINTSRowChangeEvent(((EXAM_APPOINTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.EXAM_APPOINTSRowDeleted != null)) {
                    this.EXAM_APPOINTSRowDeleted(this, new EXAM_APPOINTSRowChangeEvent(((EXAM_APPOINTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.EXAM_APPOINTSRowDeleting != null)) {
                    this.EXAM_APPOINTSRowDeleting(this, new EXAM_APPOINTSRowChangeEvent(((EXAM_APPOINTSRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEXAM_APPOINTSRow(EXAM_APPOINTSRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsRgExam ds = new DsRgExam();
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
                attribute2.FixedValue = "EXAM_APPOINTSDataTable";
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

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SEX_DICTDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnSEX_NAME;
            
            private global::System.Data.DataColumn columnSEX_FLAG;
            
            private global::System.Data.DataColumn columnSERIAL_NO;

            public event SEX_DICTRowChangeEventHandler SEX_DICTRowChanging;

            public event SEX_DICTRowChangeEventHandler SEX_DICTRowChanged;

            public event SEX_DICTRowChangeEventHandler SEX_DICTRowDeleting;

            public event SEX_DICTRowChangeEventHandler SEX_DICTRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SEX_DICTDataTable() {
                this.TableName = "SEX_DICT";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SEX_DICTDataTable(global::System.Data.DataTable table) {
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
            protected SEX_DICTDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SEX_NAMEColumn {
                get {
                    return this.columnSEX_NAME;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SEX_FLAGColumn {
                get {
                    return this.columnSEX_FLAG;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SERIAL_NOColumn {
                get {
                    return this.columnSERIAL_NO;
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
            public SEX_DICTRow this[int index] {
                get {
                    return ((SEX_DICTRow)(this.Rows[index]));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddSEX_DICTRow(SEX_DICTRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SEX_DICTRow AddSEX_DICTRow(string SEX_NAME, string SEX_FLAG, int SERIAL_NO) {
                SEX_DICTRow rowSEX_DICTRow = ((SEX_DICTRow)(this.NewRow()));
                rowSEX_DICTRow.ItemArray = new object[] {
                        SEX_NAME,
                        SEX_FLAG,
                        SERIAL_NO};
                this.Rows.Add(rowSEX_DICTRow);
                return rowSEX_DICTRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SEX_DICTRow FindBySEX_FLAG(string SEX_FLAG) {
                return ((SEX_DICTRow)(this.Rows.Find(new object[] {
                            SEX_FLAG})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SEX_DICTDataTable cln = ((SEX_DICTDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SEX_DICTDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnSEX_NAME = base.Columns["SEX_NAME"];
                this.columnSEX_FLAG = base.Columns["SEX_FLAG"];
                this.columnSERIAL_NO = base.Columns["SERIAL_NO"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnSEX_NAME = new global::System.Data.DataColumn("SEX_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEX_NAME);
                this.columnSEX_FLAG = new global::System.Data.DataColumn("SEX_FLAG", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEX_FLAG);
                this.columnSERIAL_NO = new global::System.Data.DataColumn("SERIAL_NO", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSERIAL_NO);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnSEX_FLAG}, true));
                this.columnSEX_NAME.AllowDBNull = false;
                this.columnSEX_NAME.MaxLength = 8;
                this.columnSEX_FLAG.AllowDBNull = false;
                this.columnSEX_FLAG.Unique = true;
                this.columnSEX_FLAG.MaxLength = 1;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SEX_DICTRow NewSEX_DICTRow() {
                return ((SEX_DICTRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SEX_DICTRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SEX_DICTRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.SEX_DICTRowChanged != null)) {
                    this.SEX_DICTRowChanged(this, new SEX_DICTRowChangeEvent(((SEX_DICTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.SEX_DICTRowChanging != null)) {
                    this.SEX_DICTRowChanging(this, new SEX_DICTRowChangeEvent(((SEX_DICTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.SEX_DICTRowDeleted != null)) {
                    this.SEX_DICTRowDeleted(this, new SEX_DICTRowChangeEvent(((SEX_DICTRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.SEX_DICTRowDeleting != null)) {
                    this.SEX_DICTRowDeleting(this, new SEX_DICTRowChangeEvent(((SEX_DICTRow)(e.Row)), e.Action));
                }
            }
        }
    }
}
