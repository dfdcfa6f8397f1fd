/*
 * These partial UcSearch members store, query and delete exam records and their collected
 * media-file paths through the shared helper, and they turn small XML filter or result documents
 * into SQL. Each query gets its values in one of two ways: as a parameter table from
 * CustomerDataTable holding name/value rows, or through a SqlContext template filled by
 * string.Format with EscapeSqlLiteral applied to the value. Changes that need several statements
 * build a list of command texts and a parallel list of parameter tables, then pass both to
 * helper.ExecuteSqlTran in one call. GetDataToTerminal and GetRegisterDataInfo append ' and ...'
 * clauses to a base query for each XML element present. SaveDiaginoseMSG maps XML fields into a
 * parameter table for XmlToExam_master and, on success, updates the in-diagnosing record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;

using System.IO;
using IXSANIX.Core.SQLHelper;
using IXSANIX.Core.DbSql.Dictionary;
namespace IXSANIX.Core.DbSql.FunctionModule
{
    public partial class UcSearch
    {
        /// <summary>
        ///  保存检诊媒体数据的采集路径
        /// </summary>
        /// <param name="exam_id">检查号</param>
        /// <param name="media">媒体类型</param>
        /// <param name="path">数据采集文件路径</param>
        /// <param name="data_type">数据类型 pdf,doc,wmv,avi等等</param>
        /// <returns></returns>
        public int SaveCollectDataPath(string exam_id, string media, string[] path, string[] data_type) {
            // Tables and strs are parallel lists. Entry i of Tables holds the parameters for
            // command i of strs, so the two are always appended together.
            List<DataTable> Tables = new List<DataTable>();
            List<string> strs = new List<string>();
            // The delete of the exam's existing paths goes first, so the inserts that follow
            // replace the stored paths rather than add to them. For example, two paths give three
            // commands: one delete and two inserts.
            DataTable table0 = CustomerDataTable.GetDataTable();
            table0.Rows.Add("@exam_id", exam_id);
            Tables.Add(table0);
            strs.Add(SqlContext.DeleteCollectDataPath);
            // path and data_type are paired by index, so data_type needs at least path.Length
            // entries or the loop throws IndexOutOfRangeException. An empty path array leaves only
            // the delete.
            for (int i = 0; i < path.Length; i++) {
                DataTable table = CustomerDataTable.GetDataTable();
                table.Rows.Add("@exam_id", exam_id);
                table.Rows.Add("@media", media);
                table.Rows.Add("@path", path[i]);
                table.Rows.Add("@data_type", data_type[i]);
                // Each inserted row gets a freshly generated GUID string, independent of the exam
                // id and media values.
                table.Rows.Add("@guid", Guid.NewGuid().ToString());
                Tables.Add(table);
                strs.Add(SqlContext.SaveCollectDataPath);
            }

            // Returns whatever helper.ExecuteSqlTran reports for the whole batch of delete plus
            // inserts.
            return helper.ExecuteSqlTran(strs, Tables);
        }
        /// <summary>
        /// 根据担保号查询病人病种数据
        /// </summary>
        /// <param name="examId">担保号</param>
        /// <returns>病人病种数据集</returns>
        public DataTable GetExamInfoById(string examId) {
            // The exam id is quote-escaped and formatted into the SqlContext template rather than
            // bound as a parameter.
            string sql = string.Format(SqlContext.GetExamInfoById, EscapeSqlLiteral(examId));

            return helper.Query(sql);
        }
        /// <summary>
        /// 根据检查号获取数据采集路径信息
        /// </summary>
        /// <param name="examId">检查号</param>
        /// <returns>数据采集信息，media,path,data_type</returns>
        public DataTable GetCollectDataPath(string examId) {
            // The id is bound as @exam_id in a parameter row, so it is not escaped here.
            DataTable customTable = CustomerDataTable.GetDataTable();
            customTable.Rows.Add("@exam_id", examId);
            return helper.Query(SqlContext.GetCollectDataPath, customTable);
        }
        /// <summary>
        /// 根据担保号查找图片电子签章的地址
        /// </summary>
        /// <param name="examId">检查号</param>
        /// <returns>图片电子签章的地址</returns>
        public string GetDigitalSignature(string examId) {
            // Any exception from building or running the query yields an empty string.
            // Convert.ToString also turns a null scalar into an empty string.
            try {
                string sql = string.Format(SqlContext.GetDigitalSignature, EscapeSqlLiteral(examId));
                return Convert.ToString(helper.GetSingle(sql));
            }
            catch { return ""; }
        }
        /// <summary>
        /// 根据担保号查找图片电子印章
        /// </summary>
        /// <param name="examId">检查号</param>
        /// <returns>图片电子印章</returns>
        public byte[] GetElectronicStamp(string examId) {
            byte[] image = null;
            try {
                string sql = string.Format(SqlContext.GetElectronic_Stamp, EscapeSqlLiteral(examId));
                // A null scalar casts to null. A value that is not a byte[], such as DBNull, makes
                // the cast throw, and the catch then returns null.
                image = (byte[])helper.GetSingle(sql);
            }
            catch { return null; }
            return image;
        }
        /// <summary>
        /// 根据检查号删除数据
        /// </summary>
        /// <param name="examid">检查号数组</param>
        /// <returns>是否成功：1成功，-1失败</returns>
        public int DeleteDataByExamId(string[] examid) {
            List<string> commandTextList = new List<string>();
            List<DataTable> paramList = new List<DataTable>();
            // Media paths are read before any delete is built, while their rows still exist. The
            // files themselves are removed only after the database batch reports success.
            string savePath = GetLocalFilePath();
            FtpDownload ftpDown = new FtpDownload(DbType);
            ArrayList filePath = new ArrayList();
            for (int i = 0; i < examid.Length; i++) {
                // Paths from every exam go into one list. A null table from GetMediaInfoByExamID
                // adds nothing for that exam.
                DataTable mediaFilePath = ftpDown.GetMediaInfoByExamID(examid[i], "download");
                if (mediaFilePath != null) {
                    for (int j = 0; j < mediaFilePath.Rows.Count; j++) {
                        filePath.Add(mediaFilePath.Rows[j]["PATH"]);
                    }
                }
                // Sixteen deletes are queued per exam, and the exam_master row comes last so the
                // match, diagnosing, history and consult rows for the exam are removed before it.
                // None of these commands gets a parameter table.
                commandTextList.Add(string.Format(SqlContext.DeleteExam_masterItem_Data, EscapeSqlLiteral(examid[i])));//exam_masterItem
                commandTextList.Add(string.Format(SqlContext.DeleteExam_manually_match, EscapeSqlLiteral(examid[i])));//exam_manually_match
                commandTextList.Add(string.Format(SqlContext.DeleteIn_diagnosing, EscapeSqlLiteral(examid[i])));//in_diagnosing
                commandTextList.Add(string.Format(SqlContext.DeleteExam_patient_history, EscapeSqlLiteral(examid[i])));//EXAM_PATIENT_HISTORY
                commandTextList.Add(string.Format(SqlContext.DeleteExam_measure_history, EscapeSqlLiteral(examid[i])));//EXAM_MEASURE_HISTORY
                commandTextList.Add(string.Format(SqlContext.DeleteExam_reason_history, EscapeSqlLiteral(examid[i])));//EXAM_REASON_HISTORY
                commandTextList.Add(string.Format(SqlContext.DeleteExam_diagnosis_history, EscapeSqlLiteral(examid[i])));//EXAM_DIAGNOSIS_HISTORY
                commandTextList.Add(string.Format(SqlContext.DeleteExam_upload_history, EscapeSqlLiteral(examid[i])));//EXAM_UPLOAD_HISTORY
                commandTextList.Add(string.Format(SqlContext.DeleteExam_download_history, EscapeSqlLiteral(examid[i])));//EXAM_DOWNLOAD_HISTORY
                commandTextList.Add(string.Format(SqlContext.DeleteExam_disable_history, EscapeSqlLiteral(examid[i])));//EXAM_DISABLE_HISTORY
                commandTextList.Add(string.Format(SqlContext.DeleteExam_print_history, EscapeSqlLiteral(examid[i])));//EXAM_PRINT_HISTORY
                commandTextList.Add(string.Format(SqlContext.DeleteExam_reading_history, EscapeSqlLiteral(examid[i])));//EXAM_READING_HISTORY 
                commandTextList.Add(string.Format(SqlContext.DeleteExam_export_history, EscapeSqlLiteral(examid[i])));//EXAM_EXPORT_HISTORY 
                commandTextList.Add(string.Format(SqlContext.DeleteExam_savereport_history, EscapeSqlLiteral(examid[i])));//EXAM_SAVEREPORT_HISTORY 
                commandTextList.Add(string.Format(SqlContext.DeleteConsult_exam_id_of_users, EscapeSqlLiteral(examid[i])));//consult_exam_id_of_users
                commandTextList.Add(string.Format(SqlContext.DeleteExam_master, EscapeSqlLiteral(examid[i])));//exam_master
           
            }
            // This second pass decides, per exam, whether the patient record can also be removed.
            for (int k = 0; k < examid.Length; k++) {
                DataTable examParam = CustomerDataTable.GetDataTable();
                examParam.Rows.Add("@exam_id", examid[k]);
                // The shared patient query gets its where clause here. It first looks up the
                // patient by exam id; an exam with no row is skipped.
                DataTable patientTable = helper.Query(SqlContext.getPatientIdByExamId + " where exam_id=@exam_id", examParam);
                if (patientTable != null) {
                    if (patientTable.Rows.Count > 0) {
                        string paitentid = patientTable.Rows[0]["patient_id"].ToString();
                        DataTable patientParam = CustomerDataTable.GetDataTable();
                        patientParam.Rows.Add("@patient_id", paitentid);
                        // The patient's exams whose result_status is not '1' are then counted, and
                        // the patient row is queued for deletion only when none are found. This
                        // lookup runs before the batch executes, so the exams being deleted are
                        // still present when counted.
                        patientTable = helper.Query(SqlContext.getPatientIdByExamId + " where patient_id=@patient_id and result_status<>'1' ", patientParam);
                        if (patientTable != null && patientTable.Rows.Count == 0) {
                            // AddParamSql receives both lists, so this command can carry its @pid
                            // value.
                            AddParamSql(commandTextList, paramList, SqlContext.DeletePatientInfoById, "@pid", paitentid);//patientinfo
                        }
                    }
                }
            }
            // This pads paramList with null entries until it has as many entries as
            // commandTextList, because ExecuteSqlTran receives the two lists side by side. For
            // example, 33 texts and 1 table get 32 nulls appended.
            paramList.AddRange(new DataTable[commandTextList.Count - paramList.Count]);
            int cout = helper.ExecuteSqlTran(commandTextList, paramList);
            // Any non-negative count is taken as success, and only then are local copies deleted.
            // A negative result leaves every file in place and returns -1.
            if (cout >=0) {
                for (int i = 0; i < filePath.Count; i++) {
                    // The local root is joined to the stored path after forward slashes become
                    // backslashes, so 'exam/a.pdf' becomes root plus 'exam\a.pdf'. Paths with no
                    // existing file are skipped.
                    string fileordirPaths = savePath + filePath[i].ToString().Replace("/", "\\");
                    if (File.Exists(fileordirPaths)) {
                        File.Delete(fileordirPaths);
                    }
                }
                return 1;
            }
            else {
                return -1;
            }
        }
        /// <summary>
        /// 根据检查号查找开单科室的代码
        /// </summary>
        /// <param name="examId">检查号</param>
        /// <returns>开单科室的代码</returns>
        public DataTable GetDeptNoByExamID(string examId) {
            // The escaped id is formatted into the template, and the helper's table is returned
            // unchanged.
            return helper.Query(string.Format(SqlContext.GetDeptNoByExamID, EscapeSqlLiteral(examId)));
        }

        /// <summary>
        /// 根据检查号查找收藏夹中检查的开单科室
        /// </summary>
        public DataTable GetDeptNoByExamID_Collection(string examId)
        {
            // The id is bound as @exam_id instead of being formatted into the text.
            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add("@exam_id", examId);
            return helper.Query(SqlContext.GetDeptNoByExamID_Collection, param);
        }
        /// <summary>
        /// 根据检查号判断是否存在采集数据
        /// </summary>
        /// <param name="examId">检查号</param>
        /// <returns>存在返回true不存在返回false</returns>
        public bool CollectionDataExist(string examId) {
            // Returns true when helper.Exists finds a row for the formatted query.
            string sql = string.Format(SqlContext.CollectionDataExist, EscapeSqlLiteral(examId));
            return helper.Exists(sql);
        }
        /// <summary>
        /// 根据检验号删除采集数据信息
        /// </summary>
        /// <param name="examId">检验号</param>
        /// <returns>成功失败</returns>
        public int DeleteCollectionData(string[] examId)
        {
            // One delete is queued per exam id. All share the same SQL text, but each has its own
            // @exam_id table, and everything is sent in a single ExecuteSqlTran call. An empty
            // array sends two empty lists.
            List<DataTable> dataTableList = new List<DataTable>();
            List<string> commandTextList = new List<string>();
            for (int i = 0; i < examId.Length; i++)
            {
                DataTable dataTable = CustomerDataTable.GetDataTable();
                dataTable.Rows.Add("@exam_id", examId[i]);
                dataTableList.Add(dataTable);
                commandTextList.Add(SqlContext.DeleteCollectionData);
            }
           return helper.ExecuteSqlTran(commandTextList, dataTableList);
       }
        /// <summary>
        /// 检验【151511】权限
        /// </summary>
        /// <returns>检验结果数据集</returns>
        public DataTable CheckSE_151511() {
            // Runs SqlContext.CheckSE_151511 through helper.QueryProc with no parameters and
            // returns its table.
            return helper.QueryProc(SqlContext.CheckSE_151511);
        }
        /// <summary>
        /// 根据自定义的XML文件查找符合条件的检诊数据给终端
        /// </summary>
        /// <param name="xml">自定义的XML文件</param>
        /// <returns>符合条件的检诊数据</returns>
        public DataTable GetDataToTerminal(string xml, bool flag) {
            // flag true selects the count query and later skips the order by. flag false selects
            // the row query.
            string sqlText = "";
            // dt collects every parameter added by the filters below and by the GenSubSQL calls.
            // It is passed once, to the final query.
            DataTable dt = CustomerDataTable.GetDataTable();
            if (flag) {
                sqlText = SqlContext.GetDataToTerminalCount;
            }
            else {
                sqlText = SqlContext.GetDataToTerminal;
            }
            XmlDocument xmldoc = new XmlDocument();
            // A null XmlResolver stops the parser from fetching external entities or DTDs.
            // Malformed xml makes LoadXml throw XmlException.
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(xml);
            if (xmldoc != null) {
                ArrayList dept = new ArrayList();
                string[] deptNo = null;
                XmlNodeList nodeList = null;
                string performed_by = "";
                // For each tag, only the first element's inner text is used.
                nodeList = xmldoc.GetElementsByTagName("performed_by");
                if (nodeList != null && nodeList.Item(0) != null) {
                    performed_by = nodeList.Item(0).InnerText;
                    if (performed_by.Trim() != "") {
                        // performed_by holds a comma list of department codes: 'A,B' gives two
                        // codes and 'A' gives one. Whitespace-only text is not empty, so it skips
                        // the user_id fallback and leaves deptNo null.
                        if (performed_by.Contains(",")) {
                            deptNo = performed_by.Split(',');
                        }
                        else {
                            deptNo = new string[1];
                            deptNo[0] = performed_by;
                        }
                    }
                }
                // When performed_by is missing or empty, the departments come from the user's
                // rights instead. Each distinct dept_code in the rows for user_id is taken, in
                // first-seen order.
                if (string.IsNullOrEmpty(performed_by)) {
                    nodeList = xmldoc.GetElementsByTagName("user_id");
                    if (nodeList != null && nodeList.Item(0) != null) {
                        string userid = nodeList.Item(0).InnerText;
                        if (userid != "") {
                            Login login = new Login(this.DbType);
                            DataTable userRight = login.GetUserRight(userid);
                            if (userRight != null) {
                                // Single quotes are doubled because the user id is placed inside a
                                // DataTable.Select filter literal.
                                DataRow[] rows = userRight.Select(string.Format("user_id ='{0}'", userid.Replace("'", "''")));
                                foreach (DataRow Dr in rows) {
                                    if (!dept.Contains(Dr["dept_code"].ToString())) {
                                        dept.Add(Dr["dept_code"].ToString());
                                    }
                                }
                            }
                        }
                    }
                    // deptNo is rebuilt from the collected list, so it is an empty array when
                    // user_id is absent, empty, or has no matching rights.
                    deptNo = new string[dept.Count];
                    for (int i = 0; i < dept.Count; i++) {
                        deptNo[i] = dept[i].ToString();
                    }
                }
                        // The department in-list is appended whichever source supplied deptNo.
                        // GenSubSQL receives the codes together with dt, and its returned text is
                        // placed inside the parentheses.
                        string subSQLstr = GenSubSQL(deptNo, dt);
                        sqlText = sqlText + " and performed_by in(" + subSQLstr + ")";
                    // The value is expected as 'begin,end', and either side may be blank: ',E'
                    // adds only the upper bound. A value with no comma adds no date filter.
                    nodeList = xmldoc.GetElementsByTagName("exam_date_time");
                    if (nodeList != null && nodeList.Item(0) != null) {
                        string examdatetime = nodeList.Item(0).InnerText;
                        if (examdatetime.Contains(",")) {
                            if (examdatetime.Split(',')[0].Trim() != "") {
                                sqlText = sqlText + " and EXAM_DATE_TIME>=@exam_date_begin";
                                dt.Rows.Add("@exam_date_begin", examdatetime.Split(',')[0]);
                            }
                            if (examdatetime.Split(',')[1].Trim() != "") {
                                sqlText = sqlText + " and EXAM_DATE_TIME<=@exam_date_end";
                                dt.Rows.Add("@exam_date_end", examdatetime.Split(',')[1]);
                            }
                        }
                    }
                    nodeList = xmldoc.GetElementsByTagName("result_status");
                    if (nodeList != null && nodeList.Item(0) != null) {
                        string status = nodeList.Item(0).InnerText;
                        // A comma list becomes an in-list, which is skipped when GenSubSQL returns
                        // empty. A single value becomes an equality test, and empty text adds
                        // nothing. consultation_status and dept_name follow the same pattern.
                        if (status.Contains(",")) {
                            string[] filter = status.Split(',');
                            string subSQL = "";
                            subSQL = GenSubSQL(filter, dt);
                            if (!string.IsNullOrEmpty(subSQL)) {
                                sqlText = sqlText + " and RESULT_STATUS in (" + subSQL + ")";
                            }
                        }
                        else if (status != "") {
                            sqlText = sqlText + " and RESULT_STATUS =@result_status_value";
                            dt.Rows.Add("@result_status_value", status);
                        }
                    }
                    nodeList = xmldoc.GetElementsByTagName("consultation_status");
                    if (nodeList != null && nodeList.Item(0) != null) {
                        string status = nodeList.Item(0).InnerText;
                        if (status.Contains(",")) {
                            string[] filter = status.Split(',');
                            string subSQL = "";
                            subSQL = GenSubSQL(filter, dt);
                            if (!string.IsNullOrEmpty(subSQL)) {
                                sqlText = sqlText + " and CONSULTATION_STATUS in(" + subSQL + ")";
                            }
                        }
                        else if (status != "") {
                            sqlText = sqlText + " and CONSULTATION_STATUS=@consultation_status_value";
                            dt.Rows.Add("@consultation_status_value", status);
                        }
                    }
                    nodeList = xmldoc.GetElementsByTagName("patient_id");
                    // A non-empty patient_id adds an exact-match filter bound as
                    // @patient_id_value.
                    if (nodeList != null && nodeList.Item(0) != null) {
                        string paitentid = nodeList.Item(0).InnerText;
                        if (paitentid != "") {
                            sqlText = sqlText + " and patient_id=@patient_id_value";
                            dt.Rows.Add("@patient_id_value", paitentid);
                        }
                    }
                    // The dept_name tag filters the req_dept_name column, not performed_by.
                    nodeList = xmldoc.GetElementsByTagName("dept_name");
                    if (nodeList != null && nodeList.Item(0) != null) {
                        string deptcode = nodeList.Item(0).InnerText;
                        if (deptcode.Contains(",")) {
                            string[] filter = deptcode.Split(',');
                            string subSQL = "";
                            subSQL = GenSubSQL(filter, dt);
                            if (!string.IsNullOrEmpty(subSQL)) {
                                sqlText = sqlText + " and req_dept_name in(" + subSQL + ")";
                            }
                        }
                        else if (deptcode != "") {
                            sqlText = sqlText + " and req_dept_name=@req_dept_name_value";
                            dt.Rows.Add("@req_dept_name_value", deptcode);
                        }
                    }
                    nodeList = xmldoc.GetElementsByTagName("upload_status");
                    if (nodeList != null && nodeList.Item(0) != null) {
                        string upload_status = nodeList.Item(0).InnerText;
                        if (upload_status != "") {
                            // UNUPLOADED also matches rows whose upload_status is null. The same
                            // parameter value is bound in both branches.
                            if (upload_status == "UNUPLOADED") {
                                sqlText += " and (upload_status=@upload_status_value or upload_status is null)";
                            }
                            else {
                                sqlText += " and upload_status=@upload_status_value";
                            }
                            dt.Rows.Add("@upload_status_value", upload_status);
                        }
                    }
                    nodeList = xmldoc.GetElementsByTagName("patient_name");
                    if (nodeList != null && nodeList.Item(0) != null) {
                        string patient_name = nodeList.Item(0).InnerText;
                        if (patient_name != "") {
                            sqlText = sqlText + " and patient_name like @patient_name";
                            // The name is wrapped in % for a contains match, so 'abc' is sent as
                            // '%abc%'.
                            dt.Rows.Add("@patient_name", "%" + patient_name + "%");
                        }
                    }

            }
            else {
                return null;
            }
            // A count needs no ordering, so the order by is added only to the row query.
            if (!flag) {
                sqlText = sqlText + " order by priority_code,EXAM_DATE_TIME desc";
            }
            // Every appended clause starts with ' and ', so the SqlContext base text is relied on
            // to already contain a where clause.
            return helper.Query(sqlText, dt);
        }
        /// <summary>
        /// 保存检诊结果信息
        /// </summary>
        /// <param name="xml">检诊信息</param>
        /// <returns>是否成功</returns>
        public bool SaveDiaginoseMSG(string xml) {
            // rValue stays 0 unless XmlToExam_master runs and returns a count. Only a positive
            // value leads to the in-diagnosing update and a true result.
            int rValue = 0;
            string status = "";
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.LoadXml(xml);
            string guid = "";
            if (xmldoc != null) {
                string reportbdatetime = "";
                // Each field takes the first matching element's text, or stays empty when the tag
                // is absent.
                if (xmldoc.GetElementsByTagName("report_date_time").Item(0) != null) {
                    reportbdatetime = xmldoc.GetElementsByTagName("report_date_time").Item(0).InnerText;
                }

                string report_oper_code = "";
                if (xmldoc.GetElementsByTagName("reporter").Item(0) != null) {
                    report_oper_code = xmldoc.GetElementsByTagName("reporter").Item(0).InnerText;
                }

                string reason_statements = "";
                if (xmldoc.GetElementsByTagName("reason_statements").Item(0) != null) {
                    reason_statements = xmldoc.GetElementsByTagName("reason_statements").Item(0).InnerText;
                }

                string diag_result = "";
                if (xmldoc.GetElementsByTagName("diag_result").Item(0) != null) {
                    diag_result = xmldoc.GetElementsByTagName("diag_result").Item(0).InnerText;
                }

                string heart_rate = "";
                if (xmldoc.GetElementsByTagName("heart_rate").Item(0) != null) {
                    heart_rate = xmldoc.GetElementsByTagName("heart_rate").Item(0).InnerText;
                }

                string p_duration = "";
                if (xmldoc.GetElementsByTagName("p_duration").Item(0) != null) {
                    p_duration = xmldoc.GetElementsByTagName("p_duration").Item(0).InnerText;
                }

                string pr_interval = "";
                if (xmldoc.GetElementsByTagName("pr_interval").Item(0) != null) {
                    pr_interval = xmldoc.GetElementsByTagName("pr_interval").Item(0).InnerText;
                }

                string qrs_duration = "";
                if (xmldoc.GetElementsByTagName("qrs_duration").Item(0) != null) {
                    qrs_duration = xmldoc.GetElementsByTagName("qrs_duration").Item(0).InnerText;
                }

                string qt_interval = "";
                if (xmldoc.GetElementsByTagName("qt_interval").Item(0) != null) {
                    qt_interval = xmldoc.GetElementsByTagName("qt_interval").Item(0).InnerText;
                }

                string qtc_interval = "";
                if (xmldoc.GetElementsByTagName("qtc_interval").Item(0) != null) {
                    qtc_interval = xmldoc.GetElementsByTagName("qtc_interval").Item(0).InnerText;
                }

                string p_axis = "";
                if (xmldoc.GetElementsByTagName("p_axis").Item(0) != null) {
                    p_axis = xmldoc.GetElementsByTagName("p_axis").Item(0).InnerText;
                }

                string qrs_axis = "";
                if (xmldoc.GetElementsByTagName("qrs_axis").Item(0) != null) {
                    qrs_axis = xmldoc.GetElementsByTagName("qrs_axis").Item(0).InnerText;
                }

                string t_axis = "";
                if (xmldoc.GetElementsByTagName("t_axis").Item(0) != null) {
                    t_axis = xmldoc.GetElementsByTagName("t_axis").Item(0).InnerText;
                }
                string report_status = "";
                if (xmldoc.GetElementsByTagName("consultation_status").Item(0) != null) {
                    report_status = xmldoc.GetElementsByTagName("consultation_status").Item(0).InnerText;
                }
                // Both CONSULTING and NONCONSULT are stored as CONSULTED. Any other value passes
                // through unchanged.
                if (!string.IsNullOrEmpty(report_status)) {
                    if (report_status == "CONSULTING") {
                        report_status = "CONSULTED";
                    }
                    if (report_status == "NONCONSULT") {
                        report_status = "CONSULTED";
                    }
                }
                if (xmldoc.GetElementsByTagName("diagsync_status").Item(0) != null) {
                    string diagsync_status = xmldoc.GetElementsByTagName("diagsync_status").Item(0).InnerText;
                }
                string exam_id = "";
                if (xmldoc.GetElementsByTagName("exam_id").Item(0) != null) {
                    exam_id = xmldoc.GetElementsByTagName("exam_id").Item(0).InnerText;
                }
                if (xmldoc.GetElementsByTagName("result_status").Item(0) != null) {
                    // status keeps the XML result_status text for the in-diagnosing update at the
                    // end; it is not written into examInfo.
                    status = xmldoc.GetElementsByTagName("result_status").Item(0).InnerText;
                }
                string result_status = "";
                DataTable severityParam = CustomerDataTable.GetDataTable();
                severityParam.Rows.Add("@exam_id", exam_id);
                // The severity already stored for this exam is read back and written again as
                // @severity, or as an empty string when no row exists. A missing exam_id tag
                // leaves exam_id empty for this query and every later use.
                DataTable resultTable = helper.Query(SqlContext.GetSeverity, severityParam);
                if (resultTable != null && resultTable.Rows.Count > 0) {
                    result_status = resultTable.Rows[0]["severity"].ToString();
                }
                // This local key/value table has a non-null key column and a nullable value
                // column, one row per SQL parameter.
                DataTable examInfo = new DataTable("Customers");
                DataColumn column = examInfo.Columns.Add("key", typeof(string));
                column.AllowDBNull = false;
                DataColumn column1 = examInfo.Columns.Add("value", typeof(object));
                column1.AllowDBNull = true;
                if (!string.IsNullOrEmpty(reportbdatetime)) {
                    try {
                        // The date is parsed and re-formatted as yyyy-MM-dd HH:mm:ss. Because ':'
                        // in a .NET format string is the culture's time separator, dots are turned
                        // back into colons. Text that does not parse is stored as DBNull.
                        DateTime dd = Convert.ToDateTime(reportbdatetime.Trim());
                        examInfo.Rows.Add("@report_date_time", dd.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));
                    }
                    catch {
                        examInfo.Rows.Add("@report_date_time", DBNull.Value);
                    }
                }
                else {
                    examInfo.Rows.Add("@report_date_time", DBNull.Value);
                }
                string sv1 = "";
                if (xmldoc.GetElementsByTagName("sv1").Item(0) != null) {
                    sv1 = xmldoc.GetElementsByTagName("sv1").Item(0).InnerText;
                }
                string sv2 = "";
                if (xmldoc.GetElementsByTagName("sv2").Item(0) != null) {
                    sv2 = xmldoc.GetElementsByTagName("sv2").Item(0).InnerText;
                }
                string rv5 = "";
                if (xmldoc.GetElementsByTagName("rv5").Item(0) != null) {
                    rv5 = xmldoc.GetElementsByTagName("rv5").Item(0).InnerText;
                }
                string rv6 = "";
                if (xmldoc.GetElementsByTagName("rv6").Item(0) != null) {
                    rv6 = xmldoc.GetElementsByTagName("rv6").Item(0).InnerText;
                }
                // Empty strings become null, which the DataRow stores as DBNull, so blank XML
                // fields reach the database as nulls rather than empty text.
                examInfo.Rows.Add("@reporter", report_oper_code == "" ? null : report_oper_code);
                examInfo.Rows.Add("@diag_result", diag_result == "" ? null : diag_result);
                examInfo.Rows.Add("@heart_rate", heart_rate == "" ? null : heart_rate);
                examInfo.Rows.Add("@p_duration", p_duration == "" ? null : p_duration);
                examInfo.Rows.Add("@sv1", sv1 == "" ? null : sv1);
                examInfo.Rows.Add("@sv2", sv2 == "" ? null : sv2);
                examInfo.Rows.Add("@rv5", rv5 == "" ? null : rv5);
                examInfo.Rows.Add("@rv6", rv6 == "" ? null : rv6);
                examInfo.Rows.Add("@pr_interval", pr_interval == "" ? null : pr_interval);
                examInfo.Rows.Add("@qrs_duration", qrs_duration == "" ? null : qrs_duration);
                examInfo.Rows.Add("@qt_interval", qt_interval == "" ? null : qt_interval);
                examInfo.Rows.Add("@qtc_interval", qtc_interval == "" ? null : qtc_interval);
                examInfo.Rows.Add("@p_axis", p_axis == "" ? null : p_axis);
                examInfo.Rows.Add("@qrs_axis", qrs_axis == "" ? null : qrs_axis);
                examInfo.Rows.Add("@t_axis", t_axis == "" ? null : t_axis);
                examInfo.Rows.Add("@reason_statements", reason_statements == "" ? null : reason_statements);
                examInfo.Rows.Add("@consultation_status", report_status == "" ? null : report_status);
                // Every save marks the record UNSYNCHRONIZED, whatever diagsync_status the XML
                // holds.
                examInfo.Rows.Add("@diagsync_status", "UNSYNCHRONIZED");
                examInfo.Rows.Add("@severity", result_status);
                examInfo.Rows.Add("@exam_id", exam_id);
                guid = exam_id;
                // This Convert.ToDateTime sits outside the try used above. An empty or unparseable
                // report_date_time therefore throws FormatException from this method, and
                // XmlToExam_master is never called.
                rValue = XmlToExam_master(true, exam_id, Convert.ToDateTime(reportbdatetime), report_oper_code, diag_result, examInfo);
            }                   
            if (rValue > 0) {
                Diagnosing diagnosing = new Diagnosing(this.DbType);
                // guid holds the exam id, and the in-diagnosing record is updated with the XML
                // result_status read earlier.
                diagnosing.UpdateInDiagnosingBakStatusByExamId(guid,status);
                return true;
            }
            else {
                return false;
            }
        }
        /// <summary>
        /// 根据科室id查询科室
        /// </summary>
        /// <param name="code">科室id</param>
        /// <returns>科室信息</returns>
        public DataTable GetDeptByDeptId(string[] code) {
            DataTable customtable = CustomerDataTable.GetDataTable();
            // GenSubSQL builds the in-list text from the codes, using customtable. A null return
            // means no query runs and the method returns null.
            string subSQLstr = GenSubSQL(code, customtable);
            // The base text is SqlContext.GetDeptByUserId, narrowed here by dept_code.
            string sqlMain = SqlContext.GetDeptByUserId;
            if (subSQLstr != null) {
                sqlMain = sqlMain + " where dept_code in(" + subSQLstr + ")";
                return helper.Query(sqlMain, customtable);
            }
            return null;
        }
        /// <summary>
        /// 获取所有的开单科室
        /// </summary>
        /// <returns>所有的开单科室</returns>
        public DataTable GetReqDept() {
            return helper.Query(SqlContext.GetReqDept);
        }
        /// <summary>
        /// 对检查记录作管理操作：合并。
        /// </summary>
        /// <returns>执行结果</returns>
        public int RecordMerge(bool flag, string[] examid) {
            #region 管理操作：合并。
            // flag true only updates the last exam id in the array. An empty array throws
            // IndexOutOfRangeException in either branch.
            if (flag) {
                return helper.ExecuteSql(string.Format(SqlContext.UpdateExamDataById, EscapeSqlLiteral(examid[examid.Length - 1])));
            }
            #endregion
            else {
                List<string> commandTextList = new List<string>();
                List<DataTable> paramList = new List<DataTable>();
                // The last id is the record that is kept, and every other id is disabled. For
                // example, ['A','B','C'] disables A and B and updates C, and any repeat of C is
                // left alone.
                string Saveexamid = examid[examid.Length - 1];
                for (int i = 0; i < examid.Length; i++) {
                    if (examid[i] != Saveexamid) {
                        AddParamSql(commandTextList, paramList, SqlContext.DisableExamInfoById, "@exam_id", examid[i]);
                    }
                }
                // The update is queued with a null parameter entry so the two lists stay the same
                // length for ExecuteSqlTran.
                commandTextList.Add(string.Format(SqlContext.UpdateExamDataById, EscapeSqlLiteral(Saveexamid)));
                paramList.Add(null);
                return helper.ExecuteSqlTran(commandTextList, paramList);
            }
        }
        /// <summary>
        /// 获取检诊结果
        /// </summary>
        /// <param name="guid">id</param>
        /// <returns>检诊结果</returns>
        public DataTable GetDiagnoseResult(string guid) {
            // guid is formatted into the template exactly as given.
            string sql = string.Format(SqlContext.GetDiagnoseResult, guid);
            return helper.Query(sql);
        }
        /// <summary>
        /// 根据查询条件·查询预约记录
        /// </summary>
        /// <param name="xml">dept_name,req_dept_name,order_date_time,patient_id</param>
        /// <returns>t_registerdata</returns>
        public DataTable GetRegisterDataInfo(string xml) {
            // Filters are appended to SqlContext.GetRegisterData with ' and ', in the order
            // dept_name, req_dept_name, order date and patient_id.
            string sqlText = SqlContext.GetRegisterData;
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            // XML handling matches GetDataToTerminal: no external resolver, malformed text throws,
            // and only the first element of each tag counts.
            xmldoc.LoadXml(xml);
            XmlNodeList nodeList = null;
            if (xmldoc != null) {
                string dept = "";
                string[] deptcode = null;
                nodeList = xmldoc.GetElementsByTagName("dept_name");
                if (nodeList != null && nodeList.Item(0) != null) {
                    dept = nodeList.Item(0).InnerText;
                    if (dept.Trim() != "") {
                        if (dept.Contains(",")) {
                            deptcode = dept.Split(',');
                        }
                        else {
                            deptcode = new string[1];
                            deptcode[0] = dept;
                        }
                    }
                }
                string subSQLstr = "";
                DataTable customtable = CustomerDataTable.GetDataTable();
                // Unlike GetDataToTerminal, the department in-list is added only when dept_name
                // held codes. customtable is shared by both GenSubSQL calls and by the later
                // parameters.
                if (deptcode!=null&&deptcode.Length>0)
                    {
                    subSQLstr = GenSubSQL(deptcode, customtable);
                    sqlText = sqlText + " and dept_name in(" + subSQLstr + ")";
                    }
                string req_dept = "";
                nodeList = xmldoc.GetElementsByTagName("req_dept_name");
                // deptcode is reset so an absent req_dept_name never reuses the dept_name codes.
                deptcode = null;
                if (nodeList != null && nodeList.Item(0) != null) {
                    req_dept = nodeList.Item(0).InnerText;
                    if (req_dept.Trim() != "") {
                        if (req_dept.Contains(",")) {
                            deptcode = req_dept.Split(',');
                        }
                        else {
                            deptcode = new string[1];
                            deptcode[0] = req_dept;
                        }
                    }
                }
                if (deptcode != null && deptcode.Length > 0)
                {
                    subSQLstr = GenSubSQL(deptcode, customtable);
                    sqlText = sqlText + " and req_dept in(" + subSQLstr + ")";
                }
                nodeList = xmldoc.GetElementsByTagName("order_date_time");
                if (nodeList != null && nodeList.Item(0) != null) {
                    string examdatetime = nodeList.Item(0).InnerText;
                    if (examdatetime.Contains(",")) {
                        // The order date range is applied only when both begin and end are
                        // non-blank. A one-sided value such as 'B,' adds no filter at all.
                        if (examdatetime.Split(',')[0].Trim() != "") {
                            if (examdatetime.Split(',')[1].Trim() != "") {
                                sqlText = sqlText + " and order_date_time>=@order_date_begin";
                                customtable.Rows.Add("@order_date_begin", examdatetime.Split(',')[0]);
                                sqlText = sqlText + " and order_date_time<=@order_date_end";
                                customtable.Rows.Add("@order_date_end", examdatetime.Split(',')[1]);
                            }
                        }
                    }
                }

                nodeList = xmldoc.GetElementsByTagName("patient_id");
                if (nodeList != null && nodeList.Item(0) != null) {
                    string paitentid = nodeList.Item(0).InnerText;
                    if (!string.IsNullOrEmpty(paitentid)) {
                        sqlText = sqlText + " and patient_id=@patient_id_value";
                        customtable.Rows.Add("@patient_id_value", paitentid);
                    }
                }
                // Results are always ordered by priority_code, then by order_date_time newest
                // first.
                sqlText = sqlText + " order by priority_code,order_date_time desc";
                DataTable registerDataTable = helper.Query(sqlText, customtable);
                return registerDataTable;
            }
            else { return null; }
        }
        /// <summary>
        /// 查询是否存在修改操作
        /// </summary>
        /// <param name="exam_id">检查号</param>
        /// <returns>修改状态</returns>
        public string GetModifyStatus(string exam_id) {
            string sql = string.Format(SqlContext.GetModifyStatus, EscapeSqlLiteral(exam_id));
            // A null scalar gives an empty string. Any other value, DBNull included, is returned
            // through ToString.
            object o = helper.GetSingle(sql);
            if (o != null) {
                return o.ToString();
            }
            return "";
        }
        /// <summary>
        /// 修改修改状态
        /// </summary>
        /// <param name="status">修改前状态值</param>
        /// <param name="examId">检查号</param>
        /// <returns>是否成功</returns>
        public int UpdateModifyStatus(string status, string examId) {
            // The template receives examId as {0} and status as {1}, both escaped.
            string sql = string.Format(SqlContext.UpdateModifyStatus, EscapeSqlLiteral(examId), EscapeSqlLiteral(status));
            return helper.ExecuteSql(sql);
        }
        /// <summary>
        /// This doubles each single quote so the value can sit inside a single-quoted SQL literal,
        /// so a'b becomes a''b. Null stays null, which string.Format then writes as empty text.
        /// </summary>
        private static string EscapeSqlLiteral(string value) {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
