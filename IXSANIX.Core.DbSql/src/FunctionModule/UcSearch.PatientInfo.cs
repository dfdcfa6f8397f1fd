/*
 * Builds parameterized SQL filters for patient and exam searches, runs them through helper, and
 * returns either a row count or a result table. Each method starts with a fresh parameter table
 * from CustomerDataTable and adds a name/value row for each placeholder it writes into an ' and
 * ...' fragment. It then passes the finished SQL and that same table to helper.Query or
 * helper.GetSingle, so every placeholder in the text needs its row in the table. The fragments
 * fill the {0} slot of a SqlContext template chosen by DbType, and paging offset, page size and
 * ordering fill later slots where a method pages. Because GenSubSQL and GenDateRangSQL receive the
 * same table, the @ParamN numbering, taken from its current row count, counts whatever rows are
 * already there.
 */
using System;
using System.Data;
using System.Linq;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public partial class UcSearch
    {
        /// <summary>
        /// Counts the rows the GetPatientInfoId query returns for the combined name, diagnosis,
        /// device, exam item, date, range and dtSearch filters, or gives 0 when the query returns
        /// null or nothing.
        /// </summary>
        public int GetPatientInfoExamCountByMore(string diagnose, string name, string[] devices, string[] examClassNames, DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt, DataTable rangeMin, DataTable rangeMax)
        {
            // Parameter rows collect here in the order their placeholders are written, and the
            // same table is handed to helper.Query at the end.
            DataTable OT =CustomerDataTable.GetDataTable();
            
            // Both list texts are built with the parameter table passed along, so any values they
            // bind land in the same table used by the query.
            string SubDevices = GenSubSQL(devices,OT);
            string SubexamClassNames = GenSubSQL(examClassNames,OT);
            string nameSql = "";
            string diagnoseSql = "";
            
            // A blank or whitespace-only name adds no filter; otherwise the untrimmed name is
            // wrapped in % for a contains match.
            if (name.Trim() != "")
            {
                // The placeholder index is the row count before the add, so the name written and
                // the name added match: with three rows already present, both are @Param3.
                nameSql = string.Format(" and patient_name like {0}", "@Param" + OT.Rows.Count);
                OT.Rows.Add("@Param"+OT.Rows.Count, "%" + name + "%");
                
            }
            // The diagnosis filter is numbered after the name filter, so with both present their
            // placeholders are consecutive, e.g. @Param3 then @Param4.
            if (diagnose.Trim() != "")
            {
                diagnoseSql = string.Format(" and diag_result like {0}", "@Param" + OT.Rows.Count);
                OT.Rows.Add("@Param"+OT.Rows.Count, "%" + diagnose + "%");
            }
            
            
            string devicesSql = "";
            // A list text of '' or an empty string adds no device filter, so an empty selection
            // doesn't restrict the results.
            if (SubDevices.Trim() != "''" && SubDevices.Trim() != "")
            {
                devicesSql = " and device_name in(" + SubDevices + ")";
            }
            string examClassNamesSql = "";
            if (SubexamClassNames.Trim() != "" && SubexamClassNames.Trim() != "''")
            {
                examClassNamesSql = " and Exam_Item_Name in(" + SubexamClassNames + ")";
            }
            
            string examDateTimeSql = "";
            // examDt and diagnoseDt must each hold at least two elements: index 0 is the start of
            // the range and index 1 its end.
            examDateTimeSql = GenDateRangSQL("exam_date_time", examDt[0], examDt[1],OT);
            string diagnoseDateTimeSql = "";
            diagnoseDateTimeSql = GenDateRangSQL("report_date_time", diagnoseDt[0], diagnoseDt[1],OT);
            
            string searchSql = "";
            string DemoTest="";

            // When dtSearch is null, none of its filters and no patient_id clause are added.
            // Otherwise each row's key and value columns become one condition ending in ' and ',
            // and a patient_id clause closes the chain.
            if (dtSearch != null)
            {
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    string dataKey = dtSearch.Rows[i]["key"].ToString();
                    // Value N on RESULT_STATUS is tested before the general RESULT_STATUS branch,
                    // so it becomes an exclusion of status 4 instead of a match on N.
                    if ("N" == dtSearch.Rows[i]["value"].ToString() && "RESULT_STATUS" == dataKey)       //空结果
                    {
                        searchSql += " RESULT_STATUS<>@RESULT_STATUS and ";
                        OT.Rows.Add("@RESULT_STATUS", "4");

                    }
                    else if ( "DEMOTest" == dtSearch.Rows[i]["key"].ToString() && "DEMOTest" == dtSearch.Rows[i]["value"].ToString())
                    {
                        DemoTest = "1";

                    }
                    else if (dataKey == "RESULT_STATUS")   //检查状态
                    {
                        // The status conditions also accept NULL, so records with no status
                        // recorded still match whatever value was chosen.
                        searchSql += " (RESULT_STATUS=@RESULT_STATUS or  RESULT_STATUS is null) and ";
                        OT.Rows.Add("@RESULT_STATUS", dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (dataKey == "PRINT_STATUS")         //打印状态
                    {
                        searchSql += " (PRINT_STATUS=@PRINT_STATUS or  PRINT_STATUS is null) and ";
                        OT.Rows.Add("@PRINT_STATUS", dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (dataKey == "UPLOAD_STATUS")        //上传状态
                    {
                        searchSql += " (UPLOAD_STATUS=@UPLOAD_STATUS or  UPLOAD_STATUS is null) and ";
                        OT.Rows.Add("@UPLOAD_STATUS", dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (dataKey == "EXPORT_STATUS")        //导出状态
                    {
                        searchSql += " (EXPORT_STATUS=@EXPORT_STATUS or  EXPORT_STATUS is null) and ";
                        OT.Rows.Add("@EXPORT_STATUS", dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (dataKey == "UNDELIVERIED")         //未发送
                    {
                        searchSql += " (UNDELIVERIED=@UNDELIVERIED or  UNDELIVERIED is null) and ";
                        OT.Rows.Add("@UNDELIVERIED", dtSearch.Rows[i]["value"].ToString());
                    }

                    else
                    {
                        // Any other key is used as the column name. For req_dept_dict.dept_name
                        // the column stays qualified but the parameter becomes @dept_name, giving
                        // 'req_dept_dict.dept_name=@dept_name and '.
                        string newDataKey = dataKey;
                        if (dataKey == "req_dept_dict.dept_name")
                        {
                            newDataKey = dataKey.Replace("req_dept_dict.", "");
                        }
                        searchSql += dataKey + "=@" + newDataKey + " and ";
                        OT.Rows.Add("@" + newDataKey, dtSearch.Rows[i]["value"].ToString());
                    }
                }
               
                // Every condition above ends in ' and ', so the patient_id clause completes the
                // chain. For example, one PRINT_STATUS row gives ' and
                // (PRINT_STATUS=@PRINT_STATUS or  PRINT_STATUS is null) and
                // patient_id<>'DEMOTest' '.
                if (DemoTest == "")
                {
                    searchSql = " and " + searchSql + " patient_id<>'DEMOTest' ";
                }
                else
                { 
                    searchSql = " and " + searchSql + " patient_id='DEMOTest' "; 
                }
            }

            string rangeMaxDt = "";
            // Each rangeMax row adds an upper bound 'key<=@key and ', and the trailing ' 1=1 '
            // closes the last connector. An empty table yields just ' and  1=1 '.
            if (rangeMax != null)
            {
                for (int i = 0; i < rangeMax.Rows.Count; i++)
                {

                    rangeMaxDt += rangeMax.Rows[i]["key"].ToString() + "<=@" + rangeMax.Rows[i]["key"].ToString() + " and ";
                    OT.Rows.Add("@" + rangeMax.Rows[i]["key"].ToString(), rangeMax.Rows[i]["value"].ToString());
                }
                rangeMaxDt = " and " + rangeMaxDt + " 1=1 ";
            }
            string rangeMinDt = "";
            if (rangeMin != null)
            {
                for (int i = 0; i < rangeMin.Rows.Count; i++)
                {

                    // Lower bounds add 1 to the parameter name so that a key bounded on both sides
                    // binds two distinct values: key age gives @age for the maximum and @age1 for
                    // the minimum.
                    rangeMinDt += rangeMin.Rows[i]["key"].ToString() + ">=@" + rangeMin.Rows[i]["key"].ToString() + "1 and ";
                    OT.Rows.Add("@" + rangeMin.Rows[i]["key"].ToString()+"1", rangeMin.Rows[i]["value"].ToString());
                }
                rangeMinDt = " and " + rangeMinDt + " 1=1 ";
            }
            
            string sql = "";

              // All three DbType branches use the same GetPatientInfoId template, with fragments
              // in the order name, diagnosis, devices, exam item, dates, ranges, search; for any
              // other DbType, sql stays empty.
              if (DbType == "Local")
            {
                sql = string.Format(SqlContext.GetPatientInfoId, nameSql + diagnoseSql + devicesSql + examClassNamesSql + examDateTimeSql + diagnoseDateTimeSql + rangeMaxDt + rangeMinDt + searchSql);
            }
            else if (DbType == "sqlserver")
            {
                sql = string.Format(SqlContext.GetPatientInfoId, nameSql + diagnoseSql + devicesSql + examClassNamesSql + examDateTimeSql + diagnoseDateTimeSql + rangeMaxDt + rangeMinDt + searchSql);
            }
            else if (DbType == "oracle")
            {
                sql = string.Format(SqlContext.GetPatientInfoId, nameSql + diagnoseSql + devicesSql + examClassNamesSql + examDateTimeSql + diagnoseDateTimeSql + rangeMaxDt + rangeMinDt + searchSql);
            }
            // Qualified exam_master.PATIENT_ID references are shortened to PATIENT_ID in the
            // finished text before it runs with the parameter table.
            DataTable dtPatientId = helper.Query(sql.Replace("exam_master.PATIENT_ID","PATIENT_ID"), OT);
            // The count is the number of rows returned, so a null result and an empty result both
            // give 0.
            if (dtPatientId != null && dtPatientId.Rows.Count > 0)
            {
                return dtPatientId.Rows.Count;
            }
            else
            {
                return 0;
            }
        
        }
        //根据多种条件获取检查数据
        public DataTable GetPatientInfoExamDataByMore(string diagnose, string name, string[] devices, string[] examClassNames, DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt, DataTable rangeMin, DataTable rangeMax, string order)
        {
            // Takes the same filters as GetPatientInfoExamCountByMore but returns the rows, with
            // order filling the template's {1} slot. Every dtSearch and range value here is bound
            // under a sequential @ParamN name, so repeated keys never share a placeholder.
            DataTable OT =CustomerDataTable.GetDataTable();
            
            string SubDevices = GenSubSQL(devices,OT);
            string SubexamClassNames = GenSubSQL(examClassNames,OT);

            string nameSql = "";
            string diagnoseSql = "";
            

            // Name and diagnosis are numbered from the row count just as in the count method,
            // after any rows the list helpers added.
            if (name.Trim() != "")
            {
                nameSql = string.Format(" and patient_name like {0}", "@Param" + OT.Rows.Count);
                OT.Rows.Add("@Param" + OT.Rows.Count, "%" + name + "%");
            }

            if (diagnose.Trim() != "")
            {
                diagnoseSql = string.Format(" and diag_result like {0}", "@Param" + OT.Rows.Count);
                OT.Rows.Add("@Param" + OT.Rows.Count, "%" + diagnose + "%");
            }
            
            string devicesSql = "";
            if (SubDevices.Trim() != "''"&&SubDevices.Trim() != "")
            {
                devicesSql = " and device_name in(" + SubDevices + ")";
            }
            string examClassNamesSql = "";
            if (SubexamClassNames.Trim() != "''" && SubexamClassNames.Trim() != "")
            {
                examClassNamesSql = " and Exam_Item_Name in(" + SubexamClassNames + ")";
            }
            
            string examDateTimeSql = "";
            // Index 0 and index 1 of each date array are the start and end, so both arrays need at
            // least two elements.
            examDateTimeSql = GenDateRangSQL("exam_date_time", examDt[0], examDt[1],OT);
            string diagnoseDateTimeSql = "";
            diagnoseDateTimeSql = GenDateRangSQL("report_date_time", diagnoseDt[0], diagnoseDt[1],OT);
            string searchSql = "";
            string DemoTest="";

            if (dtSearch != null)
            {
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    string dataKey = dtSearch.Rows[i]["key"].ToString();
                    if ("N" == dtSearch.Rows[i]["value"].ToString() && "RESULT_STATUS" == dataKey)       //空结果
                    {
                        // The N case writes the literal '4' into the text instead of binding it,
                        // so no parameter row is added for it.
                        searchSql += " RESULT_STATUS<>'4' and ";

                    }
                    else if ("DEMOTest" == dtSearch.Rows[i]["value"].ToString() && "DEMOTest" ==dtSearch.Rows[i]["key"].ToString())      //测试标记
                    {
                        DemoTest = "1";

                    }
                    else if (dataKey == "RESULT_STATUS")   //检查状态
                    {
                        // The placeholder index is read before the row is added, so '=@Param' + n
                        // in the text matches the row named @Param + n.
                        searchSql += " (RESULT_STATUS=@Param" + OT.Rows.Count + " or  RESULT_STATUS is null) and ";
                        OT.Rows.Add("@Param" + OT.Rows.Count, dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (dataKey == "PRINT_STATUS")         //打印状态
                    {
                        searchSql += " (PRINT_STATUS=@Param" + OT.Rows.Count + " or  PRINT_STATUS is null) and ";
                        OT.Rows.Add("@Param" + OT.Rows.Count, dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (dataKey == "UPLOAD_STATUS")        //上传状态
                    {
                        searchSql += " (UPLOAD_STATUS=@Param" + OT.Rows.Count + " or  UPLOAD_STATUS is null) and ";
                        OT.Rows.Add("@Param" + OT.Rows.Count, dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (dataKey == "EXPORT_STATUS")        //导出状态
                    {
                        searchSql += " (EXPORT_STATUS=@Param" + OT.Rows.Count + " or  EXPORT_STATUS is null) and ";
                        OT.Rows.Add("@Param" + OT.Rows.Count, dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (dataKey == "UNDELIVERIED")         //未发送
                    {
                        searchSql += " (UNDELIVERIED=@Param" + OT.Rows.Count + " or  UNDELIVERIED is null) and ";
                        OT.Rows.Add("@Param" + OT.Rows.Count, dtSearch.Rows[i]["value"].ToString());
                    }
                    else
                    {
                        string newDataKey = dataKey;
                        if (dataKey == "req_dept_dict.dept_name")
                        {
                            // Here the column itself is renamed to req_dept_name, producing for
                            // example 'req_dept_name=@Param5 and '.
                            newDataKey = dataKey.Replace("req_dept_dict.dept_name", "req_dept_name");
                        }
                        searchSql += newDataKey + "=@Param" + OT.Rows.Count + " and ";
                        OT.Rows.Add("@Param" + OT.Rows.Count, dtSearch.Rows[i]["value"].ToString());
                    }
                }
               
                // As in the count method, the patient_id clause closes the trailing ' and ' left
                // by the last dtSearch condition.
                if (DemoTest == "")
                {
                    searchSql = " and " + searchSql + " patient_id<>'DEMOTest' ";
                }
                else
                {
                    searchSql = " and " + searchSql + " patient_id='DEMOTest' ";
                }
            }

            string rangeMaxDt = "";
            if (rangeMax != null)
            {
                for (int i = 0; i < rangeMax.Rows.Count; i++)
                {
                    // Range bounds take sequential @ParamN names as well, so a key present in both
                    // rangeMax and rangeMin binds two separate parameters without a suffix.
                    rangeMaxDt += rangeMax.Rows[i]["key"].ToString() + "<=@Param" + OT.Rows.Count + " and ";
                    OT.Rows.Add("@Param" + OT.Rows.Count, rangeMax.Rows[i]["value"].ToString());
                }
                rangeMaxDt = " and " + rangeMaxDt + " 1=1 ";
            }
            string rangeMinDt = "";
            if (rangeMin != null)
            {
                for (int i = 0; i < rangeMin.Rows.Count; i++)
                {
                    rangeMinDt += rangeMin.Rows[i]["key"].ToString() + ">=@Param" + OT.Rows.Count + " and ";
                    OT.Rows.Add("@Param" + OT.Rows.Count, rangeMin.Rows[i]["value"].ToString());
                }
                rangeMinDt = " and " + rangeMinDt + " 1=1 ";
            }

            string sql = "";
            // Each database type has its own template (plain, _S and _O), and the search fragment
            // comes right after the name filter here, unlike the count method.
            if (DbType == "Local")
            {
                sql = string.Format(SqlContext.GetExamInfoByPatientID, nameSql + searchSql + diagnoseSql + devicesSql + examClassNamesSql + examDateTimeSql + diagnoseDateTimeSql + rangeMaxDt + rangeMinDt, order);
            }
            else if (DbType == "sqlserver")
            {
                sql = string.Format(SqlContext.GetExamInfoByPatientID_S, nameSql + searchSql + diagnoseSql + devicesSql + examClassNamesSql + examDateTimeSql + diagnoseDateTimeSql + rangeMaxDt + rangeMinDt, order);
            }
            else if (DbType == "oracle")
            {
                sql = string.Format(SqlContext.GetExamInfoByPatientID_O, nameSql + searchSql + diagnoseSql + devicesSql + examClassNamesSql + examDateTimeSql + diagnoseDateTimeSql + rangeMaxDt + rangeMinDt, order);
            }
            // dept_dict.DEPT_NAME and exam_master.PATIENT_ID are reduced to bare column names in
            // the final text.
            sql = sql.Replace("dept_dict.DEPT_NAME", "DEPT_NAME").Replace("exam_master.PATIENT_ID", "PATIENT_ID");
            return helper.Query(sql, OT);
        }
        /// <summary>
        /// Counts the rows the GetPatientInfoId query returns for one key/value search plus
        /// department, exam item, requesting department, exam date and dtSearch filters, or 0 when
        /// nothing comes back.
        /// </summary>
        public int GetPatientInfoExamCount(bool flag, string key, string value, string[] deptNames, string[] examClassNames, DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept)
        {
            DataTable OT =CustomerDataTable.GetDataTable();
            
            // All three list texts are built first, so any rows they add come before the search
            // value is numbered.
            string SubDeptNames = GenSubSQL(deptNames,OT);
            string SubexamClassNames = GenSubSQL(examClassNames,OT);
            string SubreqDept = GenSubSQL(reqDept,OT);
            string SearchValue = "";

            // flag chooses a contains match (like '%value%') over an exact match; key is written
            // into the text as the column name and only value is bound.
            if (value.Trim() != "")
            {
                if (flag)
                {
                    SearchValue = string.Format(" and {0} like {1}", key, "@Param" + OT.Rows.Count);
                    OT.Rows.Add("@Param" + OT.Rows.Count, "%" + value + "%");
                }
                else
                {
                    SearchValue = string.Format(" and {0}={1}", key, "@Param" + OT.Rows.Count);
                    OT.Rows.Add("@Param" + OT.Rows.Count, value);
                }
            }
            string deptNameSql = "";
            // The department and exam item lists are skipped only when their text is empty, while
            // the requesting-department list is also skipped when its text is ''.
            if (SubDeptNames.Trim() != "")
            {
                deptNameSql = " and dept_name in(" + SubDeptNames + ")";
            }
            string examClassNameSql = "";
            if (SubexamClassNames.Trim() != "")
            {
                examClassNameSql = " and Exam_Item_Name in(" + SubexamClassNames + ")";
            }
            string reqDeptSql = "";
            if (SubreqDept.Trim() != "" && SubreqDept.Trim() != "''")
            {
                reqDeptSql = " and req_dept_name in(" + SubreqDept + ")";
            }
            string dateRangSql = "";
            dateRangSql = GenDateRangSQL("exam_date_time", reqDateTimeStart, reqDateTimeEnd,OT);
            string searchSql = "";
            string DemoTest="";

            if (dtSearch != null)
            {
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    string symbol = "=@";
                    if ("N" == dtSearch.Rows[i]["value"].ToString() && "RESULT_STATUS" == dtSearch.Rows[i]["key"].ToString())       //空结果
                    {
                        searchSql += " RESULT_STATUS<>@RESULT_STATUS and ";
                        OT.Rows.Add("@RESULT_STATUS","4");

                    }
                    else if (dtSearch.Rows[i]["value"].ToString() == "DEMOTest" && dtSearch.Rows[i]["key"].ToString() == "DEMOTest")      //测试标记
                    {
                        DemoTest = "1";

                    }
                    else
                    {
                        // Every other dtSearch row becomes '(key=@key or key is null) and ' with
                        // the value bound as @key; for example, key PRINT_STATUS with value 1
                        // binds @PRINT_STATUS to 1.
                        searchSql += "(" + dtSearch.Rows[i]["key"].ToString() + symbol + dtSearch.Rows[i]["key"].ToString() + " or " + dtSearch.Rows[i]["key"].ToString() + " is null) and ";
                        OT.Rows.Add("@" +  dtSearch.Rows[i]["key"].ToString() , dtSearch.Rows[i]["value"].ToString());
                    }
                }
                if (DemoTest == "")
                {
                    searchSql = " and " + searchSql + " patient_id<>'DEMOTest' ";
                }
                else
                {
                    searchSql = " and " + searchSql + " patient_id='DEMOTest' ";
                }
            }
           
            // selectDoctor is appended as given, after the patient_id clause or, when dtSearch is
            // null, after the date fragment. It must therefore be empty or carry its own leading
            // connector.
            searchSql += selectDoctor;
            string sql = "";
            if (DbType == "Local")
            {
                sql = string.Format(SqlContext.GetPatientInfoId, SearchValue + deptNameSql + examClassNameSql + reqDeptSql + dateRangSql + searchSql);
            }
            else if (DbType == "sqlserver")
            {
                sql = string.Format(SqlContext.GetPatientInfoId, SearchValue + deptNameSql + examClassNameSql + reqDeptSql + dateRangSql + searchSql);
            }
            else if (DbType == "oracle")
            {
                sql = string.Format(SqlContext.GetPatientInfoId, SearchValue + deptNameSql + examClassNameSql + reqDeptSql + dateRangSql + searchSql);
            }
            // The result is counted by rows returned, so a null table and an empty one both give
            // 0.
            DataTable dtPatientId = helper.Query(sql, OT);
            if (dtPatientId != null && dtPatientId.Rows.Count > 0)
            {
                return dtPatientId.Rows.Count;
            }
            else
            {
                return 0;
            }
        }
        public DataTable PatientInfo(  int itemNumber, int pageNumber, string sex, string order, bool flag, string value, string key,string isdemo)
        {
            DataTable OT=CustomerDataTable.GetDataTable();
            
            string searchValue = "";
            // startdex is the zero-based row offset: page 1 gives 0, and page 3 with 20 items
            // gives 20 * 2 = 40.
            int startdex = pageNumber == 1 ? 0 : itemNumber * (pageNumber - 1);
            // The key/value filter is added only when both are non-blank, and flag selects like
            // '%value%' over equality.
            if (value.Trim() != "" && key.Trim() != "")
            {
                if (flag)
                {
                    searchValue = string.Format(" and {0} like {1}", key, "@Param" + OT.Rows.Count);
                    OT.Rows.Add("@Param" + OT.Rows.Count, "%" + value + "%");
                }
                else
                {
                    searchValue = string.Format(" and {0}={1}", key, "@Param" + OT.Rows.Count);
                    OT.Rows.Add("@Param" + OT.Rows.Count, value);
                }
            }
            // sex is compared without trimming, so only an exact empty string skips the sex_name
            // filter.
            if (sex != "")
            {
                searchValue += string.Format(" and sex_name={0}", "@Param" + OT.Rows.Count);
                OT.Rows.Add("@Param" + OT.Rows.Count, sex);
            }
            string sql = "";
            // Unlike the search methods above, a demo clause is always added here: an empty isdemo
            // excludes DEMOTest, and any other value selects only it.
            if(isdemo=="")
            {
                searchValue += " and patient_id<>'DEMOTest'";
            }
            else
            {
                searchValue += " and patient_id='DEMOTest'";            
            }

            // The filters fill slot {0}, the offset {1}, the page size {2} and order {3} of the
            // template chosen for the database type.
            if (DbType == "Local")
            {
                sql = string.Format(SqlContext.GetpatientInfoData, searchValue, startdex, itemNumber, order);
            }
            else if (DbType == "sqlserver")
            {
                sql = string.Format(SqlContext.GetpatientInfoData_S, searchValue, startdex, itemNumber, order);
            }
            else if (DbType == "oracle")
            {
                sql = string.Format(SqlContext.GetpatientInfoData_O, searchValue, startdex, itemNumber, order);
            }
            return helper.Query(sql, OT);
        }
        public DataTable PatientInfoAdvancedSearch(int itemNumber, int pageNumber, string sex, string order, string name, string patientId)
        {
            DataTable OT =CustomerDataTable.GetDataTable();
            
            string searchValue = "";
            int startdex = pageNumber == 1 ? 0 : itemNumber * (pageNumber - 1);
            // No demo clause is added in this search. The name is checked untrimmed, so a name
            // made of spaces still produces a like filter such as '%  %'.
            if (name != "")
            {
                searchValue = string.Format(" and PATIENT_NAME like {0}", "@Param" + OT.Rows.Count);
                OT.Rows.Add("@Param" + OT.Rows.Count, "%" + name + "%");
            }
            if (sex != "")
            {
                searchValue += string.Format(" and sex_name={0}", "@Param" + OT.Rows.Count);
                OT.Rows.Add("@Param" + OT.Rows.Count, sex);
            }
            // patientId is appended as given, so it must be a complete fragment with its own
            // leading ' and '.
            if (patientId != "")
            {
                searchValue += patientId;
            }
            string sql = "";
            if (DbType == "Local")
            {
                sql = string.Format(SqlContext.GetpatientInfoData, searchValue, startdex, itemNumber, order);
            }
            else if (DbType == "sqlserver")
            {
                sql = string.Format(SqlContext.GetpatientInfoData_S, searchValue, startdex, itemNumber, order);
            }
            else if (DbType == "oracle")
            {
                sql = string.Format(SqlContext.GetpatientInfoData_O, searchValue, startdex, itemNumber, order);
            }
            return helper.Query(sql, OT);
        }
        public int GetPatientInfoCount( string sex, string order, bool flag, string value, string key)
        {
            string searchValue = "";
            DataTable OT =CustomerDataTable.GetDataTable();
            
            // Counts patients with the same key/value and sex filters that PatientInfo applies to
            // its pages.
            if (value.Trim() != "" && key.Trim() != "")
            {
                if (flag)
                {
                    searchValue = string.Format(" and {0} like {1}", key, "@Param" + OT.Rows.Count);
                    OT.Rows.Add("@Param" + OT.Rows.Count, "%" + value + "%");
                }
                else
                {
                    searchValue = string.Format(" and {0}={1}", key, "@Param" + OT.Rows.Count);
                    OT.Rows.Add("@Param" + OT.Rows.Count, value);
                }
            }
            if (sex != "")
            {
                searchValue += string.Format(" and sex_name={0}", "@Param" + OT.Rows.Count);
                OT.Rows.Add("@Param" + OT.Rows.Count, sex);
            }

           
          
                // order is reused as the demo switch: 'false' becomes the exclusion clause, 'true'
                // the DEMOTest-only clause, and any other value is appended to the filters
                // unchanged.
                if (order == "false")
                {
                    order = " and patient_id<>'DEMOTest'";
                }
                else if (order == "true")
                {
                    order = " and patient_id='DEMOTest'";
                }
          
            string sql = "";
            if (DbType == "Local")
            {
                sql = string.Format(SqlContext.GetPatientInfoCount, searchValue + order);
            }
            else if (DbType == "sqlserver")
            {
                sql = string.Format(SqlContext.GetPatientInfoCount, searchValue + order);
            }
            else if (DbType == "oracle")
            {
                sql = string.Format(SqlContext.GetPatientInfoCount, searchValue + order);
            }
            // The scalar is converted with Convert.ToInt32, which gives 0 when the result is null.
            return Convert.ToInt32(helper.GetSingle(sql, OT));
        }
        public DataTable GetViewPatientinfoExammasterByExamId(string examId)
        {
            DataTable tmp = CustomerDataTable.GetDataTable();
                
            // One row binds examId to @exam_id, and the template text runs as is.
            tmp.Rows.Add("@exam_id", examId); 
            return helper.Query(SqlContext.GetViewPatientinfoExammasterByExamId, tmp);
        }
        public DataTable GetRequestTable(int itemNumber, int pageNumber, bool flag, string key, string value, string[] deptNames, string[] examClassNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string sex, string order)
        {
            DataTable OT =CustomerDataTable.GetDataTable();
             
            // The offset is computed as in PatientInfo; for example, page 2 with 50 items gives
            // 50.
            int startdex = pageNumber == 1 ? 0 : itemNumber * (pageNumber - 1);

            string sexValue = "";
            if (sex != "")
            {
                // The sex filter binds first, so its @ParamN number comes before any rows the list
                // and date helpers add later.
                sexValue = string.Format(" and sex={0}", "@Param" + OT.Rows.Count);
                OT.Rows.Add("@Param" + OT.Rows.Count, sex);
            }
            string searchValue = "";
            if (value.Trim() != "")
            {
                if (flag)
                {
                    searchValue = string.Format(" and {0} like {1}", key, "@Param" + OT.Rows.Count);
                    OT.Rows.Add("@Param" + OT.Rows.Count, "%" + value + "%");
                }
                else
                {
                    searchValue = string.Format(" and {0}={1}", key, "@Param" + OT.Rows.Count);
                    OT.Rows.Add("@Param" + OT.Rows.Count, value);
                }
            }
            // The list texts go straight into the template's {0} and {1} slots, while the date,
            // sex and search fragments are joined into slot {2}.
            string SubDeptNames = GenSubSQL(deptNames,OT);

            string SubexamClassNames = GenSubSQL(examClassNames,OT);
            string dateRanSql = GenDateRangSQL("req_date_time", reqDateTimeStart, reqDateTimeEnd,OT);
            dateRanSql = dateRanSql + sexValue + searchValue;
            string sql = "";
            // A bare column list gets ' order by ' in front, so 'req_date_time desc' becomes '
            // order by req_date_time desc'. An empty order, or one already containing 'order', is
            // kept as is.
            if (!order.Contains("order") && order != "")
            {
                order = " order by " + order;
            }
            // The slots are filled in the order lists, filters, order, offset startdex and page
            // size itemNumber.
            if (DbType == "Local")
            {
                sql = string.Format(SqlContext.GetRequestTable, SubDeptNames, SubexamClassNames, dateRanSql, order, startdex, itemNumber);
            }
            else if (DbType == "sqlserver")
            {
                sql = string.Format(SqlContext.GetRequestTable_S, SubDeptNames, SubexamClassNames, dateRanSql, order, startdex, itemNumber);
            }
            else if (DbType == "oracle")
            {
                sql = string.Format(SqlContext.GetRequestTable_O, SubDeptNames, SubexamClassNames, dateRanSql, order, startdex, itemNumber);
            }
            DataTable PatientTable = helper.Query(sql, OT);
            return PatientTable;
        }
    }
}
