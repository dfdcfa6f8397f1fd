/*
 * Looks up exam item codes and names, reads the item settings table, checks whether an item is
 * reserved, and writes edited rows back through a helper chosen by the database type string.
 */
using System;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// The exam items of the exam classes (exam_item_dict): code and name lookups, the settings
    /// table and its update.
    /// </summary>
    public class ExamClassItemDict
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public ExamClassItemDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        public string GetExamItemCodeByName(string examItemName)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@exam_item_name", examItemName });
            object code = helper.GetSingle(SqlContext.GetExamItemCodeByName, dt);
            // Null rather than "" when no item matches, in both this lookup and the name lookup
            // below.
            return code == null ? null : code.ToString();
        }

        public string GetExamItemNameByCode(string examItemCode)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@exam_item_code", examItemCode });
            object name = helper.GetSingle(SqlContext.GetExamItemNameByCode, dt);
            return name == null ? null : name.ToString();
        }

        public DataTable GetExamItemDataItemStatusNotZero()
        {
            return helper.Query(SqlContext.GetExamItemDataItemStatusNotZero);
        }

        public bool IsReservedInExamItem(string examItemCode)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@exam_item_code", examItemCode });
            // A null count converts to 0 and so reads as not reserved.
            return Convert.ToInt32(helper.GetSingle(SqlContext.GetIsReservedCountByExamItemCode, dt)) > 0;
        }

        public int UpdateAll(DataTable dataTable)
        {
            DataTable dtUpdated = CustomerDataTable.GetParamTable();
            // Every row here is flagged false, so each parameter takes the row's current value;
            // none reads an original value as ExamClassDict.UpdateAll does. The fee and currency
            // columns are carried along with the code, name and validity.
            dtUpdated.Rows.Add(new object[] { "@serial_no", "serial_no", false });
            dtUpdated.Rows.Add(new object[] { "@exam_item_code", "exam_item_code", false });
            dtUpdated.Rows.Add(new object[] { "@exam_item_name", "exam_item_name", false });
            dtUpdated.Rows.Add(new object[] { "@is_valid", "is_valid", false });
            dtUpdated.Rows.Add(new object[] { "@exam_item_fee", "exam_item_fee", false });
            dtUpdated.Rows.Add(new object[] { "@currency_unit", "currency_unit", false });
            return helper.UpdateDataTable(dataTable, SqlContext.UpdateExamItemDictCommandText, dtUpdated);
        }
    }
}
