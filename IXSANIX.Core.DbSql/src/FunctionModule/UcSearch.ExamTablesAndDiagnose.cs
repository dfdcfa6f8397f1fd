/*
 * Builds and runs the SQL for the search module's exam queries: paged lists and counts of finished
 * and retrieved exams, per-patient and per-exam lookups, department and print workload counts, and
 * the writes that store a diagnosis result on an exam. Each method creates a fresh parameter table
 * from CustomerDataTable and passes it to the fragment builders (GenSubSQL, GenDateRangSQL,
 * GenConSQL, GenLikeSQL, GenOtherSQL and their variants) and to its own code as conditions are
 * added. It then formats the fragments into a SqlContext template and hands text and table to
 * helper. Where a query has per-database forms, DbType picks the template: "Local" the _P one,
 * "sqlserver" the _S one, "oracle" the _O one. Paged lists mostly have a separate count method, so
 * a caller wanting both must pass the same filters to each.
 */
using System;
using System.Collections.Generic;
using IXSANIX.Core.SQLHelper;
using System.Data;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    /// <summary>
    /// 此职责主要是实现检索功能模块的SQL操作表
    /// </summary>
    public partial class UcSearch
    {
        #region "完成检查"
        public DataTable GetExamedTable(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, DateTime? examDateTimeStart, DateTime? examDateTimeEnd, string sex, string Diagnose)
        {
            DataTable param = CustomerDataTable.GetDataTable();
            string sexStr = "";
            if (sex != "")
            {
                // The name is read from Rows.Count before Add, so it matches the position of the
                // row about to be added; swapping these two lines would make the placeholder and
                // the bound name differ by one.
                sexStr = string.Format(" and sex={0}", "@Param" + param.Rows.Count);
                param.Rows.Add("@Param" + param.Rows.Count, sex);
            }
            string diagnoseStr = "";
            if (Diagnose != "")
            {
                // Compares against the consultation column, using the next free @Param index after
                // any sex parameter.
                diagnoseStr = string.Format(" and consultation={0}", "@Param" + param.Rows.Count);
                param.Rows.Add("@Param" + param.Rows.Count, Diagnose);
            }
            // Row offset of the page: with 20 items per page and page 3 this is 20 * 2 = 40 rows
            // skipped; page 1 gives 0.
            int value = itemNumber * (pageNumber - 1);
            string deptStr = GenSubSQL(deptNames, param);
            string examClassStr = GenSubSQL(examClassNames, param);
            // The sex and consultation conditions are appended to the time fragment, so the
            // template receives them in the same slot as the date range.
            string timeStr = GenDateRangSQL("exam_date_time", examDateTimeStart, examDateTimeEnd, param) + sexStr + diagnoseStr;
            string sql = "";
            // Each per-database template takes page size and offset, then the department, class
            // and time fragments twice, in slots {2} to {4} and again {5} to {7}; only these three
            // DbType values produce a query.
            if (DbType == "Local")
            {
                sql = string.Format(SqlContext.GetExamedTable_P, itemNumber, value, deptStr, examClassStr, timeStr, deptStr, examClassStr, timeStr);
            }
            else if (DbType == "sqlserver")
            {
                sql = string.Format(SqlContext.GetExamedTable_S, itemNumber, value, deptStr, examClassStr, timeStr, deptStr, examClassStr, timeStr);
            }
            else if (DbType == "oracle")
            {
                sql = string.Format(SqlContext.GetExamedTable_O, itemNumber, value, deptStr, examClassStr, timeStr, deptStr, examClassStr, timeStr);
            }
            return helper.Query(sql, param);
        }

        /// <summary>
        /// Serves two calls with one set of filters: when IsSearchData is false it runs the count
        /// template, sets totalCount and returns null; when true it sets totalCount to -1 and
        /// returns the requested page. Both branches build the same where clause, so count and page
        /// agree as long as the caller passes the same condition values each time.
        /// </summary>
        public DataTable GetExamedTable(UnitedSearchCondition searchCondition, string selectDoctor, out int totalCount)
        {
            DataTable dtParam = CustomerDataTable.GetDataTable();

            // Offset from RecordPerPage and CurPageNumber, e.g. 15 per page on page 4 skips 15 * 3
            // = 45 rows.
            int value = searchCondition.RecordPerPage * (searchCondition.CurPageNumber - 1);
            // 构建条件表达式
            string whereSQL = "";
            // Department lists add an "in" condition only when not null, while ExamClass is always
            // turned into a fragment and passed to the template on its own slot.
            if (searchCondition.ExamDepts != null)
            {
                string deptStr = GenSubSQL(searchCondition.ExamDepts, dtParam);
                whereSQL = whereSQL + " and dept_name in (" + deptStr + ")";
            }
            if (searchCondition.ReqDepts != null)
            {
                string reqdeptStr = GenSubSQL(searchCondition.ReqDepts, dtParam);
                whereSQL = whereSQL + " and REQ_DEPT_NAME in (" + reqdeptStr + ")";
            }
            string examClassStr = GenSubSQL(searchCondition.ExamClass, dtParam);

            whereSQL += GenConSQL("APPOINT_ID", searchCondition.AppointID, dtParam);
            whereSQL += GenConSQL("EXAM_ID", searchCondition.ExamId, dtParam);
            whereSQL += GenConSQL("PATIENT_ID", searchCondition.PatientID, dtParam);
            // 增加就诊卡号
            whereSQL += GenConSQL("VISIT_ID", searchCondition.VisitID, dtParam);
            whereSQL += GenLikeSQL("PATIENT_NAME", searchCondition.PatientName, dtParam);
            whereSQL += GenConSQL1("SEX_name", searchCondition.Sex, dtParam);
            whereSQL += GenConSQL("PATIENT_SOURCE_NAME", searchCondition.PatientSource, dtParam);
            // The age unit is only compared when at least one age bound is given, so an age unit
            // without ages does not narrow the result.
            if (!string.IsNullOrEmpty(searchCondition.AgeFrom) || !string.IsNullOrEmpty(searchCondition.AgeTo))
            {
                whereSQL += GenConSQL("AGE_UNIT_Name", searchCondition.AgeUnit, dtParam);
            }
            whereSQL += GenConSQL("REQ_DEPT_NAME", searchCondition.ReqDept, dtParam);
            whereSQL += GenConSQL("REQ_PHYSICIAN", searchCondition.ReqPhysician, dtParam);
            whereSQL += GenConSQL("SICKBED_NO", searchCondition.SickBedNo, dtParam);
            whereSQL += GenConSQL("TECHNICIAN_name", searchCondition.ExamPhysician, dtParam);
            whereSQL += GenConSQL("REPORTER", searchCondition.DiagPhysician, dtParam);
            // This overload receives both age bounds in one call.
            whereSQL += GenConSQL("AGE", searchCondition.AgeFrom, searchCondition.AgeTo, dtParam);
            whereSQL += GenConSQL("CUSTOM_1", searchCondition.Custom1, dtParam);
            whereSQL += GenConSQL("CUSTOM_2", searchCondition.Custom2, dtParam);
            whereSQL += GenLikeSQL("DIAG_RESULT", searchCondition.DiagResult, dtParam);
            whereSQL += GenDateRangSQL("EXAM_DATE_TIME", searchCondition.ExamStartDateTime,
                                                        searchCondition.ExamEndDateTime, dtParam);
            whereSQL += GenDateRangSQL("REPORT_DATE_TIME", searchCondition.DiagStartDateTime,
                                                        searchCondition.DiagEndDateTime, dtParam);
            whereSQL += GenConSQL1("print_name", searchCondition.PrintStatus, dtParam);
            whereSQL += GenConSQL1("export_name", searchCondition.ExportStatus, dtParam);
            whereSQL += GenConSQL1("upload_name", searchCondition.UploadStatus, dtParam);
            whereSQL += GenConSQL1("filedelivery_name", searchCondition.FileDeliveryStatus, dtParam);
            // selectDoctor is appended verbatim after the generated conditions, so it must already
            // be a complete fragment with its own leading connector, or empty.
            whereSQL += selectDoctor;
            // Only element 0 of ExamStatus is read: any value other than "N" is matched on
            // result_status, while a null or empty array, or "N" first, falls back to the value
            // "2".
            if (searchCondition.ExamStatus != null && searchCondition.ExamStatus.Length > 0
                && searchCondition.ExamStatus[0] != "N")
            {
                whereSQL = whereSQL + GenLikeSQL("result_status", searchCondition.ExamStatus[0], dtParam);
            }
            else
            {
                whereSQL = whereSQL + GenLikeSQL("result_status", "2", dtParam);
            }
            // The count text is formatted on both branches but only run when IsSearchData is
            // false.
            string count = string.Format(SqlContext.GetExamedTableCount, examClassStr, whereSQL);
            if (!searchCondition.IsSearchData)
            {
                totalCount = Convert.ToInt32(helper.GetSingle(count, dtParam));
            }
            else
            {
                // -1 tells the caller no count was taken on this call.
                totalCount = -1;
                string order = "";
                string sqlOrder = searchCondition.SortOrder;
                // A sort value without the lowercase word "order" gets the prefix, so
                // "exam_date_time desc" becomes " order by exam_date_time desc"; a value already
                // containing "order" is used as given, and an empty one adds no ordering.
                if (sqlOrder != "" && !sqlOrder.Contains("order"))
                {
                    sqlOrder = " order by " + sqlOrder;
                }
                if (DbType == "Local")
                {
                    // Template slots here are page size, offset, class fragment, where clause,
                    // those two repeated, then the ordering twice.
                    order = string.Format(SqlContext.GetExamedTable_P, searchCondition.RecordPerPage, value,
                    examClassStr, whereSQL, examClassStr, whereSQL, sqlOrder, sqlOrder);
                }
                else if (DbType == "sqlserver")
                {
                    order = string.Format(SqlContext.GetExamedTable_S, searchCondition.RecordPerPage, value,
                    examClassStr, whereSQL, examClassStr, whereSQL, sqlOrder, sqlOrder);
                }
                else if (DbType == "oracle")
                {
                    order = string.Format(SqlContext.GetExamedTable_O, searchCondition.RecordPerPage, value,
                    examClassStr, whereSQL, examClassStr, whereSQL, sqlOrder, sqlOrder);
                }
                DataTable dtResult = helper.Query(order, dtParam);
                return dtResult;
            }
            // Reached only on the count branch.
            return null;
        }

        public DataTable GetExamedTableByExamID(string examID)
        {
            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add("@examid", examID);

            return helper.Query(SqlContext.GetExamedTableByExamID, param);

        }
        /// <summary>
        /// 联合查询已检表
        /// </summary>
        public DataTable GetPatientInfoAndExamTable()
        {
            // Runs the template as it stands with no parameter table.
            return helper.Query(SqlContext.GetPatientInfoAndExamTable, null);

        }
        #endregion

        #region "检查记录检索"

        /// <summary>
        /// 获取检索表
        /// </summary>
        public DataTable GetRetrieveTable(int itemNumber, int pageNumber,
            string[] deviceNames, string[] examClassNames, string[] examStatusNames,
                string appointID, string examID, string patientID,
                string visitID, string patientName, string sexName, string ageUnit,
                string patientSource, string examDept, string reqDeptName,
                string reqPhysician, string technician, string reporter,
                string startAge, string endAge, string severity, string diagResult,
                DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd,
                DateTime? examDateTimeStart, DateTime? examDateTimeEnd,
                DateTime? regiDateTimeStart, DateTime? regiDateTimeEnd,
                DateTime? diagDateTimeStart, DateTime? diagDateTimeEnd)
        {
            DataTable param = CustomerDataTable.GetDataTable();
            // GenOtherSQL gets the table before the three list builders, so any parameters it adds
            // come ahead of theirs; GetRetrieveTableCount repeats the same calls in the same order
            // so its count lines up with this page.
            string whereStr = GenOtherSQL(appointID, examID, patientID,
                                     visitID, patientName, sexName, ageUnit,
                                     patientSource, examDept, reqDeptName,
                                        reqPhysician, technician, reporter,
                                           startAge, endAge, severity, diagResult,
                                        reqDateTimeStart, reqDateTimeEnd,
                                        examDateTimeStart, examDateTimeEnd,
                                        regiDateTimeStart, regiDateTimeEnd,
                                        diagDateTimeStart, diagDateTimeEnd, param);

            // Same offset rule as the other paged queries: itemNumber * (pageNumber - 1).
            int value = itemNumber * (pageNumber - 1);
            string deviceStr = GenSubSQL(deviceNames, param);
            string examClassStr = GenSubSQL(examClassNames, param);
            // The status names fill the template's status slot {4}; devices and classes fill {2}
            // and {3}, and the combined conditions go to {5}.
            string registrationStatusStr = GenSubSQL(examStatusNames, param);
            string sql = "";
            if (DbType == "Local")
            {
                sql = string.Format(SqlContext.GetRetrieveTable_P, itemNumber, value, deviceStr, examClassStr, registrationStatusStr, whereStr);
            }
            else if (DbType == "sqlserver")
            {
                sql = string.Format(SqlContext.GetRetrieveTable_S, itemNumber, value, deviceStr, examClassStr, registrationStatusStr, whereStr);
            }
            else if (DbType == "oracle")
            {
                sql = string.Format(SqlContext.GetRetrieveTable_O, itemNumber, value, deviceStr, examClassStr, registrationStatusStr, whereStr);
            }

            return helper.Query(sql, param);
        }
        /// <summary>
        /// 通过patientID获取完成检查表
        /// </summary>
        public DataTable GetExamInfoByPatientID(string patientId, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames, DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept)
        {
            // Builds a where string in a fixed sequence (patient id, key/value condition,
            // departments, exam items, requesting departments, exam time, dtSearch rows,
            // selectDoctor) and formats it into slot {0} of the chosen template, with order going
            // verbatim into slot {1}.
            DataTable param = CustomerDataTable.GetDataTable();
            string patientIdParam = "@Param" + param.Rows.Count;
            param.Rows.Add(patientIdParam, patientId);
            // patientId is reused to hold the SQL fragment, so from here on it no longer holds the
            // id; the id itself is @Param0 because the table is fresh.
            patientId = " and patient_id=" + patientIdParam;
            string deptStr = GenSubSQL(deptNames, param);
            string examClassStr = GenSubSQL(examClassNames, param);
            string reqstr = GenSubSQL(reqDept, param);
            string sql1 = "";
            // key is written into the SQL as a column name as given, while value is always bound:
            // with flag true, key "patient_name" and value "ab" give " and patient_name like
            // @ParamN" bound to "%ab%", with flag false an equality test. A blank or
            // whitespace-only value adds nothing.
            if (value.Trim() != "")
            {
                if (flag)
                {
                    sql1 = string.Format(" and {0} like {1}", key, "@Param" + param.Rows.Count);
                    param.Rows.Add("@Param" + param.Rows.Count, "%" + value + "%");
                }
                else
                {
                    sql1 = string.Format(" and {0}={1}", key, "@Param" + param.Rows.Count);
                    param.Rows.Add("@Param" + param.Rows.Count, value);
                }

            }

            string sql2 = "";
            if (deptStr.Trim() != "")
            {
                sql2 = " and dept_name in(" + deptStr + ")";
            }
            string sql3 = "";
            // The requesting-department filter is skipped both for an empty fragment and for one
            // that is only the two-character literal ''.
            if (reqstr.Trim() != "''" && reqstr.Trim() != "")
            {
                sql3 = " and REQ_DEPT_NAME in(" + reqstr + ")";
            }
            string sql4 = "";
            if (examClassStr.Trim() != "")
            {
                sql4 = " and Exam_Item_Name in(" + examClassStr + ")";
            }
            string timesql = "";
            timesql = GenDateRangSQL("exam_date_time", reqDateTimeStart, reqDateTimeEnd, param);

            string sql5 = "";

            string demotest = "";
            // Each dtSearch row supplies a column name in "key" and a value in "value"; a null
            // table adds neither these conditions nor the DEMOTest patient test.
            if (dtSearch != null)
            {
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    string qual = "=@";

                    // Value "N" on RESULT_STATUS excludes status "4" instead of matching a value;
                    // two such rows would add the @RESULT_STATUS parameter twice.
                    if ("N" == dtSearch.Rows[i]["value"].ToString() && "RESULT_STATUS" == dtSearch.Rows[i]["key"].ToString())
                    {
                        sql5 += " RESULT_STATUS<>@RESULT_STATUS and ";
                        param.Rows.Add("@RESULT_STATUS", "4");
                        continue;
                    }
                    // A row whose key and value are both "DEMOTest" adds no condition itself; it
                    // switches the closing test to select only that patient id.
                    if ("DEMOTest" == dtSearch.Rows[i]["value"].ToString() && "DEMOTest" == dtSearch.Rows[i]["key"].ToString())
                    {
                        demotest = "1";
                        continue;
                    }
                    // Ordinary rows match the value or a null column: key "DEVICE" with value
                    // "CT1" adds "(DEVICE=@DEVICE or DEVICE is null) and " and binds @DEVICE to
                    // "CT1". The parameter name comes from the key, so two rows with the same key
                    // add the same name twice.
                    sql5 = ((sql5 + "(") + dtSearch.Rows[i]["key"].ToString()) + qual + dtSearch.Rows[i]["key"].ToString()
                        + " or " + dtSearch.Rows[i]["key"].ToString() + " is null) and ";
                    param.Rows.Add("@" + dtSearch.Rows[i]["key"].ToString(), dtSearch.Rows[i]["value"].ToString());

                }
                // Every clause above ends in " and ", so the patient_id test closes the chain;
                // without a DEMOTest row that patient id is excluded, so demo exams are hidden by
                // default.
                if (demotest == "")
                {
                    sql5 = " and " + sql5 + " patient_id<>'DEMOTest' ";
                }
                else
                {
                    sql5 = " and " + sql5 + " patient_id='DEMOTest' ";
                }

            }



            // Appended whether or not dtSearch was given.
            sql5 += selectDoctor;
            string sql = "";
            if (DbType == "Local")
            {
                sql = SqlContext.GetExamInfoByPatientID;

                // The fragments join as patient, key/value, department, exam item, requesting
                // department, time, search rows; sql4 comes before sql3.
                sql = string.Format(sql, patientId + sql1 + sql2 + sql4 + sql3 + timesql + sql5, order);
            }
            else if (DbType == "sqlserver")
            {
                sql = SqlContext.GetExamInfoByPatientID_S;

                sql = string.Format(sql, patientId + sql1 + sql2 + sql4 + sql3 + timesql + sql5, order);
            }
            else if (DbType == "oracle")
            {
                sql = SqlContext.GetExamInfoByPatientID_O;

                sql = string.Format(sql, patientId + sql1 + sql2 + sql4 + sql3 + timesql + sql5, order);
            }

            return helper.Query(sql, param);

        }
        /// <summary>
        /// Counts registered exams by order_date_time plus optional sex, patient id, visit id,
        /// patient name and requesting department. The condition fragment is built before the
        /// department and class lists, so their parameters come after; the template takes
        /// departments in {0}, classes in {1} and conditions in {2}.
        /// </summary>
        public int GetRegistedExamTableCount(string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex, string patientID, string patientName, string visitID, string reqDeptName, string selectDocotr)
        {
            DataTable param = CustomerDataTable.GetDataTable();
            string sexStr = "";
            if (sex != "")
            {
                sexStr = string.Format(" and sex={0}", "@Param" + param.Rows.Count);
                param.Rows.Add("@Param" + param.Rows.Count, sex);
            }
            string timeStr = GenDateRangSQL("order_date_time", regDateTimeStart, regDateTimeEnd, param) + sexStr;

            timeStr += GenConSQL("patient_id", patientID, param);
            timeStr += GenConSQL("visit_id", visitID, param);
            timeStr += GenLikeSQL("patient_name", patientName, param);
            timeStr += GenConSQL("req_dept_name", reqDeptName, param);


            // selectDocotr is appended unchanged after the generated conditions.
            timeStr += selectDocotr;

            string deptStr = GenSubSQL(deptNames, param);
            string examClassStr = GenSubSQL(examClassNames, param);
            string count = string.Format(SqlContext.GetRegistedExamTableCount, deptStr, examClassStr, timeStr);

            return Convert.ToInt32(helper.GetSingle(count, param));
        }
        /// <summary>
        /// 科室接诊查询的总数统计
        /// </summary>
        public int GetRegistedExamTableCount2(string[] deptNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd)
        {
            // Counts by order_date_time and, when names are given, by performed_by codes looked up
            // from dept_dict by department name; a null or empty array counts across all
            // departments.
            DataTable param = CustomerDataTable.GetDataTable();
            string sex = "";
            string timeStr = GenDateRangSQL("order_date_time", reqDateTimeStart, reqDateTimeEnd, param) + sex;
            if (deptNames != null && deptNames.Length > 0)
            {
                timeStr += string.Format(" and performed_by in (select dept_code from dept_dict where dept_name in ({0}))", GenSubSQL(deptNames, param));
            }

            string count = string.Format(SqlContext.GetRegistedExamTableCount2, timeStr);

            return Convert.ToInt32(helper.GetSingle(count, param));
        }

        /// <summary>
        /// Reuses the registered-exam count template but filters REQ_DATE_TIME instead of
        /// order_date_time, and builds the list fragments before the time fragment, so their
        /// parameters come first here.
        /// </summary>
        public int GetRequestTableCount(string[] deptNames, string[] examClassNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string sex)
        {
            DataTable param = CustomerDataTable.GetDataTable();
            string sexStr = "";
            if (sex != "")
            {
                sexStr = string.Format(" and sex={0}", "@Param" + param.Rows.Count);
                param.Rows.Add("@Param" + param.Rows.Count, sex);
            }
            string deptStr = GenSubSQL(deptNames, param);
            string examClassStr = GenSubSQL(examClassNames, param);
            string timeStr = GenDateRangSQL("REQ_DATE_TIME", reqDateTimeStart, reqDateTimeEnd, param) + sexStr;
            string count = string.Format(SqlContext.GetRegistedExamTableCount, deptStr, examClassStr, timeStr);

            return Convert.ToInt32(helper.GetSingle(count, param));
        }

        #region "通过patientID/examID获取检查信息"
        /// <summary>
        /// 通过patientID获取检查信息
        /// </summary>
        public DataTable GetExamInfoByPatientId(string patientId)
        {
            // Bound under the fixed name @patient_id for the GetExamIdbyPatientId template.
            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add("@patient_id", patientId);
            return helper.Query(SqlContext.GetExamIdbyPatientId, param);

        }
        /// <summary>
        /// 通过检查号获取检查信息
        /// </summary>
        public DataTable GetExamInfoByExamId(string examId)
        {
            // The exam id is written into the SQL text through EscapeSqlLiteral rather than bound,
            // so Query receives no parameter table.
            string sql = string.Format(SqlContext.GetExamInfoByExamId, EscapeSqlLiteral(examId));
            return helper.Query(sql, null);
        }

        public DataTable GetExamInfoByGUID(string fileGUID)
        {
            DataTable param = CustomerDataTable.GetDataTable();
            // Looks up by file GUID bound as @file_guid.
            param.Rows.Add("@file_guid", fileGUID);
            return helper.Query(SqlContext.GetExamInfoByGUID, param);
        }

        /// <summary>
        /// Passes the same DateTime as both bounds of the exam_date_time range, so the span covered
        /// depends on how GenDateRangSQL treats equal bounds; an empty patientId omits the patient
        /// condition and matches every patient in that range.
        /// </summary>
        public DataTable GetExamInfoByPatientIdAndExamDate(string patientId, DateTime examDateTime)
        {
            DataTable dataTable = CustomerDataTable.GetDataTable();

            string patientIdWhereStr = "";
            if (patientId != "")
            {
                patientIdWhereStr = " and patient_id =@patient_id";
                dataTable.Rows.Add("@patient_id", patientId);
            }
            string timesql = GenDateRangSQL("exam_date_time", examDateTime, examDateTime, dataTable) + patientIdWhereStr;
            string sql = string.Format(SqlContext.GetExamInfoByPatientIdAndExamDate, timesql);
            return helper.Query(sql, dataTable);

        }
        #endregion

        #endregion

        #region "科室工作量统计"
        public int GetExamedTableCount(string[] deptNames, string[] examClassNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd,
            string sex, string diagnose)
        {
            return 0;
        }

        public int GetExamedTableCount2(string[] deptNames, string[] doctorIDs, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd)
        {
            // Counts exams by EXAM_DATE_TIME, department name and technician; both arrays are
            // dereferenced directly, so callers pass empty arrays to skip a filter.
            DataTable dataTable = CustomerDataTable.GetDataTable();

            string deptsWhereStr = "";
            if (deptNames.Length > 0)
            {
                // Departments match dept_name here, whereas the print and registration counts map
                // names to performed_by codes through dept_dict.
                deptsWhereStr = string.Format(" and dept_name in ({0})", GenSubSQL(deptNames, dataTable));
            }
            string doctorsWhereStr = "";
            if (doctorIDs.Length > 0)
            {
                doctorsWhereStr = string.Format(" and TECHNICIAN in ({0})", GenSubSQL(doctorIDs, dataTable));
            }
            string whereStr = GenDateRangSQL("EXAM_DATE_TIME", reqDateTimeStart, reqDateTimeEnd, dataTable) + deptsWhereStr + doctorsWhereStr;

            string sql = string.Format(SqlContext.GetExamedTableCount2, whereStr);

            return Convert.ToInt32(helper.GetSingle(sql, dataTable));
        }
        #region "打印管理统计"
        public int GetCompletePrintCount(string[] deptNames, string[] doctorIDs, DateTime? printDateTimeStart, DateTime? printDateTimeEnd)
        {
            // Counts printed reports in a PRINT_DATE_TIME range; a null or empty department or
            // doctor array skips its filter, departments resolve to performed_by codes through
            // dept_dict, and doctor ids are compared with TECHNICIAN.
            DataTable dataTable = CustomerDataTable.GetDataTable();

            string deptsWhereStr = "";
            if (deptNames != null && deptNames.Length > 0)
            {
                deptsWhereStr = string.Format(" and performed_by in (select dept_code from dept_dict where dept_name in ({0}))", GenSubSQL(deptNames, dataTable));
            }
            string doctorsWhereStr = "";
            if (doctorIDs != null && doctorIDs.Length > 0)
            {
                doctorsWhereStr = string.Format(" and TECHNICIAN in ({0})", GenSubSQL(doctorIDs, dataTable));
            }
            string whereStr = GenDateRangSQL("PRINT_DATE_TIME", printDateTimeStart, printDateTimeEnd, dataTable) + deptsWhereStr + doctorsWhereStr;

            string sql = string.Format(SqlContext.GetCompletePrintCount, whereStr);

            return Convert.ToInt32(helper.GetSingle(sql, dataTable));

        }
        #endregion
        #endregion

        #region "检查记录检索统计记录数"
        public int GetRetrieveTableCount(string[] deviceNames, string[] examClassNames, string[] examStatusNames,
                string appointID, string examID, string patientID,
                string visitID, string patientName, string sexName, string ageUnit,
                string patientSource, string examDept, string reqDeptName,
                string reqPhysician, string technician, string reporter,
                string startAge, string endAge, string severity,
                string diagResult, DateTime? reqDateTimeStart,
                DateTime? reqDateTimeEnd, DateTime? examDateTimeStart,
                DateTime? examDateTimeEnd, DateTime? regiDateTimeStart,
                DateTime? regiDateTimeEnd, DateTime? diagDateTimeStart,
                DateTime? diagDateTimeEnd)
        {

            // Count counterpart of GetRetrieveTable: the same GenOtherSQL call and the same three
            // list builders in the same order, so equal filters yield the same parameter names and
            // a count that fits the paged list.
            DataTable param = CustomerDataTable.GetDataTable();
            string timeesql = GenOtherSQL(appointID, examID, patientID,
                    visitID, patientName, sexName, ageUnit,
                    patientSource, examDept, reqDeptName,
                        reqPhysician, technician, reporter,
                            startAge, endAge, severity, diagResult,
                        reqDateTimeStart, reqDateTimeEnd,
                        examDateTimeStart, examDateTimeEnd,
                        regiDateTimeStart, regiDateTimeEnd,
                        diagDateTimeStart, diagDateTimeEnd, param);

            string deviceStr = GenSubSQL(deviceNames, param);
            string examClassStr = GenSubSQL(examClassNames, param);
            string registrationStatusStr = GenSubSQL(examStatusNames, param);

            string count = string.Format(SqlContext.GetRetrieveTableCount, deviceStr, examClassStr, registrationStatusStr, timeesql);

            return Convert.ToInt32(helper.GetSingle(count, param));
        }
        /// <summary>
        /// 新检索(拼接了部门和检查项目)
        /// </summary>
        public int GetRetrieveTableCount2(string[] deviceNames, string[] examClassNames, string[] examStatusNames,
                string appointID, string examID, string patientID,
                string visitID, string patientName, string sexName, string ageUnit,
                string patientSource, string examDept, string reqDeptName,
                string reqPhysician, string technician, string reporter,
                string startAge, string endAge, string severity,string diagResult,
                DateTime? reqDateTimeStart,
                DateTime? reqDateTimeEnd,
                DateTime? examDateTimeStart,
                DateTime? examDateTimeEnd,
                DateTime? regiDateTimeStart,
                DateTime? regiDateTimeEnd,
                DateTime? diagDateTimeStart,
                DateTime? diagDateTimeEnd,string Diagnose)
        {

            DataTable param = CustomerDataTable.GetDataTable();

            // Same shape as GetRetrieveTableCount but builds conditions with GenOtherSQL2 and uses
            // the GetRetrieveTableCount2 template.
            string timeesql = GenOtherSQL2(appointID, examID, patientID,
                             visitID, patientName, sexName, ageUnit,
                             patientSource, examDept, reqDeptName,
                                reqPhysician, technician, reporter,
                                   startAge, endAge, severity,diagResult,
                                reqDateTimeStart, reqDateTimeEnd,
                                examDateTimeStart, examDateTimeEnd,
                                regiDateTimeStart, regiDateTimeEnd,
                                diagDateTimeStart, diagDateTimeEnd, param);
            string deviceStr = GenSubSQL(deviceNames, param);
            string examClassStr = GenSubSQL(examClassNames, param);
            string registrationStatusStr = GenSubSQL(examStatusNames, param);

            string count = string.Format(SqlContext.GetRetrieveTableCount2, deviceStr, examClassStr, registrationStatusStr, timeesql);

            return Convert.ToInt32(helper.GetSingle(count, param));
        }
        #endregion

        #region "检查记录检索回写报告"

        /// <summary>
        /// 获取examid检查的诊断图像质量
        /// </summary>
        public DataTable GetDiagnose(string examid)
        {
            // Reads the stored diagnosis for one exam, bound as @examId.
            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add("@examId", examid);
            return helper.Query(SqlContext.GetDiagonse, param);
        }
        /// <summary>
        /// 保存检查的诊断图像质量
        /// </summary>
        public int saveDiagnoseHis(string examid, DateTime ReportDt, string doctor, string result)
        {
            // Binds exam id, report time, doctor and result under fixed names for saveDiagnoseHis
            // and returns what ExecuteSql returns.
            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add("@id", examid);
            param.Rows.Add("@dt", ReportDt);
            param.Rows.Add("@doctor", doctor);
            param.Rows.Add("@result", result);
            return helper.ExecuteSql(SqlContext.saveDiagnoseHis, param);
        }

        /// <summary>
        /// 保存检查的诊断图像质量-电子签名
        /// </summary>
        /// <param name="result_signature">报告电子签名</param>
        public int saveDiagnose_Electronic_Signature(string examid, DateTime ReportDt, string doctor, string result,
            string result_signature, byte[] electronic_stamp, string UserCertID, string date_stamp)
        {
            // Binds the same four values as saveDiagnoseHis plus the signature text, the stamp
            // image bytes, the user certificate id and a time stamp string, for the signature form
            // of the statement.
            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add("@id", examid);
            param.Rows.Add("@dt", ReportDt);
            param.Rows.Add("@doctor",doctor);
            param.Rows.Add("@result",result);
            param.Rows.Add("@ca_signature", result_signature);
            param.Rows.Add("@electronic_stamp", electronic_stamp);
            param.Rows.Add("@usercertId", UserCertID);
            param.Rows.Add("@datetime_stamp", date_stamp);
            return helper.ExecuteSql(SqlContext.saveDiagnose_Electroinc_Signature, param);

        }

        public int XmlToExam_master(bool flag, string examid, DateTime reportDt, string doctor, string result, DataTable dtValue)
        {
            // Runs up to two statements in one transaction: the diagnosis save when flag is true,
            // and an exam master update from dtValue when it is not null. strsql and dt are
            // parallel lists, so each statement is added together with its parameter table in the
            // same order. Returns 0 when nothing is run, 1 when ExecuteSqlTran returns zero or
            // more, -1 otherwise.
            List<DataTable> dt = new List<DataTable>();
            List<string> strsql = new List<string>();
            if (flag)
            {
                strsql.Add(SqlContext.saveDiagnoseHis);
                DataTable param = CustomerDataTable.GetDataTable();
                param.Rows.Add("@id", examid);
                // The report time is sent as text; ':' in a .NET custom format is the culture's
                // time separator, so on a culture that uses '.' an output of "14.05.09" is turned
                // back into "14:05:09".
                param.Rows.Add("@dt", reportDt.ToString("yyyy-MM-dd HH:mm:ss").Replace('.',':'));
                param.Rows.Add("@doctor", doctor);
                param.Rows.Add("@result", result);
                dt.Add(param);
            }
            if (dtValue != null)
            {
                DataTable param = CustomerDataTable.GetDataTable();
                // Each dtValue row gives a parameter name in column 0 and its value in column 1,
                // copied into a fresh parameter table.
                for (int i = 0; i < dtValue.Rows.Count; i++)
                {
                    param.Rows.Add(dtValue.Rows[i][0].ToString(), dtValue.Rows[i][1]);
                }
                // Select searches the parameter table's param column: if none of @severity,
                // @consultation_status or @diagsync_status was supplied, XmlToMasterToWeb is used;
                // any one of them selects XmlToMaster.
                if (param.Select("param='@severity'").Length == 0 && param.Select("param='@consultation_status'").Length == 0 && param.Select("param='@diagsync_status'").Length == 0)
                {
                    strsql.Add(SqlContext.XmlToMasterToWeb);
                }
                else
                {
                    strsql.Add(SqlContext.XmlToMaster);
                }
                dt.Add(param);
            }
            // With both inputs absent the lists are still empty here, and returning before
            // ExecuteSqlTran means no database call is made.
            if (flag == false && dtValue == null) return 0;
            int code = helper.ExecuteSqlTran(strsql, dt);
            if (code >= 0)
            {
                return 1;
            }
            else
            {
                return -1;
            }
        }
        #endregion

    }
}
