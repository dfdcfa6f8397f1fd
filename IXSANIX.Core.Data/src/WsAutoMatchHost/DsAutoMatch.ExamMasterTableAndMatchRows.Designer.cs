namespace IXSANIX.Core.Data.WsAutoMatchHost {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsAutoMatch : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class EXAM_MASTERDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAPPOINT_ID = new global::System.Data.DataColumn("APPOINT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAPPOINT_ID);
                this.columnPATIENT_ID = new global::System.Data.DataColumn("PATIENT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPATIENT_ID);
                this.columnVISIT_ID = new global::System.Data.DataColumn("VISIT_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVISIT_ID);
                this.columnPATIENT_NAME = new global::System.Data.DataColumn("PATIENT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPATIENT_NAME);
                this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDEVICE_ID);
                this.columnEXAM_DATE_TIME = new global::System.Data.DataColumn("EXAM_DATE_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXAM_DATE_TIME);
                this.columnAGE = new global::System.Data.DataColumn("AGE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAGE);
                this.columnBODY_HEIGHT = new global::System.Data.DataColumn("BODY_HEIGHT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBODY_HEIGHT);
                this.columnBODY_WEIGHT = new global::System.Data.DataColumn("BODY_WEIGHT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBODY_WEIGHT);
                this.columnSYSTOLIC_PRESSURE = new global::System.Data.DataColumn("SYSTOLIC_PRESSURE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSYSTOLIC_PRESSURE);
                this.columnDIASTOLIC_PRESSURE = new global::System.Data.DataColumn("DIASTOLIC_PRESSURE", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIASTOLIC_PRESSURE);
                this.columnDATE_OF_BIRTH = new global::System.Data.DataColumn("DATE_OF_BIRTH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDATE_OF_BIRTH);
                this.columnRESULT_STATUS = new global::System.Data.DataColumn("RESULT_STATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRESULT_STATUS);
                this.columnMEDICINE_HISTORY = new global::System.Data.DataColumn("MEDICINE_HISTORY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMEDICINE_HISTORY);
                this.columnPATIENT_STATEMENT = new global::System.Data.DataColumn("PATIENT_STATEMENT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPATIENT_STATEMENT);
                this.columnDISEASE_HISTORY = new global::System.Data.DataColumn("DISEASE_HISTORY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDISEASE_HISTORY);
                this.columnPERFORMED_BY = new global::System.Data.DataColumn("PERFORMED_BY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPERFORMED_BY);
                this.columnEXAM_CLASS = new global::System.Data.DataColumn("EXAM_CLASS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXAM_CLASS);
                this.columnEXAM_ITEM = new global::System.Data.DataColumn("EXAM_ITEM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXAM_ITEM);
                this.columnSEX = new global::System.Data.DataColumn("SEX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEX);
                this.columnRACE = new global::System.Data.DataColumn("RACE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRACE);
                this.columnPATIENT_SOURCE = new global::System.Data.DataColumn("PATIENT_SOURCE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPATIENT_SOURCE);
                this.columnWARD_NO = new global::System.Data.DataColumn("WARD_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWARD_NO);
                this.columnSICKBED_NO = new global::System.Data.DataColumn("SICKBED_NO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSICKBED_NO);
                this.columnREQ_DATE_TIME = new global::System.Data.DataColumn("REQ_DATE_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQ_DATE_TIME);
                this.columnREQ_DEPT_NAME = new global::System.Data.DataColumn("REQ_DEPT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQ_DEPT_NAME);
                this.columnREQ_PHYSICIAN = new global::System.Data.DataColumn("REQ_PHYSICIAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREQ_PHYSICIAN);
                this.columnTECHNICIAN = new global::System.Data.DataColumn("TECHNICIAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTECHNICIAN);
                this.columnREPORT_DATE_TIME = new global::System.Data.DataColumn("REPORT_DATE_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREPORT_DATE_TIME);
                this.columnREPORTER = new global::System.Data.DataColumn("REPORTER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnREPORTER);
                this.columnSEVERITY = new global::System.Data.DataColumn("SEVERITY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSEVERITY);
                this.columnDIAG_RESULT = new global::System.Data.DataColumn("DIAG_RESULT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDIAG_RESULT);
                this.columnEXAM_ID = new global::System.Data.DataColumn("EXAM_ID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEXAM_ID);
                this.columnAGE_UNIT = new global::System.Data.DataColumn("AGE_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAGE_UNIT);
                this.columnBODY_HEIGHT_UNIT = new global::System.Data.DataColumn("BODY_HEIGHT_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBODY_HEIGHT_UNIT);
                this.columnBODY_WEIGHT_UNIT = new global::System.Data.DataColumn("BODY_WEIGHT_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBODY_WEIGHT_UNIT);
                this.columnPRESSUR_UNIT = new global::System.Data.DataColumn("PRESSUR_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPRESSUR_UNIT);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint2", new global::System.Data.DataColumn[] {
                                this.columnEXAM_ID}, true));
                this.columnAPPOINT_ID.MaxLength = 50;
                this.columnPATIENT_ID.MaxLength = 50;
                this.columnVISIT_ID.MaxLength = 50;
                this.columnPATIENT_NAME.MaxLength = 20;
                this.columnDEVICE_ID.MaxLength = 15;
                this.columnRESULT_STATUS.MaxLength = 1;
                this.columnMEDICINE_HISTORY.MaxLength = 400;
                this.columnPATIENT_STATEMENT.MaxLength = 400;
                this.columnDISEASE_HISTORY.MaxLength = 400;
                this.columnPERFORMED_BY.MaxLength = 8;
                this.columnEXAM_CLASS.MaxLength = 1;
                this.columnEXAM_ITEM.MaxLength = 2;
                this.columnSEX.MaxLength = 1;
                this.columnRACE.MaxLength = 20;
                this.columnPATIENT_SOURCE.MaxLength = 1;
                this.columnWARD_NO.MaxLength = 20;
                this.columnSICKBED_NO.MaxLength = 10;
                this.columnREQ_DEPT_NAME.MaxLength = 20;
                this.columnREQ_PHYSICIAN.MaxLength = 20;
                this.columnTECHNICIAN.MaxLength = 16;
                this.columnREPORTER.MaxLength = 16;
                this.columnSEVERITY.MaxLength = 30;
                this.columnDIAG_RESULT.MaxLength = 4000;
                this.columnEXAM_ID.AllowDBNull = false;
                this.columnEXAM_ID.Unique = true;
                this.columnAGE_UNIT.MaxLength = 10;
                this.columnBODY_HEIGHT_UNIT.MaxLength = 10;
                this.columnBODY_WEIGHT_UNIT.MaxLength = 10;
                this.columnPRESSUR_UNIT.MaxLength = 10;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DsAutoMatch.EXAM_MASTERRow NewEXAM_MASTERRow() {
                return ((DsAutoMatch.EXAM_MASTERRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EXAM_MASTERRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EXAM_MASTERRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.EXAM_MASTERRowChanged != null)) {
                    this.EXAM_MASTERRowChanged(this, new EXAM_MASTERRowChangeEvent(((EXAM_MASTERRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.EXAM_MASTERRowChanging != null)) {
                    this.EXAM_MASTERRowChanging(this, new EXAM_MASTERRowChangeEvent(((EXAM_MASTERRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.EXAM_MASTERRowDeleted != null)) {
                    this.EXAM_MASTERRowDeleted(this, new EXAM_MASTERRowChangeEvent(((EXAM_MASTERRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.EXAM_MASTERRowDeleting != null)) {
                    this.EXAM_MASTERRowDeleting(this, new EXAM_MASTERRowChangeEvent(((EXAM_MASTERRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveEXAM_MASTERRow(EXAM_MASTERRow row) {
                this.Rows.Remove(row);
            }
            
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
                attribute2.FixedValue = "EXAM_MASTERDataTable";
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
        public class EXAM_MANUALLY_MATCHRow : global::System.Data.DataRow {
            
            private EXAM_MANUALLY_MATCHDataTable tableEXAM_MANUALLY_MATCH;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EXAM_MANUALLY_MATCHRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEXAM_MANUALLY_MATCH = ((EXAM_MANUALLY_MATCHDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string APPOINT_ID {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MANUALLY_MATCH.APPOINT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'APPOINT_ID\' in table \'EXAM_MANUALLY_MATCH\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MANUALLY_MATCH.APPOINT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_ID {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MANUALLY_MATCH.EXAM_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_ID\' in table \'EXAM_MANUALLY_MATCH\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MANUALLY_MATCH.EXAM_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_CLASS {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MANUALLY_MATCH.EXAM_CLASSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_CLASS\' in table \'EXAM_MANUALLY_MATCH\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MANUALLY_MATCH.EXAM_CLASSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_ID {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MANUALLY_MATCH.PATIENT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_ID\' in table \'EXAM_MANUALLY_MATCH\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MANUALLY_MATCH.PATIENT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MANUALLY_MATCH.NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NAME\' in table \'EXAM_MANUALLY_MATCH\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MANUALLY_MATCH.NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEX {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MANUALLY_MATCH.SEXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SEX\' in table \'EXAM_MANUALLY_MATCH\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MANUALLY_MATCH.SEXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DATE_OF_BIRTH {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEXAM_MANUALLY_MATCH.DATE_OF_BIRTHColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DATE_OF_BIRTH\' in table \'EXAM_MANUALLY_MATCH\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MANUALLY_MATCH.DATE_OF_BIRTHColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VISIT_ID {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MANUALLY_MATCH.VISIT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VISIT_ID\' in table \'EXAM_MANUALLY_MATCH\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MANUALLY_MATCH.VISIT_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_ID {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MANUALLY_MATCH.DEVICE_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_ID\' in table \'EXAM_MANUALLY_MATCH\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MANUALLY_MATCH.DEVICE_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EXAM_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEXAM_MANUALLY_MATCH.EXAM_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_DATE_TIME\' in table \'EXAM_MANUALLY_MATCH\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MANUALLY_MATCH.EXAM_DATE_TIMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CAUSE {
                get {
                    return ((string)(this[this.tableEXAM_MANUALLY_MATCH.CAUSEColumn]));
                }
                set {
                    this[this.tableEXAM_MANUALLY_MATCH.CAUSEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SERIAL_NO {
                get {
                    return ((int)(this[this.tableEXAM_MANUALLY_MATCH.SERIAL_NOColumn]));
                }
                set {
                    this[this.tableEXAM_MANUALLY_MATCH.SERIAL_NOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GUID {
                get {
                    return ((string)(this[this.tableEXAM_MANUALLY_MATCH.GUIDColumn]));
                }
                set {
                    this[this.tableEXAM_MANUALLY_MATCH.GUIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RESULT_STATUS {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MANUALLY_MATCH.RESULT_STATUSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RESULT_STATUS\' in table \'EXAM_MANUALLY_MATCH\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MANUALLY_MATCH.RESULT_STATUSColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAPPOINT_IDNull() {
                return this.IsNull(this.tableEXAM_MANUALLY_MATCH.APPOINT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAPPOINT_IDNull() {
                this[this.tableEXAM_MANUALLY_MATCH.APPOINT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_IDNull() {
                return this.IsNull(this.tableEXAM_MANUALLY_MATCH.EXAM_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_IDNull() {
                this[this.tableEXAM_MANUALLY_MATCH.EXAM_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_CLASSNull() {
                return this.IsNull(this.tableEXAM_MANUALLY_MATCH.EXAM_CLASSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_CLASSNull() {
                this[this.tableEXAM_MANUALLY_MATCH.EXAM_CLASSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_IDNull() {
                return this.IsNull(this.tableEXAM_MANUALLY_MATCH.PATIENT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_IDNull() {
                this[this.tableEXAM_MANUALLY_MATCH.PATIENT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNAMENull() {
                return this.IsNull(this.tableEXAM_MANUALLY_MATCH.NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNAMENull() {
                this[this.tableEXAM_MANUALLY_MATCH.NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSEXNull() {
                return this.IsNull(this.tableEXAM_MANUALLY_MATCH.SEXColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSEXNull() {
                this[this.tableEXAM_MANUALLY_MATCH.SEXColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDATE_OF_BIRTHNull() {
                return this.IsNull(this.tableEXAM_MANUALLY_MATCH.DATE_OF_BIRTHColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDATE_OF_BIRTHNull() {
                this[this.tableEXAM_MANUALLY_MATCH.DATE_OF_BIRTHColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVISIT_IDNull() {
                return this.IsNull(this.tableEXAM_MANUALLY_MATCH.VISIT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVISIT_IDNull() {
                this[this.tableEXAM_MANUALLY_MATCH.VISIT_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEVICE_IDNull() {
                return this.IsNull(this.tableEXAM_MANUALLY_MATCH.DEVICE_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEVICE_IDNull() {
                this[this.tableEXAM_MANUALLY_MATCH.DEVICE_IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_DATE_TIMENull() {
                return this.IsNull(this.tableEXAM_MANUALLY_MATCH.EXAM_DATE_TIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_DATE_TIMENull() {
                this[this.tableEXAM_MANUALLY_MATCH.EXAM_DATE_TIMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRESULT_STATUSNull() {
                return this.IsNull(this.tableEXAM_MANUALLY_MATCH.RESULT_STATUSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRESULT_STATUSNull() {
                this[this.tableEXAM_MANUALLY_MATCH.RESULT_STATUSColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EXAM_MASTER_ITEM_DATARow : global::System.Data.DataRow {
            
            private EXAM_MASTER_ITEM_DATADataTable tableEXAM_MASTER_ITEM_DATA;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EXAM_MASTER_ITEM_DATARow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEXAM_MASTER_ITEM_DATA = ((EXAM_MASTER_ITEM_DATADataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_ID {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER_ITEM_DATA.EXAM_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_ID\' in table \'EXAM_MASTER_ITEM_DATA\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER_ITEM_DATA.EXAM_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATH {
                get {
                    return ((string)(this[this.tableEXAM_MASTER_ITEM_DATA.PATHColumn]));
                }
                set {
                    this[this.tableEXAM_MASTER_ITEM_DATA.PATHColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DATA_TYPE {
                get {
                    return ((string)(this[this.tableEXAM_MASTER_ITEM_DATA.DATA_TYPEColumn]));
                }
                set {
                    this[this.tableEXAM_MASTER_ITEM_DATA.DATA_TYPEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SERIAL_NO {
                get {
                    return ((int)(this[this.tableEXAM_MASTER_ITEM_DATA.SERIAL_NOColumn]));
                }
                set {
                    this[this.tableEXAM_MASTER_ITEM_DATA.SERIAL_NOColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GUID {
                get {
                    return ((string)(this[this.tableEXAM_MASTER_ITEM_DATA.GUIDColumn]));
                }
                set {
                    this[this.tableEXAM_MASTER_ITEM_DATA.GUIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MEDIA {
                get {
                    return ((int)(this[this.tableEXAM_MASTER_ITEM_DATA.MEDIAColumn]));
                }
                set {
                    this[this.tableEXAM_MASTER_ITEM_DATA.MEDIAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MEDIA_DICTRow MEDIA_DICTRow {
                get {
                    return ((MEDIA_DICTRow)(this.GetParentRow(this.Table.ParentRelations["FK_EXAM_MASTER_ITEM_DATA_MEDIA_DICT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EXAM_MASTER_ITEM_DATA_MEDIA_DICT"]);
                }
            }
        }
    }
}

#pragma warning restore 1591
