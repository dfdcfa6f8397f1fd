namespace IXSANIX.Core.Data.WsUcSearchHost {
    public partial class DsUcSearch : global::System.Data.DataSet {
        public partial class EXAMED_EXAMRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDEVICE_NAMENull() {
                this[this.tableEXAMED_EXAM.DEVICE_NAMEColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class REQUESTED_EXAMRow : global::System.Data.DataRow {

            private REQUESTED_EXAMDataTable tableREQUESTED_EXAM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal REQUESTED_EXAMRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableREQUESTED_EXAM = ((REQUESTED_EXAMDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string APPOINT_ID {
                get {
                    return ((string)(this[this.tableREQUESTED_EXAM.APPOINT_IDColumn]));
                }
                set {
                    this[this.tableREQUESTED_EXAM.APPOINT_IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_ID {
                get {
                    try {
                        return ((string)(this[this.tableREQUESTED_EXAM.PATIENT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_ID\' in table \'REQUESTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREQUESTED_EXAM.PATIENT_IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VISIT_ID {
                get {
                    try {
                        return ((string)(this[this.tableREQUESTED_EXAM.VISIT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VISIT_ID\' in table \'REQUESTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREQUESTED_EXAM.VISIT_IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_SOURCE_NAME {
                get {
                    return ((string)(this[this.tableREQUESTED_EXAM.PATIENT_SOURCE_NAMEColumn]));
                }
                set {
                    this[this.tableREQUESTED_EXAM.PATIENT_SOURCE_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableREQUESTED_EXAM.PATIENT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_NAME\' in table \'REQUESTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREQUESTED_EXAM.PATIENT_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEX {
                get {
                    return ((string)(this[this.tableREQUESTED_EXAM.SEXColumn]));
                }
                set {
                    this[this.tableREQUESTED_EXAM.SEXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AGE {
                get {
                    try {
                        return ((int)(this[this.tableREQUESTED_EXAM.AGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AGE\' in table \'REQUESTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREQUESTED_EXAM.AGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AGE_UNIT {
                get {
                    try {
                        return ((string)(this[this.tableREQUESTED_EXAM.AGE_UNITColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AGE_UNIT\' in table \'REQUESTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREQUESTED_EXAM.AGE_UNITColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEPT_NAME {
                get {
                    return ((string)(this[this.tableREQUESTED_EXAM.DEPT_NAMEColumn]));
                }
                set {
                    this[this.tableREQUESTED_EXAM.DEPT_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_ITEM_NAME {
                get {
                    return ((string)(this[this.tableREQUESTED_EXAM.EXAM_ITEM_NAMEColumn]));
                }
                set {
                    this[this.tableREQUESTED_EXAM.EXAM_ITEM_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REQ_DEPT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableREQUESTED_EXAM.REQ_DEPT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_DEPT_NAME\' in table \'REQUESTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREQUESTED_EXAM.REQ_DEPT_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REQ_PHYSICIAN {
                get {
                    try {
                        return ((string)(this[this.tableREQUESTED_EXAM.REQ_PHYSICIANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_PHYSICIAN\' in table \'REQUESTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREQUESTED_EXAM.REQ_PHYSICIANColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime REQ_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableREQUESTED_EXAM.REQ_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_DATE_TIME\' in table \'REQUESTED_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableREQUESTED_EXAM.REQ_DATE_TIMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_CLASS_NAME {
                get {
                    return ((string)(this[this.tableREQUESTED_EXAM.EXAM_CLASS_NAMEColumn]));
                }
                set {
                    this[this.tableREQUESTED_EXAM.EXAM_CLASS_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_IDNull() {
                return this.IsNull(this.tableREQUESTED_EXAM.PATIENT_IDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_IDNull() {
                this[this.tableREQUESTED_EXAM.PATIENT_IDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVISIT_IDNull() {
                return this.IsNull(this.tableREQUESTED_EXAM.VISIT_IDColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVISIT_IDNull() {
                this[this.tableREQUESTED_EXAM.VISIT_IDColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPATIENT_NAMENull() {
                return this.IsNull(this.tableREQUESTED_EXAM.PATIENT_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPATIENT_NAMENull() {
                this[this.tableREQUESTED_EXAM.PATIENT_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAGENull() {
                return this.IsNull(this.tableREQUESTED_EXAM.AGEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAGENull() {
                this[this.tableREQUESTED_EXAM.AGEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAGE_UNITNull() {
                return this.IsNull(this.tableREQUESTED_EXAM.AGE_UNITColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAGE_UNITNull() {
                this[this.tableREQUESTED_EXAM.AGE_UNITColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREQ_DEPT_NAMENull() {
                return this.IsNull(this.tableREQUESTED_EXAM.REQ_DEPT_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREQ_DEPT_NAMENull() {
                this[this.tableREQUESTED_EXAM.REQ_DEPT_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREQ_PHYSICIANNull() {
                return this.IsNull(this.tableREQUESTED_EXAM.REQ_PHYSICIANColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREQ_PHYSICIANNull() {
                this[this.tableREQUESTED_EXAM.REQ_PHYSICIANColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsREQ_DATE_TIMENull() {
                return this.IsNull(this.tableREQUESTED_EXAM.REQ_DATE_TIMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetREQ_DATE_TIMENull() {
                this[this.tableREQUESTED_EXAM.REQ_DATE_TIMEColumn] = global::System.Convert.DBNull;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class PATIENT_SOURCE_DICTRow : global::System.Data.DataRow {

            private PATIENT_SOURCE_DICTDataTable tablePATIENT_SOURCE_DICT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PATIENT_SOURCE_DICTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePATIENT_SOURCE_DICT = ((PATIENT_SOURCE_DICTDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_SOURCE_CODE {
                get {
                    return ((string)(this[this.tablePATIENT_SOURCE_DICT.PATIENT_SOURCE_CODEColumn]));
                }
                set {
                    this[this.tablePATIENT_SOURCE_DICT.PATIENT_SOURCE_CODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_SOURCE_NAME {
                get {
                    return ((string)(this[this.tablePATIENT_SOURCE_DICT.PATIENT_SOURCE_NAMEColumn]));
                }
                set {
                    this[this.tablePATIENT_SOURCE_DICT.PATIENT_SOURCE_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_MASTERRow[] GetEXAM_MASTERRows() {
                if ((this.Table.ChildRelations["FK_EXAM_MASTER_PATIENT_SOURCE_DICT"] == null)) {
                    return new EXAM_MASTERRow[0];
                }
                else {
                    return ((EXAM_MASTERRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EXAM_MASTER_PATIENT_SOURCE_DICT"])));
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class EXAM_RESULT_STATUS_DICTRow : global::System.Data.DataRow {

            private EXAM_RESULT_STATUS_DICTDataTable tableEXAM_RESULT_STATUS_DICT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EXAM_RESULT_STATUS_DICTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEXAM_RESULT_STATUS_DICT = ((EXAM_RESULT_STATUS_DICTDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_RESULT_STATUS_CODE {
                get {
                    return ((string)(this[this.tableEXAM_RESULT_STATUS_DICT.EXAM_RESULT_STATUS_CODEColumn]));
                }
                set {
                    this[this.tableEXAM_RESULT_STATUS_DICT.EXAM_RESULT_STATUS_CODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_RESULT_STATUS_NAME {
                get {
                    try {
                        return ((string)(this[this.tableEXAM_RESULT_STATUS_DICT.EXAM_RESULT_STATUS_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_RESULT_STATUS_NAME\' in table \'EXAM_RESULT_STATUS_DICT" +
                                "\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEXAM_RESULT_STATUS_DICT.EXAM_RESULT_STATUS_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEXAM_RESULT_STATUS_NAMENull() {
                return this.IsNull(this.tableEXAM_RESULT_STATUS_DICT.EXAM_RESULT_STATUS_NAMEColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEXAM_RESULT_STATUS_NAMENull() {
                this[this.tableEXAM_RESULT_STATUS_DICT.EXAM_RESULT_STATUS_NAMEColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_MASTERRow[] GetEXAM_MASTERRows() {
                if ((this.Table.ChildRelations["FK_EXAM_MASTER_EXAM_RESULT_STATUS_DICT"] == null)) {
                    return new EXAM_MASTERRow[0];
                }
                else {
                    return ((EXAM_MASTERRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EXAM_MASTER_EXAM_RESULT_STATUS_DICT"])));
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class DEVICE_LISTRow : global::System.Data.DataRow {

            private DEVICE_LISTDataTable tableDEVICE_LIST;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal DEVICE_LISTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDEVICE_LIST = ((DEVICE_LISTDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_ID {
                get {
                    return ((string)(this[this.tableDEVICE_LIST.DEVICE_IDColumn]));
                }
                set {
                    this[this.tableDEVICE_LIST.DEVICE_IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_NAME {
                get {
                    return ((string)(this[this.tableDEVICE_LIST.DEVICE_NAMEColumn]));
                }
                set {
                    this[this.tableDEVICE_LIST.DEVICE_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEPT_CODE {
                get {
                    return ((string)(this[this.tableDEVICE_LIST.DEPT_CODEColumn]));
                }
                set {
                    this[this.tableDEVICE_LIST.DEPT_CODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEPT_NAME {
                get {
                    return ((string)(this[this.tableDEVICE_LIST.DEPT_NAMEColumn]));
                }
                set {
                    this[this.tableDEVICE_LIST.DEPT_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_MASTERRow[] GetEXAM_MASTERRows() {
                if ((this.Table.ChildRelations["FK_EXAM_MASTER_DEPT_DICT1"] == null)) {
                    return new EXAM_MASTERRow[0];
                }
                else {
                    return ((EXAM_MASTERRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EXAM_MASTER_DEPT_DICT1"])));
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SEX_DICTRow : global::System.Data.DataRow {

            private SEX_DICTDataTable tableSEX_DICT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SEX_DICTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSEX_DICT = ((SEX_DICTDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SERIAL_NO {
                get {
                    try {
                        return ((int)(this[this.tableSEX_DICT.SERIAL_NOColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SERIAL_NO\' in table \'SEX_DICT\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSEX_DICT.SERIAL_NOColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEX_NAME {
                get {
                    return ((string)(this[this.tableSEX_DICT.SEX_NAMEColumn]));
                }
                set {
                    this[this.tableSEX_DICT.SEX_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEX_FLAG {
                get {
                    return ((string)(this[this.tableSEX_DICT.SEX_FLAGColumn]));
                }
                set {
                    this[this.tableSEX_DICT.SEX_FLAGColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSERIAL_NONull() {
                return this.IsNull(this.tableSEX_DICT.SERIAL_NOColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSERIAL_NONull() {
                this[this.tableSEX_DICT.SERIAL_NOColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EXAM_MASTERRow[] GetEXAM_MASTERRows() {
                if ((this.Table.ChildRelations["FK_EXAM_MASTER_SEX_DICT"] == null)) {
                    return new EXAM_MASTERRow[0];
                }
                else {
                    return ((EXAM_MASTERRow[])(base.GetChildRows(this.Table.ChildRelations["FK_EXAM_MASTER_SEX_DICT"])));
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class SEVERITY_DICTRow : global::System.Data.DataRow {

            private SEVERITY_DICTDataTable tableSEVERITY_DICT;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SEVERITY_DICTRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSEVERITY_DICT = ((SEVERITY_DICTDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SERIAL_NO {
                get {
                    return ((int)(this[this.tableSEVERITY_DICT.SERIAL_NOColumn]));
                }
                set {
                    this[this.tableSEVERITY_DICT.SERIAL_NOColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEVERITY_CODE {
                get {
                    return ((string)(this[this.tableSEVERITY_DICT.SEVERITY_CODEColumn]));
                }
                set {
                    this[this.tableSEVERITY_DICT.SEVERITY_CODEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEVERITY_NAME {
                get {
                    return ((string)(this[this.tableSEVERITY_DICT.SEVERITY_NAMEColumn]));
                }
                set {
                    this[this.tableSEVERITY_DICT.SEVERITY_NAMEColumn] = value;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class RETRIEVE_EXAMRow : global::System.Data.DataRow {

            private RETRIEVE_EXAMDataTable tableRETRIEVE_EXAM;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal RETRIEVE_EXAMRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableRETRIEVE_EXAM = ((RETRIEVE_EXAMDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string APPOINT_ID {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM.APPOINT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'APPOINT_ID\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.APPOINT_IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_ID {
                get {
                    return ((string)(this[this.tableRETRIEVE_EXAM.EXAM_IDColumn]));
                }
                set {
                    this[this.tableRETRIEVE_EXAM.EXAM_IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_ID {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM.PATIENT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_ID\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.PATIENT_IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VISIT_ID {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM.VISIT_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VISIT_ID\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.VISIT_IDColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_SOURCE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM.PATIENT_SOURCE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_SOURCE_NAME\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.PATIENT_SOURCE_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PATIENT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM.PATIENT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_NAME\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.PATIENT_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SEX_NAME {
                get {
                    return ((string)(this[this.tableRETRIEVE_EXAM.SEX_NAMEColumn]));
                }
                set {
                    this[this.tableRETRIEVE_EXAM.SEX_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AGE {
                get {
                    try {
                        return ((int)(this[this.tableRETRIEVE_EXAM.AGEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AGE\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.AGEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AGE_UNIT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM.AGE_UNIT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AGE_UNIT_NAME\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.AGE_UNIT_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEPT_NAME {
                get {
                    return ((string)(this[this.tableRETRIEVE_EXAM.DEPT_NAMEColumn]));
                }
                set {
                    this[this.tableRETRIEVE_EXAM.DEPT_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DEVICE_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM.DEVICE_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DEVICE_NAME\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.DEVICE_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_CLASS_NAME {
                get {
                    return ((string)(this[this.tableRETRIEVE_EXAM.EXAM_CLASS_NAMEColumn]));
                }
                set {
                    this[this.tableRETRIEVE_EXAM.EXAM_CLASS_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EXAM_ITEM_NAME {
                get {
                    return ((string)(this[this.tableRETRIEVE_EXAM.EXAM_ITEM_NAMEColumn]));
                }
                set {
                    this[this.tableRETRIEVE_EXAM.EXAM_ITEM_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TECHNICIAN {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM.TECHNICIANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TECHNICIAN\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.TECHNICIANColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EXAM_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRETRIEVE_EXAM.EXAM_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EXAM_DATE_TIME\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.EXAM_DATE_TIMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REQ_DEPT_NAME {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM.REQ_DEPT_NAMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_DEPT_NAME\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.REQ_DEPT_NAMEColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string REQ_PHYSICIAN {
                get {
                    try {
                        return ((string)(this[this.tableRETRIEVE_EXAM.REQ_PHYSICIANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_PHYSICIAN\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.REQ_PHYSICIANColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime REQ_DATE_TIME {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableRETRIEVE_EXAM.REQ_DATE_TIMEColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'REQ_DATE_TIME\' in table \'RETRIEVE_EXAM\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableRETRIEVE_EXAM.REQ_DATE_TIMEColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
