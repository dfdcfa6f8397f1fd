/*
 * Exposes the cells of the EXAM_MASTER table as typed members of EXAM_MASTERRow inside the
 * DsAutoMatch DataSet, and adds three EventArgs classes that report row changes for
 * EXAM_MANUALLY_MATCH, EXAM_MASTER_ITEM_DATA and MEDIA_DICT rows. Each typed property reads or
 * writes one cell through the DataRow indexer, keyed by a DataColumn held in tableEXAM_MASTER. The
 * string and DateTime getters turn a DBNull cell into StrongTypingException, so callers are
 * expected to call the matching IsXxxNull method before reading, and SetXxxNull to empty a cell.
 * Parent-row properties follow named relations from this row to dictionary rows by key. The event
 * classes only carry a typed row and a DataRowAction from whoever raises them to the handlers.
 */
using System.Data;

namespace IXSANIX.Core.Data.WsAutoMatchHost {
    /// <summary>
    ///表示类型化的数据集。
    ///</summary>
    public partial class DsAutoMatch : DataSet {
        /// <summary>
        ///表示强类型化的 DataRow。
        ///</summary>
        public partial class EXAM_MASTERRow : DataRow {

            /// <summary>
            /// EXAM_MASTERRow's members address cells by DataColumn objects from tableEXAM_MASTER
            /// rather than by column-name strings, so they follow that table's column set. The
            /// DebuggerNonUserCode attribute on each member marks it as non-user code, so with Just
            /// My Code on, the debugger steps over these accessors.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_ITEM {
                get {
                    // A stored string is returned as is. DBNull.Value is not a string, so the cast
                    // fails, and that cast failure is the only null detection this getter does.
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.EXAM_ITEMColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The InvalidCastException becomes a StrongTypingException whose message
                        // names the column and table, with the cast failure kept as the inner
                        // exception. StrongTypingException is a DataException, so a catch written
                        // for InvalidCastException does not see it. A read guarded against an
                        // empty cell looks like this: if (!row.IsEXAM_ITEMNull()) item =
                        // row.EXAM_ITEM;
                        throw new StrongTypingException("The value for column \'EXAM_ITEM\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    // Assigns through the DataRow indexer, so the column's constraints, any open
                    // edit on the row and the table's column-change and row-change events apply
                    // just as for row[column] = value. SetEXAM_ITEMNull is the member here that
                    // stores DBNull explicitly.
                    this[this.tableEXAM_MASTER.EXAM_ITEMColumn] = value;
                }
            }
            
            /// <summary>
            /// Same read contract as EXAM_ITEM. The getter returns any stored text and checks it
            /// against no list of allowed codes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEX {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.SEXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SEX\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.SEXColumn] = value;
                }
            }
            
