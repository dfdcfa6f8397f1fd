/*
 * Tracks who has an examination open for diagnosis by keeping a row for it in the IN_DIAGNOSING
 * table, alongside the exam's result status. InsertToIN_DIAGNOSING saves the current status as
 * bak_status and sets the status to "5" in one transaction. DeleteByExamID reads that saved status
 * back, restores it and removes the row. IsInDiagnosing reports whether someone else holds the
 * exam, and it clears the caller's own row through DeleteByExamID. Statements run through a SQL
 * helper picked from the database type given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;
using IXSANIX.Core.DbSql;
using System.Net;
using System.Net.Sockets;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public class Diagnosing
    {
        SQLHelperBase helper;
        string DbType = "";

        public Diagnosing(string dbType)
        {
            this.DbType = dbType;
            this.helper = SQLHelperBase.GetHelper(this.DbType);
        }

        /// <summary>
        /// 查看是否有人已经打开
        /// </summary>
        /// <param name="examId">病人患者号</param>
        /// <param name="userId">操作员账户</param>
        /// <param name="guid">GUID</param>
        /// <returns></returns>
        public bool IsInDiagnosing(string examId, string userId, string guid)
        {
            //判断是否已独立诊断
            System.Data.DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@exam_id", examId);
            // With no row for the exam, nobody holds it, and the method returns false.
            DataTable dtWhether = this.helper.Query(SqlContext.GetInDiagnosingDataByExamId, dt);//判断数据库中是否有该数据
            if (dtWhether.Rows.Count > 0)
            {
                //本身处于独立诊断状态
                GetCurrentIpAddress();
                dt.Clear();
                dt.Rows.Add("@exam_id", examId);
                dt.Rows.Add("@user_id", userId);
                // The guid argument is sent under the @user_ip name, so the count matches rows on
                // exam, user and this value together.
                dt.Rows.Add("@user_ip", guid);
                object countObj = this.helper.GetSingle(SqlContext.InDiagnosingCount, dt);//判断条数
                int count = Convert.ToInt32(countObj);
                // A match is the caller's own row: DeleteByExamID removes it and restores the
                // status, and false lets the caller go on. A row held under another user or guid
                // returns true.
                if (count > 0)
                {
                    //同一用户诊断
                    DeleteByExamID(examId);
                    return false;
                }//if
                else
                {
                    //不为同一用户
                    return true;
                }
            }//if
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 将记录插入IN_DIAGNOSING表
        /// </summary>
        /// <param name="examId">检查号</param>
        /// <param name="userId">用户ID</param>
        /// <returns></returns>
        public int InsertToIN_DIAGNOSING(string examId, string userId, string guid)
        {
            List<string> list = new List<string>(); //Sql语句集合
            List<DataTable> tableList = new List<DataTable>();//System.Data集合

            //1. 插入IN_DIAGNOSING表(Insert IN_DIAGNOSING)
            //1.1 Sql语句
            DataTable tableBakStatus = CustomerDataTable.GetDataTable();
            tableBakStatus.Rows.Add("@exam_id", examId);
            // The status is read before the transaction so it can be stored as bak_status, and
            // DeleteByExamID restores it from there later.
            string bakStatus = (string)this.helper.GetSingle(SqlContext.GetResultStatusByExamId, tableBakStatus);

            tableBakStatus.Clear();
            tableBakStatus.Rows.Add("@exam_id", examId);
            tableBakStatus.Rows.Add("@user_id", userId);
            tableBakStatus.Rows.Add("@user_ip", guid);
            tableBakStatus.Rows.Add("@bak_status", bakStatus);
            list.Add(SqlContext.InsertToInDiagnosing);
            tableList.Add(tableBakStatus);

            // This second statement, in the same transaction, sets the exam's result status to
            // "5".
            list.Add(SqlContext.UpdateResultStatusByExamId);
            DataTable tableResultStatus = CustomerDataTable.GetDataTable();
            tableResultStatus.Rows.Add("@result_status", "5");
            tableResultStatus.Rows.Add("@exam_id", examId);
            tableList.Add(tableResultStatus);

            //4. 执行事务
            return helper.ExecuteSqlTran(list, tableList);
        }

        /// <summary>
        /// 诊断医师诊断完成同时修改并发状态
        /// </summary>
        /// <param name="examID"></param>
        /// <param name="strDiagResult"></param>
        /// <returns></returns>
        public bool UpdateDiagnoseResult(string examID, string strDiagResult)
        {
            System.Data.DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@exam_id", examID);
            dt.Rows.Add("@diag_result", strDiagResult);
            int iRet = helper.ExecuteSql(SqlContext.UpdateDiagnoseResult, dt);
            // True only when at least one row was updated, so an unknown exam id gives false.
            if (iRet > 0)
            {
                return true;
            }
            else
            { return false; }
        }

        /// <summary>
        /// 删除IN_DIAGNOSING表中的记录并恢复状态
        /// </summary>
        /// <param name="examId">检查号</param>
        /// <returns></returns>
        public int DeleteByExamID(String examId)
        {
            DataTable tableBakStatus = CustomerDataTable.GetDataTable();
            tableBakStatus.Rows.Add("@exam_id", examId);
            String result_status;
            // The saved status is read from the IN_DIAGNOSING row before the queued delete removes
            // that row.
            result_status = (string)this.helper.GetSingle(SqlContext.GetResultStatusByIN_DIAGNOSING, tableBakStatus);
            tableBakStatus.Clear();

            List<string> list = new List<string>(); //Sql语句集合
            List<DataTable> tableList = new List<DataTable>();//System.Data集合
            // An empty saved status skips the restore, and only the delete runs.
            if (!String.IsNullOrEmpty(result_status))
            {
                //HIS：状态恢复
                tableBakStatus.Rows.Add("@exam_id", examId);
                tableBakStatus.Rows.Add("@result_status", result_status);
                // The restore is queued ahead of the delete in the same transaction.
                list.Add(SqlContext.UpdateResultStatusByExamId);
                tableList.Add(tableBakStatus);
            }

            //1. 删除In_Diagnosing表(Delete)
            DataTable table = CustomerDataTable.GetDataTable();
            table.Rows.Add("@exam_id", examId);
            //1.1 Sql语句
            list.Add(SqlContext.DeleteInDiagnosingByExamId);
            tableList.Add(table);


            //4. 执行事务
            int iRet = helper.ExecuteSqlTran(list, tableList);
            // Any non-negative transaction result maps to 1, and a negative one maps to -1.
            if (iRet >= 0)
            {
                return 1;
            }
            else
                return -1;
        }



        /// <summary>
        /// 保存打印标记
        /// </summary>
        public void SavePrintedFlag(String examID)
        {

        }

        /// <summary>
        /// 获取本机Ip地址
        /// </summary>
        /// <returns></returns>
        private string GetCurrentIpAddress()
        {
            // Takes the first address the resolver lists for this host, which may be IPv4 or IPv6;
            // an empty list would throw IndexOutOfRangeException.
            System.Net.IPHostEntry ie = Dns.GetHostEntry(Dns.GetHostName());
            IPAddress ipa = ie.AddressList[0];
            return ipa.ToString();
        }

        /// <summary>
        /// 根据ExamID获取诊断报告级别
        /// </summary>
        /// <returns></returns>
        public int GetDiagnosisLevelByExamId(string examID)
        {
            System.Data.DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@examID", examID);
            object obj = helper.GetSingle(SqlContext.GetDiagnosisLevelByExamId, dt);
            // A null scalar becomes -1; any other value is converted to int.
            if (obj != null)
                return Convert.ToInt32(obj);
            else
                return -1;
        }



        /// <summary>
        /// 更新初审表bak_status及检查状态
        /// </summary>
        public int UpdateInDiagnosingBakStatusByExamId(string examId, string strBakStatus)
        {
            // Hands the work to the Diagnosing class of the Dictionary namespace, built for the
            // same DbType, and returns its result unchanged.
            return new Dictionary.Diagnosing(this.DbType).UpdateInDiagnosingBakStatusByExamId(examId, strBakStatus);
        }

        public string GetResultStatusByExamId(string examid)
        {
            string strCommandText = SqlContext.GetResultStatusByExamId;
            System.Data.DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@exam_id", examid);
            object obj = helper.GetSingle(strCommandText, dt);
            // A null scalar and DBNull both end as an empty string, since DBNull.ToString() is
            // empty.
            if (obj != null)
            {
                return obj.ToString();
            }
            return "";
        }

    }
}
