namespace IXSANIX.Core.Data.WsRgExamHost {
	using System;
	using System.Data;
	using System.Xml.Serialization;
	
	
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class DsRgExam : DataSet {
		
		public partial class EXAM_APPOINTSRow : DataRow {

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string RACE_NAME {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.RACE_NAMEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'RACE_NAME\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.RACE_NAMEColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string SEX_NAME {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.SEX_NAMEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'SEX_NAME\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.SEX_NAMEColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string PATIENT_SOURCE_NAME {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.PATIENT_SOURCE_NAMEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'PATIENT_SOURCE_NAME\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.PATIENT_SOURCE_NAMEColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.DateTime DATE_OF_BIRTH {
				get {
					try {
						return ((global::System.DateTime)(this[this.tableEXAM_APPOINTS.DATE_OF_BIRTHColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'DATE_OF_BIRTH\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.DATE_OF_BIRTHColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string CLIN_SYMP {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.CLIN_SYMPColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'CLIN_SYMP\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.CLIN_SYMPColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string PHYS_SIGN {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.PHYS_SIGNColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'PHYS_SIGN\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.PHYS_SIGNColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string RELEVANT_LAB_TEST {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.RELEVANT_LAB_TESTColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'RELEVANT_LAB_TEST\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.RELEVANT_LAB_TESTColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string RELEVANT_DIAG {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.RELEVANT_DIAGColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'RELEVANT_DIAG\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.RELEVANT_DIAGColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string WARD_NO {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.WARD_NOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'WARD_NO\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.WARD_NOColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string SICKBED_NO {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.SICKBED_NOColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'SICKBED_NO\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.SICKBED_NOColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public System.DateTime REQ_DATE_TIME {
				get {
					try {
						return ((global::System.DateTime)(this[this.tableEXAM_APPOINTS.REQ_DATE_TIMEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'REQ_DATE_TIME\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.REQ_DATE_TIMEColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string CUSTOM_1 {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.CUSTOM_1Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'CUSTOM_1\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.CUSTOM_1Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string CUSTOM_2 {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.CUSTOM_2Column]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'CUSTOM_2\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.CUSTOM_2Column] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string BODY_HEIGHT_UNIT_NAME {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.BODY_HEIGHT_UNIT_NAMEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'BODY_HEIGHT_UNIT_NAME\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.BODY_HEIGHT_UNIT_NAMEColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string BODY_HEIGHT_UNIT_IS_DEFAULT {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.BODY_HEIGHT_UNIT_IS_DEFAULTColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'BODY_HEIGHT_UNIT_IS_DEFAULT\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.BODY_HEIGHT_UNIT_IS_DEFAULTColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string BODY_WEIGHT_UNIT_IS_DEFAULT {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.BODY_WEIGHT_UNIT_IS_DEFAULTColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'BODY_WEIGHT_UNIT_IS_DEFAULT\' in table \'EXAM_APPOINTS\' is DBNu" +
								"ll.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.BODY_WEIGHT_UNIT_IS_DEFAULTColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string PRESSURE_UNIT_NAME {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.PRESSURE_UNIT_NAMEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'PRESSURE_UNIT_NAME\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.PRESSURE_UNIT_NAMEColumn] = value;
				}
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string PRESSURE_UNIT_IS_DEFAULT {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.PRESSURE_UNIT_IS_DEFAULTColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'PRESSURE_UNIT_IS_DEFAULT\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.PRESSURE_UNIT_IS_DEFAULTColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string EXAM_CLASS_IS_VALID {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.EXAM_CLASS_IS_VALIDColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'EXAM_CLASS_IS_VALID\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.EXAM_CLASS_IS_VALIDColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string EXAM_ITEM_IS_VALID {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.EXAM_ITEM_IS_VALIDColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'EXAM_ITEM_IS_VALID\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.EXAM_ITEM_IS_VALIDColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public string BODY_WEIGHT_UNIT_NAME {
				get {
					try {
						return ((string)(this[this.tableEXAM_APPOINTS.BODY_WEIGHT_UNIT_NAMEColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'BODY_WEIGHT_UNIT_NAME\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.BODY_WEIGHT_UNIT_NAMEColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double BODY_HEIGHT {
				get {
					try {
						return ((double)(this[this.tableEXAM_APPOINTS.BODY_HEIGHTColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'BODY_HEIGHT\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.BODY_HEIGHTColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public double BODY_WEIGHT {
				get {
					try {
						return ((double)(this[this.tableEXAM_APPOINTS.BODY_WEIGHTColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("The value for column \'BODY_WEIGHT\' in table \'EXAM_APPOINTS\' is DBNull.", e);
					}
				}
				set {
					this[this.tableEXAM_APPOINTS.BODY_WEIGHTColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsPATIENT_IDNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.PATIENT_IDColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetPATIENT_IDNull() {
				this[this.tableEXAM_APPOINTS.PATIENT_IDColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsPATIENT_NAMENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.PATIENT_NAMEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetPATIENT_NAMENull() {
				this[this.tableEXAM_APPOINTS.PATIENT_NAMEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsSEXNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.SEXColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetSEXNull() {
				this[this.tableEXAM_APPOINTS.SEXColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsRACENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.RACEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetRACENull() {
				this[this.tableEXAM_APPOINTS.RACEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsUNITNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.UNITColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetUNITNull() {
				this[this.tableEXAM_APPOINTS.UNITColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsMAILING_ADDRESSNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.MAILING_ADDRESSColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetMAILING_ADDRESSNull() {
				this[this.tableEXAM_APPOINTS.MAILING_ADDRESSColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsZIP_CODENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.ZIP_CODEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetZIP_CODENull() {
				this[this.tableEXAM_APPOINTS.ZIP_CODEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsPHONE_NUMBERNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.PHONE_NUMBERColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetPHONE_NUMBERNull() {
				this[this.tableEXAM_APPOINTS.PHONE_NUMBERColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsAGENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.AGEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetAGENull() {
				this[this.tableEXAM_APPOINTS.AGEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsAGE_UNITNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.AGE_UNITColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetAGE_UNITNull() {
				this[this.tableEXAM_APPOINTS.AGE_UNITColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsBODY_HEIGHT_UNITNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.BODY_HEIGHT_UNITColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetBODY_HEIGHT_UNITNull() {
				this[this.tableEXAM_APPOINTS.BODY_HEIGHT_UNITColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsBODY_WEIGHT_UNITNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.BODY_WEIGHT_UNITColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetBODY_WEIGHT_UNITNull() {
				this[this.tableEXAM_APPOINTS.BODY_WEIGHT_UNITColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsSYSTOLIC_PRESSURENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.SYSTOLIC_PRESSUREColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetSYSTOLIC_PRESSURENull() {
				this[this.tableEXAM_APPOINTS.SYSTOLIC_PRESSUREColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDIASTOLIC_PRESSURENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.DIASTOLIC_PRESSUREColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDIASTOLIC_PRESSURENull() {
				this[this.tableEXAM_APPOINTS.DIASTOLIC_PRESSUREColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsPRESSUR_UNITNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.PRESSUR_UNITColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetPRESSUR_UNITNull() {
				this[this.tableEXAM_APPOINTS.PRESSUR_UNITColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsEXAM_REASONNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.EXAM_REASONColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetEXAM_REASONNull() {
				this[this.tableEXAM_APPOINTS.EXAM_REASONColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsPATIENT_SOURCENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.PATIENT_SOURCEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetPATIENT_SOURCENull() {
				this[this.tableEXAM_APPOINTS.PATIENT_SOURCEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsVISIT_IDNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.VISIT_IDColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetVISIT_IDNull() {
				this[this.tableEXAM_APPOINTS.VISIT_IDColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsREQ_DEPT_NAMENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.REQ_DEPT_NAMEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetREQ_DEPT_NAMENull() {
				this[this.tableEXAM_APPOINTS.REQ_DEPT_NAMEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsREQ_PHYSICIANNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.REQ_PHYSICIANColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetREQ_PHYSICIANNull() {
				this[this.tableEXAM_APPOINTS.REQ_PHYSICIANColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsREQ_MEMONull() {
				return this.IsNull(this.tableEXAM_APPOINTS.REQ_MEMOColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetREQ_MEMONull() {
				this[this.tableEXAM_APPOINTS.REQ_MEMOColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsMEDICINE_HISTORYNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.MEDICINE_HISTORYColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetMEDICINE_HISTORYNull() {
				this[this.tableEXAM_APPOINTS.MEDICINE_HISTORYColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsPATIENT_STATEMENTNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.PATIENT_STATEMENTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetPATIENT_STATEMENTNull() {
				this[this.tableEXAM_APPOINTS.PATIENT_STATEMENTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDISEASE_HISTORYNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.DISEASE_HISTORYColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDISEASE_HISTORYNull() {
				this[this.tableEXAM_APPOINTS.DISEASE_HISTORYColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDEPT_NAMENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.DEPT_NAMEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDEPT_NAMENull() {
				this[this.tableEXAM_APPOINTS.DEPT_NAMEColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsAGE_UNIT_NAMENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.AGE_UNIT_NAMEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetAGE_UNIT_NAMENull() {
				this[this.tableEXAM_APPOINTS.AGE_UNIT_NAMEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsEXAM_CLASS_NAMENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.EXAM_CLASS_NAMEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetEXAM_CLASS_NAMENull() {
				this[this.tableEXAM_APPOINTS.EXAM_CLASS_NAMEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsAGE_UNIT_IS_DEFAULTNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.AGE_UNIT_IS_DEFAULTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetAGE_UNIT_IS_DEFAULTNull() {
				this[this.tableEXAM_APPOINTS.AGE_UNIT_IS_DEFAULTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsEXAM_ITEM_NAMENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.EXAM_ITEM_NAMEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetEXAM_ITEM_NAMENull() {
				this[this.tableEXAM_APPOINTS.EXAM_ITEM_NAMEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsRACE_NAMENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.RACE_NAMEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetRACE_NAMENull() {
				this[this.tableEXAM_APPOINTS.RACE_NAMEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsSEX_NAMENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.SEX_NAMEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetSEX_NAMENull() {
				this[this.tableEXAM_APPOINTS.SEX_NAMEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsPATIENT_SOURCE_NAMENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.PATIENT_SOURCE_NAMEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetPATIENT_SOURCE_NAMENull() {
				this[this.tableEXAM_APPOINTS.PATIENT_SOURCE_NAMEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsDATE_OF_BIRTHNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.DATE_OF_BIRTHColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetDATE_OF_BIRTHNull() {
				this[this.tableEXAM_APPOINTS.DATE_OF_BIRTHColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsCLIN_SYMPNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.CLIN_SYMPColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetCLIN_SYMPNull() {
				this[this.tableEXAM_APPOINTS.CLIN_SYMPColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsPHYS_SIGNNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.PHYS_SIGNColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetPHYS_SIGNNull() {
				this[this.tableEXAM_APPOINTS.PHYS_SIGNColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsRELEVANT_LAB_TESTNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.RELEVANT_LAB_TESTColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetRELEVANT_LAB_TESTNull() {
				this[this.tableEXAM_APPOINTS.RELEVANT_LAB_TESTColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsRELEVANT_DIAGNull() {
				return this.IsNull(this.tableEXAM_APPOINTS.RELEVANT_DIAGColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetRELEVANT_DIAGNull() {
				this[this.tableEXAM_APPOINTS.RELEVANT_DIAGColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsWARD_NONull() {
				return this.IsNull(this.tableEXAM_APPOINTS.WARD_NOColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetWARD_NONull() {
				this[this.tableEXAM_APPOINTS.WARD_NOColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsSICKBED_NONull() {
				return this.IsNull(this.tableEXAM_APPOINTS.SICKBED_NOColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetSICKBED_NONull() {
				this[this.tableEXAM_APPOINTS.SICKBED_NOColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsREQ_DATE_TIMENull() {
				return this.IsNull(this.tableEXAM_APPOINTS.REQ_DATE_TIMEColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetREQ_DATE_TIMENull() {
				this[this.tableEXAM_APPOINTS.REQ_DATE_TIMEColumn] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsCUSTOM_1Null() {
				return this.IsNull(this.tableEXAM_APPOINTS.CUSTOM_1Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetCUSTOM_1Null() {
				this[this.tableEXAM_APPOINTS.CUSTOM_1Column] = global::System.Convert.DBNull;
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsCUSTOM_2Null() {
				return this.IsNull(this.tableEXAM_APPOINTS.CUSTOM_2Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetCUSTOM_2Null() {
				this[this.tableEXAM_APPOINTS.CUSTOM_2Column] = global::System.Convert.DBNull;
			}
		}
    }
}

#pragma warning restore 1591
