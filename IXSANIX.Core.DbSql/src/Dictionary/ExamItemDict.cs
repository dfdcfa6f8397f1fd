/*
 * Reads exam items by unit code, by name or by validity, and writes them back in two ways.
 * UpdateAll hands a whole edited table to the helper together with a column-to-parameter map.
 * ExamItemSync builds one parameter table per incoming row and runs them all in one transaction on
 * the helper obtained for "Local", whatever database type the constructor received.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class ExamItemDict
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public ExamItemDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }
        #region 按体检单位ID获取体检单位
        public DataTable GetDataByUnitCode(string unitCode)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@unit_code", unitCode });
            return helper.Query(SqlContext.GetExamItemDataByUnitCode, dt);
        }
        #endregion
        #region 按体检单位名称获取体检单位信息
        public DataTable GetDataByUnitName(string unitName)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            // The unit name is bound to the @exam_item_name parameter.
            dt.Rows.Add(new object[] { "@exam_item_name", unitName });
            return helper.Query(SqlContext.GetExamItemDataByUnitName, dt);
        }
        #endregion
        #region 体检单位数据有效性
        public DataTable GetDataIsValid()
        {
            return helper.Query(SqlContext.GetDataIsValid);
        }
        #endregion
        #region 全体更新体检单位
        public int UpdateAll(DataTable dataTable)
        {
            string tmpComText = SqlContext.UpdateExamItemDictComText;

            // Four parameters take their values from like-named columns; the exam_item_code column
            // also feeds @original_exam_item_code, told apart only by its isOriginal flag of true.
            DataTable dtUpdated = CustomerDataTable.GetParamTable();
            dtUpdated.Rows.Add(new object[] { "@exam_item_code", "exam_item_code", false });
            dtUpdated.Rows.Add(new object[] { "@exam_item_name", "exam_item_name", false });
            dtUpdated.Rows.Add(new object[] { "@exam_item_fee", "exam_item_fee", false });
            dtUpdated.Rows.Add(new object[] { "@currency_unit", "currency_unit", false });
            dtUpdated.Rows.Add(new object[] { "@original_exam_item_code", "exam_item_code", true });

            return helper.UpdateDataTable(dataTable, tmpComText, dtUpdated);
        }
        #endregion
        #region 同步检查项目
        public int ExamItemSync(DataTable dataTable)
        {
            // A null table does nothing and reports zero rows.
            if (dataTable == null)
                return 0;
            string tmpComText;
            List<string> cmdTextList;
            List<DataTable> dtList;
            DataTable dtExamItemDict;
            int intCount;
            try
            {
                tmpComText = SqlContext.UpdateExamItemDictComText;
                // The sync uses its own local helper, so later calls on this instance keep
                // using the database type given to the constructor.
                SQLHelperBase localHelper = SQLHelperBase.GetHelper("Local");
                cmdTextList = new List<string>();
                dtList = new List<DataTable>();
                foreach (DataRow row in dataTable.Rows)
                {
                    // A fresh parameter table per row keeps each row's values apart, while the
                    // command text is the same statement every time; both lists stay index-aligned
                    // for the transactional call.
                    dtExamItemDict = CustomerDataTable.GetDataTable();
                    dtExamItemDict.Rows.Add(new object[] { "@exam_item_code", row["exam_item_code"] });
                    dtExamItemDict.Rows.Add(new object[] { "@exam_item_name", row["exam_item_name"] });
                    // ToString of DBNull or of an empty string is empty, so a missing fee is sent
                    // as 0.0; any other value is passed as it stands.
                    dtExamItemDict.Rows.Add(new object[] { "@exam_item_fee", row["exam_item_fee"].ToString() == "" ? 0d : row["exam_item_fee"] });
                    dtExamItemDict.Rows.Add(new object[] { "@currency_unit", row["currency_unit"] });
                    // Unlike UpdateAll, the original-code parameter here simply repeats the row's
                    // current exam_item_code.
                    dtExamItemDict.Rows.Add(new object[] { "@original_exam_item_code", row["exam_item_code"] });

                    cmdTextList.Add(tmpComText);
                    dtList.Add(dtExamItemDict);
                }
                intCount = localHelper.ExecuteSqlTran(cmdTextList, dtList);
            }
            catch
            {
                // Any exception while building the parameters or running the transaction is
                // reported as zero rows.
                intCount = 0;
            }
            return intCount;
        }
        #endregion
    }
}
