/*
 * Reads media records for an exam or a GUID and checks whether an exam has master item data. The
 * constructor picks the SQL helper from the database type, and each query binds its inputs through
 * a CustomerDataTable parameter table before running a SqlContext statement. GetMediaInfoByExamID
 * can add a fixed data-type filter, and GetMediaInfoByGuid chooses between two statements
 * depending on whether a data type was given.
 */
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public class FtpDownload
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public FtpDownload(string dbType)
        {
            this.DbType = dbType;
            this.helper = SQLHelperBase.GetHelper(this.DbType);
        }
        /// <summary>
        /// 根据检查单id获取媒体信息
        /// </summary>
        /// <param name="examID"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public DataTable GetMediaInfoByExamID(string examID,string type)
      {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@exam_id", examID});
            string str = SqlContext.GetMediaInfoByExamID;
            // Only the exact string "download" adds the filter, limiting rows to XML or DAT data
            // types. Any other value, including null, returns every media row for the exam. The
            // text is appended to the end of the SqlContext statement, so that statement must end
            // where another "and" condition is valid.
            if (type == "download")
            {
                str += " and (data_type='XML' or data_type='DAT') ";
            }
            return helper.Query(str, dtSql);
        }
        /// <summary>
        /// 根据检查单id和类型获取媒体信息
        /// </summary>
        /// <param name="examID"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public DataTable GetMediaByIdAndType(string examID, string dataType)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@exam_id", examID });
            dtSql.Rows.Add(new object[] { "@data_type", dataType}); 
            string str = SqlContext.GetMediaInfoByIdAndType;
            return helper.Query(str, dtSql);
           
        }
        /// <summary>
        /// 获取指定类型媒体信息
        /// </summary>
        /// <param name="guid"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public DataTable GetMediaInfoByGuid(string guid, string dataType)
        {
            // A null or empty dataType selects the GUID-only statement, which returns every media
            // type. Otherwise the rows are also filtered by data type.
            if (!string.IsNullOrEmpty(dataType))
            {
                DataTable dtSql = CustomerDataTable.GetDataTable();
                dtSql.Rows.Add(new object[] { "@guid", guid });
                dtSql.Rows.Add(new object[] { "@data_type", dataType });
                return helper.Query(SqlContext.GetMediaInfoByGuidAndDataType, dtSql);
            }
            else
            {
                DataTable dtSql = CustomerDataTable.GetDataTable();
                dtSql.Rows.Add(new object[] { "@guid", guid });
                return helper.Query(SqlContext.GetMediaInfoByGuid, dtSql);
            }
        }
        /// <summary>
        /// 检查是否存在本检查单的记录
        /// </summary>
        /// <param name="examid"></param>
        /// <returns></returns>
        public bool CheckRecordInExamMasterItemData(string examid)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@exam_id", examid});
            // helper.Exists gives the yes/no answer directly, so no row count has to be checked
            // here.
            return helper.Exists(SqlContext.CheckRecordInExamMasterItemData, dtSql);
        }
    }
}
