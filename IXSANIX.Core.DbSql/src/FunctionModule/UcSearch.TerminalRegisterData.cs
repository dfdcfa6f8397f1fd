/*
 * Turns search conditions sent as an XML string into parameterized SQL for exam registration lists
 * and counts, and also offers a few lookups and updates by exam ID. GetDataToTerminalByPageIndex,
 * DataRegisterCount and DataRegister each load the XML, read the first element of each tag they
 * know, and append an " and ..." fragment to a filter string. For each fragment they add the
 * matching (name, value) row to a parameter table from CustomerDataTable, so the placeholder names
 * written into the filter must match the rows added to that table. Comma-separated values are
 * handed to GenSubSQL with that same table, and its result is placed inside an in(...) list. The
 * finished filter is formatted into a SqlContext template, together with a row offset and a page
 * size for the paged queries, and run through the shared helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using IXSANIX.Core.SQLHelper;
using System.Data;
using System.Xml;
using System.Collections;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public partial class UcSearch
    {
        /// <summary>
        /// 根据查询条件得到检查登记单数据
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public DataTable GetDataToTerminalByPageIndex(string xml)
        {
            // The table is created first because GenSubSQL and every condition below receive this
            // same table. Numbered placeholder names are taken from its running row count, so they
            // continue across all conditions in the order they are built.
            DataTable tablePara = CustomerDataTable.GetDataTable();
            // The template is formatted at the end with the filter as {0}, the row offset as {1}
            // and the page size as {2}.
            string sql = SqlContext.GetDataToTerminalByPageIndex;
            string param = "";
            XmlDocument document = new XmlDocument();
            // LoadXml throws XmlException on malformed text, so a bad request fails here before
            // any SQL is built.
            document.LoadXml(xml);
            if (document != null)
            {
                ArrayList arrayList = new ArrayList();
                string[] strApplyDpartments = null;
                XmlNodeList valueList = null;
                string applyDpartmentsValue = "";
                // performed_by holds one department or a comma-separated list. A value made only
                // of whitespace leaves strApplyDpartments null and is not replaced by the
                // user-rights fallback below, because the string is not empty.
                valueList = document.GetElementsByTagName("performed_by");
                if (valueList != null && valueList.Item(0) != null)
                {
                    applyDpartmentsValue = valueList.Item(0).InnerText;
                    if (applyDpartmentsValue.Trim() != "")
                    {
                        // Split keeps empty entries, so "A,,B" yields three items with an empty
                        // middle one, and all three go to GenSubSQL.
                        if (applyDpartmentsValue.Contains(","))
                            strApplyDpartments = applyDpartmentsValue.Split(',');
                        else
                        {
                            strApplyDpartments = new string[1];
                            strApplyDpartments[0] = applyDpartmentsValue;
                        }
                    }
                }

                // When no performed_by value was sent, the departments granted to the user in
                // user_id are used instead. With neither tag present, the list becomes an empty
                // array rather than null.
                if (string.IsNullOrEmpty(applyDpartmentsValue))
                {
                    valueList = document.GetElementsByTagName("user_id");
                    if (valueList != null && valueList.Item(0) != null)
                    {
                        string userid = valueList.Item(0).InnerText;
                        if (userid != "")
                        {
                            Login login = new Login(this.DbType);
                            DataTable tableRight = login.GetUserRight(userid); //返回用户授权所检查科室
                            if (tableRight != null)
                            {
                                DataRowCollection collectionRight = tableRight.Rows;
                                foreach (DataRow row in collectionRight)
                                {
                                    // ArrayList.Contains compares strings by value, so a dept_code
                                    // that appears in several rights rows is added only once.
                                    if (!arrayList.Contains(row["dept_code"].ToString()))
                                        arrayList.Add(row["dept_code"].ToString());
                                }
                            }
                        }
                    }
                    strApplyDpartments = new string[arrayList.Count];
                    for (int j = 0; j < arrayList.Count; j++)
                    {
                        strApplyDpartments[j] = arrayList[j].ToString();
                    }
                }
                // The performed_by clause is appended without checking what GenSubSQL returned, so
                // this query always carries a department condition.
                string subSQL = GenSubSQL(strApplyDpartments, tablePara);
                param += " and performed_by in(" + subSQL + ")";

                // exam_date_time is read as "start,end", and either side may be blank to leave
                // that bound open. For example, "start," adds only EXAM_DATE_TIME>=, and a value
                // with no comma adds no date condition at all.
                valueList = document.GetElementsByTagName("exam_date_time");
                if (valueList != null && valueList.Item(0) != null)
                {
                    string strExamDate = valueList.Item(0).InnerText;
                    if (strExamDate.Contains(","))
                    {
                        if (strExamDate.Split(',')[0].Trim()!="")
                        {
                            // The name is built from Rows.Count before the row is added, so the
                            // clause and the row agree. With 2 rows present, both use @param2 and
                            // the table grows to 3 rows.
                            param += " and EXAM_DATE_TIME>=@param" + tablePara.Rows.Count;
                            tablePara.Rows.Add("@param" + tablePara.Rows.Count, strExamDate.Split(',')[0]);
                        }
                        if (strExamDate.Split(',')[1].Trim()!="")
                        {
                            param += " and EXAM_DATE_TIME<=@param" + tablePara.Rows.Count;
                            tablePara.Rows.Add("@param" + tablePara.Rows.Count, strExamDate.Split(',')[1]);
                        }
                    }
                }

                // A list such as "1,2" becomes an in(...) test through GenSubSQL, a single value
                // becomes an equality, and an empty value adds nothing.
                valueList = document.GetElementsByTagName("result_status");
                if (valueList != null && valueList.Item(0) != null)
                {
                    string record_status = valueList.Item(0).InnerText;
                    if (record_status.Contains(","))
                    {
                        string[] recordstatus = record_status.Split(',');
                        string substatus = "";
                        substatus = GenSubSQL(recordstatus, tablePara);
                        if (!string.IsNullOrEmpty(substatus))
                            param += " and RESULT_STATUS in (" + substatus + ")";
                    }
                    else if (record_status != "")
                    {
                        param += " and RESULT_STATUS =@param" + tablePara.Rows.Count;
                        tablePara.Rows.Add("@param" + tablePara.Rows.Count, record_status);
                    }
                }

                // consultation_status follows the same rules as result_status: a list, a single
                // value, or nothing when the value is empty.
                valueList = document.GetElementsByTagName("consultation_status");
                if (valueList != null && valueList.Item(0) != null)
                {
                    string st = valueList.Item(0).InnerText;
                    if (st.Contains(","))
                    {
                        string[] report = st.Split(',');
                        string subReport = "";
                        subReport = GenSubSQL(report, tablePara);
                        if (!string.IsNullOrEmpty(subReport))
                            param += " and CONSULTATION_STATUS in(" + subReport + ")";
                    }
                    else if (st != "")
                    {
                        param += " and CONSULTATION_STATUS=@param" + tablePara.Rows.Count;
                        tablePara.Rows.Add("@param" + tablePara.Rows.Count, st);
                    }
                }

                valueList = document.GetElementsByTagName("patient_id");
                if (valueList != null && valueList.Item(0) != null)
                {
                    string patientId = valueList.Item(0).InnerText;
                    if (patientId != "")
                    {
                        param += " and p.patient_id=@param" + tablePara.Rows.Count;
                        tablePara.Rows.Add("@param" + tablePara.Rows.Count, patientId);
                    }
                }

                // dept_name is matched against the REQ_DEPT column, with the same handling of
                // lists, single values and empty input.
                valueList = document.GetElementsByTagName("dept_name");
                if (valueList != null && valueList.Item(0) != null)
                {
                    string deptValue = valueList.Item(0).InnerText;
                    if (deptValue.Contains(","))
                    {
                        string[] strReqDepts = deptValue.Split(',');
                        string subReqDept = "";
                        subReqDept = GenSubSQL(strReqDepts, tablePara);
                        if (!string.IsNullOrEmpty(subReqDept))
                            param += " and REQ_DEPT in(" + subReqDept + ")";
                    }
                    else if (deptValue != "")
                    {
                        param += " and REQ_DEPT=@param" + tablePara.Rows.Count;
                        tablePara.Rows.Add("@param" + tablePara.Rows.Count, deptValue);
                    }
                }

                valueList = document.GetElementsByTagName("upload_status");
                if (valueList != null && valueList.Item(0) != null)
                {
                    string uploadStatus = valueList.Item(0).InnerText;
                    if (uploadStatus != "")
                    {
                        // The value UNUPLOADED also matches rows whose upload_status is null. Any
                        // other non-empty value is a plain equality.
                        if (uploadStatus == "UNUPLOADED")
                        {
                            param += " and (upload_status=@param" + tablePara.Rows.Count + " or upload_status is null)";
                            tablePara.Rows.Add("@param" + tablePara.Rows.Count, uploadStatus);
                        }
                        else
                        {
                            param += " and upload_status=@param" + tablePara.Rows.Count;
                            tablePara.Rows.Add("@param" + tablePara.Rows.Count, uploadStatus);
                        }
                    }
                }

                valueList = document.GetElementsByTagName("patient_name");
                if (valueList != null && valueList.Item(0) != null)
                {
                    string patientName = valueList.Item(0).InnerText;
                    if (patientName != "")
                    {
                        // A fixed parameter name is used here instead of a numbered one. Because
                        // the name is wrapped in % wildcards, the text matches anywhere within
                        // patient_name.
                        param += " and patient_name like @patient_name";
                        tablePara.Rows.Add("@patient_name", "%"+patientName+ "%");

                    }
                }

                // The paging values arrive as text in the XML, and Convert.ToInt32 throws
                // FormatException on non-numeric input. pageCount defaults to 100 rows when its
                // tag is absent.
                int currentPageIndex = 0;
                valueList = document.GetElementsByTagName("currentPageIndex");
                if (valueList != null && valueList.Item(0) != null)
                {
                    currentPageIndex = Convert.ToInt32(valueList.Item(0).InnerText);
                }

                int pageCount = 100;
                valueList = document.GetElementsByTagName("pageCount");
                if (valueList != null && valueList.Item(0) != null)
                {
                    pageCount = Convert.ToInt32(valueList.Item(0).InnerText);
                }
                // This is the row offset of the requested page. Page 1 gives 0, and page 3 with
                // pageCount 100 gives 100 * (3 - 1) = 200.
                int index = currentPageIndex == 1 ? 0 : pageCount * (currentPageIndex - 1);
                // The order by clause is appended to the filter itself, so it ends up wherever the
                // template places {0}.
                param += " order by priority,EXAM_DATE_TIME desc";
                return helper.Query(string.Format(sql, param, index, pageCount), tablePara);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 执行检查更改状态
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public int UpdateExamRecord(List<string> list)
        {
            // All statements in the list go to the helper together in one ExecuteSqlTran call, and
            // its integer result is returned unchanged.
            return helper.ExecuteSqlTran(list);
        }

        public string GetRecordStatus(string examId)
        {
            // examId passes through EscapeSqlLiteral and is then formatted into the template as
            // text rather than bound as a parameter. Convert.ToString turns a null scalar into an
            // empty string.
            return Convert.ToString(helper.GetSingle(string.Format(SqlContext.GetRecordStatus, EscapeSqlLiteral(examId))));
        }

        /// <summary>
        /// Uses the same performed_by, order_date_time, req_dept, patient_name and patient_id rules
        /// as DataRegister, but with no paging or sorting. It returns the single value from the
        /// DataRegisterCount template as a string.
        /// </summary>
        public string DataRegisterCount(string xml)
        {

            string sql = SqlContext.DataRegisterCount;
            string param = "";
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            if (document != null)
            {
                ArrayList arrayList = new ArrayList();
                // The parameter table is created after the XML loads, so it is shared only by the
                // conditions below and the final GetSingle call.
                DataTable tablePara = CustomerDataTable.GetDataTable();
                string[] strApplyDpartments = null;
                XmlNodeList valueList = null;
                string applyDpartmentsValue = "";
                valueList = document.GetElementsByTagName("performed_by");
                if (valueList != null && valueList.Item(0) != null)
                {
                    applyDpartmentsValue = valueList.Item(0).InnerText;
                    if (applyDpartmentsValue.Trim() != "")
                    {
                        if (applyDpartmentsValue.Contains(","))
                            strApplyDpartments = applyDpartmentsValue.Split(',');
                        else
                        {
                            strApplyDpartments = new string[1];
                            strApplyDpartments[0] = applyDpartmentsValue;
                        }
                    }
                }
                // There is no user-rights fallback here: without performed_by the list stays null.
                // The clause is added only when GenSubSQL returns a non-empty string.
                string subSQL = GenSubSQL(strApplyDpartments, tablePara);
                if (!string.IsNullOrEmpty(subSQL))
                    param += " and performed_by in(" + subSQL + ")";

                // Both ends must be non-blank here, unlike exam_date_time in the paged terminal
                // query. "start," or ",end" adds no date condition at all.
                valueList = document.GetElementsByTagName("order_date_time");
                if (valueList != null && valueList.Item(0) != null)
                {
                    string orderDatetime = valueList.Item(0).InnerText;
                    if (orderDatetime.Contains(","))
                    {
                        if (orderDatetime.Split(',')[0].Trim() != "")
                        {
                            if (orderDatetime.Split(',')[1].Trim() != "")
                            {
                                param += " and order_date_time>=@param" + tablePara.Rows.Count;
                                tablePara.Rows.Add("@param" + tablePara.Rows.Count, orderDatetime.Split(',')[0]);
                                param += " and order_date_time<=@param" + tablePara.Rows.Count;
                                tablePara.Rows.Add("@param" + tablePara.Rows.Count, orderDatetime.Split(',')[1]);
                            }
                        }
                    }
                }
                // For req_dept, a comma list becomes an in(...) test on REQ_DEPT, a single value
                // becomes an equality, and an empty value adds nothing.
                valueList = document.GetElementsByTagName("req_dept");
                if (valueList != null && valueList.Item(0) != null)
                {
                    string reqDpartmentsValue = valueList.Item(0).InnerText;
                    if (reqDpartmentsValue.Contains(","))
                    {
                        string[] strReqDepts = reqDpartmentsValue.Split(',');
                        string subReqDept = "";
                        subReqDept = GenSubSQL(strReqDepts, tablePara);
                        if (!string.IsNullOrEmpty(subReqDept))
                            param += " and REQ_DEPT in(" + subReqDept + ")";
                    }
                    else
                        if (reqDpartmentsValue != "")
                        {
                            // The clause and the parameter row share one line. The row count is
                            // read before Add, so both use the same @param number.
                            param += " and REQ_DEPT=@param" + tablePara.Rows.Count; tablePara.Rows.Add("@param" + tablePara.Rows.Count, reqDpartmentsValue);
                        }
                }
                valueList = document.GetElementsByTagName("patient_name");
                if (valueList != null && valueList.Item(0) != null)
                {
                    string patientName = valueList.Item(0).InnerText;
                    if (patientName != "")
                    {
                        param += " and patient_name like @patient_name";
                        tablePara.Rows.Add("@patient_name", "%" + patientName + "%");

                    }
                }
                valueList = document.GetElementsByTagName("patient_id");
                if (valueList != null && valueList.Item(0) != null)
                {
                    string patientId = valueList.Item(0).InnerText;
                    if (patientId != "")
                    {
                        param += " and patient_id=@param" + tablePara.Rows.Count;
                        tablePara.Rows.Add("@param" + tablePara.Rows.Count, patientId);
                    }
                }
                // The filter is the only format argument. Convert.ToString yields an empty string
                // if the helper returns null.
                return Convert.ToString(helper.GetSingle(string.Format(sql, param), tablePara));
            }
            return "error: xml is null";

        }

        /// <summary>
        /// 根据条件走数据登记
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public DataTable DataRegister(string xml)
        {
            // Applies the same XML conditions as DataRegisterCount, then paging and an optional
            // Sort tag. The filter with its order by clause, the offset and the page size are
            // formatted into the DataRegister template.
            string sql = SqlContext.DataRegister;
            string param = "";
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            if (document != null)
            {
                ArrayList arrayList = new ArrayList();
                DataTable tablePara = CustomerDataTable.GetDataTable();
                string[] strApplyDpartments = null;
                XmlNodeList valueList = null;
                string applyDpartmentsValue = "";
                valueList = document.GetElementsByTagName("performed_by");
                if (valueList != null && valueList.Item(0) != null)
                {
                    applyDpartmentsValue = valueList.Item(0).InnerText;
                    if (applyDpartmentsValue.Trim() != "")
                    {
                        if (applyDpartmentsValue.Contains(","))
                            strApplyDpartments = applyDpartmentsValue.Split(',');
                        else
                        {
                            strApplyDpartments = new string[1];
                            strApplyDpartments[0] = applyDpartmentsValue;
                        }
                    }
                }
                {
                    // The bare braces only limit the scope of subSQL. The clause is added only
                    // when GenSubSQL returns something other than an empty string.
                    string subSQL = GenSubSQL(strApplyDpartments, tablePara);
                    if (subSQL != "")
                        param += " and performed_by in(" + subSQL + ")";
                }

                valueList = document.GetElementsByTagName("order_date_time");
                if (valueList != null && valueList.Item(0) != null)
                {
                    string orderDatetime = valueList.Item(0).InnerText;
                    if (orderDatetime.Contains(","))
                    {
                        // Both ends of the range are required, exactly as in DataRegisterCount; a
                        // blank on either side drops the whole date condition.
                        if (orderDatetime.Split(',')[0].Trim() != "")
                        {
                            if (orderDatetime.Split(',')[1].Trim() != "")
                            {
                                param += " and order_date_time>=@param" + tablePara.Rows.Count;
                                tablePara.Rows.Add("@param" + tablePara.Rows.Count, orderDatetime.Split(',')[0]);
                                param += " and order_date_time<=@param" + tablePara.Rows.Count;
                                tablePara.Rows.Add("@param" + tablePara.Rows.Count, orderDatetime.Split(',')[1]);
                            }
                        }
                    }
                }

                valueList = document.GetElementsByTagName("req_dept");
                if (valueList != null && valueList.Item(0) != null)
                {
                    string reqDpartmentsValue = valueList.Item(0).InnerText;
                    if (reqDpartmentsValue.Contains(","))
                    {
                        string[] strReqDepts = reqDpartmentsValue.Split(',');
                        string subReqDept = "";
                        subReqDept = GenSubSQL(strReqDepts, tablePara);
                        if (!string.IsNullOrEmpty(subReqDept))
                            param += " and REQ_DEPT in(" + subReqDept + ")";
                    }
                    else
                        if (reqDpartmentsValue != "")
                        {
                            param += " and REQ_DEPT=@param" + tablePara.Rows.Count; tablePara.Rows.Add("@param" + tablePara.Rows.Count, reqDpartmentsValue);
                        }
                }
                valueList = document.GetElementsByTagName("patient_name");
                if (valueList != null && valueList.Item(0) != null)
                {
                    string patientName = valueList.Item(0).InnerText;
                    if (patientName != "")
                    {
                        param += " and patient_name like @patient_name";
                        tablePara.Rows.Add("@patient_name", "%" + patientName + "%");

                    }
                }

                valueList = document.GetElementsByTagName("patient_id");
                if (valueList != null && valueList.Item(0) != null)
                {
                    string patientId = valueList.Item(0).InnerText;
                    if (patientId != "")
                    {
                        param += " and patient_id=@param" + tablePara.Rows.Count;
                        tablePara.Rows.Add("@param" + tablePara.Rows.Count, patientId);
                    }
                }

                // The paging values are read as in GetDataToTerminalByPageIndex, with pageCount
                // defaulting to 100. Non-numeric text makes Convert.ToInt32 throw.
                int currentPageIndex = 0;
                valueList = document.GetElementsByTagName("currentPageIndex");
                if (valueList != null && valueList.Item(0) != null)
                {
                    currentPageIndex = Convert.ToInt32(valueList.Item(0).InnerText);
                }

                int pageCount = 100;
                valueList = document.GetElementsByTagName("pageCount");
                if (valueList != null && valueList.Item(0) != null)
                {
                    pageCount = Convert.ToInt32(valueList.Item(0).InnerText);
                }

                // This is the default order. A Sort value replaces only the part after
                // priority_code, which always stays the first sort key.
                string order = " order by priority_code,order_date_time desc";
                valueList = document.GetElementsByTagName("Sort");
                // The pattern admits only word characters, whitespace, commas and dots. So
                // "exam_date_time desc, patient_id" is accepted, while text containing quotes,
                // parentheses or semicolons keeps the default order.
                if (valueList != null && valueList.Item(0) != null && valueList.Item(0).InnerText != ""
                    && Regex.IsMatch(valueList.Item(0).InnerText, @"^[\w\s,\.]+$"))
                {
                    order = "  order by  priority_code," + valueList.Item(0).InnerText;
                }
                // Offset example: currentPageIndex 2 with pageCount 50 gives 50 * (2 - 1) = 50.
                int index = currentPageIndex == 1 ? 0 : pageCount * (currentPageIndex - 1);
                param += order;
                return helper.Query(string.Format(sql, param, index, pageCount), tablePara);
            }
            return null;
        }

        public DataTable DataRegisterByExamId(string exam_id)
        {
           DataTable tablePara = CustomerDataTable.GetDataTable();
           // exam_id is a comma-separated list, and a null value throws NullReferenceException at
           // Split. GenSubSQL runs with tablePara before Query is invoked, so anything it adds to
           // the table is in place when the query executes.
           return helper.Query(string.Format(SqlContext.DataRegisterByExamId, GenSubSQL(exam_id.Split(','), tablePara)), tablePara);
        }

        public int UpdateExamMaster_Rv_Sv( string sv1, string sv2, string rv5, string rv6,string examid)
        {
            // The parameter names are fixed and must match those in the UpdateExamMaster_Rv_Sv
            // statement. All five values are bound as strings, and the helper's ExecuteSql result
            // is returned.
            DataTable tablePara = CustomerDataTable.GetDataTable();
            tablePara.Rows.Add("@sv1", sv1);
            tablePara.Rows.Add("@sv2", sv2);
            tablePara.Rows.Add("@rv5", rv5);
            tablePara.Rows.Add("@rv6", rv6);
            tablePara.Rows.Add("@examid", examid);
            return helper.ExecuteSql(SqlContext.UpdateExamMaster_Rv_Sv, tablePara);
        }
    }
}
