/*
 * Builds and runs the queries behind exam registration lists, the call system, result review
 * filtering and patient history. Every query method collects (name, value) parameter rows in a
 * table from CustomerDataTable. It builds filter fragments with the class's shared helpers, such
 * as GenSubSQL, GenDateRangSQL, GenConSQL and GenLikeSQL, which receive that same table, and then
 * formats the fragments into a SqlContext template. The DbType string given to the constructor
 * selects the SQLHelperBase instance and, in the paged methods, the template variant for "Local",
 * "sqlserver" or "oracle". Paged methods turn a page number and page size into a starting row
 * before formatting.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using IXSANIX.Core.SQLHelper;
namespace IXSANIX.Core.DbSql.FunctionModule
{
    public partial class UcSearch
    {
        /// <summary>
        /// Created once in the constructor and used by every query in both parts of this partial
        /// class.
        /// </summary>
        SQLHelperBase helper;
        /// <summary>
        /// Compared by exact, case-sensitive string to "Local", "sqlserver" and "oracle". With any
        /// other value, the paged methods leave their SQL string empty.
        /// </summary>
        private string DbType = "";
        public UcSearch(string dbType)
        {
            DbType = dbType;
            // DbType is assigned before GetHelper, so the helper and the later template choices
            // follow the same database type.
            helper = SQLHelperBase.GetHelper(DbType);
        }

        #region 获取登记过的检验信息
        /// <summary>
        /// 检验信息登记
        /// </summary>
        /// <param name="itemNumber">每页数据量</param>
        /// <param name="pageNumber">页码数</param>
        /// <param name="deptNames">科室名称数组</param>
        /// <param name="examClassNames">检验项目名称数组</param>
        /// <param name="regDateTimeStart">登记日期起始值</param>
        /// <param name="regDateTimeEnd">登记日期结束值</param>
        /// <param name="sex">性别</param>
        /// <returns>查询的检验信息</returns>
        public DataTable GetRegistedExamTable(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex)
        {
            // Rows are added in the order the conditions are built, and numbered names use the
            // current row count. When sex is given, it is the first condition added to this table.
            DataTable dt = CustomerDataTable.GetDataTable();
            String sqlsex = "";
            // An empty sex adds no condition. A null sex is not equal to "", so it is bound as a
            // null parameter value.
            if (sex != "")
            {
                sqlsex = string.Format(" and sex={0}", "@Param" + dt.Rows.Count);
                dt.Rows.Add(new object[] { "@Param" + dt.Rows.Count, sex });
            }
            // startRow example: 20 rows per page on page 3 gives 20 * (3 - 1) = 40, and page 1
            // gives 0.
            int startRow = itemNumber * (pageNumber - 1);
            //生成检验科室ids
            string deptIds = GenSubSQL(deptNames,dt);
            //生成检验项目ids
            string examClassIds = GenSubSQL(examClassNames,dt);
            //生成报告时间条件
            string reqDateRangSQL = GenDateRangSQL("order_date_time", regDateTimeStart, regDateTimeEnd,dt)+sqlsex;
            String sql = "";

            String order ="order by order_date_time desc ";
            // For Access, the page size and start row are bound as @itemNumber and @pageNum. These
            // rows are added after Format, which is harmless because the names are fixed. The SQL
            // Server and Oracle templates receive the numbers formatted straight into the text.
            if (DbType == "Local")
            {//access的分页查询sql
                // The department list, class list and date/sex filter are each passed twice, as is
                // the order clause, so the template uses every one of them in two places.
                sql = string.Format(SqlContext.GetRegistedExamTable_P, "@itemNumber", "@pageNum", deptIds, examClassIds, reqDateRangSQL, deptIds, examClassIds, reqDateRangSQL, order, order);
                dt.Rows.Add(new object[] { "@itemNumber", itemNumber });
                dt.Rows.Add(new object[] { "@pageNum", startRow });
            }
            else if (DbType == "sqlserver")
            {//sqlserver分页查询
                sql = string.Format(SqlContext.GetRegistedExamTable_S, (itemNumber), (startRow), deptIds, examClassIds, reqDateRangSQL, deptIds, examClassIds, reqDateRangSQL, order, order);
            }
            else if (DbType == "oracle")
            {//oracle的分页查询sql
                sql = string.Format(SqlContext.GetRegistedExamTable_O, (itemNumber), (startRow), deptIds, examClassIds, reqDateRangSQL, deptIds, examClassIds, reqDateRangSQL, order, order);
            }
            // The lists read age, age_unit, fee and currency_unit_name to make their display texts.
            return helper.Query(sql, dt);
        }

        /// <summary>
        /// 呼叫系统查询登记的检验信息
        /// </summary>
        /// <param name="deptNames">科室名称数组</param>
        /// <param name="examClassNames">检验项目名称数组</param>
        /// <param name="regDateTimeStart">登记日期起始值</param>
        /// <param name="regDateTimeEnd">登记日期结束值</param>
        /// <param name="sex">性别</param>
        /// <param name="patientID">病人ID</param>
        /// <param name="patientName">病人姓名</param>
        /// <param name="visitID">门诊住院标志</param>
        /// <param name="reqDeptName">请求科室</param>
        /// <param name="selectDocotr">呼叫系统要求的特殊是语句 1为只查询电话名称为当前登陆人姓名的人 0为全部查询  默认为0</param>
        /// <returns>查询的检验信息</returns>
        public DataTable GetCallInfo(string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex,
            string patientID,string patientName,string visitID,string reqDeptName,string selectDocotr,string sortOrder)
        {
            // Lists today's registrations for the call system. The sex, patient, visit, name and
            // requesting-department conditions are chained first. Then the selectDocotr text, a
            // call_name match and a date window for the current day are appended, and sortOrder
            // follows.
            string sqlsex = "";
            DataTable dt = CustomerDataTable.GetDataTable();
            //生成性别条件
            if (sex != "")
            {
                sqlsex = string.Format(" and sex={0}", "@Param" + dt.Rows.Count);
                dt.Rows.Add(new object[] { "@Param" + dt.Rows.Count, sex });
            }
            //生成检验科室ids
            string deptIds = GenSubSQL(deptNames, dt);
            //生成检验项目ids
            string examClassIds = GenSubSQL(examClassNames, dt);
            //生成基础sql
            string sql = sqlsex;
            //生成登记号
            sql += GenConSQL("patient_id", patientID, dt);
            //生成住院号
            sql += GenConSQL("visit_id", visitID, dt);
            // The patient name is matched with GenLikeSQL, while the IDs and the requesting
            // department use GenConSQL. All of them share dt for their parameters.
            sql += GenLikeSQL("patient_name", patientName, dt);
            sql += GenConSQL("req_dept_name", reqDeptName, dt);
            // 以下处理是强制按照当天时间查询的数据的
            var dtFrom = " and order_date_time>='" + DateTime.Now.Date.ToString("yyyy-MM-dd")
                + " 00:00:00' and order_date_time<='" + DateTime.Now.Date.ToString("yyyy-MM-dd")
                + " 23:59:59'";

            // The call name comes from a separate scalar query with no parameters. Its result must
            // be non-null, because ToString is called on it.
            Object callValue = helper.GetSingle(SqlContext.GetCallName, null);
            // The name is taken after all earlier conditions have added their rows, so its number
            // follows theirs.
            string callParam = "@Param" + dt.Rows.Count;
            dt.Rows.Add(new object[] { callParam, callValue.ToString() });
            // selectDocotr is inserted as given, ahead of the call_name test. The date window is
            // literal text built from DateTime.Now.Date, running from 00:00:00 to 23:59:59 of the
            // current day.
            sql = sql
                + selectDocotr
                + " and call_name=" + callParam + " "
                + dtFrom;
            //生成最终sql
            string rSql = "";
            // sortOrder is concatenated directly after the filter into the third placeholder, so
            // it needs its own leading space.
            rSql = string.Format(SqlContext.GetCallInfo, deptIds, examClassIds, sql + sortOrder);
            DataTable list = helper.Query(rSql, dt);
            return list;
        }

        /// <summary>
        /// 检验信息登记
        /// </summary>
        /// <param name="itemNumber">每页数据量</param>
        /// <param name="pageNumber">页码数</param>
        /// <param name="deptNames">科室名称数组</param>
        /// <param name="examClassNames">检验项目名称数组</param>
        /// <param name="regDateTimeStart">登记日期起始值</param>
        /// <param name="regDateTimeEnd">登记日期结束值</param>
        /// <param name="sex">性别</param>
        /// <param name="patientID">病人登记号</param>
        /// <param name="patientName">病人姓名</param>
        /// <param name="visitID">门诊住院</param>
        /// <param name="reqDeptName">请求科室</param>
        /// <returns>查询的检验信息</returns>
        public DataTable GetRegistedExamTable(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex,string patientID,string patientName,string visitID,string reqDeptName,string selectDocotr,string sortOrder)
        {
            // Extends the shorter overload with patient ID, visit ID, patient name, requesting
            // department and a selectDocotr fragment. It uses the caller's sortOrder in place of
            // the fixed order by order_date_time desc.
            string sqlsex = "";
            DataTable dt = CustomerDataTable.GetDataTable();
            //生成性别条件
            if (sex != "")
            {
                sqlsex = string.Format(" and sex={0}", "@Param" + dt.Rows.Count);
                dt.Rows.Add(new object[] { "@Param" + dt.Rows.Count, sex });
            }
            // The start row is computed as in the overload above: itemNumber * (pageNumber - 1).
            int startRow = itemNumber * (pageNumber - 1);
            //生成检验科室ids
            string deptIds = GenSubSQL(deptNames, dt);
            //生成检验项目ids
            string examClassIds = GenSubSQL(examClassNames, dt);
            //生成报告时间条件
            string reqDateRangSQL = GenDateRangSQL("order_date_time", regDateTimeStart, regDateTimeEnd, dt) + sqlsex;
            //生成登记号
            reqDateRangSQL += GenConSQL("patient_id", patientID, dt);
            //生成住院号
            reqDateRangSQL += GenConSQL("visit_id", visitID, dt);
            // The name condition uses GenLikeSQL, while the other added conditions use GenConSQL.
            // All of them write their parameters into dt.
            reqDateRangSQL += GenLikeSQL("patient_name", patientName, dt);
            reqDateRangSQL += GenConSQL("req_dept_name", reqDeptName, dt);
            // selectDocotr is appended as given, after all parameterized conditions.
            reqDateRangSQL += selectDocotr;
            //生成最终sql
            string rSql = "";
            // The branch structure matches the other overload. Local binds @itemNumber and
            // @pageNum, the other two types format the numbers inline, and sortOrder is passed
            // twice.
            if (DbType == "Local")
            {//access分页查询
                rSql = string.Format(SqlContext.GetRegistedExamTable_P, "@itemNumber", "@pageNum", deptIds, examClassIds, reqDateRangSQL, deptIds, examClassIds, reqDateRangSQL, sortOrder, sortOrder);
                dt.Rows.Add(new object[] { "@itemNumber", itemNumber });
                dt.Rows.Add(new object[] { "@pageNum", startRow });
            }
            else if (DbType == "sqlserver")
            {//sqlserver分页查询
                rSql = string.Format(SqlContext.GetRegistedExamTable_S, (itemNumber), (startRow), deptIds, examClassIds, reqDateRangSQL, deptIds, examClassIds, reqDateRangSQL, sortOrder, sortOrder);
            }
            else if (DbType == "oracle")
            {//Oracle分页查询
                rSql = string.Format(SqlContext.GetRegistedExamTable_O, (itemNumber), (startRow), deptIds, examClassIds, reqDateRangSQL, deptIds, examClassIds, reqDateRangSQL, sortOrder, sortOrder);
            }
            // The lists read age, age_unit, fee and currency_unit_name to make their display texts.
            return helper.Query(rSql, dt);
        }

        #endregion

        #region 从his获取登记过的检验信息
        /// <summary>
        /// 通过登记号从his获取检验信息
        /// </summary>
        /// <param name="patientID">登记号</param>
        /// <param name="reqDeptNames">申请科室数组</param>
        /// <param name="examDeptNames">检验科室数组</param>
        /// <param name="regDateTimeStart">登记时间起始值</param>
        /// <param name="regDateTimeEnd">登记时间结束值</param>
        /// <returns>查询的检验信息</returns>
        public DataTable GetRegistedExamTableFromNet(string patientID, string[] reqDeptNames, string[] examDeptNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd)
        {
            string rSql = "";
            // The date range is built first, so its parameters precede any department rows in dt.
            DataTable dt = CustomerDataTable.GetDataTable();
            //生成报告时间条件
            string reqDateRangSQL = GenDateRangSQL("order_date_time", regDateTimeStart, regDateTimeEnd, dt);

            // Each department filter is added only for a non-empty array; null or empty arrays
            // leave it out. Examining departments are matched on DEPT_DICT.DEPT_NAME and
            // requesting ones on REQ_DEPT_NAME.
            if (examDeptNames != null && examDeptNames.Length > 0)
            {
                //生成检验科室ids
                string deptIds = GenSubSQL(examDeptNames, dt); 
                reqDateRangSQL += " AND (DEPT_DICT.DEPT_NAME in (" + deptIds + "))";
            }

            if (reqDeptNames != null && reqDeptNames.Length > 0)
            {
                //生成申请科室ids
                string deptIds = GenSubSQL(reqDeptNames, dt); 
                reqDateRangSQL += " AND (REQ_DEPT_NAME in (" + deptIds + "))";
            }

            //生成最终sql
            if (DbType == "Local")
            {//access分页查询
                rSql = SqlContext.GetRegistedExamTableFromNet_P;
            }
            else if (DbType == "sqlserver")
            {//sqlserver分页查询
                rSql = SqlContext.GetRegistedExamTableFromNet_S;

            }
            else if (DbType == "oracle")
            {//Oracle分页查询
                rSql = SqlContext.GetRegistedExamTableFromNet_O;
            }

            // Without a patient ID, the template gets "500" and the date and department
            // conditions. With a patient ID, it gets "5" and only the patient_id match, and
            // reqDateRangSQL is not used.
            if (string.IsNullOrEmpty(patientID))
            {
                rSql = string.Format(rSql, "500", reqDateRangSQL);
            }
            else
            {//有登记号查询
                // The name is read before Add, so the clause and the row share the same @Param
                // number.
                rSql = string.Format(rSql, "5", string.Format(" and patient_info.patient_id ={0}", "@Param" + dt.Rows.Count));
                dt.Rows.Add(new object[] { "@Param" + dt.Rows.Count, patientID });
            }
            return helper.Query(rSql, dt);
        }

        #endregion
        #region 登记检验申请
        /// <summary>
        /// 查询已登记申请信息
        /// </summary>
        /// <returns>已登记申请信息表</returns>
        public DataTable GetAssignRegisted() 
        {
            // No parameters are passed; the template runs exactly as stored in SqlContext.
            return helper.Query(SqlContext.GetAssignRegisted, null);
        }
        /// <summary>
        /// 查询已登记申请信息:通过检验号
        /// </summary>
        /// <param name="examID">检验号</param>
        /// <returns>已登记信息表</returns>
        public DataTable GetRegistedTableByExamID(string examID)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            // The fixed name @examid has to match the placeholder used in the
            // GetRegistedTableByExamID template.
            dt.Rows.Add(new object[] { "@examid", examID });
            return helper.Query(SqlContext.GetRegistedTableByExamID, dt);
        }
        #endregion
        #region 过滤
        /// <summary>
        /// 获取病人历史检验数据
        /// </summary>
        /// <param name="patientID"></param>
        /// <returns></returns>
        public DataTable GetHistoryDataByPatient_ID(string patientID)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@patient_id", patientID });
            // A single fixed parameter, @patient_id, is bound to the given ID.
            return helper.Query(SqlContext.GetHistoryDataByPatient_ID, dt);
        }

        // 病人资料是否已经登记
        public bool PatientInfoExists(string patientId)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@patient_id", patientId });
            // Returns whatever helper.Exists reports for the PatientInfoExists template with
            // @patient_id bound.
            return helper.Exists(SqlContext.PatientInfoExists, dt);
        }

        #endregion
        #region 检验结果审核
        /// <summary>
        /// 结果审核----审核数据检索
        /// </summary>
        /// <param name="itemNumber">每页条目数</param>
        /// <param name="pageNumber">页码</param>
        /// <param name="order">排序</param>
        /// <param name="flag">是否模糊查询</param>
        /// <param name="key">关键字</param>
        /// <param name="value">关键字值</param>
        /// <param name="deptNames">检验科室</param>
        /// <param name="examClassNames">检验项目名</param>
        /// <param name="dtSearch">结果审核数据检索条件</param>
        /// <param name="reqDateTimeStart">申请时间起始值</param>
        /// <param name="reqDateTimeEnd">申请时间起始值</param>
        /// <param name="reqDept">申请科室</param>
        /// <returns>满足条件的数据集</returns>
        public DataTable GetPatientInfo(int itemNumber, int pageNumber, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames,
                                        DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor,string[] reqDept)
        {
            // All three GenSubSQL calls share dt with the conditions below, so numbered names
            // continue from the rows they add.
            DataTable dt = CustomerDataTable.GetDataTable();
            string deptIds = GenSubSQL(deptNames,dt);
            string examClassIds = GenSubSQL(examClassNames,dt);
            string reqDeptIds = GenSubSQL(reqDept, dt);
            string sqlField = "";
            // key is written into the SQL as the column name, while value is bound as a parameter.
            // flag chooses between like with % on both sides and exact equality, and a blank value
            // adds no condition.
            if (value.Trim() != "")
            {
                if (flag)
                {
                    sqlField = string.Format(" and {0} like {1}", key, "@Param" + dt.Rows.Count);
                    dt.Rows.Add(new object[] { "@Param" + dt.Rows.Count, "%" + value + "%" });
                }
                else
                {
                    sqlField = string.Format(" and  {0}={1}", key, "@Param" + dt.Rows.Count);
                    dt.Rows.Add(new object[] { "@Param" + dt.Rows.Count, value });
                }
            }
            string sqlDept = "";
            if (deptIds.Trim() != "")
            {
                sqlDept = " and dept_name in(" + deptIds + ")";
            }

            string sqlReqDept = "";
            // A reqDeptIds of '' (two quotes) is treated like a blank one and adds no
            // requesting-department filter.
            if (reqDeptIds.Trim() != "''" && reqDeptIds.Trim() != "")
            {
                sqlReqDept = " and req_dept_name in(" + reqDeptIds + ")";
            }

            string sqlClass = "";
            if (examClassIds.Trim() != "")
            {
                sqlClass = " and Exam_Item_Name in(" + examClassIds + ")";
            }
            string sqlDateRang = "";
            // The date range applies to exam_date_time, even though the parameters are named for
            // request times.
            sqlDateRang = GenDateRangSQL("exam_date_time", reqDateTimeStart, reqDateTimeEnd,dt);

            string sqlSearch = "";
            string demoFlag = "";
            // dtSearch rows are key/value pairs, and each fragment ends in " and ". The closing
            // patient_id test follows the last " and ", so none is left trailing. For example, one
            // row PRINT_STATUS/1 gives " and (PRINT_STATUS=@PRINT_STATUS or PRINT_STATUS is null)
            // and  patient_id<>'DEMOTest' ".
            if (dtSearch != null)
            {
                for (int num = 0; num < dtSearch.Rows.Count; num++)
                {
                    string strValue = "=@";
                    // The key RESULT_STATUS with value N becomes a not-equal test against the
                    // fixed value 4.
                    if ("N" == dtSearch.Rows[num]["value"].ToString() && "RESULT_STATUS" == dtSearch.Rows[num]["key"].ToString())
                    {
                        sqlSearch += " RESULT_STATUS<>@RESULT_STATUS and ";
                        dt.Rows.Add(new object[] { "@RESULT_STATUS", "4" });
                    }
                    //dem处理
                    else if ("DEMOTest" == dtSearch.Rows[num]["value"].ToString() && "DEMOTest" == dtSearch.Rows[num]["key"].ToString())
                    {
                        // A DEMOTest/DEMOTest row adds no condition of its own. Instead, it
                        // switches the closing test from excluding patient_id DEMOTest to
                        // selecting only it.
                        demoFlag = "1";
                    }
                    else
                    {
                        // Any other key becomes an equality that also accepts null. The key serves
                        // as the column, and with @ in front, as the parameter name.
                        sqlSearch += "(" + dtSearch.Rows[num]["key"].ToString() + strValue + dtSearch.Rows[num]["key"].ToString()
                            + " or " + dtSearch.Rows[num]["key"].ToString() + " is null) and ";
                        dt.Rows.Add(new object[] { "@" + dtSearch.Rows[num]["key"].ToString(), dtSearch.Rows[num]["value"].ToString() });
                    }
                }
                if (demoFlag == "")
                {
                    sqlSearch = " and " + sqlSearch + " patient_id<>'DEMOTest' ";
                }
                else
                {
                    sqlSearch = " and " + sqlSearch + " patient_id='DEMOTest' ";
                }
            }
            // selectDoctor is appended as given, whether or not dtSearch was supplied.
            sqlSearch += selectDoctor;
            string sql = "";
            string filter = sqlField + sqlDept + sqlClass + sqlReqDept + sqlDateRang + sqlSearch;
            // Page 1 starts at row 0. For example, 50 per page on page 4 gives 50 * 3 = 150.
            int startRow = pageNumber == 1 ? 0 : (int)((itemNumber) * (pageNumber - 1));
            if (DbType == "Local")
            {//access的分页查询sql
                // All three templates are formatted with the filter, start row, page size and
                // order, in that order.
                sql = string.Format(SqlContext.GetPatientInfo, filter, startRow, itemNumber, order);
            }
            else if (DbType == "sqlserver")
            {//sqlserver分页查询
                sql = string.Format(SqlContext.GetPatientInfo_S, filter, startRow, itemNumber, order);
            }
            else if (DbType == "oracle")
            {//oracle的分页查询sql
                sql = string.Format(SqlContext.GetPatientInfo_O, filter, startRow, itemNumber, order);
            }
            // Holds each patient_id already written, so that only the first result row per patient
            // is kept.
            ArrayList alRepeatCheck = new ArrayList();
            DataTable dtResult = helper.Query(sql, dt);
            DataTable dtNew = new DataTable();
            if (dtResult !=null && dtResult.Rows.Count>0)
            {
                // Copy followed by Rows.Clear keeps the column layout without the data. The
                // exam_date_time and priority_code columns are then dropped from the reduced
                // table.
                dtNew = dtResult.Copy();
                dtNew.Rows.Clear();
                if (dtNew.Columns.Contains("exam_date_time"))
                {
                    dtNew.Columns.Remove("exam_date_time");
                }
                if (dtNew.Columns.Contains("priority_code"))
                {
                    dtNew.Columns.Remove("priority_code");
                }
                int increaseRow = 0;
                for (int num = 0; num < dtResult.Rows.Count; num++)
                {
                    string patientID = dtResult.Rows[num]["patient_id"].ToString();
                    if (!alRepeatCheck.Contains(patientID))
                    {
                        alRepeatCheck.Add(patientID);
                        // The new row starts with 1 in its first column, and the five patient
                        // fields are then set by name; other columns keep their defaults. For
                        // example, result rows for patients A, B, A give two rows, A then B.
                        dtNew.Rows.Add(new object[] { 1 });
                        dtNew.Rows[increaseRow]["patient_id"] = dtResult.Rows[num]["patient_id"];
                        dtNew.Rows[increaseRow]["patient_name"] = dtResult.Rows[num]["patient_name"];
                        dtNew.Rows[increaseRow]["sex_name"] = dtResult.Rows[num]["sex_name"];
                        dtNew.Rows[increaseRow]["date_of_birth"] = dtResult.Rows[num]["date_of_birth"];
                        dtNew.Rows[increaseRow]["race_name"] = dtResult.Rows[num]["race_name"];
                        increaseRow = increaseRow + 1;
                    }
                }

            }
            // The reduced table is returned when it has rows. Otherwise the raw result is
            // returned, which may be null or empty.
            if (dtNew != null && dtNew.Rows.Count > 0)
            {
                return dtNew;
            }
            else
            {
                return dtResult;
            }

        }

        /// <summary>
        /// 结果审核--按照检验科室、检验品种、时间范围、检验仪器、特验数据标志、临床诊断、审核状态、标本号、姓名、性别、申请科室、year、是否产前等进行过滤
        /// </summary>
        /// <param name="itemNumber">每页条目数</param>
        /// <param name="pageNumber">页码</param>
        /// <param name="order">排序</param>
        /// <param name="name">姓名</param>
        /// <param name="diagnose">诊断</param>
        /// <param name="devices">仪器</param>
        /// <param name="examClassNames">检验项目名</param>
        /// <param name="dtSearch">检验结果过滤条件</param>
        /// <param name="rangeMax">年龄范畴最大值</param>
        /// <param name="rangeMin">年龄范畴最小值</param>
        /// <param name="examDt">检验时间范畴</param>
        /// <param name="diagnoseDt">发布时间范畴</param>
        /// <returns>满足条件的数据集</returns>

        public DataTable GetPatientInfoAdvanced(int itemNumber, int pageNumber, string order, string name, string diagnose,
            string[] devices, string[] examClassNames, DataTable dtSearch,
            DataTable rangeMax, DataTable rangeMin, DateTime?[] examDt, DateTime?[] diagnoseDt)
        {
            // Device and class lists go through GenSubSQL first, so their parameters come before
            // the name and diagnosis parameters in dt.
            DataTable dt = CustomerDataTable.GetDataTable();
            string deviceIds = GenSubSQL(devices,dt);
            string examClassIds = GenSubSQL(examClassNames,dt);
            string nameProperty = "";
            string diagnoseProperty = "";
            // The name and diagnosis filters each wrap their text in % and bind it under the next
            // numbered name. Blank text adds no condition.
            if (name.Trim() != "")
            {
                nameProperty = string.Format(" and patient_name like {0}", "@Param" + dt.Rows.Count);
                dt.Rows.Add(new object[] { "@Param" + dt.Rows.Count, "%" + name + "%" });
            }
            if (diagnose.Trim() != "")
            {
                diagnoseProperty = string.Format(" and diag_result like {0}", "@Param" + dt.Rows.Count);
                dt.Rows.Add(new object[] { "@Param" + dt.Rows.Count, "%" + diagnose + "%" });
            }

            string sqlDevice = "";
            // A deviceIds value that is blank or '' (two quotes) counts as no device filter; the
            // class list is checked the same way.
            if (deviceIds.Trim() != "''" && deviceIds.Trim() != "")
            {
                sqlDevice = " and device_name in(" + deviceIds + ")";
            }

            string sqlClass = "";
            if (examClassIds.Trim() != "" && examClassIds.Trim() != "''")
            {
                sqlClass = " and Exam_Item_Name in(" + examClassIds + ")";
            }
            string sqlDateRangExam = "";
            // Each date range is applied only when its array has exactly two entries, start then
            // end. The exam range filters exam_date_time and the other filters report_date_time.
            if (examDt.Length == 2)
            {
                sqlDateRangExam = GenDateRangSQL("exam_date_time", examDt[0], examDt[1],dt);
            }

            string sqlDateRangDiagnose = "";
            if (diagnoseDt.Length == 2)
            {
                sqlDateRangDiagnose = GenDateRangSQL("report_date_time", diagnoseDt[0], diagnoseDt[1],dt);
            }
            string sqlSearch = "";
            string demoFlag = "";
            if (dtSearch != null)
            {
                for (int num = 0; num < dtSearch.Rows.Count; num++)
                {
                    string colName = dtSearch.Rows[num]["key"].ToString();
                    // N for RESULT_STATUS becomes a not-equal test against 4, and DEMOTest
                    // switches the closing patient test. The named status keys and UNDELIVERIED
                    // become equalities that also accept null, and any other key becomes a plain
                    // equality.
                    if ("N" == dtSearch.Rows[num]["value"].ToString() && "RESULT_STATUS" == colName)
                    {
                        sqlSearch += " RESULT_STATUS<>@RESULT_STATUS and ";
                        dt.Rows.Add(new object[] { "@RESULT_STATUS", "4" });
                    }
                    //dem处理
                    else if ("DEMOTest" == dtSearch.Rows[num]["key"].ToString() && "DEMOTest" == dtSearch.Rows[num]["value"].ToString() )
                    {
                        demoFlag = "1";
                    }
                    else if (colName == "RESULT_STATUS")
                    {
                        sqlSearch += " (RESULT_STATUS=@RESULT_STATUS or  RESULT_STATUS is null) and ";
                        dt.Rows.Add(new object[] { "@RESULT_STATUS", dtSearch.Rows[num]["value"].ToString() });
                    }
                    else if (colName == "PRINT_STATUS")
                    {
                        sqlSearch += " (PRINT_STATUS=@PRINT_STATUS or  PRINT_STATUS is null) and ";
                        dt.Rows.Add(new object[] { "@PRINT_STATUS", dtSearch.Rows[num]["value"].ToString() });
                    }
                    else if (colName == "UPLOAD_STATUS")
                    {
                        sqlSearch += " (UPLOAD_STATUS=@UPLOAD_STATUS or  UPLOAD_STATUS is null) and ";
                        dt.Rows.Add(new object[] { "@UPLOAD_STATUS", dtSearch.Rows[num]["value"].ToString() });
                    }
                    else if (colName == "EXPORT_STATUS")
                    {
                        sqlSearch += " (EXPORT_STATUS=@EXPORT_STATUS or  EXPORT_STATUS is null) and ";
                        dt.Rows.Add(new object[] { "@EXPORT_STATUS", dtSearch.Rows[num]["value"].ToString() });
                    }
                    else if (colName == "UNDELIVERIED")
                    {
                        sqlSearch += " (UNDELIVERIED=@UNDELIVERIED or  UNDELIVERIED is null) and ";
                        dt.Rows.Add(new object[] { "@UNDELIVERIED", dtSearch.Rows[num]["value"].ToString() });
                    }
                    else
                    {
                        // The key is used as both the column and the parameter name, with no null
                        // alternative.
                        sqlSearch += colName + "=@" + colName + " and ";
                        dt.Rows.Add(new object[] { "@" + dtSearch.Rows[num]["key"].ToString(), dtSearch.Rows[num]["value"].ToString() });
                    }
                }
                // Closes the chain in the same way as GetPatientInfo, either excluding or
                // selecting only patient_id DEMOTest.
                if (demoFlag == "")
                {
                    sqlSearch = " and " + sqlSearch + "  patient_id<>'DEMOTest' ";
                }
                else
                {
                    sqlSearch = " and " + sqlSearch + " patient_id='DEMOTest' ";
                }
            }
            string sqlRangMax = "";
            if (rangeMax != null)
            {
                for (int num = 0; num < rangeMax.Rows.Count; num++)
                {
                    // Each rangeMax row adds key<=@key. The trailing " 1=1 " absorbs the last "
                    // and ".
                    sqlRangMax += rangeMax.Rows[num]["key"].ToString() + "<=@" + rangeMax.Rows[num]["key"].ToString() + " and ";
                    dt.Rows.Add(new object[] { "@" + rangeMax.Rows[num]["key"].ToString(), rangeMax.Rows[num]["value"].ToString() });
                }
                sqlRangMax = " and " + sqlRangMax + " 1=1 ";
            }
            string sqlRangMin = "";
            if (rangeMin != null)
            {
                for (int num = 0; num < rangeMin.Rows.Count; num++)
                {
                    // rangeMin names get a 1 suffix, so a key present in both range tables still
                    // gets two parameters. For example, AGE gives @AGE for the upper bound and
                    // @AGE1 for the lower.
                    sqlRangMin += rangeMin.Rows[num]["key"].ToString() + ">=@" + rangeMin.Rows[num]["key"].ToString() + "1 and ";
                    dt.Rows.Add(new object[] { "@" + rangeMin.Rows[num]["key"].ToString() + "1", rangeMin.Rows[num]["value"].ToString() });
                }
                sqlRangMin = " and " + sqlRangMin + " 1=1 ";
            }

            string sql = "";
            // The fragments are concatenated in a fixed order. Each one is empty or begins with "
            // and ", so any subset joins correctly.
            string filter = nameProperty + diagnoseProperty + sqlDevice + sqlClass + sqlDateRangExam + sqlDateRangDiagnose + sqlRangMax + sqlRangMin + sqlSearch;
            // The start row is computed the same way as in GetPatientInfo.
            int startRow = pageNumber == 1 ? 0 : (int)((itemNumber) * (pageNumber - 1));
            if (DbType == "Local")
            {//access的分页查询sql
                // The same three templates and argument order are used as in GetPatientInfo.
                sql = string.Format(SqlContext.GetPatientInfo, filter, startRow, itemNumber, order);
            }
            else if (DbType == "sqlserver")
            {//sqlserver分页查询
                sql = string.Format(SqlContext.GetPatientInfo_S, filter, startRow, itemNumber, order);
            }
            else if (DbType == "oracle")
            { //oracle的分页查询sql
                sql = string.Format(SqlContext.GetPatientInfo_O, filter, startRow, itemNumber, order);
            }
            // The raw result is returned without the per-patient reduction that GetPatientInfo
            // applies.
            return helper.Query(sql, dt);
        }

        /// <summary>
        /// 筛选数据
        /// </summary>
        /// <param name="dtPatientInfo">数据表</param>
        /// <param name="startRow">起始行数</param>
        /// <param name="endRow">结束行数</param>
        /// <returns>筛选后数据表</returns>
        private DataTable FilterData(DataTable dtPatientInfo, int startRow, int endRow)
        {
            // Copies rows from startRow up to but not including endRow into an empty table with
            // the same columns; for example, 10 and 20 copy rows 10 to 19. The five values fill
            // the first five columns by position, so the columns must begin with patient_id,
            // patient_name, sex_name, date_of_birth and race_name in that order. An endRow beyond
            // the row count throws.
            DataTable dtResult = dtPatientInfo.Copy();
            dtResult.Rows.Clear();
            for (int i = startRow; i < endRow; i++)
            {
                dtResult.Rows.Add(new object[] { dtPatientInfo.Rows[i]["patient_id"], dtPatientInfo.Rows[i]["patient_name"], dtPatientInfo.Rows[i]["sex_name"],
                              dtPatientInfo.Rows[i]["date_of_birth"], dtPatientInfo.Rows[i]["race_name"]});
            }
            return dtResult;
        }
        #endregion




    }
}
