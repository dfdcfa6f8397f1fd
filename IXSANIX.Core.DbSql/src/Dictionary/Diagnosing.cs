/*
 * Reads and changes diagnosing rows keyed by exam id, plus the exam master status, through a
 * helper chosen by database type. Each method pairs one SqlContext statement with a parameter
 * table of name/value rows, and the names added here must match the names used in those
 * statements. The bak-status update sends two statements as one transaction. updateRecordStatus
 * runs only the second of those two statements, on its own.
 */
using System;
using System.Collections.Generic;
using IXSANIX.Core.SQLHelper;
using System.Data;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class Diagnosing
    {
        SQLHelperBase helper;
        String DbType = "";
        public Diagnosing(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        /// <summary>
        /// 根据检查id取诊断表中的数据
        /// </summary>
        /// <param name="examId"></param>
        /// <returns></returns>
        public DataTable GetData(string examId)
        {
            String sql = SqlContext.GetInDiagnosingDataByExamId;
            DataTable dbParamTable = CustomerDataTable.GetDataTable();
            dbParamTable.Rows.Add(new object[] { "@exam_id", examId });
            return helper.Query(sql, dbParamTable);
        }

        /// <summary>
        /// 根据检查id删除诊断结果表中的数据
        /// </summary>
        /// <param name="examId"></param>
        /// <returns></returns>
        public int DeleteFromDiagnoseByExamId(string examId)
        {
            string sql = SqlContext.DeleteInDiagnosingByExamId;
            DataTable dbParamTable = CustomerDataTable.GetDataTable();
            dbParamTable.Rows.Add(new object[] { "@exam_id", examId });
            return helper.ExecuteSql(sql, dbParamTable);
        }

        /// <summary>
        /// 判断当前表中有无记录
        /// </summary>
        /// <param name="examId"></param>
        /// <returns></returns>
        public object GetDiagnosingCount(string examId, string userId, string UserIp)
        {
            // Returns the raw scalar, so callers must convert it themselves; the user id and IP
            // are bound next to the exam id under @userid and @userip.
            string sql = SqlContext.InDiagnosingCount;
            DataTable dbParamTable = CustomerDataTable.GetDataTable();
            dbParamTable.Rows.Add(new object[] { "@exam_id", examId });
            dbParamTable.Rows.Add(new object[] { "@userid", userId });
            dbParamTable.Rows.Add(new object[] { "@userip", UserIp });
            return helper.GetSingle(sql, dbParamTable);
        }
        /// <summary>
        /// 为诊断表添加数据
        /// </summary>
        /// <param name="examId"></param>
        /// <returns></returns>
        public int InsertDiagnosing(string examId, string userId, string UserIp, string bakStatus)
        {
            string sql = SqlContext.InsertToInDiagnosing;
            DataTable dbParamTable = CustomerDataTable.GetDataTable();
            dbParamTable.Rows.Add(new object[] { "@exam_id", examId });
            // These parameter names use underscores (@user_id, @user_ip), unlike the count query,
            // so each set follows its own statement text.
            dbParamTable.Rows.Add(new object[] { "@user_id", userId });
            dbParamTable.Rows.Add(new object[] { "@user_ip", UserIp });
            dbParamTable.Rows.Add(new object[] { "@bak_status", bakStatus });
            return helper.ExecuteSql(sql, dbParamTable);
        }
        /// <summary>
        /// 更新diagnose表中的bak_status字段
        /// </summary>
        /// <param name="examId"></param>
        /// <returns></returns>
        public int UpdateInDiagnosingBakStatusByExamId(string examId, string strBakStatus)
        {
            // Two parameter tables are needed because the statements bind the same status value
            // under different names: @bak_status for the diagnosing row and @status for the exam
            // master row.
            DataTable dbParamTable = CustomerDataTable.GetDataTable();
            dbParamTable.Rows.Add(new object[] { "@exam_id", examId });
            dbParamTable.Rows.Add(new object[] { "@bak_status", strBakStatus });
            DataTable dbParamTable1 = CustomerDataTable.GetDataTable();
            dbParamTable1.Rows.Add(new object[] { "@exam_id", examId });
            dbParamTable1.Rows.Add(new object[] { "@status", strBakStatus });
            // The helper pairs statements with parameter tables by list position, so these two
            // lists must keep the same order.
            List<String> commandTextList = new List<string>();
            commandTextList.Add(SqlContext.UpdateInDiagnosingBakStatusByExamId);
            commandTextList.Add(SqlContext.UpdateExamMasterStatus);
            List<DataTable> dataTableList = new List<DataTable>();
            dataTableList.Add(dbParamTable);
            dataTableList.Add(dbParamTable1);
            int ret = this.helper.ExecuteSqlTran(commandTextList, dataTableList);
            // Any non-negative helper result is reported as 1 and a negative one as -1; for
            // example, both 0 and 2 become 1.
            if (ret >= 0)
                return 1;
            return -1;
        }
        /// <summary>
        /// 修改记录状态
        /// </summary>
        /// <param name="examid"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public int updateRecordStatus(string examid, string status)
        {
            DataTable dbParamTable = CustomerDataTable.GetDataTable();
            dbParamTable.Rows.Add(new object[] { "@exam_id", examid });
            dbParamTable.Rows.Add(new object[] { "@status", status });
            // Runs the same statement as the second step of the transactional bak-status update,
            // but leaves the diagnosing table untouched.
            string sql = SqlContext.UpdateExamMasterStatus;
            return helper.ExecuteSql(sql, dbParamTable);
        }
    }
}
