/*
 * Reads and updates exam master records through one helper, picked in the constructor from the
 * database type. Most methods fill a parameter table from CustomerDataTable with name and value
 * rows and pass it, with an SqlContext statement, to that helper. A few methods format values
 * straight into the SQL text after QuoteSqlText doubles their quotes. Result status moves through
 * "1", "2" and "3" via the UpdateResultStatusTo methods. The batch methods collect one statement
 * per exam and hand the whole list to ExecuteSqlTran.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;
using System.Xml;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// 体检人员表字典SQL语句处理
    /// </summary>
    public class ExamMaster
    {
        /// <summary>
        /// Set once in the constructor and shared by every method; DbType is only used to choose
        /// it.
        /// </summary>
        private SQLHelperBase helper;
        private string DbType = "";

        /// <summary>
        /// The helper is fixed here, so an instance keeps talking to the same database type for its
        /// whole life.
        /// </summary>
        public ExamMaster(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        /// <summary>
        /// Builds the SQL with string formatting, so both values have their quotes doubled first.
        /// </summary>
        public int UpdateStatusByExamID(string examID, string resultStatus)
        {
            string strSql = string.Format(SqlContext.UpdateStatusByExamID, QuoteSqlText(resultStatus), QuoteSqlText(examID));
            return helper.ExecuteSql(strSql);
        }

        /// <summary>
        /// 根据体检Id批量删除
        /// </summary>
        /// <param name="xml">dataview的xml</param>
        /// <returns>大于0成功，否则失败</returns>
        public int DeleteData(string xml)
        {
            // One status update is collected per row element, and the whole list goes to
            // ExecuteSqlTran in a single call.
            List<string> lstsql = new List<string>();
            XmlDocument xmldoc = new XmlDocument();
            // LoadXml throws on malformed XML, before any statement is built or run.
            xmldoc.LoadXml(xml);
            // GetElementsByTagName matches "row" elements at any depth, in document order.
            XmlNodeList xmlnodelist = xmldoc.GetElementsByTagName("row");
            if (xmlnodelist != null)
            {
                // Example: a row with children exam_id "E1" and result_status "2" gives an update
                // that sets status "2" for exam E1.
                for (int i = 0; i < xmlnodelist.Count; i++)
                {
                    string examId = "";
                    // Without a non-empty result_status in the row, the status written is "4".
                    string formerVal = "4";
                    XmlNodeList subNodeList = xmlnodelist[i].ChildNodes;
                    // Only the row's direct child elements are read; if a name appears twice, the
                    // later non-empty value wins.
                    foreach (XmlNode subSubNode in subNodeList)
                    {
                        string name = subSubNode.Name;
                        string value = subSubNode.InnerText;
                        // Empty elements are skipped, so a row with no exam_id still issues an
                        // update with an empty ID.
                        if (!string.IsNullOrEmpty(value))
                        {
                            if (name == "exam_id")
                            {
                                examId = value;
                            }
                            else if (name == "result_status")
                            {
                                formerVal = value;
                            }
                        }
                    }
                    // The same statement as UpdateStatusByExamID, so the first slot is the status
                    // and the second is the exam ID.
                    string strSql = string.Format(SqlContext.UpdateStatusByExamID, QuoteSqlText(formerVal), QuoteSqlText(examId));
                    lstsql.Add(strSql);
                }
            }
            // With no row elements in the XML, an empty list is passed to the transaction.
            return helper.ExecuteSqlTran(lstsql);
        }

        public int UpdatePrintedFlag(string examID)
        {
            // The print status is always the fixed text "PRINTED"; the caller supplies only the
            // exam ID.
            string printStatus = "PRINTED";
            // Each added row pairs an SQL parameter name with the value to bind to it.
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@print_status", printStatus });
            dt.Rows.Add(new object[] { "@exam_id", examID });
            return helper.ExecuteSql(SqlContext.UpdatePrintedFlag, dt);
        }

        /// <summary>
        /// Empty IDs are skipped; an array of only empty IDs gives the transaction an empty list.
        /// </summary>
        public int UpdateFileDeliveryStatus(string[] examID)
        {
            List<string> sqlTextList = new List<string>();
            // A null array throws at Length. A null entry passes the empty check, and QuoteSqlText
            // keeps it null, so string.Format inserts an empty value.
            for (int i = 0; i < examID.Length; i++)
            {
                if (examID[i] != "")
                {
                    sqlTextList.Add(string.Format(SqlContext.UpdateFileDeliveryStatus, QuoteSqlText(examID[i])));
                }
            }
            return helper.ExecuteSqlTran(sqlTextList);
        }

        public int DisableExamItem(string examID)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            // Only the exam ID is bound; which columns change is decided by the DisableExamItem
            // statement.
            dt.Rows.Add(new object[] { "@original_exam_id", examID });
            return helper.ExecuteSql(SqlContext.DisableExamItem, dt);
        }

        /// <summary>
        /// Status "1" marks an exam as registered; "2" and "3" follow for examined and diagnosed.
        /// </summary>
        public int UpdateResultStatusToRegister(string examID)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@result_status", "1" });
            dt.Rows.Add(new object[] { "@original_exam_id", examID });
            return helper.ExecuteSql(SqlContext.UpdateResultStatusToRegister, dt);
        }

        /// <summary>
        /// 初始化叫号队列
        /// </summary>
        public bool UpdateQueue(string serial, DateTime dt, string examid)
        {
            // Named dt2 because dt is already the DateTime parameter.
            DataTable dt2 = CustomerDataTable.GetDataTable();
            dt2.Rows.Add(new object[] { "@queue_serial_number", serial });
            dt2.Rows.Add(new object[] { "@order_date_time", dt });
            dt2.Rows.Add(new object[] { "@call_status", "WAITING" });
            dt2.Rows.Add(new object[] { "@exam_id", examid });
            // True when at least one exam row took the queue number, time and the WAITING status.
            if (helper.ExecuteSql(SqlContext.UpdateQueueByExamId, dt2) >= 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Status "2" is written together with the exam time, the technician and the diagnosis
        /// text.
        /// </summary>
        public int UpdateResultStatusToExamed(string examID, string technician, DateTime examTime, string diagnoseResult)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@result_status", "2" });
            dt.Rows.Add(new object[] { "@exam_date_time", examTime });
            dt.Rows.Add(new object[] { "@technician", technician });
            dt.Rows.Add(new object[] { "@diag_result", diagnoseResult });
            dt.Rows.Add(new object[] { "@original_exam_id", examID });
            return helper.ExecuteSql(SqlContext.UpdateResultStatusToExamed, dt);
        }

        /// <summary>
        /// Sets status "3" with the reporter and report time, but leaves the technician fields as
        /// they are.
        /// </summary>
        public int UpdateResultStatusToDiagnosed(string examID, string reporter, DateTime reportTime)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@result_status", "3" });
            dt.Rows.Add(new object[] { "@report_date_time", reportTime });
            dt.Rows.Add(new object[] { "@reporter", reporter });
            dt.Rows.Add(new object[] { "@original_exam_id", examID });
            return helper.ExecuteSql(SqlContext.UpdateResultStatusToDiagnosed, dt);
        }

        /// <summary>
        /// Sets status "3" and every exam and report field in one statement, for when both steps
        /// are recorded at once.
        /// </summary>
        public int UpdateResultStatusToDiagnosedAssign(string examID, string technician, DateTime examTime, string reporter, DateTime reportTime, string diagnoseResult)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@result_status", "3" });
            dt.Rows.Add(new object[] { "@report_date_time", reportTime });
            dt.Rows.Add(new object[] { "@reporter", reporter });
            dt.Rows.Add(new object[] { "@technician", technician });
            dt.Rows.Add(new object[] { "@exam_date_time", examTime });
            dt.Rows.Add(new object[] { "@diag_result", diagnoseResult });
            dt.Rows.Add(new object[] { "@original_exam_id", examID });
            return helper.ExecuteSql(SqlContext.UpdateResultStatusToDiagnosedAssign, dt);
        }


        #region 更新顺序到检状态

        /// <summary>
        /// The caller supplies the call status as free text, where UpdateQueue always writes
        /// WAITING. Returns true when at least one row was updated.
        /// </summary>
        public bool UpdateQueueStatus(string status, string examid)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@call_status", status });
            dt.Rows.Add(new object[] { "@exam_id", examid });
            if (helper.ExecuteSql(SqlContext.UpdateQueueStatus, dt) >= 1)
            {
                return true;
            }
            return false;
        }

        public bool GetDataByExamidAndStatus(string status, string examid)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@call_status", status });
            dt.Rows.Add(new object[] { "@examid", examid });
            if (helper.Exists(SqlContext.GetDataByExamidAndStatus, dt))
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// An empty string means success, "1" means no row was updated, and anything else is the
        /// exception text with its stack trace.
        /// </summary>
        public string UpdateConsultation(string Consultation, string examId)
        {
            string ret;
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@consultation_status", Consultation });
            dt.Rows.Add(new object[] { "@exam_id", examId });
            // Stays empty when the update touches at least one row.
            ret = "";
            try
            {
                if (helper.ExecuteSql(SqlContext.UpdateConsultation, dt) > 0)
                {
                    ret = "";
                }
                else
                {
                    ret = "1";
                }
            }
            catch (Exception ex)
            {
                // Only errors thrown by ExecuteSql are caught here; building the parameter table
                // happens outside the try.
                ret = ex.Message + "\r\n" + ex.StackTrace;
            }
            return ret;

        }

        public string GetExamClassCodeByExamID(string examId)
        {
            string obj;
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@exam_id", examId });
            // Throws if the single value is not a string.
            obj = (string)helper.GetSingle(SqlContext.GetExamClassCodeByExamID, dt);
            return obj;
        }

        public string GetMaxExamId()
        {
            string obj;
            // No parameters are bound, and the single value is cast to string in the same way as
            // GetExamClassCodeByExamID.
            obj = (string)helper.GetSingle(SqlContext.GetMaxExamId);
            return obj;
        }

        public DataTable GetExamIdByPatientId(string patientId)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@patient_id", patientId });
            return helper.Query(SqlContext.GetExamIDByPatientID, dt);

        }

        /// <summary>
        /// Binds and filters by the patient ID, through the GetExamMasterInfoByPatientId statement.
        /// </summary>
        public DataTable GetExamMasterInfoByExamID(string patientId)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@patient_id", patientId });
            return helper.Query(SqlContext.GetExamMasterInfoByPatientId, dt);

        }

        /// <summary>
        /// 更新 [汇总测试的标志] 用于汇总表
        /// </summary>
        public int UpdateExamInfoStatus(string examId, bool flag)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@examid", examId });
            string text = "";
            // True chooses the statement keyed by exam and false the one keyed by patient, but
            // both receive the same @examid value.
            if (flag)
            {
                text = SqlContext.UpdateExamInfoStatusByExamId;
            }
            else
            {
                text = SqlContext.UpdateExamInfoStatusByPatientId;
            }
            return helper.ExecuteSql(text, dt);
        }

        /// <summary>
        /// 将导出标志设置为已导出
        /// </summary>
        public int UpdateExportStatus(string examId)
        {
            // The exam ID is formatted into the SQL, so its quotes are doubled.
            return helper.ExecuteSql(string.Format(SqlContext.UpdateExportStatus, QuoteSqlText(examId)));
        }

        /// <summary>
        /// 查询字典和放射线诊断字典
        /// </summary>
        public DataTable GetDictCode(string examId, string pid)
        {
            // The exam ID fills the first format slot and pid the second; both have their quotes
            // doubled first.
            return helper.Query(string.Format(SqlContext.GetDictCode, QuoteSqlText(examId), QuoteSqlText(pid)));
        }

        /// <summary>
        /// Doubles single quotes for values placed inside quoted SQL text; null stays null.
        /// </summary>
        private static string QuoteSqlText(string value)
        {
            // Example: "a'b" becomes "a''b", so the value stays inside a quoted SQL literal as one
            // string.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The fee is bound as a decimal parameter, not formatted into the SQL text.
        /// </summary>
        public int UpdateExamMaster_ExamItem(string examId, string item, decimal fee)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@examId", examId });
            dt.Rows.Add(new object[] { "@examItem", item });
            dt.Rows.Add(new object[] { "@fee", fee });
            return helper.ExecuteSql(SqlContext.UpdateExamMaster_ExamItem, dt);
        }

    }

}
