/*
 * Builds SQL work for the exam and patient tables and assembles WHERE-clause fragments for exam
 * searches. Write and delete methods collect statement strings in lstSql and, in step,
 * per-statement parameter tables in dtTmpList, then pass both lists to helper.ExecuteSqlTran in a
 * single call. The Gen* helpers return text such as " and col=@ParamN" and append the matching
 * (name, value) row to a shared parameter table. N is the table's row count at that moment, so the
 * order of calls fixes the numbering and every placeholder must be added through these helpers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using IXSANIX.Core.SQLHelper;
using IXSANIX.Core.Data;
using System.Data;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public partial class UcSearch
    {
        /// <summary>
        /// 更新检查结果，医生签名后执行
        /// </summary>
        /// <param name="examid">检查ID</param>
        /// <param name="ReportDt">诊断时间</param>
        /// <param name="doctor">诊断医生</param>
        /// <param name="result">检查结果</param>
        /// <returns>
        /// 1：更新成功；0：未执行任何操作；-1：更新失败
        /// </returns>
        public int XmlToExam_masterforSignature(bool flag, string examid, DateTime ReportDt, string doctor, string result, string result_signature, Byte[] electronic_stamp, string UserCertId, string date_stamp, DataTable dtValue)
        {
            // Parameter tables are matched to lstSql by position, so every Add to lstSql below is
            // paired with exactly one Add here.
            List<DataTable> dtTmpList = new List<DataTable>();

            List<string> lstSql = new List<string>();

            if (flag) //诊断医生修改报告 诊断医生/检查结果/诊断结果
            {
                // Editing branch: the history statement is bound to a fixed set of eight named
                // parameters built from the method arguments.
                lstSql.Add(SqlContext.saveDiagnoseHis);
                DataTable dt;

                dt = CustomerDataTable.GetDataTable();
                dt.Rows.Add("@id", examid);
                // In a custom format string ':' is the culture's time separator, which is '.' in
                // some cultures; the Replace puts ':' back so the text always reads like
                // "yyyy-MM-dd HH:mm:ss".
                dt.Rows.Add("@dt", ReportDt.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));
                dt.Rows.Add("@doctor", doctor);
                dt.Rows.Add("@result", result);
                dt.Rows.Add("@ca_signature", result_signature);
                dt.Rows.Add("@electronic_stamp", electronic_stamp);
                dt.Rows.Add("@usercertId", UserCertId);
                dt.Rows.Add("@datetime_stamp", date_stamp);
                dtTmpList.Add(dt);
            }

            // The caller's table is copied into a new parameter table: column 0 becomes the
            // parameter name as a string and column 1 is kept as the raw value, after which the
            // four signature parameters are appended.
            if (dtValue != null)
            {
                DataTable dtTmp;

                dtTmp = CustomerDataTable.GetDataTable();
                for (int i = 0; i < dtValue.Rows.Count; i++)
                {
                    dtTmp.Rows.Add(dtValue.Rows[i][0].ToString(), dtValue.Rows[i][1]);
                }
                dtTmp.Rows.Add("@ca_signature", result_signature);
                dtTmp.Rows.Add("@electronic_stamp", electronic_stamp);
                dtTmp.Rows.Add("@usercertId", UserCertId);
                dtTmp.Rows.Add("@datetime_stamp", date_stamp);
                // The target statement depends on which parameters the caller supplied. If none of
                // @severity, @consultation_status or @diagsync_status is present,
                // XmlToMasterToWeb_CA is used; if any one of them is present, XmlToMaster_CA is
                // used instead.
                if (dtTmp.Select("param='@severity'").Length == 0 && dtTmp.Select("param='@consultation_status'").Length == 0 && dtTmp.Select("param='@diagsync_status'").Length == 0)
                {
                    lstSql.Add(SqlContext.XmlToMasterToWeb_CA);
                }
                else
                {
                    lstSql.Add(SqlContext.XmlToMaster_CA);
                }
                dtTmpList.Add(dtTmp);
            }
            else if (dtValue == null && flag == false)
            {
                // Returns 0 only when there is no table and no edit, so nothing reaches the
                // database. With flag true and no table, just the history statement runs.
                return 0;
            }

            // Any non-negative result from ExecuteSqlTran is reported as 1 and any negative result
            // as -1, so a batch that touched zero rows still counts as success.
            int value = helper.ExecuteSqlTran(lstSql, dtTmpList);
            if (value >= 0)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
        /// <summary>
        /// 通过patient_id删除病人基本信息、检查信息
        /// </summary>
        /// <param name="patientId">病人唯一号的数组</param>
        /// <returns>
        /// 1：删除成功；0：未执行任何操作；-1：删除失败
        /// </returns>
        public int DeletePatientInfoById(bool isDelete, string[] patientId,string reason, string userId, out string Ishint, ref string[] StrExamId)
        {
            // Collects the PATH value of every media row for exams being deleted; these strings
            // are what the method finally returns through StrExamId.
            ArrayList strPath = new ArrayList();
            string SQLString = SqlContext.SelectExamIdByPatientId;//获取删除关联
            List<string> lstSql = new List<string>();
            List<DataTable> dtTmpList = new List<DataTable>();

            // The user's rights table is loaded once and then filtered per exam by user, by
            // department (the exam's PERFORMED_BY) and by right_id 21.
            DataTable userdata = new Login(DbType).GetUserRight(userId);
            string strhint = "";

            IXSANIX.Core.DbSql.FunctionModule.FtpDownload ftp = new IXSANIX.Core.DbSql.FunctionModule.FtpDownload(DbType);
            // An empty array returns 0 right away and writes only Ishint, so the caller's
            // StrExamId array is left unchanged.
            if (patientId.Length > 0)
            {
                for (int i = 0; i < patientId.Length; i++)
                {
                    DataTable dtSelectTable, dtmedia;

                    dtSelectTable = CustomerDataTable.GetDataTable();
                    dtSelectTable.Rows.Add("@pid", patientId[i]);
                    // Looks up the patient's exams; a null result is handled the same way as a
                    // patient with no exams, so the patient row alone is deleted or disabled.
                    dtSelectTable = helper.Query(SQLString, dtSelectTable);

                    if (dtSelectTable != null)
                    {
                        if (dtSelectTable.Rows.Count > 0)
                        {
                            // Counts the exams this user may act on; the patient row itself is
                            // only touched when that count equals the total number of the
                            // patient's exams.
                            int allowedExamCount = 0;
                            for (int kp = 0; kp < dtSelectTable.Rows.Count; kp++)
                            {
                                // An exam is processed only if the user holds a matching right row
                                // for the exam's PERFORMED_BY department; exams without one are
                                // skipped and left in place.
                                DataRow[] rows = userdata.Select(string.Format("user_id ='{0}' and dept_code ='{1}' and right_id ={2}", userId, dtSelectTable.Rows[kp]["PERFORMED_BY"].ToString(), 21));
                                if (rows.Length > 0)
                                {
                                    // Ishint becomes "1" as soon as any exam of any patient is
                                    // allowed; otherwise it stays empty.
                                    strhint = "1";
                                    string examId = dtSelectTable.Rows[kp]["exam_id"].ToString();
                                    if (isDelete)
                                    {
                                        // Media paths are gathered before the delete statements
                                        // are queued, because the rows that hold them are among
                                        // those about to be removed.
                                        dtmedia = ftp.GetMediaInfoByExamID(examId,"download");
                                        if (dtmedia != null)
                                        {
                                            for (int j = 0; j < dtmedia.Rows.Count; j++)
                                            {
                                                strPath.Add(dtmedia.Rows[j]["PATH"]);
                                            }
                                        }
                                        // Sixteen exam-specific deletes are built by formatting
                                        // the exam ID into each template. Related item, match,
                                        // diagnosing, history and consultation rows come first and
                                        // exam_master comes last. None of these statements gets a
                                        // parameter table; AddParamSql later pads their positions
                                        // with null.
                                        lstSql.Add(String.Format(SqlContext.DeleteExam_masterItem_Data, examId));
                                        lstSql.Add(String.Format(SqlContext.DeleteExam_manually_match, examId));
                                        lstSql.Add(String.Format(SqlContext.DeleteIn_diagnosing, examId));
                                        lstSql.Add(String.Format(SqlContext.DeleteExam_patient_history, examId));
                                        lstSql.Add(String.Format(SqlContext.DeleteExam_measure_history, examId));
                                        lstSql.Add(String.Format(SqlContext.DeleteExam_reason_history, examId));
                                        lstSql.Add(String.Format(SqlContext.DeleteExam_diagnosis_history, examId));
                                        lstSql.Add(String.Format(SqlContext.DeleteExam_upload_history, examId));
                                        lstSql.Add(String.Format(SqlContext.DeleteExam_download_history, examId));
                                        lstSql.Add(String.Format(SqlContext.DeleteExam_disable_history, examId));
                                        lstSql.Add(String.Format(SqlContext.DeleteExam_print_history, examId));
                                        lstSql.Add(String.Format(SqlContext.DeleteExam_reading_history, examId));
                                        lstSql.Add(String.Format(SqlContext.DeleteExam_export_history, examId));
                                        lstSql.Add(String.Format(SqlContext.DeleteExam_savereport_history, examId));
                                        lstSql.Add(String.Format(SqlContext.DeleteConsult_exam_id_of_users, examId));
                                        lstSql.Add(String.Format(SqlContext.DeleteExam_master, examId));
                                    }
                                    else
                                    {
                                        // Disable path: the exam is disabled with a bound @exam_id
                                        // parameter, and an operation record is written straight
                                        // away outside the batch. Any exception from that record
                                        // is swallowed, so it neither stops the loop nor fails the
                                        // batch.
                                        AddParamSql(lstSql, dtTmpList, SqlContext.DisableExamInfoById, "@exam_id", examId);
                                        IXSANIX.Core.DbSql.FunctionModule.SystemSetting setting = new SystemSetting(DbType);
                                        try
                                        {
                                            setting.InsertOperateRecord(dtSelectTable.Rows[kp]["exam_id"].ToString(), userId, reason, "EXAM_DISABLE_HISTORY");
                                        }
                                        catch { }
                                    }
                                    allowedExamCount++;
                                }
                            }
                            // Example: a patient has 3 exams and the user is allowed on 2. Those 2
                            // exams are queued, but 2 != 3, so the patient row is neither deleted
                            // nor disabled.
                            if (allowedExamCount == dtSelectTable.Rows.Count)
                            {
                                if (isDelete)
                                {
                                    AddParamSql(lstSql, dtTmpList, SqlContext.DeletePatientInfoById, "@pid", patientId[i]);
                                }
                                else
                                {
                                    AddParamSql(lstSql, dtTmpList, SqlContext.DisablePatientInfoById, "@pid", patientId[i]);
                                }
                            }
                        }
                        else
                        {
                            // A patient with no exams has no per-exam checks, so the patient row
                            // is handled directly.
                            if (isDelete)
                            {
                                AddParamSql(lstSql, dtTmpList, SqlContext.DeletePatientInfoById, "@pid", patientId[i]);
                            }
                            else
                            {
                                AddParamSql(lstSql, dtTmpList, SqlContext.DisablePatientInfoById, "@pid", patientId[i]);
                            }
                        }
                    }
                    else
                    {
                        if (isDelete)
                        {
                            AddParamSql(lstSql, dtTmpList, SqlContext.DeletePatientInfoById, "@pid", patientId[i]);
                        }
                        else
                        {
                            AddParamSql(lstSql, dtTmpList, SqlContext.DisablePatientInfoById, "@pid", patientId[i]);
                        }
                    }

                }
            }
            else
            {
                Ishint = strhint;
                return 0;
            }
            Ishint = strhint;
            // StrExamId is replaced with a new array holding the collected media PATH strings (not
            // exam IDs), in the order they were found.
            StrExamId = new string[strPath.Count];
            for (int k = 0; k < strPath.Count; k++)
            {
                StrExamId[k] = strPath[k].ToString();
            }
            // Pads dtTmpList with nulls so that both lists have the same length, covering trailing
            // formatted deletes that were added after the last AddParamSql call.
            dtTmpList.AddRange(new DataTable[lstSql.Count - dtTmpList.Count]);
            // The whole collected batch for all patients is submitted in this one call; a
            // non-negative result gives 1 and a negative one gives -1.
            int value = helper.ExecuteSqlTran(lstSql, dtTmpList);
            if (value >= 0)
            {
                return 1; //delete success
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 添加一条带一个参数的SQL；参数表与SQL按位置对应，此前未带参数的SQL对应null
        /// </summary>
        private static void AddParamSql(List<string> lstSql, List<DataTable> dtTmpList, string sql, string param, string value)
        {
            // First pads dtTmpList with null entries for the statements added since the last
            // parameterised one, so the new table lands at the same index as its SQL. Example: 16
            // formatted deletes and no tables yet gives 16 nulls, then this table at index 16.
            dtTmpList.AddRange(new DataTable[lstSql.Count - dtTmpList.Count]);
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(param, value);
            lstSql.Add(sql);
            dtTmpList.Add(dt);
        }

        /// <summary>
        /// Removes every exam returned by GetDemoData using the same sixteen formatted deletes as
        /// DeletePatientInfoById, but it checks no user rights and collects no media paths.
        /// </summary>
        public int DeleteDemoData()
        {
            List<string> lstSql = new List<string>();
            List<DataTable> dtTmpList = new List<DataTable>();
            // The query runs with a null parameter table; a null result or zero rows means nothing
            // is deleted and 0 is returned.
            DataTable dtSelectTable = helper.Query(SqlContext.GetDemoData, null);
            if (dtSelectTable != null && dtSelectTable.Rows.Count > 0)
            {
                for (int i = 0; i < dtSelectTable.Rows.Count; i++)
                {
                    string examId = dtSelectTable.Rows[i]["exam_id"].ToString();
                    lstSql.Add(String.Format(SqlContext.DeleteExam_masterItem_Data, examId));
                    lstSql.Add(String.Format(SqlContext.DeleteExam_manually_match, examId));
                    lstSql.Add(String.Format(SqlContext.DeleteIn_diagnosing, examId));
                    lstSql.Add(String.Format(SqlContext.DeleteExam_patient_history, examId));
                    lstSql.Add(String.Format(SqlContext.DeleteExam_measure_history, examId));
                    lstSql.Add(String.Format(SqlContext.DeleteExam_reason_history, examId));
                    lstSql.Add(String.Format(SqlContext.DeleteExam_diagnosis_history, examId));
                    lstSql.Add(String.Format(SqlContext.DeleteExam_upload_history, examId));
                    lstSql.Add(String.Format(SqlContext.DeleteExam_download_history, examId));
                    lstSql.Add(String.Format(SqlContext.DeleteExam_disable_history, examId));
                    lstSql.Add(String.Format(SqlContext.DeleteExam_print_history, examId));
                    lstSql.Add(String.Format(SqlContext.DeleteExam_reading_history, examId));
                    lstSql.Add(String.Format(SqlContext.DeleteExam_export_history, examId));
                    lstSql.Add(String.Format(SqlContext.DeleteExam_savereport_history, examId));
                    lstSql.Add(String.Format(SqlContext.DeleteConsult_exam_id_of_users, examId));
                    lstSql.Add(String.Format(SqlContext.DeleteExam_master, examId));
                }
                // None of these statements is parameterised, so null is passed as the table list,
                // and the helper's raw result is returned rather than being mapped to 1 or -1.
                return helper.ExecuteSqlTran(lstSql, null);
            }
            return 0;
        }

        /// <summary>
        /// 获取本地检查视频、图片存储路径。
        /// </summary>
        /// <returns>本地检查视频、图片存储路径。</returns>
        private string GetLocalFilePath()
        {
            try
            {
                string RutePath;
                // The settings path is built from the application base directory, inserting a
                // backslash only when the directory does not already end with one.
                RutePath = AppDomain.CurrentDomain.BaseDirectory + "AccessFileSetting.xml";
                if (!AppDomain.CurrentDomain.BaseDirectory.EndsWith("\\"))
                {
                    RutePath = AppDomain.CurrentDomain.BaseDirectory + "\\AccessFileSetting.xml";
                }
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.LoadXml(System.IO.File.ReadAllText(RutePath));
                // Only the first SaveFilePath element is read; if none exists, Item(0) is null and
                // the resulting exception is caught.
                System.Xml.XmlNodeList nodelist = xmlDoc.GetElementsByTagName("SaveFilePath");
                System.Xml.XmlNode nodeurl = nodelist.Item(0);
                return nodeurl.InnerText;
            }
            catch
            {
                // Any failure, such as a missing file, malformed XML or a missing element, yields
                // an empty string rather than an exception.
                return "";
            }
        }

        /// <summary>
        /// 通过exam_id删除病人检查信息
        /// </summary>
        /// <param name="examId">病人检查唯一号的数组</param>
        /// <returns>
        /// 1：删除成功；0：未执行任何操作；-1：删除失败
        /// </returns>
        public int DeleteExamInfoById(string[] examId, bool flag)
        {
            // flag false disables the exams with bound parameters; flag true hands the whole array
            // to DeleteDataByExamId and returns its result.
            if (!flag)
            {
                List<string> lstSql = new List<string>();
                List<DataTable> dtTmpList = new List<DataTable>();
                for (int i = 0; i < examId.Length; i++)
                {
                    // Empty IDs are skipped, so an array of only empty strings leaves both lists
                    // empty when they reach ExecuteSqlTran.
                    if (examId[i] != "")
                    {
                        AddParamSql(lstSql, dtTmpList, SqlContext.DisableExamInfoById, "@exam_id", examId[i]);
                    }
                }
                int value = helper.ExecuteSqlTran(lstSql, dtTmpList);
                // Unlike the other methods here, success requires a result strictly greater than
                // 0; a result of 0 is reported as -1.
                if (value > 0)
                {
                    return 1; //delete success
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return DeleteDataByExamId(examId);
            }
        }

        //获取历史检查
        public DataTable GetComparisonRecord(string patientId, string examId)
        {
            // Binds @patientid and @examId for the GetComparisonRecord query and returns the
            // helper's table as it is.
            DataTable dtSelectTable = CustomerDataTable.GetDataTable();
            dtSelectTable.Rows.Add("@patientid", patientId);
            dtSelectTable.Rows.Add("@examId", examId);
            return helper.Query(SqlContext.GetComparisonRecord, dtSelectTable);
        }

        /// <summary>
        /// 根据一组关键字拼接成代入搜索的SQL
        /// </summary>
        /// <param name="keys">关键字数组</param>
        /// <returns>SQL：Where中的In</returns>
        private string GenSubSQL(string[] keys, DataTable ParamTable)
        {
            string returnSQL = string.Empty;
            // A null array returns "", which is different from the "''" returned when the array
            // holds no usable keys.
            if (keys == null)
            {
                return "";
            }
            foreach (var item in keys)
            {
                if (!string.IsNullOrEmpty(item))
                {
                    // Each non-empty key adds a placeholder plus a row. Example: with 2 rows
                    // already present, keys {"a","","b"} produce " @Param2, @Param3," and rows
                    // @Param2=a and @Param3=b.
                    returnSQL += string.Format(" {0},", "@Param" + ParamTable.Rows.Count.ToString());
                    ParamTable.Rows.Add("@Param" + ParamTable.Rows.Count.ToString(), item);
                }
            }
            // When no key was usable, "''" is returned so that an IN list still has one element.
            if (string.IsNullOrEmpty(returnSQL))
            {
                returnSQL = "''";
            }
            // Trim(',') strips the final comma, so the text keeps its leading space, for example "
            // @Param2, @Param3".
            return returnSQL.Trim(',');
        }

        /// <summary>
        /// 组合up9300筛查查询的sql语句
        /// </summary>
        /// <param name="appointID">预约号</param>
        /// <param name="examID">影像号</param>
        /// <param name="patientID">病人号</param>
        /// <param name="visitID">就诊号</param>
        /// <param name="patientName">病人姓名</param>
        /// <param name="patientSource">病人类型</param>
        /// <param name="examDept">执行科室</param>
        /// <returns>检查列表sql</returns>
        private string GenOtherSQL(string appointID, string examID, string patientID, string visitID, string patientName,
                            string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName,
                            string reqPhysician, string technician, string reporter, string startAge, string endAge,
                            string severity, string diagResult,
                            DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, DateTime? examDateTimeStart,
                            DateTime? examDateTimeEnd, DateTime? regiDateTimeStart, DateTime? regiDateTimeEnd,
                            DateTime? diagDateTimeStart, DateTime? diagDateTimeEnd, DataTable ParamTable)
        {

            // Each helper returns either "" or a fragment starting with " and ", so the result can
            // be appended after an existing WHERE condition. Fragments follow the call order
            // below, which also fixes the @Param numbering.
            string returnSQL = string.Empty;

            //获取病人号的筛选条件
            returnSQL += GenConSQL("appoint_id", appointID, ParamTable);

            //获取影响号的筛选条件
            returnSQL += GenConSQL("exam_id", examID, ParamTable);

            //获取病人号的筛选条件
            returnSQL += GenConSQL("patient_id", patientID, ParamTable);

            //获取就诊号的筛选条件
            returnSQL += GenConSQL("visit_id", visitID, ParamTable);

            //获取病人姓名筛选条件
            returnSQL += GenLikeSQL("patient_name", patientName, ParamTable);

            //获取病人性别的筛选条件
            returnSQL += GenConSQL("sex_name", sexName, ParamTable);

            //获取病人类型的筛选条件
            returnSQL += GenConSQL("patient_source_name", patientSource, ParamTable);

            //获取年龄单位的筛选条件
            if ((!string.IsNullOrEmpty(startAge)) || (!string.IsNullOrEmpty(endAge)))
            {
                // The age-unit filter is added only when at least one age bound is given, so a
                // unit on its own filters nothing.
                returnSQL += GenConSQL("age_unit_name", ageUnit, ParamTable);
            }

            //获取执申请科室的筛选条件
            returnSQL += GenConSQL("req_dept_name", reqDeptName, ParamTable);

            //获取申请医生的的筛选条件
            returnSQL += GenConSQL("req_physician", reqPhysician, ParamTable);

            //获取操作人的筛选条件
            returnSQL += GenConSQL("technician", technician, ParamTable);

            //获取审核医生的筛选条件
            returnSQL += GenConSQL("reporter", reporter, ParamTable);

            //获取年龄的筛选条件
            returnSQL += GenConSQL("age", startAge, endAge, ParamTable);

            //获取严重程度的筛选条件
            returnSQL += GenConSQL("severity_name", severity, ParamTable);

            //获取报告语句的筛选条件
            returnSQL += GenLikeSQL("Tdiag_result", diagResult, ParamTable);

            //获取申请时间的筛选条件
            returnSQL += GenDateRangSQL("req_date_time", reqDateTimeStart, reqDateTimeEnd, ParamTable);

            //获取检查时间的筛选条件
            returnSQL += GenDateRangSQL("exam_date_time", examDateTimeStart, examDateTimeEnd, ParamTable);

            //获取登记时间的筛选条件
            returnSQL += GenDateRangSQL("order_date_time", regiDateTimeStart, regiDateTimeEnd, ParamTable);

            //获取报告时间的筛选条件
            returnSQL += GenDateRangSQL("report_date_time", diagDateTimeStart, diagDateTimeEnd, ParamTable);

            // Returns "" when every filter is empty or null, and ParamTable is left unchanged in
            // that case.
            return returnSQL;
        }


        /// <summary>
        /// Skips null or empty input; otherwise it binds the value wrapped in % on both sides, so
        /// the column matches anywhere it contains the text.
        /// </summary>
        private string GenLikeSQL(string columnName, string condition, DataTable ParamTable)
        {
            string returnSQL = string.Empty;
            if (!string.IsNullOrEmpty(condition))
            {
                returnSQL = string.Format(" and {0} like {1}", columnName, "@Param" + ParamTable.Rows.Count.ToString());
                ParamTable.Rows.Add("@Param" + ParamTable.Rows.Count.ToString(), "%" + condition + "%");
            }
            return returnSQL;
        }

        /// <summary>
        /// Adds an equality filter only when condition is non-empty. The placeholder name is taken
        /// from the row count before the Add, so it equals the name of the row being added.
        /// </summary>
        private string GenConSQL(string columnName, string condition, DataTable ParamTable)
        {
            string returnSQL = string.Empty;
            if (!string.IsNullOrEmpty(condition))
            {
                returnSQL = string.Format(" and {0}={1}", columnName, "@Param" + ParamTable.Rows.Count.ToString());
                ParamTable.Rows.Add("@Param" + ParamTable.Rows.Count.ToString(), condition);
            }
            return returnSQL;
        }

        /// <summary>
        /// Same as GenConSQL, except that rows where the column is NULL also match.
        /// </summary>
        private string GenConSQL1(string columnName, string condition, DataTable ParamTable)
        {
            string returnSQL = string.Empty;
            if (!string.IsNullOrEmpty(condition))
            {
                returnSQL = string.Format(" and ({0}={1} or {0} is null)  ", columnName, "@Param" + ParamTable.Rows.Count.ToString());
                ParamTable.Rows.Add("@Param" + ParamTable.Rows.Count.ToString(), condition);
            }
            return returnSQL;
        }

        /// <summary>
        /// Each bound is optional and independent. int.Parse converts each given bound, so text
        /// that is not an integer throws a FormatException instead of being skipped.
        /// </summary>
        private string GenConSQL(string columnName, string startAge, string endAge, DataTable ParamTable)
        {
            string returnSQL = string.Empty;
            if (!string.IsNullOrEmpty(startAge))
            {
                returnSQL = string.Format(" and {0}>={1}", columnName, "@Param" + ParamTable.Rows.Count.ToString());
                // Example: on an empty table, startAge "20" and endAge "40" give " and
                // age>=@Param0 and age<=@Param1" with int values 20 and 40.
                ParamTable.Rows.Add("@Param" + ParamTable.Rows.Count.ToString(), int.Parse(startAge));
            }
            if (!string.IsNullOrEmpty(endAge))
            {
                returnSQL += string.Format(" and {0}<={1}", columnName, "@Param" + ParamTable.Rows.Count.ToString());
                ParamTable.Rows.Add("@Param" + ParamTable.Rows.Count.ToString(), int.Parse(endAge));
            }
            return returnSQL;
        }

        /// <summary>
        /// Builds the same chain of filters as GenOtherSQL, but with upper-case column names and an
        /// extra DEPT_NAME equality filter taken from examDept.
        /// </summary>
        private string GenOtherSQL2(string appointID, string examID, string patientID, string visitID, string patientName,
                           string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName,
                           string reqPhysician, string technician, string reporter, string startAge, string endAge,
                           string severity, string diagResult,
                           DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, DateTime? examDateTimeStart,
                           DateTime? examDateTimeEnd, DateTime? regiDateTimeStart, DateTime? regiDateTimeEnd,
                           DateTime? diagDateTimeStart, DateTime? diagDateTimeEnd, DataTable ParamTable)
        {

            string returnSQL = string.Empty;

            //获取病人号的筛选条件
            returnSQL += GenConSQL("APPOINT_ID", appointID, ParamTable);

            //获取影响号的筛选条件
            returnSQL += GenConSQL("EXAM_ID", examID, ParamTable);

            //获取病人号的筛选条件
            returnSQL += GenConSQL("PATIENT_ID", patientID, ParamTable);

            //获取就诊号的筛选条件
            returnSQL += GenConSQL("VISIT_ID", visitID, ParamTable);

            //获取病人姓名筛选条件
            returnSQL += GenLikeSQL("PATIENT_NAME", patientName, ParamTable);

            //获取病人性别的筛选条件
            returnSQL += GenConSQL("SEX_NAME", sexName, ParamTable);

            //获取病人类型的筛选条件
            returnSQL += GenConSQL("PATIENT_SOURCE_NAME", patientSource, ParamTable);

            //获取年龄单位的筛选条件
            if ((!string.IsNullOrEmpty(startAge)) || (!string.IsNullOrEmpty(endAge)))
            {
                // As in GenOtherSQL, the unit filter applies only when an age bound is present.
                returnSQL += GenConSQL("AGE_UNIT_NAME", ageUnit, ParamTable);
            }

            //获取执行科室的筛选条件
            returnSQL += GenConSQL("DEPT_NAME", examDept, ParamTable);

            //获取执申请科室的筛选条件
            returnSQL += GenConSQL("REQ_DEPT_NAME", reqDeptName, ParamTable);

            //获取申请医生的的筛选条件
            returnSQL += GenConSQL("REQ_PHYSICIAN", reqPhysician, ParamTable);

            //获取操作人的筛选条件
            returnSQL += GenConSQL("TECHNICIAN", technician, ParamTable);

            //获取审核医生的筛选条件
            returnSQL += GenConSQL("REPORTER", reporter, ParamTable);

            //获取年龄的筛选条件
            returnSQL += GenConSQL("AGE", startAge, endAge, ParamTable);

            //获取严重程度的筛选条件
            returnSQL += GenConSQL("SEVERITY_NAME", severity, ParamTable);

            //获取报告语句的筛选条件
            returnSQL += GenLikeSQL("DIAG_RESULT", diagResult, ParamTable);

            //获取申请时间的筛选条件
            returnSQL += GenDateRangSQL("REQ_DATE_TIME", reqDateTimeStart, reqDateTimeEnd, ParamTable);

            //获取检查时间的筛选条件
            returnSQL += GenDateRangSQL("EXAM_DATE_TIME", examDateTimeStart, examDateTimeEnd, ParamTable);

            //获取登记时间的筛选条件
            returnSQL += GenDateRangSQL("order_date_time", regiDateTimeStart, regiDateTimeEnd, ParamTable);

            //获取报告时间的筛选条件
            returnSQL += GenDateRangSQL("REPORT_DATE_TIME", diagDateTimeStart, diagDateTimeEnd, ParamTable);

            return returnSQL;
        }
        /// <summary>
        /// 生成查询语句的然后范围的条件
        /// </summary>
        /// <param name="columnName">列名</param>
        /// <param name="start">较小的时间</param>
        /// <param name="end">较大的时间</param>
        /// <returns>数据库查询语句的条件（然后范围）</returns>
        private string GenDateRangSQL(string columnName, DateTime? start, DateTime? end, DataTable ParmTable)
        {
            // A range is added only when both start and end have values; a range with just one
            // bound adds nothing to the SQL or to the table.
            string returnSQL = string.Empty;
            switch (DbType)
            {
                // Oracle receives the bound strings wrapped in to_date with a mask matching the C#
                // format; every other DbType compares the column directly against the formatted
                // strings.
                case "oracle":
                    if (start.HasValue && end.HasValue)
                    {
                        // An end exactly at midnight is treated as a whole day and pushed to
                        // 23:59:59 of that day, so a date-only end includes the whole day. The
                        // check ignores milliseconds.
                        if (end.Value.Hour == 0 && end.Value.Minute == 0 && end.Value.Second == 0)
                        {
                            end = end.Value.AddHours(23);
                            end = end.Value.AddMinutes(59);
                            end = end.Value.AddSeconds(59);
                        }
                        // Both placeholder names are computed before any row is added, so the end
                        // uses Count+1. Example: with 4 rows the result is @Param4 and @Param5,
                        // which match the two rows added next.
                        returnSQL = string.Format(" and {0}>=to_date({1},'yyyy-mm-dd hh24:mi:ss') and {0}<=to_date({2},'yyyy-mm-dd hh24:mi:ss')", columnName, "@Param" + ParmTable.Rows.Count.ToString(), "@Param" + Convert.ToString(ParmTable.Rows.Count + 1));
                        ParmTable.Rows.Add(new object[] { "@Param" + ParmTable.Rows.Count.ToString(), start.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':') });
                        ParmTable.Rows.Add("@Param" + ParmTable.Rows.Count.ToString(), end.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));
                    }
                    break;
                default:
                    if (start.HasValue && end.HasValue)
                    {
                        if (end.Value.Hour == 0 && end.Value.Minute == 0 && end.Value.Second == 0)
                        {
                            end = end.Value.AddHours(23);
                            end = end.Value.AddMinutes(59);
                            end = end.Value.AddSeconds(59);
                        }
                        // Same midnight extension and placeholder numbering as the Oracle case,
                        // but without to_date and with a trailing space.
                        returnSQL = string.Format(" and {0}>={1} and {0}<={2} ", columnName, "@Param" + ParmTable.Rows.Count.ToString(), "@Param" + Convert.ToString(ParmTable.Rows.Count + 1));
                        ParmTable.Rows.Add(new object[] { "@Param" + ParmTable.Rows.Count.ToString(), start.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':') });
                        ParmTable.Rows.Add("@Param" + ParmTable.Rows.Count.ToString(), end.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));
                    }
                    break;
            }


            return returnSQL;
        }

        /// <summary>
        /// Overload for integer ranges: unlike the DateTime version, each bound is applied on its
        /// own. Values are bound as strings, for example start 3 binds "3".
        /// </summary>
        private string GenDateRangSQL(string columnName, int? start, int? end, DataTable ParamTable)
        {
            string returnSQL = "";
            if (start.HasValue)
            {
                returnSQL += string.Format(" and {0}>={1}", columnName, "@Param" + ParamTable.Rows.Count.ToString());
                ParamTable.Rows.Add("@Param" + ParamTable.Rows.Count.ToString(), start.ToString());
            }
            if (end.HasValue)
            {
                returnSQL += string.Format(" and {0}<={1}", columnName, "@Param" + ParamTable.Rows.Count.ToString());
                ParamTable.Rows.Add("@Param" + ParamTable.Rows.Count.ToString(), end.ToString());
            }
            return returnSQL;
        }
    }
}
