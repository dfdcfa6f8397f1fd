/*
 * Runs the consultation, priority-status and patient lookups for the search module by filling a
 * parameter table from CustomerDataTable.GetDataTable() with name/value rows and passing it to
 * helper with a statement from SqlContext. The list and count queries build WHERE fragments in a
 * fixed order and drop them into a template's {0} slot. Each @ParamN name is numbered from the
 * shared table's current row count. Steps that add rows to that table must therefore keep their
 * order. GetConsultationListCount and GetConsultationList build the same filters, so a change to
 * one usually belongs in the other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;
namespace IXSANIX.Core.DbSql.FunctionModule
{
    public partial class UcSearch
    {
        public bool PatientInfoExistsInExamMaster(string patientId)
        { 
            DataTable dt=CustomerDataTable.GetDataTable();
            dt.Rows.Add("@patientId", patientId);
            // Returns whatever helper.Exists reports for the single @patientId parameter.
            return helper.Exists(SqlContext.PatientInfoExistsInExamMaster, dt);
        }
        public int UpdateConsultationStatus(string examId,string status)
        {
            DataTable dt2 = CustomerDataTable.GetDataTable();
            dt2.Rows.Add("@status", status);
            dt2.Rows.Add("@id", examId);
            int result = helper.ExecuteSql(SqlContext.UpdateConsultationStatus, dt2);
            // Any positive affected-row count becomes 1. Zero rows updated, for example an unknown
            // examId, returns -1, the same as a failure.
            if (result > 0)
            {
                return 1;
            }
            return -1;
        }
        public int SaveConsultationDoctor(string examId, string[] userId, string reason, string status, string reqDoctor)
        {
            DataTable dt = CustomerDataTable.GetDataTable();

            // list and dtList are parallel: the statement at index i runs with the table at index
            // i, so every Add to one needs a matching Add to the other in the same order.
            List<string> list = new List<string>();
            List<DataTable> dtList = new List<DataTable>();

            dt.Rows.Add("@examId", examId);
            dtList.Add(dt);

            // The existing consultation rows for the exam are deleted first, so the inserts that
            // follow replace the whole doctor set instead of adding to it.
            list.Add(SqlContext.DeleteConsultationInfo);
            //遍历所有的会诊人员，并将其保存到数据库当中
            for (int i = 0; i < userId.Length; i++)
            {

                // Empty ids are skipped; {"u1","","u2"} queues two inserts.
                if (userId[i] != "")
                {
                    DataTable dt2 = CustomerDataTable.GetDataTable();
                    dt2.Rows.Add("@examId", examId);
                    dt2.Rows.Add("@userId", userId[i]);
                    dtList.Add(dt2);
                    list.Add(SqlContext.SaveConsultationDoctor);
                }
            }
            DataTable dt3 = CustomerDataTable.GetDataTable();
            dt3.Rows.Add("@status", status);
            dt3.Rows.Add("@pursone", reason);
            dt3.Rows.Add("@reqDoctor", reqDoctor);
            // In a custom format ':' is the culture's time separator, which can be '.', so Replace
            // forces colons; the date part has no dots to be affected.
            dt3.Rows.Add("@reqDate", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));
            dt3.Rows.Add("@id", examId);
            // The reason, status and requester update is queued last, after every insert.
            list.Add(SqlContext.SaveConsultationReason);
            dtList.Add(dt3);

            // Every queued statement runs in one transaction. Any non-negative result, zero
            // included, maps to 1, and only a negative one maps to -1.
            int i2=helper.ExecuteSqlTran(list, dtList);
            if (i2 >= 0)
            {
                return 1;
            }
            else
                return -1;
        }
        public DataTable ShowPatientInfo(string patientId, string examId)
        {
            DataTable dt=CustomerDataTable.GetDataTable();
            dt.Rows.Add("@pid",patientId);
            dt.Rows.Add("@examId", examId);
            return helper.Query(SqlContext.ShowPatientInfo, dt);
        }
        /// <summary>
        /// 更新当前申请单的状态（正常，紧急，加急）
        /// </summary>
        /// <param name="status"></param>
        /// <param name="examId"></param>
        public int UpdateRecordStatus(string status, string examId)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            // A null or empty status is stored as "R". The raw affected-row count is returned, not
            // mapped to 1 or -1.
            if (string.IsNullOrEmpty(status))
                status = "R";
            dt.Rows.Add("@priority", status);
            dt.Rows.Add("@examId", examId);
            return helper.ExecuteSql(SqlContext.UpdateRecordStatus, dt);
        }

        public int UpdateAppointRecordStatus(string status, string appointId)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            // Same default as UpdateRecordStatus, but keyed by appointment id instead of exam id.
            if (string.IsNullOrEmpty(status))
                status = "R";
            dt.Rows.Add("@priority", status);
            dt.Rows.Add("@appointId", appointId);
            return helper.ExecuteSql(SqlContext.UpdateAppointRecordStatus, dt);
        }
        /// <summary>
        /// 检查当前预约记录的状态是否为指定状态
        /// </summary>
        /// <param name="status"></param>
        /// <param name="appointId"></param>
        /// <returns></returns>
        public bool CheckRecordStatus(string status, string appointId)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            // The status is bound as @priority, the same name the update methods use when writing
            // it.
            dt.Rows.Add("@priority", status);
            dt.Rows.Add("@appointId", appointId);
            return helper.Exists(SqlContext.CheckRecordStatus, dt);
        }
        /// <summary>
        /// 检查当前检查记录的状态是否为指定状态
        /// </summary>
        /// <param name="status"></param>
        /// <param name="examId"></param>
        /// <returns></returns>
        public bool CheckExamRecordStatus(string status, string examId)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@priority", status);
            dt.Rows.Add("@examId", examId);
            return helper.Exists(SqlContext.CheckExamRecordStatus, dt);
        }
        /// <summary>
        /// 获取待会诊申请列表总数
        /// </summary>
        /// <param name="userId">用户ID</param>
        /// <param name="key">搜索关键字</param>
        /// <param name="value">搜索关键字值</param>
        /// <returns></returns>
        public int GetConsultationListCount(string userId, string key, string value, string[] examClassNames, bool flag, string status, DateTime? dtStart, DateTime? dtEnd)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            // dt is passed to GenSubSQL, so later @ParamN numbers must be read after it returns.
            string strCls = GenSubSQL(examClassNames, dt);
            string strwhere = "";
            if (value.Trim() != "")
            {

                if (flag)
                {
                    // The name is built from the row count before the Add, so it equals the new
                    // row's index. With three rows already present, the fragment and the row both
                    // use @Param3. flag chooses a contains-match on %value% over exact equality.
                    strwhere = string.Format(" and {0} like {1}", key, "@Param" + dt.Rows.Count);
                    dt.Rows.Add("@Param" + dt.Rows.Count, "%" + value + "%");
                }
                else
                {
                    strwhere = string.Format(" and {0}={1}", key, "@Param" + dt.Rows.Count);
                    dt.Rows.Add("@Param" + dt.Rows.Count, value);
                }
            }
            string cls = "";
            // A blank or '' list still yields in(''), so only rows with an empty dept_name match
            // instead of the filter being dropped.
            if (strCls.Trim() != "" && strCls.Trim() != "''")
                cls = " and dept_name in(" + strCls + ")";
            else
                cls = " and dept_name in('')";
            // An empty status adds no consultation_status filter.
            if (status != "")
            {
                strwhere += string.Format(" and consultation_status={0}", "@Param" + dt.Rows.Count);
                dt.Rows.Add("@Param" + dt.Rows.Count, status);
            }

            string sexstr = "";

            // The date range is added after the status, so its parameter numbers follow the status
            // one.
            sexstr = GenDateRangSQL("REQ_CONSULTATION_DATE_TIME", dtStart, dtEnd, dt);            

            string strSql = "";
            // The user's exam ids come from a separate query with its own table dt1. Only dt
            // travels with the final count query.
            DataTable dt1 = CustomerDataTable.GetDataTable();
            dt1.Rows.Add("@id", userId);
            DataTable dt2 = helper.Query(SqlContext.GetExamIdByUserId, dt1);
            string rightExamStr = "";
            string[] str = null;
            // A null result leaves str null, which is still handed to GenSubSQL.
            if (dt2 != null)
            {
                str = new string[dt2.Rows.Count];
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    str[i] = dt2.Rows[i]["exam_id"].ToString();
                }
            }
            rightExamStr = GenSubSQL(str, dt);
            string rightSql = "";
            // When no exam ids come back, no exam_id restriction is added at all.
            if (rightExamStr != "" && rightExamStr!="''")
                rightSql = " and exam_id in(" + rightExamStr + ")";

            // All three DbType branches use the same template. Fragments enter {0} as
            // keyword/status, date, department, exam id.
            if (DbType == "Local")
                strSql = string.Format(SqlContext.GetConsultationListCount, strwhere + sexstr + cls + rightSql);
            else if (DbType == "sqlserver" )
                strSql = string.Format(SqlContext.GetConsultationListCount, strwhere + sexstr + cls + rightSql);
            else if (DbType == "oracle")
                strSql = string.Format(SqlContext.GetConsultationListCount, strwhere + sexstr + cls + rightSql);
            // The scalar returned by GetSingle is converted with Convert.ToInt32.
            return Convert.ToInt32(helper.GetSingle(strSql, dt));
        }
        /// <summary>
        /// 获取待会诊申请列表总数
        /// </summary>
        /// <returns></returns>
        public int GetConsultationListCount2(string[] doctorIDs,  
            DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string strStatus)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
               
            // Physician ids take the first parameter numbers, then the date range, then the
            // status.
            string  strCls = GenSubSQL(doctorIDs, dt);
            string strSql = "";
            string cls = "";
            // An empty doctorIDs array adds no physician filter.
            if (doctorIDs.Length > 0)
                cls = " and REQ_CONSULTATION_PHYSICIAN in(" + strCls + ")";
            string dateSql = GenDateRangSQL("REQ_CONSULTATION_DATE_TIME", reqDateTimeStart, reqDateTimeEnd, dt);
            // "ReqCONSULT" skips the status filter. Any other value filters on
            // CONSULTATION_STATUS, with null bound as "".
            if (strStatus != "ReqCONSULT")
            {
                dateSql += " and CONSULTATION_STATUS=" + "@Param" + dt.Rows.Count;
                dt.Rows.Add("@Param" + dt.Rows.Count, strStatus ?? "");
            }
            // The date and status conditions precede the physician list in {0}; the template is
            // the one GetConsultationListCount uses.
            strSql = string.Format(SqlContext.GetConsultationListCount, dateSql + cls);
  
            return Convert.ToInt32(helper.GetSingle(strSql, dt));
        }
        /// <summary>
        /// 获取待会诊申请列表
        /// </summary>        
        /// <param name="userId">用户ID</param>
        /// <param name="itemNumber">每页记录数目</param>
        /// <param name="pageNumber">当前页数</param>
        /// <param name="order">排序方式</param>
        /// <param name="key">搜索关键字</param>
        /// <param name="value">搜索关键字值</param>
        /// <returns></returns>
        public DataTable GetConsultationList(string userId, int itemNumber, int pageNumber, string order, string key, string value, string[] examClassNames, bool flag, string status, DateTime? dtStart, DateTime? dtEnd)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            // Row offset of the requested page: itemNumber 20 and pageNumber 3 give 40. Page 1
            // gives 0, as the formula would.
            int index = pageNumber == 1 ? 0 : itemNumber * (pageNumber - 1);
            string strCls = GenSubSQL(examClassNames, dt);
            string strwhere = "";
            if (value.Trim() != "")
            {
                if (flag)
                {
                    strwhere = string.Format(" and {0} like {1}", key, "@Param" + dt.Rows.Count);
                    dt.Rows.Add("@Param" + dt.Rows.Count, "%" + value + "%");
                }
                else 
                {
                    strwhere = string.Format(" and {0}={1}", key, "@Param" + dt.Rows.Count);
                    dt.Rows.Add("@Param" + dt.Rows.Count, value);
                }
            }
            string cls = "";
            // Only a blank strCls is tested here. A '' result gives in('') too, so the filter ends
            // up the same as in the count.
            if (strCls.Trim()!="")
                cls=" and dept_name in(" + strCls + ")";
            else
                cls = " and dept_name in('')";
            if (status != "")
            {
                strwhere += string.Format(" and consultation_status={0}", "@Param" + dt.Rows.Count);
                dt.Rows.Add("@Param" + dt.Rows.Count, status);
            }
            string sexstr = "";

            sexstr = GenDateRangSQL("REQ_CONSULTATION_DATE_TIME", dtStart, dtEnd, dt);            
            
            string sql = "";
            DataTable dt1 = CustomerDataTable.GetDataTable();
            dt1.Rows.Add("@id", userId);
            DataTable dt2 = helper.Query(SqlContext.GetExamIdByUserId, dt1);
            string rightExamStr = "";
            string[] str = null;
            if (dt2 != null)
            {
                str = new string[dt2.Rows.Count];
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    str[i] = dt2.Rows[i]["exam_id"].ToString();
                }
            }
            rightExamStr = GenSubSQL(str, dt);
            string rightSql = "";
            if (rightExamStr != ""&&rightExamStr!="''")
                rightSql = " and exam_id in(" + rightExamStr + ")";
            // A bare column such as "exam_date desc" becomes " order by exam_date desc". Text
            // already containing "order" is used as it stands.
            if (!order.Contains("order"))
                order = " order by " + order;
            // Each DbType has its own template: {1} receives the offset and {2} the page size.
            if (DbType == "Local")
                sql = string.Format(SqlContext.GetConsultationList,
                          strwhere + sexstr + cls +rightSql + order,
                        index, itemNumber);
            else if (DbType == "sqlserver")
                sql = string.Format(SqlContext.GetConsultationList_S,
                          strwhere + sexstr + cls +rightSql + order,
                        index, itemNumber);
            else if (DbType == "oracle")
                sql = string.Format(SqlContext.GetConsultationList_O,
                          strwhere + sexstr + cls +rightSql + order,
                        index, itemNumber);
            DataTable result = helper.Query(sql, dt);
            return result;
        }

        public DataTable AllPatient(string[] deptNames)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            // deptStr goes straight into {0}. dt carries any parameters GenSubSQL added, then the
            // variable is reused for the query result.
            string deptStr = GenSubSQL(deptNames, dt);
            string sql = string.Format(SqlContext.AllPatient, deptStr);
            dt = helper.Query(sql, dt);
            return dt;
        }
    }
}
