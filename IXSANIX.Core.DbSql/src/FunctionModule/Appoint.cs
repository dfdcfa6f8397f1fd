/*
 * Builds and runs search queries over exam appointment data through a helper chosen by database
 * type. GetAppointTable joins a base SqlContext query with a WHERE fragment from
 * CreateWhereClause, which fills a shared parameter table as it writes each condition, and then
 * adds a row limit in the syntax of the chosen database. GetDiagnosisInfo reads a batch of exams
 * for a device and then marks that batch with a second statement, returning null when the marked
 * count differs. GetExamAppointsTable assembles its own WHERE clause, either from the supplied
 * values only or from all four at once.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using IXSANIX.Core.SQLHelper;


namespace IXSANIX.Core.DbSql.FunctionModule
{
    public class Appoint
    {
        SQLHelperBase helper;
        /// <summary>
        /// Kept after construction because GetAppointTable compares it with "Local" and "sqlserver"
        /// to choose the SQL syntax.
        /// </summary>
        String DbType = "";
        public Appoint(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        public DataTable GetAppointTable(String patientId,
        DateTime startDate,
        DateTime endDate,
        String patientName,
        String diviceId,
        String examClassName,
        String deptName,
        String technician,
        String visitId,
        String examId,
        String appointId,
        String reqDeptName,
        String count,
        string examItem)
        {
            // CreateWhereClause fills this table, and the same table then goes to Query, so the
            // WHERE text and its parameter rows are built together.
            DataTable appointParamTable = CustomerDataTable.GetDataTable();
            string sql = "";
            // count must be numeric text, because int.Parse throws otherwise.
            int rowLimit = int.Parse(count);
            // Only these two DbType values produce statement text. "Local" appends a LIMIT clause
            // and sorts by EXAM_ID ascending.
            if (DbType == "Local")
            {
                sql = SqlContext.GetAppointTable + CreateWhereClause(patientId, startDate, endDate, patientName, diviceId, examClassName, deptName,
                technician, visitId, examId, appointId, reqDeptName, examItem, appointParamTable) + " ORDER BY EXAM_ID limit " + rowLimit.ToString();
            }
            else if (DbType == "sqlserver")
            {
                sql = SqlContext.GetAppointTable_S + CreateWhereClause(patientId, startDate, endDate, patientName, diviceId, examClassName, deptName,
                technician, visitId, examId, appointId, reqDeptName, examItem, appointParamTable);
                // The joined text is formatted with the row limit as {0}. This works after the
                // join because the generated fragment holds only fixed text and @ParamN names,
                // while user values stay in the parameter table. Results here sort descending.
                sql = String.Format(sql, rowLimit.ToString()) + "  ORDER BY EXAM_ID DESC";
            }
            // Every @ParamN written into the text has its matching row in this table.
            return helper.Query(sql, appointParamTable);
        }


        /// <summary>
        /// 根据预检编号号检索数据
        /// </summary>
        /// <param name="appointID"></param>
        /// <returns></returns>
        public DataTable GetAppointDataByAppointId(string appointID)
        {
            string strGetObjectInfo = SqlContext.GetAppointDataByAppointID;
            DataTable appointParamTable = CustomerDataTable.GetDataTable();
            appointParamTable.Rows.Add(new object[] { "@appointID", appointID });
            return helper.Query(strGetObjectInfo, appointParamTable);
        }

        /// <summary>
        /// count is both input and output: on entry it is the row limit formatted into the select,
        /// and on return it holds the total from the count query.
        /// </summary>
        public DataTable GetDiagnosisInfo(String deviceId, ref int count)
        {
            DataTable diagnosisInfoParamTable = CustomerDataTable.GetDataTable();
            diagnosisInfoParamTable.Rows.Add(new object[] { "@device_id", deviceId });
            // The total is read before the batch is selected and marked.
            int listCount = Convert.ToInt32(helper.GetSingle(SqlContext.GetDiagnosisInfoCount, diagnosisInfoParamTable));
            // Only the row limit is formatted into the select text, while the device id stays a
            // bound parameter.
            string strSql = string.Format(SqlContext.GetDiagnosisInfo, count.ToString());
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@device_id", deviceId });
            DataTable dtExamMaster = helper.Query(strSql, dt);
            count = listCount;
            bool flag = true;
            if (dtExamMaster != null && dtExamMaster.Rows.Count > 0)
            {
                // Each exam id gets its own parameter name from the table's row count. For
                // example, three rows give "@Param0,@Param1,@Param2" once the trailing comma is
                // trimmed, and that list fills the update's {0} slot.
                StringBuilder strExamIds = new StringBuilder();
                DataTable updateParamTable = CustomerDataTable.GetDataTable();
                foreach (DataRow dr in dtExamMaster.Rows)
                {
                    string paramName = "@Param" + updateParamTable.Rows.Count;
                    strExamIds.Append(paramName + ",");
                    updateParamTable.Rows.Add(new object[] { paramName, dr["exam_id"].ToString() });
                }
                string strSqlUpdate = string.Format(SqlContext.UpdateSynchronizeStatus, strExamIds.ToString().TrimEnd(','));
                int size = helper.ExecuteSql(strSqlUpdate, updateParamTable);
                // If the update touches a different number of rows than were read, the method
                // returns null instead of the table. An empty or null select skips the update and
                // is returned as it is.
                if (size != dtExamMaster.Rows.Count)
                {
                    flag = false;
                }
            }
            if (flag)
            {
                return dtExamMaster;
            }
            else
            {
                return null;
            }
        }

        public DataTable GetExamFileTable(string patientId)
        {
            string sql = SqlContext.GetExamFileTable;
            DataTable appointParamTable = CustomerDataTable.GetDataTable();
            appointParamTable.Rows.Add(new object[] { "@patient_id", patientId });
            return helper.Query(sql, appointParamTable);
        }

        /// <summary>
        /// 根据查询条件创建一个SQL语句的WHERE子句
        /// </summary>
        /// <param name="ParamTable"></param>
        /// <returns></returns>
        private String CreateWhereClause(String patientId,
        DateTime startDate,
        DateTime endDate,
        String patientName,
        String diviceId,
        String examClassName,
        String deptName,
        String technician,
        String visitId,
        String examId,
        String appointId,
        String reqDeptName,
        string examItem,
        DataTable ParamTable)
        {
            // Each non-empty argument adds one " AND (...)" condition naming @ParamN, where N is
            // the table's row count just before its row is added, which keeps names unique and in
            // step with the rows. For example, with an empty table, device id and patient id give
            // " AND (EXAM_MASTER.DEVICE_ID=@Param0) AND (EXAM_MASTER.PATIENT_ID=@Param1)". Null or
            // empty strings add nothing. Because the fragment starts with AND, it is only valid
            // after text that already has a WHERE condition.
            String str = "";
            if (diviceId != null && diviceId.Length > 0)
            {
                str = str + String.Format(" AND (EXAM_MASTER.DEVICE_ID={0})", "@Param" + (ParamTable.Rows.Count));
                ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, diviceId });
            }
            if (examClassName != null && examClassName.Length > 0)
            {
                str = str + String.Format(" AND (EXAM_CLASS_DICT.EXAM_CLASS_NAME={0})", "@Param" + (ParamTable.Rows.Count));
                ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, examClassName });
            }

            if (technician != null && technician.Length > 0)
            {
                str = str + String.Format(" AND (USERS.USER_NAME={0})", "@Param" + (ParamTable.Rows.Count));
                ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, technician });
            }
            if (patientId != null && patientId.Length > 0)
            {
                str = str + String.Format(" AND (EXAM_MASTER.PATIENT_ID={0})", "@Param" + (ParamTable.Rows.Count));
                ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, patientId });

            }
            if (patientName != null && patientName.Length > 0)
            {
                str = str + String.Format(" AND (PATIENT_NAME={0})", "@Param" + (ParamTable.Rows.Count));
                ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, patientName });
            }
            if (visitId != null && visitId.Length > 0)
            {
                str = str + String.Format(" AND (EXAM_MASTER.VISIT_ID={0})", "@Param" + (ParamTable.Rows.Count));
                ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, visitId });
            }
            if (examId != null && examId.Length > 0)
            {
                str = str + String.Format(" AND (EXAM_MASTER.EXAM_ID={0})", "@Param" + (ParamTable.Rows.Count));
                ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, examId });
            }
            if (appointId != null && appointId.Length > 0)
            {
                str = str + String.Format(" AND (EXAM_MASTER.APPOINT_ID={0})", "@Param" + (ParamTable.Rows.Count));
                ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, appointId });
            }

            // sqlStr collects the IN list for the department, the requesting department and the
            // exam item in turn, and is reset before each one.
            string sqlStr = "";
            if (deptName != null && deptName.Length > 0)
            {
                sqlStr = "";
                // A value containing ';' becomes an IN list with one parameter per non-empty
                // piece. For example, "A;B;" splits into "A", "B" and "", so it yields "in
                // (@Param0,@Param1)" when the table started empty. Without ';' the value is
                // matched with = as a single parameter.
                if (deptName.Contains(";"))
                {
                    string[] sTemp = deptName.Split(new char[] { ';' });
                    if (sTemp.Length > 0)
                    {
                        foreach (string s in sTemp)
                        {
                            if (!String.IsNullOrEmpty(s))
                            {
                                sqlStr = sqlStr + String.Format("{0},", "@Param" + (ParamTable.Rows.Count));
                                ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, s });
                            }
                        }
                    }
                    // Trim(',') removes the trailing comma that the loop leaves after the last
                    // name.
                    str = str + " AND DEPT_DICT.DEPT_NAME in (" + sqlStr.Trim(',') + ")";
                }
                else
                {
                    str = str + String.Format(" AND (DEPT_DICT.DEPT_NAME={0})", "@Param" + (ParamTable.Rows.Count));
                    ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, deptName });
                }
            }
            if (reqDeptName != null && reqDeptName.Length > 0)
            {
                sqlStr = "";
                // Requesting-department names follow the same single-or-list rule as department
                // names, against the REQ_DEPT_DICT alias.
                if (reqDeptName.Contains(";"))
                {
                    string[] sTemp = reqDeptName.Split(new char[] { ';' });
                    if (sTemp.Length > 0)
                    {
                        foreach (string s in sTemp)
                        {
                            if (!String.IsNullOrEmpty(s))
                            {
                                sqlStr = sqlStr + String.Format("{0},", "@Param" + (ParamTable.Rows.Count));
                                ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, s });
                            }
                        }
                    }
                    str = str + " AND REQ_DEPT_DICT.DEPT_NAME in (" + sqlStr.Trim(',') + ")";
                }
                else
                {
                    str = str + String.Format(" AND (REQ_DEPT_DICT.DEPT_NAME ={0})", "@Param" + (ParamTable.Rows.Count));
                    ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, reqDeptName });
                }
            }
            if (examItem != null && examItem.Length > 0)
            {
                sqlStr = "";
                if (examItem.Contains(";"))
                {
                    string[] sTemp = examItem.Split(new char[] { ';' });
                    if (sTemp.Length > 0)
                    {
                        foreach (string s in sTemp)
                        {
                            if (!String.IsNullOrEmpty(s))
                            {
                                sqlStr = sqlStr + String.Format("{0},", "@Param" + (ParamTable.Rows.Count));
                                ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, s });
                            }
                        }
                    }
                    // The values are compared with the exam_item_code column, so they must be
                    // codes.
                    str = str + " AND exam_item_dict.exam_item_code in (" + sqlStr.Trim(',') + ")";
                }
                else
                {
                    str = str + String.Format(" AND (exam_item_dict.exam_item_code ={0})", "@Param" + (ParamTable.Rows.Count));
                    ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, examItem });


                }
            }

            // Two distinct set dates filter from the start of startDate's day to the end of
            // endDate's day, with the time written as fixed text in the format strings.
            if (startDate != DateTime.MinValue && endDate != DateTime.MinValue && startDate != endDate)
            {
                String sDate = startDate.ToString("yyyy-MM-dd 00:00:00"),
                     eDate = endDate.ToString("yyyy-MM-dd 23:59:59");
                // Both parameter names are computed before either row is added, hence Count and
                // Count + 1.
                str = str + String.Format(" AND (EXAM_MASTER.ORDER_DATE_TIME between {0} and {1})", "@Param" + ParamTable.Rows.Count, "@Param" + Convert.ToString((ParamTable.Rows.Count + 1)));
                ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, sDate });
                ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, eDate });

            }
            else if ((startDate == endDate && startDate != DateTime.MinValue) || (startDate != DateTime.MinValue && (endDate == DateTime.MinValue)))
            {
                // Equal dates, or a start date with no end date, filter the whole of startDate's
                // day. A missing start date adds no date filter, even if endDate is set.
                String sDate = startDate.ToString("yyyy-MM-dd 00:00:00"),
                 eDate = startDate.ToString("yyyy-MM-dd 23:59:59");
                str = str + String.Format(" AND (EXAM_MASTER.ORDER_DATE_TIME between {0} and {1})",
                    "@Param" + ParamTable.Rows.Count,
                    "@Param" + Convert.ToString((ParamTable.Rows.Count + 1)));
                ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, sDate });
                ParamTable.Rows.Add(new object[] { "@Param" + ParamTable.Rows.Count, eDate });
            }
            return str;

        }
        /// <summary>
        /// 取费用明细数据
        /// </summary>
        /// <param name="patientID"></param>
        /// <param name="patientSourceName"></param>
        /// <param name="visitID"></param>
        /// <param name="appointID"></param>
        /// <param name="neglectNull">是否忽略参数为null的情况</param>
        /// <returns></returns>
        public DataTable GetExamAppointsTable(String patientID, String patientSourceName, string visitID, string appointID, bool neglectNull)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            string sql = SqlContext.GetExamAppointsTable + " where \n";
            // When neglectNull is true, only non-empty arguments become conditions. With all four
            // empty, the base query runs with no WHERE at all.
            if (neglectNull)
            {
                if (String.IsNullOrEmpty(appointID) && String.IsNullOrEmpty(visitID) && String.IsNullOrEmpty(patientSourceName) && String.IsNullOrEmpty(patientID))
                {
                    sql = SqlContext.GetExamAppointsTable;
                }
                if (!String.IsNullOrEmpty(patientID))
                {
                    // Checking whether the trimmed text ends in "where" decides if this is the
                    // first condition and needs no leading and. For example, visitID alone gives
                    // "where \n  exam_appoints.visit_id =@visitID".
                    if (sql.Trim().Substring(sql.Trim().Length - 5) == "where")
                    {
                        sql += "  exam_appoints.patient_id =@patientID";
                    }
                    else
                    {
                        sql += " and exam_appoints.patient_id =@patientID";
                    }
                    // Each parameter row is added only together with its condition, so the table
                    // never holds names the text does not use.
                    dt.Rows.Add(new object[] { "@patientID", patientID });
                }
                if (!String.IsNullOrEmpty(patientSourceName))
                {
                    if (sql.Trim().Substring(sql.Trim().Length - 5) == "where")
                    {
                        sql += "  patient_source_dict.patient_source_name =@patientSourceName";
                    }
                    else
                    {
                        sql += "  and patient_source_dict.patient_source_name =@patientSourceName";
                    }
                    dt.Rows.Add(new object[] { "@patientSourceName", patientSourceName });
                }
                if (!String.IsNullOrEmpty(visitID))
                {
                    if (sql.Trim().Substring(sql.Trim().Length - 5) == "where")
                    {
                        sql += "  exam_appoints.visit_id =@visitID";
                    }
                    else
                    {
                        sql += " and exam_appoints.visit_id =@visitID";
                    }
                    dt.Rows.Add(new object[] { "@visitID", visitID });
                }
                if (!String.IsNullOrEmpty(appointID))
                {
                    if (sql.Trim().Substring(sql.Trim().Length - 5) == "where")
                    {
                        sql += " exam_appoints.appoint_id =@appointID";
                    }
                    else
                    {
                        sql += " and exam_appoints.appoint_id =@appointID";
                    }
                    dt.Rows.Add(new object[] { "@appointID", appointID });
                }
            }
            else//参数一起判断
            {
                // Otherwise all four conditions are always added and every argument is bound as
                // given, null or empty included, so a row must match all four.
                sql += " exam_appoints.patient_id =@patientID ";
                sql += " and patient_source_dict.patient_source_name=@patientSourceName ";
                sql += " and exam_appoints.visit_id =@visitID ";
                sql += " and exam_appoints.appoint_id =@appointID ";

                dt.Rows.Add(new object[] { "@patientID", patientID });
                dt.Rows.Add(new object[] { "@patientSourceName", patientSourceName });
                dt.Rows.Add(new object[] { "@visitID", visitID });
                dt.Rows.Add(new object[] { "@appointID", appointID });
            }
            return helper.Query(sql, dt);
        }
    }
}