            /// <summary>
            /// RACE is read and written with no translation. An empty string and DBNull are
            /// distinct states, and only DBNull makes the getter throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RACE {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.RACEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'RACE\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.RACEColumn] = value;
                }
            }
            
            /// <summary>
            /// PATIENT_SOURCE holds the raw cell text. The dictionary row reached through
            /// PATIENT_SOURCE_DICTRow is found by the key columns of relation
            /// FK_EXAM_MASTER_PATIENT_SOURCE_DICT, so editing this text affects that lookup only if
            /// the relation is keyed on this column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_SOURCE {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.PATIENT_SOURCEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PATIENT_SOURCE\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.PATIENT_SOURCEColumn] = value;
                }
            }
            
            /// <summary>
            /// WARD_NO is stored as a string, so sorting or comparing these cells goes by text:
            /// "10" orders before "9".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WARD_NO {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.WARD_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'WARD_NO\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.WARD_NOColumn] = value;
                }
            }
            
            /// <summary>
            /// SICKBED_NO follows the same text rules as WARD_NO. The two cells are independent,
            /// and either may be DBNull while the other holds a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SICKBED_NO {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.SICKBED_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SICKBED_NO\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.SICKBED_NOColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime is a value type, so this cast unboxes. It succeeds only for a boxed
            /// DateTime and throws InvalidCastException for DBNull.Value, which the catch wraps.
            /// The result cannot express "no date", so test IsREQ_DATE_TIMENull first instead of
            /// comparing the result with default(DateTime).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime REQ_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEXAM_MASTER.REQ_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'REQ_DATE_TIME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    // The DateTime is boxed into the cell as given. This accessor does no
                    // time-zone conversion and does not check the value's Kind.
                    this[this.tableEXAM_MASTER.REQ_DATE_TIMEColumn] = value;
                }
            }
            
            /// <summary>
            /// REQ_DEPT_NAME is plain text kept in this row. The department row itself is reached
            /// through DEPT_DICTRow below, and nothing in this class keeps the two in step.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REQ_DEPT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.REQ_DEPT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'REQ_DEPT_NAME\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.REQ_DEPT_NAMEColumn] = value;
                }
            }
            
            /// <summary>
            /// REQ_PHYSICIAN, TECHNICIAN and REPORTER are three separate string cells. Setting one
            /// never touches the others.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REQ_PHYSICIAN {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.REQ_PHYSICIANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'REQ_PHYSICIAN\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.REQ_PHYSICIANColumn] = value;
                }
            }
            
            /// <summary>
            /// TECHNICIAN can be emptied with SetTECHNICIANNull. After that, IsTECHNICIANNull
            /// returns true and this getter throws until a string is assigned again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TECHNICIAN {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.TECHNICIANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TECHNICIAN\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.TECHNICIANColumn] = value;
                }
            }
            
            /// <summary>
            /// Same unboxing rule as REQ_DATE_TIME. Nothing here checks that REPORT_DATE_TIME falls
            /// after REQ_DATE_TIME, so either order can be stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime REPORT_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableEXAM_MASTER.REPORT_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'REPORT_DATE_TIME\' in table \'EXAM_MASTER\' is DBNull.", e);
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
                        throw new StrongTypingException("The value for column \'REPORTER\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.REPORTERColumn] = value;
                }
            }
            
            /// <summary>
            /// SEVERITY is returned as stored text. No ordering or range of levels is applied here,
            /// so any string the column accepts can be written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEVERITY {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.SEVERITYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SEVERITY\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.SEVERITYColumn] = value;
                }
            }
            
            /// <summary>
            /// DIAG_RESULT is a single string cell returned whole. The only length limit is the
            /// column's own MaxLength, if one is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DIAG_RESULT {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.DIAG_RESULTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DIAG_RESULT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.DIAG_RESULTColumn] = value;
                }
            }
            
            /// <summary>
            /// Unlike the string and date accessors, this getter has no try/catch. A DBNull cell
            /// would raise a plain InvalidCastException from the unboxing, not
            /// StrongTypingException. The cast also needs exactly a boxed Int32, so a boxed long in
            /// the cell would fail the same way.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EXAM_ID {
                get {
                    return ((int)(this[this.tableEXAM_MASTER.EXAM_IDColumn]));
                }
                set {
                    // The int is boxed on assignment. If EXAM_ID belongs to a primary key or
                    // unique constraint of the table, a duplicate value is rejected by that
                    // constraint when it is checked.
                    this[this.tableEXAM_MASTER.EXAM_IDColumn] = value;
                }
            }
            
            /// <summary>
            /// AGE_UNIT holds the unit text apart from the AGE cell, whose null state IsAGENull
            /// reports. The two cells are independent, so a row can carry an age with no unit, or a
            /// unit with no age.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AGE_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.AGE_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AGE_UNIT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.AGE_UNITColumn] = value;
                }
            }
            
            /// <summary>
            /// BODY_HEIGHT_UNIT and BODY_HEIGHT are separate cells in the same way. Converting a
            /// height between units is left to callers.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BODY_HEIGHT_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.BODY_HEIGHT_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'BODY_HEIGHT_UNIT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.BODY_HEIGHT_UNITColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BODY_WEIGHT_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.BODY_WEIGHT_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'BODY_WEIGHT_UNIT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.BODY_WEIGHT_UNITColumn] = value;
                }
            }
            
            /// <summary>
            /// The accessor is spelled PRESSUR_UNIT and reads the column held in
            /// PRESSUR_UNITColumn. The parent property for the pressure unit relation is spelled
            /// PRESSURE_UNIT_DICTRow, so a search by name needs both spellings.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PRESSUR_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_MASTER.PRESSUR_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'PRESSUR_UNIT\' in table \'EXAM_MASTER\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_MASTER.PRESSUR_UNITColumn] = value;
                }
            }
            
            /// <summary>
            /// Each call looks the relation up by name in the ParentRelations of this row's table,
            /// then asks DataRow.GetParentRow for the parent whose key matches this row's
            /// foreign-key values. GetParentRow returns null when no parent row matches, for
            /// example a department value absent from the dictionary table, so check the result
            /// before use. The explicit cast expects the parent table to create DEPT_DICTRow
            /// instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DEPT_DICTRow DEPT_DICTRow {
                get {
                    return ((DEPT_DICTRow)(this.GetParentRow(this.Table.ParentRelations["FK_EXAM_MASTER_DEPT_DICT"])));
                }
                set {
                    // SetParentRow copies the parent row's key values into this row's child
                    // columns of the relation, so it edits this row's cells like any setter. A
                    // parent from a table other than the relation's parent table is rejected with
                    // an exception.
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EXAM_MASTER_DEPT_DICT"]);
                }
            }
            
            /// <summary>
            /// The relation name is a string literal resolved at runtime, so a relation renamed
            /// elsewhere is not caught when compiling. Only this literal ties the property to its
            /// relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_CLASS_DICTRow EXAM_CLASS_DICTRow {
                get {
                    return ((EXAM_CLASS_DICTRow)(this.GetParentRow(this.Table.ParentRelations["FK_EXAM_MASTER_EXAM_CLASS_DICT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EXAM_MASTER_EXAM_CLASS_DICT"]);
                }
            }
            
            /// <summary>
            /// EXAM_ITEM_DICTRow navigates by the relation's key columns, not by calling the
            /// EXAM_ITEM property, so the StrongTypingException path of that getter is not
            /// involved.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_ITEM_DICTRow EXAM_ITEM_DICTRow {
                get {
                    return ((EXAM_ITEM_DICTRow)(this.GetParentRow(this.Table.ParentRelations["FK_EXAM_MASTER_EXAM_ITEM_DICT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EXAM_MASTER_EXAM_ITEM_DICT"]);
                }
            }
            
            /// <summary>
            /// As with the other parent properties, assigning a row here rewrites the foreign-key
            /// cells of this row. PATIENT_SOURCE can change as a side effect if that column is part
            /// of the relation.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PATIENT_SOURCE_DICTRow PATIENT_SOURCE_DICTRow {
                get {
                    return ((PATIENT_SOURCE_DICTRow)(this.GetParentRow(this.Table.ParentRelations["FK_EXAM_MASTER_PATIENT_SOURCE_DICT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EXAM_MASTER_PATIENT_SOURCE_DICT"]);
                }
            }
            
            /// <summary>
            /// BODY_HEIGHT_UNIT_DICTRow and the BODY_WEIGHT_UNIT_DICTRow below go through two
            /// distinct relations. Each returns its own dictionary row, or null, independently of
            /// the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BODY_HEIGHT_UNIT_DICTRow BODY_HEIGHT_UNIT_DICTRow {
                get {
                    return ((BODY_HEIGHT_UNIT_DICTRow)(this.GetParentRow(this.Table.ParentRelations["FK_EXAM_MASTER_BODY_HEIGHT_UNIT_DICT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EXAM_MASTER_BODY_HEIGHT_UNIT_DICT"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public BODY_WEIGHT_UNIT_DICTRow BODY_WEIGHT_UNIT_DICTRow {
                get {
                    return ((BODY_WEIGHT_UNIT_DICTRow)(this.GetParentRow(this.Table.ParentRelations["FK_EXAM_MASTER_BODY_WEIGHT_UNIT_DICT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EXAM_MASTER_BODY_WEIGHT_UNIT_DICT"]);
                }
            }
            
            /// <summary>
            /// Reaches the pressure unit dictionary row through FK_EXAM_MASTER_PRESSURE_UNIT_DICT.
            /// No typed cell getter is called, so StrongTypingException does not arise here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PRESSURE_UNIT_DICTRow PRESSURE_UNIT_DICTRow {
                get {
                    return ((PRESSURE_UNIT_DICTRow)(this.GetParentRow(this.Table.ParentRelations["FK_EXAM_MASTER_PRESSURE_UNIT_DICT"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["FK_EXAM_MASTER_PRESSURE_UNIT_DICT"]);
                }
            }
            
            /// <summary>
            /// IsNull(DataColumn) tests the cell's default version for DBNull. Every IsXxxNull
            /// method here works this way, and each is the check to run before the typed getter
            /// that throws on the same cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAPPOINT_IDNull() {
                return this.IsNull(this.tableEXAM_MASTER.APPOINT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAPPOINT_IDNull() {
                // Convert.DBNull is the same object as DBNull.Value. A column with AllowDBNull set
                // to false rejects it with an exception instead of storing it.
                this[this.tableEXAM_MASTER.APPOINT_IDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A cell stays DBNull until a value is written, so on a new row these checks return
            /// true for every column whose DefaultValue is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_IDNull() {
                return this.IsNull(this.tableEXAM_MASTER.PATIENT_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_IDNull() {
                // Emptying a cell this way marks an Unchanged attached row as Modified, the same
                // as any other assignment, so a later update pass sees the change.
                this[this.tableEXAM_MASTER.PATIENT_IDColumn] = global::System.Convert.DBNull;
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
            public bool IsPATIENT_NAMENull() {
                return this.IsNull(this.tableEXAM_MASTER.PATIENT_NAMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_NAMENull() {
                this[this.tableEXAM_MASTER.PATIENT_NAMEColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDEVICE_IDNull() {
                return this.IsNull(this.tableEXAM_MASTER.DEVICE_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEVICE_IDNull() {
                this[this.tableEXAM_MASTER.DEVICE_IDColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The result covers only the EXAM_DATE_TIME cell. REQ_DATE_TIME and REPORT_DATE_TIME
            /// have their own checks further down.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_DATE_TIMENull() {
                return this.IsNull(this.tableEXAM_MASTER.EXAM_DATE_TIMEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_DATE_TIMENull() {
                this[this.tableEXAM_MASTER.EXAM_DATE_TIMEColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Use together with IsAGE_UNITNull. For example, AGE holding 30 while AGE_UNIT is
            /// DBNull gives false here and true there.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAGENull() {
                return this.IsNull(this.tableEXAM_MASTER.AGEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAGENull() {
                this[this.tableEXAM_MASTER.AGEColumn] = global::System.Convert.DBNull;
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
            public bool IsBODY_WEIGHTNull() {
                return this.IsNull(this.tableEXAM_MASTER.BODY_WEIGHTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBODY_WEIGHTNull() {
                this[this.tableEXAM_MASTER.BODY_WEIGHTColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Systolic and diastolic cells are tested separately, so a row can have one pressure
            /// stored and the other DBNull.
            /// </summary>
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
            
            /// <summary>
            /// Returns false once any DateTime is stored, including DateTime.MinValue. Only DBNull
            /// counts as missing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDATE_OF_BIRTHNull() {
                return this.IsNull(this.tableEXAM_MASTER.DATE_OF_BIRTHColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDATE_OF_BIRTHNull() {
                this[this.tableEXAM_MASTER.DATE_OF_BIRTHColumn] = global::System.Convert.DBNull;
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
            public bool IsMEDICINE_HISTORYNull() {
                return this.IsNull(this.tableEXAM_MASTER.MEDICINE_HISTORYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMEDICINE_HISTORYNull() {
                this[this.tableEXAM_MASTER.MEDICINE_HISTORYColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_STATEMENTNull() {
                return this.IsNull(this.tableEXAM_MASTER.PATIENT_STATEMENTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_STATEMENTNull() {
                this[this.tableEXAM_MASTER.PATIENT_STATEMENTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDISEASE_HISTORYNull() {
                return this.IsNull(this.tableEXAM_MASTER.DISEASE_HISTORYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDISEASE_HISTORYNull() {
                this[this.tableEXAM_MASTER.DISEASE_HISTORYColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPERFORMED_BYNull() {
                return this.IsNull(this.tableEXAM_MASTER.PERFORMED_BYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPERFORMED_BYNull() {
                this[this.tableEXAM_MASTER.PERFORMED_BYColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_CLASSNull() {
                return this.IsNull(this.tableEXAM_MASTER.EXAM_CLASSColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_CLASSNull() {
                this[this.tableEXAM_MASTER.EXAM_CLASSColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Pairs with the EXAM_ITEM getter. When this returns true, reading EXAM_ITEM throws
            /// StrongTypingException; when it returns false, the getter returns the stored string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_ITEMNull() {
                return this.IsNull(this.tableEXAM_MASTER.EXAM_ITEMColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_ITEMNull() {
                this[this.tableEXAM_MASTER.EXAM_ITEMColumn] = global::System.Convert.DBNull;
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
            public bool IsRACENull() {
                return this.IsNull(this.tableEXAM_MASTER.RACEColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRACENull() {
                this[this.tableEXAM_MASTER.RACEColumn] = global::System.Convert.DBNull;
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
            
            /// <summary>
            /// Guards REQ_DATE_TIME. For example, var when = row.IsREQ_DATE_TIMENull() ?
            /// (DateTime?)null : row.REQ_DATE_TIME; maps an empty cell to a nullable value without
            /// catching exceptions.
            /// </summary>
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
            
            /// <summary>
            /// Clears only the report time. REPORTER and DIAG_RESULT are untouched, and each has
            /// its own SetXxxNull.
            /// </summary>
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
            public bool IsSEVERITYNull() {
                return this.IsNull(this.tableEXAM_MASTER.SEVERITYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSEVERITYNull() {
                this[this.tableEXAM_MASTER.SEVERITYColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDIAG_RESULTNull() {
                return this.IsNull(this.tableEXAM_MASTER.DIAG_RESULTColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDIAG_RESULTNull() {
                this[this.tableEXAM_MASTER.DIAG_RESULTColumn] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// AGE_UNIT accepts an empty string as a value, so this returns false for "" and true
            /// only after SetAGE_UNITNull or when the cell was never filled.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAGE_UNITNull() {
                return this.IsNull(this.tableEXAM_MASTER.AGE_UNITColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAGE_UNITNull() {
                this[this.tableEXAM_MASTER.AGE_UNITColumn] = global::System.Convert.DBNull;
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
            public bool IsBODY_WEIGHT_UNITNull() {
                return this.IsNull(this.tableEXAM_MASTER.BODY_WEIGHT_UNITColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBODY_WEIGHT_UNITNull() {
                this[this.tableEXAM_MASTER.BODY_WEIGHT_UNITColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPRESSUR_UNITNull() {
                return this.IsNull(this.tableEXAM_MASTER.PRESSUR_UNITColumn);
            }
            
            /// <summary>
            /// Only the unit cell is cleared. SYSTOLIC_PRESSURE and DIASTOLIC_PRESSURE keep
            /// whatever values they hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPRESSUR_UNITNull() {
                this[this.tableEXAM_MASTER.PRESSUR_UNITColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示在 EXAM_MANUALLY_MATCHDataTable 中引发的行更改事件。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EXAM_MANUALLY_MATCHRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row that changed, fixed in the constructor. The class has no setter, so every
            /// handler receiving the same instance reads the same row.
            /// </summary>
            private EXAM_MANUALLY_MATCHRow eventRow;

            /// <summary>
            /// The kind of change, as a DataRowAction such as Add, Change, Delete, Commit or
            /// Rollback.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores both arguments as given, with no null check, so Row is null if null is passed
            /// in.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_MANUALLY_MATCHRowChangeEvent(EXAM_MANUALLY_MATCHRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Typed as EXAM_MANUALLY_MATCHRow, so handlers need no cast from DataRow to reach the
            /// typed members.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_MANUALLY_MATCHRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Handlers branch on this to tell, for example, a newly added row (Add) from one whose
            /// pending changes were accepted (Commit).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///表示在 EXAM_MASTER_ITEM_DATADataTable 中引发的行更改事件。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EXAM_MASTER_ITEM_DATARowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Same shape as EXAM_MANUALLY_MATCHRowChangeEvent, carrying an
            /// EXAM_MASTER_ITEM_DATARow instead. Both values are read-only after construction.
            /// </summary>
            private EXAM_MASTER_ITEM_DATARow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_MASTER_ITEM_DATARowChangeEvent(EXAM_MASTER_ITEM_DATARow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// In a handler that runs after a deletion, the row's Current version can no longer be
            /// read; read its cells with DataRowVersion.Original instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_MASTER_ITEM_DATARow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action given to the constructor, unchanged for the life of the object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///表示在 MEDIA_DICTDataTable 中引发的行更改事件。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MEDIA_DICTRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Carries a MEDIA_DICTRow. Like the other two event classes, it derives from EventArgs
            /// and adds only the row and the action.
            /// </summary>
            private MEDIA_DICTRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MEDIA_DICTRowChangeEvent(MEDIA_DICTRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the row exactly as passed to the constructor. It may be null if the raiser
            /// supplied none.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MEDIA_DICTRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Check this before touching Row's cells, since a Delete or Rollback can leave the row
            /// in a state where its current values differ from what the handler expects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
#pragma warning restore 1591
