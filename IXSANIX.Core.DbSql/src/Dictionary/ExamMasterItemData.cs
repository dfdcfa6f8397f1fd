/*
 * Stores and queries per-exam media records: inserting an entry by exam ID, media, path, data type
 * and guid, counting by guid, reading by exam and type, re-keying or deleting by exam ID, and
 * stamping an upload time. All methods except the search pass values through parameter tables; the
 * search splices text into a SQL format string after doubling its single quotes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class ExamMasterItemData
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public ExamMasterItemData(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        public DataTable GetMediaByIdAndType(string examID, string dataType)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@exam_id", examID });
            dt.Rows.Add(new object[] { "@data_type", dataType });
            return helper.Query(SqlContext.GetMediaByIdAndType, dt);
        }

        public int GetData(string guid)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@guid", guid });
            object obj = helper.GetSingle(SqlContext.GetExamMasterItemDataCount, dt);
            // Convert.ToInt32 turns a null scalar into 0, so a guid with no result reads as zero;
            // a DBNull result would throw.
            int result = Convert.ToInt32(obj);
            return result;
        }

        public int InsertToExamMasterItemData(string examID, int media, string path, string dataType, string guid)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@exam_id", examID });
            dt.Rows.Add(new object[] { "@media", media });
            dt.Rows.Add(new object[] { "@path", path });
            dt.Rows.Add(new object[] { "@data_type", dataType });
            dt.Rows.Add(new object[] { "@guid", guid });
            return helper.ExecuteSql(SqlContext.InsertToExamMasterItemData, dt);
        }

        public int UpadteMatchUploadDatetime(string examID)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@exam_id", examID });
            string datetime;
            DateTime date = DateTime.Now;
            // The ':' in the format is the culture's time separator, so a culture using '.' yields
            // e.g. 14.05.09, which the Replace turns back into 14:05:09.
            datetime = date.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':');
            dt.Rows.Add(new object[] { "@MATCH_UPLOAD_DATETIME", datetime });
            return helper.ExecuteSql(SqlContext.UpadteMatchUploadDatetime, dt);
        }

        public int DeleteItemDataByExamID(string examID)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            // The exam ID is bound to @original_exam_id.
            dt.Rows.Add(new object[] { "@original_exam_id", examID });
            return helper.ExecuteSql(SqlContext.DeleteItemDataByExamID, dt);
        }

        public int UpdateExamIDByExamID(string registedExamID, string examedExamID)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@registed_examid", registedExamID });
            dt.Rows.Add(new object[] { "@examed_examid", examedExamID });
            return helper.ExecuteSql(SqlContext.UpdateExamIDByExamID, dt);
        }

        public DataTable GetExamIemData(string search)
        {
            // Single quotes in the search text are doubled before formatting, and a null search
            // becomes an empty string in the formatted SQL.
            return helper.Query(string.Format(SqlContext.GetExamIemDataBySearch, QuoteSqlText(search)));
        }

        private static string QuoteSqlText(string value)
        {
            // For O'Neil this returns O''Neil; null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
