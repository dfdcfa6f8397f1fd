/*
 * Reads and edits the exam class dictionary through a helper chosen by the database type string.
 * Lookups pass their values as name/value rows built from CustomerDataTable.GetDataTable, while
 * UpdateAll hands a whole edited table plus a parameter map to UpdateDataTable.
 */
using System;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// The exam class dictionary (exam_class_dict) and the currency list of the register dialog.
    /// </summary>
    public class ExamClassDict
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public ExamClassDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        public DataTable GetData()
        {
            // Ordered by serial_no, so the list keeps the order set in that column rather than by
            // code or name.
            return helper.Query("select serial_no, exam_class_code, exam_class_name, is_valid from exam_class_dict order by serial_no");
        }

        public DataTable GetDataIsValid()
        {
            return helper.Query(SqlContext.GetExamClassDataIsValid);
        }

        public DataTable GetExamClassDataItemStatusNotZero()
        {
            return helper.Query(SqlContext.GetExamClassDataItemStatusNotZero);
        }

        /// <summary>
        /// The register dialog lists only the currencies that exam items use; other callers get
        /// every currency.
        /// </summary>
        public DataTable GetDataCurrencyUnit(bool isRegisterDialog)
        {
            return helper.Query(isRegisterDialog ? SqlContext.GetCurrencyUnit : SqlContext.GetCurrencyUnitList);
        }

        public string GetExamClassCodeByName(string examClassName)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@exam_class_name", examClassName });
            object code = helper.GetSingle(SqlContext.GetExamClassCodeByName, dt);
            // Null, not "", when no class has that name, so callers must check for null.
            return code == null ? null : code.ToString();
        }

        /// <summary>
        /// The exam class name for a code.
        /// </summary>
        public string GetDataByExamCode(string examClassCode)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@exam_class_code", examClassCode });
            // Unlike the SqlContext constants, this inline text goes through
            // SqlContext.ReplaceParaSymbol before it runs; a missing code gives null.
            object name = helper.GetSingle(SqlContext.ReplaceParaSymbol("select exam_class_name from exam_class_dict where (exam_class_code = @exam_class_code)"), dt);
            return name == null ? null : name.ToString();
        }

        public bool IsReservedInExamClass(string examClassCode)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@exam_class_code", examClassCode });
            // Convert.ToInt32 turns a null result into 0, so no result reads as not reserved; any
            // count of 1 or more gives true.
            return Convert.ToInt32(helper.GetSingle(SqlContext.GetIsReservedCountByExamClassCode, dt)) > 0;
        }

        /// <summary>
        /// Writes the changed rows; a row matches on its original values.
        /// </summary>
        public int UpdateAll(DataTable dataTable)
        {
            DataTable dtUpdated = CustomerDataTable.GetParamTable();
            // Each row gives parameter name, source column and a flag; rows flagged true feed the
            // @original_ parameters, so a row renamed from A to B sends B as @exam_class_name and
            // A as @original_exam_class_name.
            dtUpdated.Rows.Add(new object[] { "@serial_no", "serial_no", false });
            dtUpdated.Rows.Add(new object[] { "@exam_class_code", "exam_class_code", false });
            dtUpdated.Rows.Add(new object[] { "@exam_class_name", "exam_class_name", false });
            dtUpdated.Rows.Add(new object[] { "@is_valid", "is_valid", false });
            dtUpdated.Rows.Add(new object[] { "@original_serial_no", "serial_no", true });
            dtUpdated.Rows.Add(new object[] { "@original_exam_class_code", "exam_class_code", true });
            dtUpdated.Rows.Add(new object[] { "@original_exam_class_name", "exam_class_name", true });
            dtUpdated.Rows.Add(new object[] { "@original_is_valid", "is_valid", true });
            return helper.UpdateDataTable(dataTable, SqlContext.UpdateExamClassDictCommandText, dtUpdated);
        }
    }
}
