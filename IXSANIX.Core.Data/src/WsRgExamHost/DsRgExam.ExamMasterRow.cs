/*
 * Gives typed access to the cells of one EXAM_MASTER row inside the DsRgExam dataset. Each
 * property looks up its cell through the row's tableEXAM_MASTER reference and the matching
 * DataColumn object. It casts the boxed value to the property's CLR type and writes assignments
 * back through the same DataRow indexer. A cell holding DBNull cannot be cast, so nearly every
 * getter turns the resulting InvalidCastException into a StrongTypingException that names the
 * column; EXAM_ID lets the raw cast exception escape. Paired IsXNull and SetXNull methods test for
 * DBNull, or store it, in a further group of columns.
 */
namespace IXSANIX.Core.Data.WsRgExamHost {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.Data;
    
    
    #pragma warning disable 1591
    
    /// 代表具类型的 DataSet。
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DsRgExam")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DsRgExam : DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class EXAM_MASTERRow : DataRow {

            /// <summary>
            /// Every typed property below follows one pattern. The accessor indexes the row with a
            /// DataColumn object taken from the owning table rather than with a name string, which
            /// skips a by-name column lookup on each access. The column must belong to this row's
            /// table for the indexer to accept it. The debugger attribute makes Just My Code step
            /// over these accessors instead of into them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_SOURCE {
                get {
                    // Only InvalidCastException is caught here. Any other exception raised by the
                    // DataRow indexer, such as the one for reading a deleted row, passes through
                    // unchanged. That lets callers tell a null cell apart from a row-state
                    // problem.
                    try {
                        // With no version argument the indexer returns the Default version of the
                        // cell. That is the Proposed value while BeginEdit is open and the Current
                        // value otherwise. When that value is DBNull, the cast to string throws.
                        return ((string)(this[this.tableEXAM_MASTER.PATIENT_SOURCEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Wrapping keeps the original cast exception as InnerException. The
                        // message then names both the column and the table, while the stack of the
                        // failed cast is still available for diagnosis.
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_SOURCE\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                // There is no null check in the setter. The value goes straight to the DataRow
                // indexer, which applies the column's own rules to it.
                set {
                    // Writing through the indexer changes the row's current value. For a row
                    // already attached to a table and in the Unchanged state, it moves RowState to
                    // Modified until AcceptChanges or RejectChanges is called. This accessor
                    // stores the string exactly as given, without trimming or length checks.
                    this[this.tableEXAM_MASTER.PATIENT_SOURCEColumn] = value;
                }
            }
            
            /// <summary>
            /// Same read and write pattern as PATIENT_SOURCE. Because the value is typed as string,
            /// text that looks numeric stays text: if sorted as strings, "10" orders before "9".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VISIT_ID {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.VISIT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Reading a DBNull cell here raises StrongTypingException, not a null
                        // return. Callers that may meet an empty cell must test the column with
                        // the row's IsNull before reading it, or catch this exception.
                        throw new global::System.Data.StrongTypingException("The value for column \'VISIT_ID\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.VISIT_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// An empty string is a valid value and is distinct from DBNull. Reading "" from this
            /// cell succeeds, while reading a cell that holds DBNull throws the wrapped exception
            /// below.
            /// </summary>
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
                    // Assigning a department name here does not touch DEPT_NAME. The two columns
                    // are stored and changed independently by this class.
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
            
            /// <summary>
            /// REQ_MEMO, like the other string columns, has no length or content limit applied in
            /// this accessor. Any limit comes from the column definition, if one is set there.
            /// </summary>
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
            
            /// <summary>
            /// DEVICE_ID and DEVICE_NAME are separate cells. Setting one leaves the other as it
            /// was, so a caller changing the device must write both if they are to stay consistent.
            /// </summary>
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
            
            /// <summary>
            /// RESULT_STATUS is kept as raw text. No mapping to EXAM_RESULT_STATUS_NAME happens in
            /// this class, and writing one never updates the other.
            /// </summary>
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
            
            /// <summary>
            /// The history and statement columns below hold free text. Each behaves exactly like
            /// the other string accessors: an empty string reads back fine, while DBNull throws on
            /// read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MEDICINE_HISTORY {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.MEDICINE_HISTORYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MEDICINE_HISTORY\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.MEDICINE_HISTORYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_STATEMENT {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.PATIENT_STATEMENTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_STATEMENT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.PATIENT_STATEMENTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DISEASE_HISTORY {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.DISEASE_HISTORYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DISEASE_HISTORY\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.DISEASE_HISTORYColumn] = value;
                }
            }
            
            /// <summary>
            /// REGIST_USER_ID is a plain string cell. USER_NAME is a separate column, and this
            /// accessor neither looks it up nor keeps it in step.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REGIST_USER_ID {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.REGIST_USER_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REGIST_USER_ID\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.REGIST_USER_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// For DateTime the cast is an unbox, so the stored object must be a boxed DateTime. A
            /// DBNull cell fails that unbox with InvalidCastException, which the catch below
            /// reports. The property type is not nullable, so there is no way to return an absent
            /// date. For example, an unregistered row holding DBNull throws rather than returning
            /// DateTime.MinValue.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime REGIST_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEXAM_MASTER.REGIST_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REGIST_DATE_TIME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    // The DateTime is boxed on assignment and stored as given. This accessor does
                    // not convert time zones.
                    this[this.tableEXAM_MASTER.REGIST_DATE_TIMEColumn] = value;
                }
            }
            
            /// <summary>
            /// AGE_UNIT_NAME is text only. No age value is computed or stored by this class from
            /// DATE_OF_BIRTH and this unit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AGE_UNIT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.AGE_UNIT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AGE_UNIT_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.AGE_UNIT_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// DEPT_NAME is independent of REQ_DEPT_NAME. Each is read and written through its own
            /// column, and neither setter checks the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEPT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.DEPT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEPT_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.DEPT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.DEVICE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.DEVICE_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// EXAM_ITEM_NAME is a display string. The separate EXAM_ITEM cell is only reachable in
            /// this class through IsEXAM_ITEMNull and SetEXAM_ITEMNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_ITEM_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.EXAM_ITEM_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_ITEM_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.EXAM_ITEM_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// EXAM_CLASS_NAME is stored independently of the EXAM_CLASS cell. Clearing EXAM_CLASS
            /// with SetEXAM_CLASSNull leaves this name in place.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_CLASS_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.EXAM_CLASS_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_CLASS_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.EXAM_CLASS_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// PATIENT_SOURCE_NAME sits beside PATIENT_SOURCE. Neither accessor derives one from
            /// the other, so a caller changing the source must set both for them to agree.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_SOURCE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.PATIENT_SOURCE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_SOURCE_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.PATIENT_SOURCE_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// SEX_NAME is text and is kept apart from the SEX cell. That cell is only tested or
            /// cleared in this class, through IsSEXNull and SetSEXNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEX_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.SEX_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SEX_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.SEX_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// DATE_OF_BIRTH follows the DateTime unboxing rule. A DBNull birth date throws
            /// StrongTypingException, so a caller computing an age must check IsNull on this column
            /// first.
            /// </summary>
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
            
            /// <summary>
            /// CLIN_SYMP, PHYS_SIGN and the RELEVANT_* columns below are free-text strings. They
            /// share the same null handling: the getter throws on DBNull, and the setter stores
            /// whatever string it receives.
            /// </summary>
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
            
            /// <summary>
            /// WARD_NO and SICKBED_NO are strings, so leading zeros survive. For example, "007" is
            /// stored and read back as "007", not 7.
            /// </summary>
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
            
            /// <summary>
            /// REQ_DATE_TIME, EXAM_DATE_TIME and REPORT_DATE_TIME are written independently. No
            /// order among them is enforced here, so a report time earlier than the exam time is
            /// accepted as written.
            /// </summary>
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
            
            /// <summary>
            /// EXAM_DATE_TIME unboxes a DateTime just like REQ_DATE_TIME. An exam that has no time
            /// yet holds DBNull, and reading it throws.
            /// </summary>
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
            
            /// <summary>
            /// REPORT_DATE_TIME and REPORTER are separate cells. Setting the reporter does not
            /// stamp a report time, and setting the time does not record a reporter.
            /// </summary>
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
            
            /// <summary>
            /// CLIN_DIAG is distinct from RELEVANT_DIAG. Each has its own column, and writing one
            /// leaves the other unchanged.
            /// </summary>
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
            
            /// <summary>
            /// CUSTOM_1 and CUSTOM_2 are untyped text slots. This class puts no meaning or format
            /// on their contents.
            /// </summary>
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
            
            /// <summary>
            /// The unit-name columns are plain text. BODY_HEIGHT, BODY_WEIGHT and any pressure
            /// value are never converted between units here, so changing a unit name does not
            /// rescale the stored number.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BODY_HEIGHT_UNIT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.BODY_HEIGHT_UNIT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BODY_HEIGHT_UNIT_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.BODY_HEIGHT_UNIT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PRESSURE_UNIT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.PRESSURE_UNIT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRESSURE_UNIT_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.PRESSURE_UNIT_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BODY_WEIGHT_UNIT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.BODY_WEIGHT_UNIT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BODY_WEIGHT_UNIT_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.BODY_WEIGHT_UNIT_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// EXAM_RESULT_STATUS_NAME is kept independently of RESULT_STATUS, as noted there. Both
            /// must be written if they are to agree.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_RESULT_STATUS_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.EXAM_RESULT_STATUS_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_RESULT_STATUS_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.EXAM_RESULT_STATUS_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// This flag is stored as a string, not a bool, and nothing here parses it. Any
            /// comparison must match the stored text exactly, including case.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AGE_UNIT_IS_DEFAULT {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.AGE_UNIT_IS_DEFAULTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AGE_UNIT_IS_DEFAULT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.AGE_UNIT_IS_DEFAULTColumn] = value;
                }
            }
            
            /// <summary>
            /// EXAM_CLASS_IS_VALID is another string flag. Reading it from a DBNull cell throws, so
            /// an absent flag is not treated as false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_CLASS_IS_VALID {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.EXAM_CLASS_IS_VALIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_CLASS_IS_VALID\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.EXAM_CLASS_IS_VALIDColumn] = value;
                }
            }
            
            /// <summary>
            /// EXAM_ITEM_IS_VALID has the same string-flag behaviour. An empty string and DBNull
            /// read differently: "" is returned, while DBNull throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_ITEM_IS_VALID {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.EXAM_ITEM_IS_VALIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_ITEM_IS_VALID\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.EXAM_ITEM_IS_VALIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Each unit has its own string flag column. Setting one unit's flag does not clear or
            /// change the flags of the other units.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BODY_HEIGHT_UNIT_IS_DEFAULT {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.BODY_HEIGHT_UNIT_IS_DEFAULTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BODY_HEIGHT_UNIT_IS_DEFAULT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.BODY_HEIGHT_UNIT_IS_DEFAULTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BODY_WEIGHT_UNIT_IS_DEFAULT {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.BODY_WEIGHT_UNIT_IS_DEFAULTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BODY_WEIGHT_UNIT_IS_DEFAULT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.BODY_WEIGHT_UNIT_IS_DEFAULTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PRESSURE_UNIT_IS_DEFAULT {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.PRESSURE_UNIT_IS_DEFAULTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PRESSURE_UNIT_IS_DEFAULT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.PRESSURE_UNIT_IS_DEFAULTColumn] = value;
                }
            }
            
            /// <summary>
            /// RACE_NAME is a display string, separate from the RACE cell. The RACE cell is only
            /// tested or cleared in this class, through IsRACENull and SetRACENull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RACE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.RACE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RACE_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.RACE_NAMEColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string USER_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.USER_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'USER_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.USER_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// SEVERITY and SEVERITY_NAME are independent string cells. This class does not map
            /// between them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEVERITY {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.SEVERITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SEVERITY\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.SEVERITYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEVERITY_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.SEVERITY_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SEVERITY_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.SEVERITY_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// The cast is an unbox to double, so the stored object must be a boxed double exactly.
            /// A boxed float or decimal in the cell also fails the unbox with InvalidCastException,
            /// and the catch below reports it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double BODY_HEIGHT {
                get {
                    try {
                        return ((double)(this[this.tableEXAM_MASTER.BODY_HEIGHTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BODY_HEIGHT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    // C# widens an int argument to double before boxing. For example, BODY_HEIGHT
                    // = 170 stores a boxed 170.0 double, which the getter then unboxes without
                    // error.
                    this[this.tableEXAM_MASTER.BODY_HEIGHTColumn] = value;
                }
            }
            
            /// <summary>
            /// BODY_WEIGHT follows the same double rules as BODY_HEIGHT. A DBNull weight throws on
            /// read rather than returning 0 or NaN.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double BODY_WEIGHT {
                get {
                    try {
                        return ((double)(this[this.tableEXAM_MASTER.BODY_WEIGHTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BODY_WEIGHT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.BODY_WEIGHTColumn] = value;
                }
            }
            
            /// <summary>
            /// EXAM_ID is an int read through an unbox. Unlike every other accessor here, its
            /// getter has no try/catch.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EXAM_ID {
                get {
                    // If this cell holds DBNull, the unbox throws a bare InvalidCastException.
                    // Callers that only catch StrongTypingException for the other properties will
                    // not catch it here.
                    return ((int)(this[this.tableEXAM_MASTER.EXAM_IDColumn]));
                }
                set {
                    // The int is boxed and stored through the indexer. Any key or uniqueness rule
                    // is checked by the DataTable according to its column definition, not by this
                    // setter.
                    this[this.tableEXAM_MASTER.EXAM_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// The null-test methods call DataRow.IsNull with the column object, so they check the
            /// default version of the cell. They return true for DBNull and false for any stored
            /// value, including an empty string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAPPOINT_IDNull() {
                return this.IsNull(this.tableEXAM_MASTER.APPOINT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAPPOINT_IDNull() {
                // Convert.DBNull is the same object as DBNull.Value. Storing it clears the cell;
                // if the column does not allow DBNull, the indexer throws NoNullAllowedException
                // instead.
                this[this.tableEXAM_MASTER.APPOINT_IDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// PERFORMED_BY gets the same pair: IsPERFORMED_BYNull reports DBNull, and
            /// SetPERFORMED_BYNull writes it through the indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPERFORMED_BYNull() {
                return this.IsNull(this.tableEXAM_MASTER.PERFORMED_BYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPERFORMED_BYNull() {
                // Clearing a cell is a normal write. For an attached Unchanged row it moves
                // RowState to Modified, just as a typed assignment would.
                this[this.tableEXAM_MASTER.PERFORMED_BYColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The EXAM_CLASS pair tests and clears only the EXAM_CLASS cell. EXAM_CLASS_NAME and
            /// EXAM_CLASS_IS_VALID keep their values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_CLASSNull() {
                return this.IsNull(this.tableEXAM_MASTER.EXAM_CLASSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_CLASSNull() {
                this[this.tableEXAM_MASTER.EXAM_CLASSColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The EXAM_ITEM pair acts only on EXAM_ITEM. EXAM_ITEM_NAME and EXAM_ITEM_IS_VALID are
            /// left as they are.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_ITEMNull() {
                return this.IsNull(this.tableEXAM_MASTER.EXAM_ITEMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_ITEMNull() {
                this[this.tableEXAM_MASTER.EXAM_ITEMColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsPATIENT_IDNull is the way to tell an absent patient id from a present one, without
            /// relying on an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_IDNull() {
                return this.IsNull(this.tableEXAM_MASTER.PATIENT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_IDNull() {
                // Clearing PATIENT_ID does not clear PATIENT_NAME. That cell has its own pair
                // below.
                this[this.tableEXAM_MASTER.PATIENT_IDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The PATIENT_NAME pair tests and clears only PATIENT_NAME, with the same DBNull rules
            /// as the methods above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_NAMENull() {
                return this.IsNull(this.tableEXAM_MASTER.PATIENT_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_NAMENull() {
                this[this.tableEXAM_MASTER.PATIENT_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The SEX pair leaves SEX_NAME untouched. Clearing SEX does not blank the display name
            /// read through SEX_NAME.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSEXNull() {
                return this.IsNull(this.tableEXAM_MASTER.SEXColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSEXNull() {
                this[this.tableEXAM_MASTER.SEXColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The RACE pair works like the others: IsRACENull returns true only for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRACENull() {
                return this.IsNull(this.tableEXAM_MASTER.RACEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRACENull() {
                // Storing DBNull in RACE leaves RACE_NAME as it was. A caller wanting both cleared
                // must handle RACE_NAME separately.
                this[this.tableEXAM_MASTER.RACEColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
