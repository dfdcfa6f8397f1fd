#pragma warning disable 1591

namespace IXSANIX.Core.Data.WsUcSearchHost {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsUcSearch : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class RETRIEVE_EXAM_WITH_DOCNAMEDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            public event RETRIEVE_EXAM_WITH_DOCNAMERowChangeEventHandler RETRIEVE_EXAM_WITH_DOCNAMERowDeleting;
            
            public event RETRIEVE_EXAM_WITH_DOCNAMERowChangeEventHandler RETRIEVE_EXAM_WITH_DOCNAMERowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddRETRIEVE_EXAM_WITH_DOCNAMERow(RETRIEVE_EXAM_WITH_DOCNAMERow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RETRIEVE_EXAM_WITH_DOCNAMERow AddRETRIEVE_EXAM_WITH_DOCNAMERow(string APPOINT_ID, int EXAM_ID, string PATIENT_ID, string VISIT_ID, string PATIENT_SOURCE_NAME, string PATIENT_NAME, string SEX_NAME, int AGE, string AGE_UNIT_NAME, string DEPT_NAME, string DEVICE_NAME, string EXAM_CLASS_NAME, string EXAM_ITEM_NAME, string TECHNICIAN, System.DateTime EXAM_DATE_TIME, string REQ_DEPT_NAME, string REQ_PHYSICIAN, System.DateTime REQ_DATE_TIME, System.DateTime REGIST_DATE_TIME, string REPORTER, System.DateTime REPORT_DATE_TIME, string EXAM_RESULT_STATUS_NAME, string SEVERITY_NAME, string DIAG_RESULT, string USER_NAME) {
                RETRIEVE_EXAM_WITH_DOCNAMERow rowRETRIEVE_EXAM_WITH_DOCNAMERow = ((RETRIEVE_EXAM_WITH_DOCNAMERow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        APPOINT_ID,
                        EXAM_ID,
                        PATIENT_ID,
                        VISIT_ID,
                        PATIENT_SOURCE_NAME,
                        PATIENT_NAME,
                        SEX_NAME,
                        AGE,
                        AGE_UNIT_NAME,
                        DEPT_NAME,
                        DEVICE_NAME,
                        EXAM_CLASS_NAME,
                        EXAM_ITEM_NAME,
                        TECHNICIAN,
                        EXAM_DATE_TIME,
                        REQ_DEPT_NAME,
                        REQ_PHYSICIAN,
                        REQ_DATE_TIME,
                        REGIST_DATE_TIME,
                        REPORTER,
                        REPORT_DATE_TIME,
                        EXAM_RESULT_STATUS_NAME,
                        SEVERITY_NAME,
                        DIAG_RESULT,
                        USER_NAME};
                rowRETRIEVE_EXAM_WITH_DOCNAMERow.ItemArray = columnValuesArray;
                this.Rows.Add(rowRETRIEVE_EXAM_WITH_DOCNAMERow);
                return rowRETRIEVE_EXAM_WITH_DOCNAMERow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RETRIEVE_EXAM_WITH_DOCNAMERow FindByEXAM_ID(int EXAM_ID) {
                return ((RETRIEVE_EXAM_WITH_DOCNAMERow)(this.Rows.Find(new object[] {
                            EXAM_ID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                RETRIEVE_EXAM_WITH_DOCNAMEDataTable cln = ((RETRIEVE_EXAM_WITH_DOCNAMEDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new RETRIEVE_EXAM_WITH_DOCNAMEDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAPPOINT_ID = base.Columns["APPOINT_ID"];
                this.columnEXAM_ID = base.Columns["EXAM_ID"];
                this.columnPATIENT_ID = base.Columns["PATIENT_ID"];
                this.columnVISIT_ID = base.Columns["VISIT_ID"];
                this.columnPATIENT_SOURCE_NAME = base.Columns["PATIENT_SOURCE_NAME"];
                this.columnPATIENT_NAME = base.Columns["PATIENT_NAME"];
                this.columnSEX_NAME = base.Columns["SEX_NAME"];
                this.columnAGE = base.Columns["AGE"];
                this.columnAGE_UNIT_NAME = base.Columns["AGE_UNIT_NAME"];
                this.columnDEPT_NAME = base.Columns["DEPT_NAME"];
                this.columnDEVICE_NAME = base.Columns["DEVICE_NAME"];
                this.columnEXAM_CLASS_NAME = base.Columns["EXAM_CLASS_NAME"];
                this.columnEXAM_ITEM_NAME = base.Columns["EXAM_ITEM_NAME"];
                this.columnTECHNICIAN = base.Columns["TECHNICIAN"];
                this.columnEXAM_DATE_TIME = base.Columns["EXAM_DATE_TIME"];
                this.columnREQ_DEPT_NAME = base.Columns["REQ_DEPT_NAME"];
                this.columnREQ_PHYSICIAN = base.Columns["REQ_PHYSICIAN"];
                this.columnREQ_DATE_TIME = base.Columns["REQ_DATE_TIME"];
                this.columnREGIST_DATE_TIME = base.Columns["REGIST_DATE_TIME"];
                this.columnREPORTER = base.Columns["REPORTER"];
                this.columnREPORT_DATE_TIME = base.Columns["REPORT_DATE_TIME"];
                this.columnEXAM_RESULT_STATUS_NAME = base.Columns["EXAM_RESULT_STATUS_NAME"];
                this.columnSEVERITY_NAME = base.Columns["SEVERITY_NAME"];
                this.columnDIAG_RESULT = base.Columns["DIAG_RESULT"];
                this.columnUSER_NAME = base.Columns["USER_NAME"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAPPOINT_ID = new global::System.Data.DataColumn("APPOINT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPPOINT_ID);
                this.columnEXAM_ID = new global::System.Data.DataColumn("EXAM_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXAM_ID);
                this.columnPATIENT_ID = new global::System.Data.DataColumn("PATIENT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPATIENT_ID);
                this.columnVISIT_ID = new global::System.Data.DataColumn("VISIT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVISIT_ID);
                this.columnPATIENT_SOURCE_NAME = new global::System.Data.DataColumn("PATIENT_SOURCE_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPATIENT_SOURCE_NAME);
                this.columnPATIENT_NAME = new global::System.Data.DataColumn("PATIENT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPATIENT_NAME);
                this.columnSEX_NAME = new global::System.Data.DataColumn("SEX_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEX_NAME);
                this.columnAGE = new global::System.Data.DataColumn("AGE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAGE);
                this.columnAGE_UNIT_NAME = new global::System.Data.DataColumn("AGE_UNIT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAGE_UNIT_NAME);
                this.columnDEPT_NAME = new global::System.Data.DataColumn("DEPT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEPT_NAME);
                this.columnDEVICE_NAME = new global::System.Data.DataColumn("DEVICE_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_NAME);
                this.columnEXAM_CLASS_NAME = new global::System.Data.DataColumn("EXAM_CLASS_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXAM_CLASS_NAME);
                this.columnEXAM_ITEM_NAME = new global::System.Data.DataColumn("EXAM_ITEM_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXAM_ITEM_NAME);
                this.columnTECHNICIAN = new global::System.Data.DataColumn("TECHNICIAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTECHNICIAN);
                this.columnEXAM_DATE_TIME = new global::System.Data.DataColumn("EXAM_DATE_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXAM_DATE_TIME);
                this.columnREQ_DEPT_NAME = new global::System.Data.DataColumn("REQ_DEPT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQ_DEPT_NAME);
                this.columnREQ_PHYSICIAN = new global::System.Data.DataColumn("REQ_PHYSICIAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQ_PHYSICIAN);
                this.columnREQ_DATE_TIME = new global::System.Data.DataColumn("REQ_DATE_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQ_DATE_TIME);
                this.columnREGIST_DATE_TIME = new global::System.Data.DataColumn("REGIST_DATE_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREGIST_DATE_TIME);
                this.columnREPORTER = new global::System.Data.DataColumn("REPORTER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREPORTER);
                this.columnREPORT_DATE_TIME = new global::System.Data.DataColumn("REPORT_DATE_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREPORT_DATE_TIME);
                this.columnEXAM_RESULT_STATUS_NAME = new global::System.Data.DataColumn("EXAM_RESULT_STATUS_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXAM_RESULT_STATUS_NAME);
                this.columnSEVERITY_NAME = new global::System.Data.DataColumn("SEVERITY_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEVERITY_NAME);
                this.columnDIAG_RESULT = new global::System.Data.DataColumn("DIAG_RESULT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIAG_RESULT);
                this.columnUSER_NAME = new global::System.Data.DataColumn("USER_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUSER_NAME);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEXAM_ID}, true));
                this.columnAPPOINT_ID.MaxLength = 50;
                this.columnEXAM_ID.AllowDBNull = false;
                this.columnEXAM_ID.Unique = true;
                this.columnPATIENT_ID.MaxLength = 50;
                this.columnVISIT_ID.MaxLength = 50;
                this.columnPATIENT_SOURCE_NAME.MaxLength = 10;
                this.columnPATIENT_NAME.MaxLength = 20;
                this.columnSEX_NAME.AllowDBNull = false;
                this.columnSEX_NAME.MaxLength = 8;
                this.columnAGE_UNIT_NAME.MaxLength = 8;
                this.columnDEPT_NAME.AllowDBNull = false;
                this.columnDEPT_NAME.MaxLength = 20;
                this.columnDEVICE_NAME.MaxLength = 20;
                this.columnEXAM_CLASS_NAME.AllowDBNull = false;
                this.columnEXAM_CLASS_NAME.MaxLength = 8;
                this.columnEXAM_ITEM_NAME.AllowDBNull = false;
                this.columnEXAM_ITEM_NAME.MaxLength = 40;
                this.columnTECHNICIAN.MaxLength = 16;
                this.columnREQ_DEPT_NAME.MaxLength = 20;
                this.columnREQ_PHYSICIAN.MaxLength = 20;
                this.columnREPORTER.MaxLength = 16;
                this.columnEXAM_RESULT_STATUS_NAME.MaxLength = 50;
                this.columnSEVERITY_NAME.MaxLength = 20;
                this.columnDIAG_RESULT.MaxLength = 4000;
                this.columnUSER_NAME.MaxLength = 8;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public RETRIEVE_EXAM_WITH_DOCNAMERow NewRETRIEVE_EXAM_WITH_DOCNAMERow() {
                return ((RETRIEVE_EXAM_WITH_DOCNAMERow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new RETRIEVE_EXAM_WITH_DOCNAMERow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(RETRIEVE_EXAM_WITH_DOCNAMERow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.RETRIEVE_EXAM_WITH_DOCNAMERowChanged != null)) {
                    this.RETRIEVE_EXAM_WITH_DOCNAMERowChanged(this, new RETRIEVE_EXAM_WITH_DOCNAMERowChangeEvent(((RETRIEVE_EXAM_WITH_DOCNAMERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.RETRIEVE_EXAM_WITH_DOCNAMERowChanging != null)) {
                    this.RETRIEVE_EXAM_WITH_DOCNAMERowChanging(this, new RETRIEVE_EXAM_WITH_DOCNAMERowChangeEvent(((RETRIEVE_EXAM_WITH_DOCNAMERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.RETRIEVE_EXAM_WITH_DOCNAMERowDeleted != null)) {
                    this.RETRIEVE_EXAM_WITH_DOCNAMERowDeleted(this, new RETRIEVE_EXAM_WITH_DOCNAMERowChangeEvent(((RETRIEVE_EXAM_WITH_DOCNAMERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.RETRIEVE_EXAM_WITH_DOCNAMERowDeleting != null)) {
                    this.RETRIEVE_EXAM_WITH_DOCNAMERowDeleting(this, new RETRIEVE_EXAM_WITH_DOCNAMERowChangeEvent(((RETRIEVE_EXAM_WITH_DOCNAMERow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveRETRIEVE_EXAM_WITH_DOCNAMERow(RETRIEVE_EXAM_WITH_DOCNAMERow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DsUcSearch ds = new DsUcSearch();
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
                attribute2.FixedValue = "RETRIEVE_EXAM_WITH_DOCNAMEDataTable";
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
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class REGISTED_EXAMRow : global::System.Data.DataRow {
            
            private REGISTED_EXAMDataTable tableREGISTED_EXAM;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal REGISTED_EXAMRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableREGISTED_EXAM = ((REGISTED_EXAMDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string APPOINT_ID {
                get {
                    try {
                        return ((string)(this[this.tableREGISTED_EXAM.APPOINT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'APPOINT_ID\' in table \'REGISTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREGISTED_EXAM.APPOINT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_ID {
                get {
                    return ((string)(this[this.tableREGISTED_EXAM.EXAM_IDColumn]));
                }
                set {
                    this[this.tableREGISTED_EXAM.EXAM_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_ID {
                get {
                    try {
                        return ((string)(this[this.tableREGISTED_EXAM.PATIENT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_ID\' in table \'REGISTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREGISTED_EXAM.PATIENT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VISIT_ID {
                get {
                    try {
                        return ((string)(this[this.tableREGISTED_EXAM.VISIT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VISIT_ID\' in table \'REGISTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREGISTED_EXAM.VISIT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_SOURCE_NAME {
                get {
                    return ((string)(this[this.tableREGISTED_EXAM.PATIENT_SOURCE_NAMEColumn]));
                }
                set {
                    this[this.tableREGISTED_EXAM.PATIENT_SOURCE_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableREGISTED_EXAM.PATIENT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_NAME\' in table \'REGISTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREGISTED_EXAM.PATIENT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEX {
                get {
                    return ((string)(this[this.tableREGISTED_EXAM.SEXColumn]));
                }
                set {
                    this[this.tableREGISTED_EXAM.SEXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AGE {
                get {
                    try {
                        return ((int)(this[this.tableREGISTED_EXAM.AGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AGE\' in table \'REGISTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREGISTED_EXAM.AGEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEPT_NAME {
                get {
                    return ((string)(this[this.tableREGISTED_EXAM.DEPT_NAMEColumn]));
                }
                set {
                    this[this.tableREGISTED_EXAM.DEPT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_CLASS_NAME {
                get {
                    return ((string)(this[this.tableREGISTED_EXAM.EXAM_CLASS_NAMEColumn]));
                }
                set {
                    this[this.tableREGISTED_EXAM.EXAM_CLASS_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_ITEM_NAME {
                get {
                    return ((string)(this[this.tableREGISTED_EXAM.EXAM_ITEM_NAMEColumn]));
                }
                set {
                    this[this.tableREGISTED_EXAM.EXAM_ITEM_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REQ_DEPT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableREGISTED_EXAM.REQ_DEPT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_DEPT_NAME\' in table \'REGISTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREGISTED_EXAM.REQ_DEPT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REQ_PHYSICIAN {
                get {
                    try {
                        return ((string)(this[this.tableREGISTED_EXAM.REQ_PHYSICIANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_PHYSICIAN\' in table \'REGISTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREGISTED_EXAM.REQ_PHYSICIANColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AGE_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableREGISTED_EXAM.AGE_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AGE_UNIT\' in table \'REGISTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREGISTED_EXAM.AGE_UNITColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime REGIST_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableREGISTED_EXAM.REGIST_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REGIST_DATE_TIME\' in table \'REGISTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREGISTED_EXAM.REGIST_DATE_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAPPOINT_IDNull() {
                return this.IsNull(this.tableREGISTED_EXAM.APPOINT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAPPOINT_IDNull() {
                this[this.tableREGISTED_EXAM.APPOINT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_IDNull() {
                return this.IsNull(this.tableREGISTED_EXAM.PATIENT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_IDNull() {
                this[this.tableREGISTED_EXAM.PATIENT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVISIT_IDNull() {
                return this.IsNull(this.tableREGISTED_EXAM.VISIT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVISIT_IDNull() {
                this[this.tableREGISTED_EXAM.VISIT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_NAMENull() {
                return this.IsNull(this.tableREGISTED_EXAM.PATIENT_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_NAMENull() {
                this[this.tableREGISTED_EXAM.PATIENT_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAGENull() {
                return this.IsNull(this.tableREGISTED_EXAM.AGEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAGENull() {
                this[this.tableREGISTED_EXAM.AGEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREQ_DEPT_NAMENull() {
                return this.IsNull(this.tableREGISTED_EXAM.REQ_DEPT_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREQ_DEPT_NAMENull() {
                this[this.tableREGISTED_EXAM.REQ_DEPT_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREQ_PHYSICIANNull() {
                return this.IsNull(this.tableREGISTED_EXAM.REQ_PHYSICIANColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREQ_PHYSICIANNull() {
                this[this.tableREGISTED_EXAM.REQ_PHYSICIANColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAGE_UNITNull() {
                return this.IsNull(this.tableREGISTED_EXAM.AGE_UNITColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAGE_UNITNull() {
                this[this.tableREGISTED_EXAM.AGE_UNITColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREGIST_DATE_TIMENull() {
                return this.IsNull(this.tableREGISTED_EXAM.REGIST_DATE_TIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREGIST_DATE_TIMENull() {
                this[this.tableREGISTED_EXAM.REGIST_DATE_TIMEColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
