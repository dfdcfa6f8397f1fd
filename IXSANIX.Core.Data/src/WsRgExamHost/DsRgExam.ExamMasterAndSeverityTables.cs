/*
 * Holds part of a strongly typed DataSet: the column layout, row factory, typed change events and
 * XML schema hook of the EXAM_MASTER table, plus the column fields, events and constructor of the
 * SEVERITY_DICT table. For EXAM_MASTER, InitClass creates each column with its CLR type, adds it
 * to Columns and stores it in a matching field, then sets length limits and the EXAM_ID rules;
 * InitVars rebinds those same fields by column name. Row creation goes through NewRow, which
 * DataTable routes to NewRowFromBuilder, so rows come out as EXAM_MASTERRow. Each row-event
 * override lets the base DataTable raise its untyped event first, then raises a typed event
 * carrying the cast row and the same action. GetTypedTableSchema builds the table's XML schema
 * type and adds the dataset schema to the caller's schema set unless its stream comparison matches
 * a schema already there.
 */
namespace IXSANIX.Core.Data.WsRgExamHost {
	
	
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	public partial class DsRgExam : global::System.Data.DataSet {
		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		public partial class EXAM_MASTERDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
			/// <summary>
			/// Rebinds each column field to the column of the same name in Columns, so the fields
			/// point at the column objects the table currently holds. The lookup is by name, not
			/// position, so column order does not matter here. A name absent from Columns leaves
			/// its field null, because the string indexer of DataColumnCollection returns null
			/// rather than throwing. A column added in InitClass needs a matching line here, or its
			/// field is not rebound.
			/// </summary>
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
				this.columnDEVICE_ID = base.Columns["DEVICE_ID"];
				this.columnRESULT_STATUS = base.Columns["RESULT_STATUS"];
				this.columnMEDICINE_HISTORY = base.Columns["MEDICINE_HISTORY"];
				this.columnPATIENT_STATEMENT = base.Columns["PATIENT_STATEMENT"];
				this.columnDISEASE_HISTORY = base.Columns["DISEASE_HISTORY"];
				this.columnREGIST_USER_ID = base.Columns["REGIST_USER_ID"];
				this.columnREGIST_DATE_TIME = base.Columns["REGIST_DATE_TIME"];
				this.columnAGE_UNIT_NAME = base.Columns["AGE_UNIT_NAME"];
				this.columnDEPT_NAME = base.Columns["DEPT_NAME"];
				this.columnDEVICE_NAME = base.Columns["DEVICE_NAME"];
				this.columnEXAM_ITEM_NAME = base.Columns["EXAM_ITEM_NAME"];
				this.columnEXAM_CLASS_NAME = base.Columns["EXAM_CLASS_NAME"];
				this.columnPATIENT_SOURCE_NAME = base.Columns["PATIENT_SOURCE_NAME"];
				this.columnSEX_NAME = base.Columns["SEX_NAME"];
				this.columnDATE_OF_BIRTH = base.Columns["DATE_OF_BIRTH"];
				this.columnCLIN_SYMP = base.Columns["CLIN_SYMP"];
				this.columnPHYS_SIGN = base.Columns["PHYS_SIGN"];
				this.columnRELEVANT_LAB_TEST = base.Columns["RELEVANT_LAB_TEST"];
				this.columnRELEVANT_DIAG = base.Columns["RELEVANT_DIAG"];
				this.columnWARD_NO = base.Columns["WARD_NO"];
				this.columnSICKBED_NO = base.Columns["SICKBED_NO"];
				this.columnREQ_DATE_TIME = base.Columns["REQ_DATE_TIME"];
				this.columnEXAM_DATE_TIME = base.Columns["EXAM_DATE_TIME"];
				this.columnTECHNICIAN = base.Columns["TECHNICIAN"];
				this.columnREPORT_DATE_TIME = base.Columns["REPORT_DATE_TIME"];
				this.columnREPORTER = base.Columns["REPORTER"];
				this.columnCLIN_DIAG = base.Columns["CLIN_DIAG"];
				this.columnCUSTOM_1 = base.Columns["CUSTOM_1"];
				this.columnCUSTOM_2 = base.Columns["CUSTOM_2"];
				this.columnBODY_HEIGHT_UNIT_NAME = base.Columns["BODY_HEIGHT_UNIT_NAME"];
				this.columnPRESSURE_UNIT_NAME = base.Columns["PRESSURE_UNIT_NAME"];
				this.columnBODY_WEIGHT_UNIT_NAME = base.Columns["BODY_WEIGHT_UNIT_NAME"];
				this.columnEXAM_RESULT_STATUS_NAME = base.Columns["EXAM_RESULT_STATUS_NAME"];
				this.columnAGE_UNIT_IS_DEFAULT = base.Columns["AGE_UNIT_IS_DEFAULT"];
				this.columnEXAM_CLASS_IS_VALID = base.Columns["EXAM_CLASS_IS_VALID"];
				this.columnEXAM_ITEM_IS_VALID = base.Columns["EXAM_ITEM_IS_VALID"];
				this.columnBODY_HEIGHT_UNIT_IS_DEFAULT = base.Columns["BODY_HEIGHT_UNIT_IS_DEFAULT"];
				this.columnBODY_WEIGHT_UNIT_IS_DEFAULT = base.Columns["BODY_WEIGHT_UNIT_IS_DEFAULT"];
				this.columnPRESSURE_UNIT_IS_DEFAULT = base.Columns["PRESSURE_UNIT_IS_DEFAULT"];
				this.columnRACE_NAME = base.Columns["RACE_NAME"];
				this.columnUSER_NAME = base.Columns["USER_NAME"];
				this.columnSEVERITY = base.Columns["SEVERITY"];
				this.columnSEVERITY_NAME = base.Columns["SEVERITY_NAME"];
				this.columnBODY_HEIGHT = base.Columns["BODY_HEIGHT"];
				this.columnBODY_WEIGHT = base.Columns["BODY_WEIGHT"];
				this.columnEXAM_ID = base.Columns["EXAM_ID"];
			}
			
