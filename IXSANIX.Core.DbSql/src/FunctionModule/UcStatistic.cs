/*
 * Builds and runs statistics queries over exam records: per-user workload, per-department exam
 * counts and fees, requesting-doctor and requesting-department counts and fees, consultation
 * counts, device usage, and per-user or per-department chart series by year, month or day. Each
 * statistics method creates a parameter table and passes it to the private generators, which
 * append rows named "@Param" plus the table's row count at that moment and return SQL fragments
 * that reference those names. The fragments are formatted into a template from SqlContext, and the
 * text and table go together to the helper chosen by the constructor. Names stay unique only
 * because every generator in one call shares the same table. The DbType string chooses the helper
 * and, in the date generator, the Oracle or default date syntax.
 */
using System;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public class UcStatistic
    {
        /// <summary>
        /// Query runner for the configured database; assigned once in the constructor and used by
        /// every public method.
        /// </summary>
        SQLHelperBase helper;
        /// <summary>
        /// Compared against "oracle" in GenDateRangSQL and "sqlserver" in the select-clause
        /// generators; any other value takes their default or else branches.
        /// </summary>
        private string DbType = "";

        public UcStatistic(string dbType)
        {
            this.DbType = dbType;
            // The helper must be created after DbType is set, because it is chosen from that
            // value.
            helper = SQLHelperBase.GetHelper(this.DbType);
        }

        public DataTable GetStatisticUser(string[] userIDs, DateTime? startTime, DateTime? endTime)
        {
            // The user IDs are added first, then the registration, exam and report date ranges, so
            // the parameter names follow that order.
            DataTable paramTable = CustomerDataTable.GetDataTable();
            string commandText = SqlContext.GetStatisticUser;
            string userIDStr = GenSubSQL(userIDs, paramTable);

            string regisiter_date_time = GenDateRangSQL("regist_date_time", startTime, endTime, paramTable);
            string examiner_date_time = GenDateRangSQL("exam_date_time", startTime, endTime, paramTable);
            string reporter_date_time = GenDateRangSQL("report_date_time", startTime, endTime, paramTable);

            // The template's {0} to {2} take the three date and status fragments, and {3} takes
            // the user ID list.
            commandText = String.Format(commandText, regisiter_date_time, examiner_date_time, reporter_date_time, userIDStr);
            // GenDateRangSQL appends "and exam_master.result_status<>'1'" to each fragment;
            // removing every occurrence of that text keeps rows with status '1' in the user
            // statistics while the other status and patient filters stay.
            string jjj = commandText.Replace("and exam_master.result_status<>'1'", " ");
            return helper.Query(jjj, paramTable);
        }

        #region 检测总量统计

        ///<summary>
        /// 根据科室与检查项目得到统计表格
        ///</summary>
        ///<param name="deptCodes">科室代码</param>
        ///<param name="itemCodes">检查项目代码代码</param>
        ///<param name="startTime">起始时间</param>
        ///<param name="endTime">到达时间</param>
        public DataTable GetStatisticDept(string[] deptCodes, string[] itemCodes, DateTime? startTime, DateTime? endTime)
        {
            // The date fragment is built first and then placed inside every per-item CASE by
            // GenSql, so each count column checks the item, the performing department and the date
            // range together.
            DataTable paramTable = CustomerDataTable.GetDataTable();
            string dateTime = GenDateRangSQL("exam_master.exam_date_time", startTime, endTime, paramTable);
            string deptCodeStr = GenSubSQL(deptCodes, paramTable);
            string commandText = SqlContext.GetStatisticDeptTable;
            // {0} gets the per-item count columns plus the total, and {1} gets the department
            // parameter list.
            commandText = String.Format(commandText, GenSql(itemCodes, dateTime, paramTable), deptCodeStr);

            return helper.Query(commandText, paramTable);
        }

        public DataTable GetStatisticMeasureTotal(DateTime? startTime, DateTime? endTime, string searchCondition, int itemNumber, int pageNumber)
        {
            // Rows to skip for paging. For example, itemNumber 20 and pageNumber 3 give 40; page 1
            // gives 0.
            int number = itemNumber * (pageNumber - 1);
            DataTable paramTable = CustomerDataTable.GetDataTable();

            string strCondition = "";
            string dateTime = GenDateRangSQL("exam_date_time", startTime, endTime, paramTable);
            // The fragment's status and patient filters are written with an exam_master prefix.
            // Removing it leaves bare column names for the total-measure template.
            dateTime = dateTime.Replace("exam_master.", "");

            string commandText = SqlContext.GetStatisticMesureTotalTable;
            if (dateTime != "")
            {
                strCondition = dateTime;
            }
            // searchCondition is raw SQL text joined with " and"; it is not parameterized.
            if (searchCondition != "")
            {
                if (strCondition != "")
                {
                    strCondition = strCondition + " and " + searchCondition;
                }
                else
                {
                    strCondition = searchCondition;
                }
            }

            if (strCondition != "")
            {
                // Only statuses 2, 3, 6 and 7 are counted. The date fragment after this already
                // starts with " and", so the joined text stays valid.
                strCondition = " and (result_status='2' or result_status='3' or result_status='6' or result_status='7') " + strCondition;
            }


            // {0} is the page size, {1} the offset computed above, and {2} the assembled
            // condition.
            commandText = String.Format(commandText, itemNumber, number, strCondition);

            return helper.Query(commandText, paramTable);
        }

        public int GetStatisticMeasureTotalCount(DateTime? startTime, DateTime? endTime, string searchCondition)
        {
            // Builds the same filter as GetStatisticMeasureTotal so the count matches the paged
            // rows, but it opens with " where" because this template supplies no WHERE of its own.
            DataTable paramTable = CustomerDataTable.GetDataTable();

            string strCondition = "";
            string dateTime = GenDateRangSQL("exam_date_time", startTime, endTime, paramTable);
            dateTime = dateTime.Replace("exam_master.", "");

            string commandText = SqlContext.GetStatisticMesureTotalCount;
            if (dateTime != "")
            {
                strCondition = dateTime;
            }
            if (searchCondition != "")
            {
                if (strCondition != "")
                {
                    strCondition = strCondition + " and " + searchCondition;
                }
                else
                {
                    strCondition = searchCondition;
                }
            }
            if (strCondition != "")
            {
                strCondition = " where (result_status='2' or result_status='3' or result_status='6' or result_status='7') " + strCondition;
            }

            commandText = String.Format(commandText, strCondition);

            // Convert.ToInt32 turns a null scalar into 0.
            return Convert.ToInt32(helper.GetSingle(commandText, paramTable));
        }
        #endregion

        #region 收入统计
        /// <summary>
        /// 根据科室和检查项目统计收费报表
        /// </summary>
        /// <param name="deptCodes"></param>
        /// <param name="itemCodes"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public DataTable GetStatisticDeptRateTotal(string[] deptCodes, string[] itemCodes, DateTime? startTime, DateTime? endTime)
        {
            // Same shape as GetStatisticDept, but GenRateSql sums exam_master.fee per item instead
            // of counting rows.
            DataTable paramTable = CustomerDataTable.GetDataTable();
            string dateTime = GenDateRangSQL("exam_master.exam_date_time", startTime, endTime, paramTable);
            string deptCodeStr = GenSubSQL(deptCodes, paramTable);
            string commandText = SqlContext.GetStatisticDeptRateTable;
            commandText = String.Format(commandText, GenRateSql(itemCodes, dateTime, paramTable), deptCodeStr);

            return helper.Query(commandText, paramTable);
        }
        #endregion

        #region 申请医生工作量统计
        public DataTable GetReqDoctorList()
        {
            // Fixed lookup query with no parameters, so null is passed for the table.
            return helper.Query(SqlContext.GetReqDoctorList, null);
        }

        public DataTable GetStatisticReqDoctor(string[] reqDoctors, string[] itemCodes, DateTime? startTime, DateTime? endTime)
        {
            DataTable paramTable = CustomerDataTable.GetDataTable();
            // The date range goes to the template's {2} as a separate filter rather than into each
            // CASE; the item columns come from the GenSql overload that has no time argument.
            string dateTime = GenDateRangSQL("exam_master.exam_date_time", startTime, endTime, paramTable);
            string deptCodeStr = GenSubSQL(reqDoctors, paramTable);
            string commandText = SqlContext.GetStatisticReqDoctorTable;
            // The reqDoctors list becomes {1}; the variable name deptCodeStr is reused from the
            // department methods.
            commandText = String.Format(commandText, GenSql(itemCodes, paramTable), deptCodeStr, dateTime);

            return helper.Query(commandText, paramTable);
        }
        #endregion

        #region 申请医生收入统计

        public DataTable GetStatisticReqDoctorRateTotal(string[] reqDoctors, string[] itemCodes, DateTime? startTime, DateTime? endTime, string doc)
        {
            DataTable paramTable = CustomerDataTable.GetDataTable();
            string dateTime = GenDateRangSQL("exam_master.exam_date_time", startTime, endTime, paramTable);
            string deptCodeStr = GenSubSQL(reqDoctors, paramTable);
            string commandText = SqlContext.GetStatisticReqDoctorRateTotalTable;

            // Statuses 2, 3, 6 and 7 are added after the date and status fragment, so fee totals
            // cover only those statuses.
            if (dateTime != "")
            {
                dateTime = dateTime + " and (result_status='2' or result_status='3' or result_status='6' or result_status='7')";
            }
            // doc is inserted as raw text at {3}. With "user_name", {4} joins the users table on
            // the reporter and continues with "and". Any other value just opens the WHERE clause.
            if (doc == "user_name")
            {
                commandText = String.Format(commandText, GenSqlReqDocRateTotal(itemCodes, paramTable), deptCodeStr, dateTime, doc, ",users   where user_id=REPORTER and");
            }
            else
            {
                commandText = String.Format(commandText, GenSqlReqDocRateTotal(itemCodes, paramTable), deptCodeStr, dateTime, doc, " where ");
            }
            return helper.Query(commandText, paramTable);
        }
        #endregion

        #region 申请科室工作量统计

        public DataTable GetReqDeptList()
        {
            return helper.Query(SqlContext.GetReqDeptList, null);
        }

        public DataTable GetStatisticReqDept(string[] reqDepts, string[] itemCodes, DateTime? startTime, DateTime? endTime)
        {
            DataTable paramTable = CustomerDataTable.GetDataTable();
            string dateTime = GenDateRangSQL("exam_master.exam_date_time", startTime, endTime, paramTable);
            // Requesting departments fill {1}; the date fragment goes to {2} as a separate filter,
            // as in GetStatisticReqDoctor.
            string deptCodeStr = GenSubSQL(reqDepts, paramTable);

            string commandText = SqlContext.GetStatisticReqDeptTable;
            commandText = String.Format(commandText, GenSql(itemCodes, paramTable), deptCodeStr, dateTime);

            return helper.Query(commandText, paramTable);
        }
        #endregion

        #region 申请科室收入统计

        public DataTable GetStatisticReqDeptRateTotal(string[] reqDepts, string[] itemCodes, DateTime? startTime, DateTime? endTime)
        {
            DataTable paramTable = CustomerDataTable.GetDataTable();
            string dateTime = GenDateRangSQL("exam_master.exam_date_time", startTime, endTime, paramTable);
            string deptCodeStr = GenSubSQL(reqDepts, paramTable);
            string commandText = SqlContext.GetStatisticReqDeptRateTotalTable;
            // GenReqDeptRateTotalSql sums fee per item with no date inside the CASE; the date and
            // status filter sits at {2}.
            commandText = String.Format(commandText, GenReqDeptRateTotalSql(itemCodes, paramTable), deptCodeStr, dateTime);

            return helper.Query(commandText, paramTable);
        }
        #endregion

        #region 会诊随访统计
        /// <summary>
        /// 获取科室会诊次数
        /// </summary>
        /// <param name="deptCodes"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public DataTable GetStatisticConsultationTotal(string[] deptCodes, DateTime? startTime, DateTime? endTime)
        {
            // The template takes the department list at {0} and the range on
            // REQ_CONSULTATION_DATE_TIME at {1}. The fragment also carries exam_master status and
            // patient conditions, so the query text must have exam_master in scope.
            DataTable paramTable = CustomerDataTable.GetDataTable();
            string deptStr = GenSubSQL(deptCodes, paramTable);
            string commandText = "";
            string dateTime = GenDateRangSQL("REQ_CONSULTATION_DATE_TIME", startTime, endTime, paramTable);
            commandText = string.Format(SqlContext.GetConsultationListTotal, deptStr, dateTime);

            return helper.Query(commandText, paramTable);
        }
        #endregion

        #region 设备利用率统计
        public DataTable GetStatisticDevice(string[] deviceIDs, DateTime? startTime, DateTime? endTime)
        {
            DataTable paramTable = CustomerDataTable.GetDataTable();
            string deviceIDstr = GenSubSQL(deviceIDs, paramTable);
            string dateTime = GenDateRangSQL("exam_date_time", startTime, endTime, paramTable);
            string commandText = SqlContext.GetStatisticDevice;

            // {0} is the exam date and status filter, and {1} is the device ID list.
            commandText = String.Format(commandText, dateTime, deviceIDstr);

            return helper.Query(commandText, paramTable);
        }
        #endregion

        #region 条件数据表

        public DataTable GetUserTable()
        {
            // Lookup tables for filter choices; none of these queries use parameters.
            return helper.Query(SqlContext.UserData, null);
        }

        public DataTable GetDeptTable()
        {
            return helper.Query(SqlContext.GetDeptData, null);
        }

        public DataTable GetExamItemTable()
        {
            return helper.Query(SqlContext.GetExamItemData, null);
        }
        public DataTable GetDeviceTable()
        {
            return helper.Query(SqlContext.GetDeviceTable, null);
        }

        #endregion

        #region 统计图形

        public DataTable GetStatisticUserChart(string userID, DateTime? startTime, DateTime? endTime, int iType)
        {
            DataTable paramTable = CustomerDataTable.GetDataTable();
            string commandText = SqlContext.GetStatisticUserByMonth;

            // 0 picks yearly, 1 monthly and 2 daily buckets. Any other value keeps the monthly
            // template set when the variable was declared.
            switch (iType)
            {
                case 0://按年
                    commandText = SqlContext.GetStatisticUserByYear;
                    break;
                case 1://按月
                    commandText = SqlContext.GetStatisticUserByMonth;
                    break;
                case 2://按天
                    commandText = SqlContext.GetStatisticUserByDay;
                    break;
            }
            string regisiter_date_time = GenDateRangSQL("regist_date_time", startTime, endTime, paramTable);
            string examiner_date_time = GenDateRangSQL("exam_date_time", startTime, endTime, paramTable);
            string reporter_date_time = GenDateRangSQL("report_date_time", startTime, endTime, paramTable);

            // The user ID is inlined as text rather than bound. Null becomes empty, and single
            // quotes are doubled, so a'b becomes a''b.
            commandText = String.Format(commandText, regisiter_date_time, examiner_date_time, reporter_date_time, (userID ?? "").Replace("'", "''"));

            return helper.Query(commandText, paramTable);
        }

        public DataTable GetStatisticExamDeptChart(string examDept, DateTime? startTime, DateTime? endTime, int iType)
        {
            DataTable paramTable = CustomerDataTable.GetDataTable();
            string commandText = SqlContext.GetStatisticExamDeptByMonth;

            switch (iType)
            {
                case 0://按年
                    commandText = SqlContext.GetStatisticExamDeptByYear;
                    break;
                case 1://按月
                    commandText = SqlContext.GetStatisticExamDeptByMonth;
                    break;
                case 2://按天
                    commandText = SqlContext.GetStatisticExamDeptByDay;
                    break;
            }

            string examiner_date_time = GenDateRangSQL("exam_date_time", startTime, endTime, paramTable);

            // The department is inlined the same way as the user ID in GetStatisticUserChart: null
            // becomes empty and quotes are doubled.
            commandText = String.Format(commandText, examiner_date_time, (examDept ?? "").Replace("'", "''"));

            return helper.Query(commandText, paramTable);
        }

        #endregion

        #region 私有函数

        #region 根据测量项目和时间范围生成SQL

        private string GenSql(string[] itemCodes, string time, DataTable paramTable)
        {
            string sqlTemplate = String.Empty;

            if (DbType == "sqlserver")
            {
                // time starts with " and" and also carries the status filters, so it is spliced
                // straight into the WHEN condition after the department match.
                sqlTemplate = "sum(case when exam_master.exam_item = {0} and exam_master.performed_by = dept_dict.dept_code " + time + " then 1 else 0 end)";
            }
            else
            {
                sqlTemplate = "sum(case when exam_master.exam_item = {0} and exam_master.performed_by = dept_dict.dept_code " + time + " then 1 else 0 end)";
            }

            string selectClause = String.Empty;
            string totalStr = String.Empty;

            foreach (string itemCode in itemCodes)
            {
                // The name is taken from the row count just before the row is added, so it matches
                // the row that follows.
                string itemParam = "@Param" + paramTable.Rows.Count.ToString();
                paramTable.Rows.Add(itemParam, itemCode);
                // Double quotes in a code are doubled so the quoted alias stays one identifier.
                // The code itself is bound as a parameter, not inlined.
                selectClause += String.Format(sqlTemplate, itemParam) + " as \"count_" + itemCode.Replace("\"", "\"\"") + "\", ";

                totalStr += String.Format(sqlTemplate, itemParam) + " + ";
            }

            // TrimEnd treats " + " as a set of characters, so it strips the trailing spaces and
            // plus of the last separator. With no item codes the result is "() as total ".
            selectClause = selectClause + "(" + totalStr.TrimEnd(" + ".ToCharArray()) + ") as total ";

            return selectClause;
        }

        private string GenRateSql(string[] itemCodes, string time, DataTable paramTable)
        {
            string sqlTemplate = String.Empty;

            if (DbType == "sqlserver")
            {
                // Sums exam_master.fee for matching items. The SQL Server form uses '0' in ELSE,
                // the other form uses numeric 0.
                sqlTemplate = "sum(case when exam_master.exam_item = {0} and exam_master.performed_by = dept_dict.dept_code " + time + " then exam_master.fee else '0' end)";
            }
            else
            {
                sqlTemplate = "sum(case when exam_master.exam_item = {0} and exam_master.performed_by = dept_dict.dept_code " + time + " then exam_master.fee else 0 end)";
            }
            string selectClause = String.Empty;
            string totalStr = String.Empty;

            foreach (string itemCode in itemCodes)
            {
                string itemParam = "@Param" + paramTable.Rows.Count.ToString();
                paramTable.Rows.Add(itemParam, itemCode);
                selectClause += String.Format(sqlTemplate, itemParam) + " as \"count_" + itemCode.Replace("\"", "\"\"") + "\", ";
                totalStr += String.Format(sqlTemplate, itemParam) + " + ";
            }

            selectClause = selectClause + "(" + totalStr.TrimEnd(" + ".ToCharArray()) + ") as total ";

            return selectClause;
        }

        /// <summary>
        /// Overload without a time argument and without the department match; the callers put their
        /// date filter elsewhere in the template.
        /// </summary>
        private string GenSql(string[] itemCodes, DataTable paramTable)
        {
            string sqlTemplate = String.Empty;

            if (DbType == "sqlserver")
            {
                sqlTemplate = "sum(case when exam_master.exam_item = {0}  then 1 else 0 end)";
            }
            else
            {
                sqlTemplate = "sum(case when exam_master.exam_item = {0}  then 1 else 0 end)";
            }
            string selectClause = String.Empty;
            string totalStr = String.Empty;

            foreach (string itemCode in itemCodes)
            {
                string itemParam = "@Param" + paramTable.Rows.Count.ToString();
                paramTable.Rows.Add(itemParam, itemCode);
                selectClause += String.Format(sqlTemplate, itemParam) + " as \"count_" + itemCode.Replace("\"", "\"\"") + "\", ";
                totalStr += String.Format(sqlTemplate, itemParam) + " + ";
            }
            selectClause = selectClause + "(" + totalStr.TrimEnd(" + ".ToCharArray()) + ") as total ";
            return selectClause;
        }

        /// <summary>
        /// Like GenSql without time, but it sums the unqualified fee column, so the template must
        /// supply fee unambiguously.
        /// </summary>
        private string GenSqlReqDocRateTotal(string[] itemCodes, DataTable paramTable)
        {
            string sqlTemplate = String.Empty;

            if (DbType == "sqlserver")
            {
                sqlTemplate = "sum(case when exam_master.exam_item = {0}  then fee else '0' end)";
            }
            else
            {
                sqlTemplate = "sum(case when exam_master.exam_item = {0}  then fee else 0 end)";
            }
            string selectClause = String.Empty;
            string totalStr = String.Empty;
            foreach (string itemCode in itemCodes)
            {
                string itemParam = "@Param" + paramTable.Rows.Count.ToString();
                paramTable.Rows.Add(itemParam, itemCode);
                selectClause += String.Format(sqlTemplate, itemParam) + " as \"count_" + itemCode.Replace("\"", "\"\"") + "\", ";
                totalStr += String.Format(sqlTemplate, itemParam) + " + ";
            }
            selectClause = selectClause + "(" + totalStr.TrimEnd(" + ".ToCharArray()) + ") as total ";
            return selectClause;
        }

        /// <summary>
        /// Same output shape as GenSqlReqDocRateTotal, used for requesting-department fee totals.
        /// </summary>
        private string GenReqDeptRateTotalSql(string[] itemCodes, DataTable paramTable)
        {
            string sqlTemplate = String.Empty;

            if (DbType == "sqlserver")
            {
                sqlTemplate = "sum(case when exam_master.exam_item = {0}  then fee else '0' end)";
            }
            else
            {
                sqlTemplate = "sum(case when exam_master.exam_item = {0}  then fee else 0 end)";
            }
            string selectClause = String.Empty;
            string totalStr = String.Empty;

            foreach (string itemCode in itemCodes)
            {
                string itemParam = "@Param" + paramTable.Rows.Count.ToString();
                paramTable.Rows.Add(itemParam, itemCode);
                selectClause += String.Format(sqlTemplate, itemParam) + " as \"count_" + itemCode.Replace("\"", "\"\"") + "\", ";
                totalStr += String.Format(sqlTemplate, itemParam) + " + ";
            }
            selectClause = selectClause + "(" + totalStr.TrimEnd(" + ".ToCharArray()) + ") as total ";

            return selectClause;
        }

        #endregion

        /// <summary>
        /// Returns a range condition on columnName only when both start and end are set; otherwise
        /// it returns just the status and patient filters. Each range adds two parameter rows.
        /// </summary>
        private string GenDateRangSQL(string columnName, DateTime? start, DateTime? end, DataTable ParmTable)
        {
            string commandText = string.Empty;

            switch (DbType)
            {
                case "oracle":
                    if (start.HasValue && end.HasValue)
                    {
                        // Only hour, minute and second are checked. An end at midnight is pushed
                        // to 23:59:59 of that day, so a date-only end includes the whole day.
                        if (end.Value.Hour == 0 && end.Value.Minute == 0 && end.Value.Second == 0)
                        {
                            end = end.Value.AddHours(23).AddMinutes(59).AddSeconds(59);
                        }

                        // Names are fixed before the rows are added. With 5 rows the text uses
                        // @Param5 and @Param6, and the two Add calls below create exactly those,
                        // start first.
                        commandText = String.Format(" and {0}>=to_date({1},'yyyy-mm-dd hh24:mi:ss') and {0}<=to_date({2},'yyyy-mm-dd hh24:mi:ss')",
                                                    columnName, "@Param" + ParmTable.Rows.Count.ToString(), "@Param" + Convert.ToString(ParmTable.Rows.Count + 1));
                        // The "yyyy-MM-dd HH:mm:ss" pattern matches the to_date mask. Replace('.',
                        // ':') turns a culture time separator of '.' back into ':'.
                        ParmTable.Rows.Add("@Param" + ParmTable.Rows.Count.ToString(), start.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));
                        ParmTable.Rows.Add("@Param" + ParmTable.Rows.Count.ToString(), end.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));
                    }
                    break;
                default:
                    if (start.HasValue && end.HasValue)
                    {
                        if (end.Value.Hour == 0 && end.Value.Minute == 0 && end.Value.Second == 0)
                        {
                            end = end.Value.AddHours(23).AddMinutes(59).AddSeconds(59);
                        }
                        // The default branch compares the column directly to the formatted string
                        // parameters without a conversion function.
                        commandText = String.Format(" and {0}>={1} and {0}<={2} ", columnName, "@Param" + ParmTable.Rows.Count.ToString(), "@Param" + Convert.ToString(ParmTable.Rows.Count + 1));
                        ParmTable.Rows.Add("@Param" + ParmTable.Rows.Count.ToString(), start.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));
                        ParmTable.Rows.Add("@Param" + ParmTable.Rows.Count.ToString(), end.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':'));
                    }
                    break;
            }
            // These filters are appended whether or not a range was built. They exclude statuses
            // '4' and '1' and patient 'DEMOTest'.
            return commandText + "  and exam_master.result_status <> '4' and exam_master.result_status<>'1' and exam_master.patient_id<>'DEMOTest'  ";
        }

        #region 生成子SQL
        /// <summary>
        /// 生成子SQL
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="ParamTable"></param>
        /// <returns></returns>
        private string GenSubSQL(string[] keys, DataTable ParamTable)
        {
            // Builds a comma-separated parameter list for the template's list slot, one row per
            // key. For example, two keys with 2 rows already present give " @Param2, @Param3".
            string commandText = string.Empty;

            foreach (string key in keys)
            {
                commandText += String.Format(" {0},", "@Param" + ParamTable.Rows.Count.ToString());
                ParamTable.Rows.Add("@Param" + ParamTable.Rows.Count.ToString(), key);
            }

            if (string.IsNullOrEmpty(commandText))
            {
                // With no keys, the list becomes an empty string literal, so the slot still holds
                // a valid value.
                commandText = "''";

            }
            // Trim(',') removes the trailing comma; the leading space from the first item remains.
            return commandText.Trim(',');
        }
        #endregion

        #endregion

    }
}