			/// <summary>
			/// Builds the schema from scratch: each column is created with its name and CLR type,
			/// added to Columns and kept in its field, and the order of the Add calls sets each
			/// column's ordinal. Values stored later must convert to the column type; a value that
			/// cannot be converted is rejected with an exception when assigned. Every column except
			/// EXAM_ID accepts DBNull, because AllowDBNull is left at its default.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			private void InitClass() {
				// MappingType.Element makes the column a child element of the row in XML rather
				// than an attribute, and the null third argument means no expression, so values
				// are stored, not computed.
				this.columnAPPOINT_ID = new global::System.Data.DataColumn("APPOINT_ID", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnAPPOINT_ID);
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
				// AGE is an integer column while AGE_UNIT beside it stays a string, so a value
				// such as 3 and its unit code are kept apart and set separately.
				this.columnAGE = new global::System.Data.DataColumn("AGE", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnAGE);
				this.columnAGE_UNIT = new global::System.Data.DataColumn("AGE_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnAGE_UNIT);
				this.columnBODY_HEIGHT_UNIT = new global::System.Data.DataColumn("BODY_HEIGHT_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnBODY_HEIGHT_UNIT);
				this.columnBODY_WEIGHT_UNIT = new global::System.Data.DataColumn("BODY_WEIGHT_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnBODY_WEIGHT_UNIT);
				// SYSTOLIC_PRESSURE and DIASTOLIC_PRESSURE are integers; their unit is held in the
				// string column PRESSUR_UNIT, whose spelling differs from PRESSURE_UNIT_NAME and
				// PRESSURE_UNIT_IS_DEFAULT, so lookups must use each name exactly as written.
				this.columnSYSTOLIC_PRESSURE = new global::System.Data.DataColumn("SYSTOLIC_PRESSURE", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnSYSTOLIC_PRESSURE);
				this.columnDIASTOLIC_PRESSURE = new global::System.Data.DataColumn("DIASTOLIC_PRESSURE", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDIASTOLIC_PRESSURE);
				this.columnPRESSUR_UNIT = new global::System.Data.DataColumn("PRESSUR_UNIT", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnPRESSUR_UNIT);
				this.columnEXAM_REASON = new global::System.Data.DataColumn("EXAM_REASON", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnEXAM_REASON);
				this.columnPATIENT_SOURCE = new global::System.Data.DataColumn("PATIENT_SOURCE", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnPATIENT_SOURCE);
				this.columnVISIT_ID = new global::System.Data.DataColumn("VISIT_ID", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnVISIT_ID);
				this.columnREQ_DEPT_NAME = new global::System.Data.DataColumn("REQ_DEPT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnREQ_DEPT_NAME);
				this.columnREQ_PHYSICIAN = new global::System.Data.DataColumn("REQ_PHYSICIAN", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnREQ_PHYSICIAN);
				this.columnREQ_MEMO = new global::System.Data.DataColumn("REQ_MEMO", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnREQ_MEMO);
				this.columnDEVICE_ID = new global::System.Data.DataColumn("DEVICE_ID", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDEVICE_ID);
				this.columnRESULT_STATUS = new global::System.Data.DataColumn("RESULT_STATUS", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnRESULT_STATUS);
				this.columnMEDICINE_HISTORY = new global::System.Data.DataColumn("MEDICINE_HISTORY", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnMEDICINE_HISTORY);
				this.columnPATIENT_STATEMENT = new global::System.Data.DataColumn("PATIENT_STATEMENT", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnPATIENT_STATEMENT);
				this.columnDISEASE_HISTORY = new global::System.Data.DataColumn("DISEASE_HISTORY", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDISEASE_HISTORY);
				this.columnREGIST_USER_ID = new global::System.Data.DataColumn("REGIST_USER_ID", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnREGIST_USER_ID);
				// REGIST_DATE_TIME is one of the five DateTime columns, with DATE_OF_BIRTH,
				// REQ_DATE_TIME, EXAM_DATE_TIME and REPORT_DATE_TIME; none of them gets a
				// MaxLength below, as that limit applies to strings only.
				this.columnREGIST_DATE_TIME = new global::System.Data.DataColumn("REGIST_DATE_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnREGIST_DATE_TIME);
				this.columnAGE_UNIT_NAME = new global::System.Data.DataColumn("AGE_UNIT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnAGE_UNIT_NAME);
				this.columnDEPT_NAME = new global::System.Data.DataColumn("DEPT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDEPT_NAME);
				this.columnDEVICE_NAME = new global::System.Data.DataColumn("DEVICE_NAME", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDEVICE_NAME);
				this.columnEXAM_ITEM_NAME = new global::System.Data.DataColumn("EXAM_ITEM_NAME", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnEXAM_ITEM_NAME);
				this.columnEXAM_CLASS_NAME = new global::System.Data.DataColumn("EXAM_CLASS_NAME", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnEXAM_CLASS_NAME);
				this.columnPATIENT_SOURCE_NAME = new global::System.Data.DataColumn("PATIENT_SOURCE_NAME", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnPATIENT_SOURCE_NAME);
				this.columnSEX_NAME = new global::System.Data.DataColumn("SEX_NAME", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnSEX_NAME);
				this.columnDATE_OF_BIRTH = new global::System.Data.DataColumn("DATE_OF_BIRTH", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDATE_OF_BIRTH);
				this.columnCLIN_SYMP = new global::System.Data.DataColumn("CLIN_SYMP", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnCLIN_SYMP);
				this.columnPHYS_SIGN = new global::System.Data.DataColumn("PHYS_SIGN", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnPHYS_SIGN);
				this.columnRELEVANT_LAB_TEST = new global::System.Data.DataColumn("RELEVANT_LAB_TEST", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnRELEVANT_LAB_TEST);
				this.columnRELEVANT_DIAG = new global::System.Data.DataColumn("RELEVANT_DIAG", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnRELEVANT_DIAG);
				this.columnWARD_NO = new global::System.Data.DataColumn("WARD_NO", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnWARD_NO);
				this.columnSICKBED_NO = new global::System.Data.DataColumn("SICKBED_NO", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnSICKBED_NO);
				this.columnREQ_DATE_TIME = new global::System.Data.DataColumn("REQ_DATE_TIME", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnREQ_DATE_TIME);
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
				this.columnCUSTOM_1 = new global::System.Data.DataColumn("CUSTOM_1", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnCUSTOM_1);
				this.columnCUSTOM_2 = new global::System.Data.DataColumn("CUSTOM_2", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnCUSTOM_2);
				this.columnBODY_HEIGHT_UNIT_NAME = new global::System.Data.DataColumn("BODY_HEIGHT_UNIT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnBODY_HEIGHT_UNIT_NAME);
				this.columnPRESSURE_UNIT_NAME = new global::System.Data.DataColumn("PRESSURE_UNIT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnPRESSURE_UNIT_NAME);
				this.columnBODY_WEIGHT_UNIT_NAME = new global::System.Data.DataColumn("BODY_WEIGHT_UNIT_NAME", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnBODY_WEIGHT_UNIT_NAME);
				this.columnEXAM_RESULT_STATUS_NAME = new global::System.Data.DataColumn("EXAM_RESULT_STATUS_NAME", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnEXAM_RESULT_STATUS_NAME);
				this.columnAGE_UNIT_IS_DEFAULT = new global::System.Data.DataColumn("AGE_UNIT_IS_DEFAULT", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnAGE_UNIT_IS_DEFAULT);
				this.columnEXAM_CLASS_IS_VALID = new global::System.Data.DataColumn("EXAM_CLASS_IS_VALID", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnEXAM_CLASS_IS_VALID);
				this.columnEXAM_ITEM_IS_VALID = new global::System.Data.DataColumn("EXAM_ITEM_IS_VALID", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnEXAM_ITEM_IS_VALID);
				this.columnBODY_HEIGHT_UNIT_IS_DEFAULT = new global::System.Data.DataColumn("BODY_HEIGHT_UNIT_IS_DEFAULT", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnBODY_HEIGHT_UNIT_IS_DEFAULT);
				this.columnBODY_WEIGHT_UNIT_IS_DEFAULT = new global::System.Data.DataColumn("BODY_WEIGHT_UNIT_IS_DEFAULT", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnBODY_WEIGHT_UNIT_IS_DEFAULT);
				this.columnPRESSURE_UNIT_IS_DEFAULT = new global::System.Data.DataColumn("PRESSURE_UNIT_IS_DEFAULT", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnPRESSURE_UNIT_IS_DEFAULT);
				this.columnRACE_NAME = new global::System.Data.DataColumn("RACE_NAME", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnRACE_NAME);
				this.columnUSER_NAME = new global::System.Data.DataColumn("USER_NAME", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnUSER_NAME);
				this.columnSEVERITY = new global::System.Data.DataColumn("SEVERITY", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnSEVERITY);
				this.columnSEVERITY_NAME = new global::System.Data.DataColumn("SEVERITY_NAME", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnSEVERITY_NAME);
				// BODY_HEIGHT and BODY_WEIGHT are doubles, so a value such as 172.5 keeps its
				// decimals; the unit for each sits in the string columns BODY_HEIGHT_UNIT and
				// BODY_WEIGHT_UNIT.
				this.columnBODY_HEIGHT = new global::System.Data.DataColumn("BODY_HEIGHT", typeof(double), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnBODY_HEIGHT);
				this.columnBODY_WEIGHT = new global::System.Data.DataColumn("BODY_WEIGHT", typeof(double), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnBODY_WEIGHT);
				// EXAM_ID is added last, so it gets the highest ordinal; it is the one column
				// given key rules, set in the lines that follow.
				this.columnEXAM_ID = new global::System.Data.DataColumn("EXAM_ID", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnEXAM_ID);
				// Adds a unique constraint named "Constraint2" over EXAM_ID alone. The false
				// argument keeps it from becoming the primary key, so this constraint does not set
				// PrimaryKey. Adding a row whose EXAM_ID equals one already present throws a
				// ConstraintException while constraints are enforced.
				this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint2", new global::System.Data.DataColumn[] {
								this.columnEXAM_ID}, false));
				// Length limits apply to string columns and are checked when a value is assigned:
				// EXAM_CLASS allows 1 character, so "A" is accepted and "AB" is rejected, while
				// PATIENT_NAME takes up to 20. AGE_UNIT, BODY_HEIGHT_UNIT, BODY_WEIGHT_UNIT and
				// PRESSUR_UNIT get no limit here and keep the default of -1, which means no length
				// check.
				this.columnAPPOINT_ID.MaxLength = 50;
				this.columnPERFORMED_BY.MaxLength = 8;
				this.columnEXAM_CLASS.MaxLength = 1;
				this.columnEXAM_ITEM.MaxLength = 2;
				this.columnPATIENT_ID.MaxLength = 50;
				this.columnPATIENT_NAME.MaxLength = 20;
				this.columnSEX.MaxLength = 1;
				this.columnRACE.MaxLength = 20;
				this.columnUNIT.MaxLength = 40;
				this.columnMAILING_ADDRESS.MaxLength = 40;
				this.columnZIP_CODE.MaxLength = 6;
				this.columnPHONE_NUMBER.MaxLength = 16;
				this.columnEXAM_REASON.MaxLength = 200;
				this.columnPATIENT_SOURCE.MaxLength = 1;
				this.columnVISIT_ID.MaxLength = 50;
				this.columnREQ_DEPT_NAME.MaxLength = 20;
				this.columnREQ_PHYSICIAN.MaxLength = 20;
				this.columnREQ_MEMO.MaxLength = 400;
				this.columnDEVICE_ID.MaxLength = 15;
				this.columnRESULT_STATUS.MaxLength = 1;
				this.columnMEDICINE_HISTORY.MaxLength = 400;
				this.columnPATIENT_STATEMENT.MaxLength = 400;
				this.columnDISEASE_HISTORY.MaxLength = 400;
				this.columnREGIST_USER_ID.MaxLength = 16;
				this.columnAGE_UNIT_NAME.MaxLength = 8;
				this.columnDEPT_NAME.MaxLength = 20;
				this.columnDEVICE_NAME.MaxLength = 20;
				this.columnEXAM_ITEM_NAME.MaxLength = 40;
				this.columnEXAM_CLASS_NAME.MaxLength = 8;
				this.columnPATIENT_SOURCE_NAME.MaxLength = 10;
				this.columnSEX_NAME.MaxLength = 8;
				this.columnCLIN_SYMP.MaxLength = 400;
				this.columnPHYS_SIGN.MaxLength = 400;
				this.columnRELEVANT_LAB_TEST.MaxLength = 200;
				this.columnRELEVANT_DIAG.MaxLength = 400;
				this.columnWARD_NO.MaxLength = 20;
				this.columnSICKBED_NO.MaxLength = 10;
				this.columnTECHNICIAN.MaxLength = 20;
				this.columnREPORTER.MaxLength = 20;
				this.columnCLIN_DIAG.MaxLength = 100;
				this.columnCUSTOM_1.MaxLength = 100;
				this.columnCUSTOM_2.MaxLength = 100;
				this.columnBODY_HEIGHT_UNIT_NAME.MaxLength = 8;
				this.columnPRESSURE_UNIT_NAME.MaxLength = 8;
				this.columnBODY_WEIGHT_UNIT_NAME.MaxLength = 8;
				this.columnEXAM_RESULT_STATUS_NAME.MaxLength = 50;
				// The IS_DEFAULT and IS_VALID columns hold one character each rather than a bool,
				// so callers read and compare them as one-character strings.
				this.columnAGE_UNIT_IS_DEFAULT.MaxLength = 1;
				this.columnEXAM_CLASS_IS_VALID.MaxLength = 1;
				this.columnEXAM_ITEM_IS_VALID.MaxLength = 1;
				this.columnBODY_HEIGHT_UNIT_IS_DEFAULT.MaxLength = 1;
				this.columnBODY_WEIGHT_UNIT_IS_DEFAULT.MaxLength = 1;
				this.columnPRESSURE_UNIT_IS_DEFAULT.MaxLength = 1;
				this.columnRACE_NAME.MaxLength = 20;
				this.columnUSER_NAME.MaxLength = 8;
				this.columnSEVERITY.MaxLength = 30;
				this.columnSEVERITY_NAME.MaxLength = 20;
				// EXAM_ID may not hold DBNull, so a row left without it is rejected when added;
				// with Unique also set, each row in the table carries its own distinct EXAM_ID.
				this.columnEXAM_ID.AllowDBNull = false;
				this.columnEXAM_ID.Unique = true;
			}
			
			/// <summary>
			/// Returns a new row shaped like this table; the cast holds because NewRow calls the
			/// NewRowFromBuilder override below. The row is detached until it is added to Rows, so
			/// the EXAM_ID rules are checked then, not here.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DsRgExam.EXAM_MASTERRow NewEXAM_MASTERRow() {
				return ((DsRgExam.EXAM_MASTERRow)(this.NewRow()));
			}
			
			/// <summary>
			/// DataTable calls this whenever it builds a row for this table, which is what makes
			/// every row here an EXAM_MASTERRow.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new DsRgExam.EXAM_MASTERRow(builder);
			}
			
			/// <summary>
			/// Tells DataTable which row class this table produces; it has to match the type
			/// created in NewRowFromBuilder.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override global::System.Type GetRowType() {
				return typeof(DsRgExam.EXAM_MASTERRow);
			}
			
			/// <summary>
			/// The base method runs first, so general RowChanged subscribers are notified before
			/// the typed EXAM_MASTERRowChanged event, which receives the same row cast to
			/// EXAM_MASTERRow and the same DataRowAction. The null test skips building event
			/// arguments when nobody has subscribed.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.EXAM_MASTERRowChanged != null)) {
					this.EXAM_MASTERRowChanged(this, new DsRgExam.EXAM_MASTERRowChangeEvent(((DsRgExam.EXAM_MASTERRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			/// Raised before a change is committed, base handlers first and then typed ones; an
			/// exception thrown by any handler propagates out of the call that made the change.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.EXAM_MASTERRowChanging != null)) {
					this.EXAM_MASTERRowChanging(this, new DsRgExam.EXAM_MASTERRowChangeEvent(((DsRgExam.EXAM_MASTERRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			/// Follows the same order for a finished delete: base RowDeleted first, then the typed
			/// event, with e.Action passed through unchanged.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.EXAM_MASTERRowDeleted != null)) {
					this.EXAM_MASTERRowDeleted(this, new DsRgExam.EXAM_MASTERRowChangeEvent(((DsRgExam.EXAM_MASTERRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			/// Raised while a delete is still pending, so handlers run before the row is deleted;
			/// base handlers run first, then EXAM_MASTERRowDeleting.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.EXAM_MASTERRowDeleting != null)) {
					this.EXAM_MASTERRowDeleting(this, new DsRgExam.EXAM_MASTERRowChangeEvent(((DsRgExam.EXAM_MASTERRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			/// Takes the row out of Rows outright instead of marking it deleted, so no pending
			/// delete is left behind for later saving; marking a row deleted goes through the row's
			/// own Delete.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void RemoveEXAM_MASTERRow(DsRgExam.EXAM_MASTERRow row) {
				this.Rows.Remove(row);
			}
			
			/// <summary>
			/// Builds the XML schema type for the table: a sequence allowing any number of XSD
			/// elements followed by one diffgram element, plus fixed attributes naming the dataset
			/// namespace and the table type. Before returning it makes sure the dataset schema is
			/// in xs, adding it unless the stream comparison below matches a schema already there.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
				global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
				global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
				// A fresh DsRgExam is created only to read its Namespace and its serializable
				// schema.
				DsRgExam ds = new DsRgExam();
				global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
				any1.Namespace = "http://www.w3.org/2001/XMLSchema";
				// MinOccurs 0 with MaxOccurs decimal.MaxValue makes the XSD element slot optional
				// and unbounded.
				any1.MinOccurs = new decimal(0);
				any1.MaxOccurs = decimal.MaxValue;
				any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
				sequence.Items.Add(any1);
				global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
				any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
				// MinOccurs 1 with MaxOccurs left at its default of 1 requires exactly one element
				// from the diffgram namespace.
				any2.MinOccurs = new decimal(1);
				any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
				sequence.Items.Add(any2);
				global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
				attribute1.Name = "namespace";
				// The fixed namespace attribute ties the type to the dataset's namespace.
				attribute1.FixedValue = ds.Namespace;
				type.Attributes.Add(attribute1);
				global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
				attribute2.Name = "tableTypeName";
				// The fixed tableTypeName is "EXAM_MASTERDataTable", the name of this class.
				attribute2.FixedValue = "EXAM_MASTERDataTable";
				type.Attributes.Add(attribute2);
				type.Particle = sequence;
				// dsSchema is the full dataset schema; its TargetNamespace decides which schemas
				// in xs it is compared with.
				global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
				// A comparison is needed only when xs already holds schemas for that namespace;
				// otherwise the schema is added directly below.
				if (xs.Contains(dsSchema.TargetNamespace)) {
					// s1 receives the serialized dataset schema once, while s2 is cleared with
					// SetLength(0) and reused for each candidate, so every comparison starts from
					// an empty buffer.
					global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
					global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
					try {
						global::System.Xml.Schema.XmlSchema schema = null;
						dsSchema.Write(s1);
						for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
							schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
							s2.SetLength(0);
							schema.Write(s2);
							// Streams of different length cannot match, so the byte loop runs only
							// when lengths are equal; both positions are rewound first because
							// Write leaves them at the end.
							if ((s1.Length == s2.Length)) {
								s1.Position = 0;
								s2.Position = 0;
								// Reads one byte from each stream per pass and stops at the first
								// differing pair or once s1 is exhausted; the body is empty
								// because the condition does all the reading.
								for (; ((s1.Position != s1.Length) 
											&& (s1.ReadByte() == s2.ReadByte())); ) {
									;
								}
								// Reaching the end of s1 counts as a match, and the type is
								// returned without adding the dataset schema to xs a second time.
								if ((s1.Position == s1.Length)) {
									return type;
								}
							}
						}
					}
					finally {
						// The finally block closes both streams on every exit path, including the
						// early return on a match.
						if ((s1 != null)) {
							s1.Close();
						}
						if ((s2 != null)) {
							s2.Close();
						}
					}
				}
				// Reached when the namespace was new to xs or no candidate matched, so the dataset
				// schema is added before the type is returned.
				xs.Add(dsSchema);
				return type;
			}
		}

		/// <summary>
		///Represents the strongly named DataTable class.
		///</summary>
		[global::System.Serializable()]
		[global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public partial class SEVERITY_DICTDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
			
			/// <summary>
			/// Fields holding the SEVERITY_DICT column objects; each stays null until a column is
			/// assigned to it.
			/// </summary>
			private global::System.Data.DataColumn columnSEVERITY_CODE;
			
			private global::System.Data.DataColumn columnSEVERITY_NAME;
			
			private global::System.Data.DataColumn columnSERIAL_NO;

			/// <summary>
			/// Typed row events of SEVERITY_DICT; subscribers are called through
			/// SEVERITY_DICTRowChangeEventHandler in addition to the base DataTable row events.
			/// </summary>
			public event DsRgExam.SEVERITY_DICTRowChangeEventHandler SEVERITY_DICTRowChanging;
			public event DsRgExam.SEVERITY_DICTRowChangeEventHandler SEVERITY_DICTRowChanged;
			public event DsRgExam.SEVERITY_DICTRowChangeEventHandler SEVERITY_DICTRowDeleting;
			public event DsRgExam.SEVERITY_DICTRowChangeEventHandler SEVERITY_DICTRowDeleted;

			/// <summary>
			/// Sets the table name to "SEVERITY_DICT", the name under which the dataset and its XML
			/// refer to it, then runs InitClass between BeginInit and EndInit, the
			/// ISupportInitialize pair DataTable uses to hold back completing its setup until the
			/// columns are in place.
			/// </summary>
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public SEVERITY_DICTDataTable() {
				this.TableName = "SEVERITY_DICT";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}
		}
	}
}
