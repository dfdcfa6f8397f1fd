/*
 * Builds and runs the search-screen queries over exam records: a paged list and a matching count
 * for a basic and an advanced search, plus small lookups and status updates keyed by exam or
 * patient id. Each query method creates a fresh parameter table, turns its inputs into SQL
 * condition fragments that each begin with " and ", and adds the matching named values to that
 * table. It then splices the joined fragments into a SqlContext template chosen by DbType and
 * calls helper. A list method and its count partner build their filters the same way, so changing
 * one without the other makes counts disagree with the rows being paged. Returned list rows have
 * diag_result cut down by FilterDiagResult and several age and fee columns removed.
 */
#region

using System;
using System.Data;
using System.Globalization;
using IXSANIX.Core.DbSql;
using IXSANIX.Core.SQLHelper;

#endregion

namespace IXSANIX.Core.DbSql.FunctionModule
{
    /// <summary>
    ///     检索主界面
    /// </summary>
    public partial class UcSearch
    {
        /// <summary>
        ///     获取样本信息列表(不带收费信息)
        /// </summary>
        /// <param name="itemNumber">每页条数</param>
        /// <param name="pageNumber">页数</param>
        /// <param name="order">排序</param>
        /// <param name="flag">满足指定关键字（T为精确查询，F为模糊查询）</param>
        /// <param name="key">关键字名（如patientname）</param>
        /// <param name="value">关键字值</param>
        /// <param name="deptNames">查询获得检查目录（dept_name)</param>
        /// <param name="examClassNames">检验项类别</param>
        /// <param name="dtSearch">检索项</param>
        /// <param name="reqDateTimeStart">申请时间－开始</param>
        /// <param name="reqDateTimeEnd">申请时间－结束</param>
        /// <param name="selectDoctor">用户查询条件中的医生id，包括申请医生，检验医生和审核医生</param>
        /// <param name="reqDept">申请科室</param>
        public DataTable GetExamInfo(int itemNumber, int pageNumber, string order, bool flag, string key,
                                     string value,
                                     string[] deptNames, string[] examClassNames, DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept)
        {
            // Every named value the query uses goes into this table as a (name, value) row, and
            // the table is handed to helper together with the SQL. It is created fresh on each
            // call, so one search's parameters never carry into another.
            DataTable parms = CustomerDataTable.GetDataTable();
            // Row offset for the requested page: page 1 starts at 0, otherwise itemNumber *
            // (pageNumber - 1). For example, 20 rows per page and page 3 give 40. It fills
            // placeholder {1} of the template, while itemNumber fills {2}.
            int startItem = (pageNumber == 1) ? 0 : (itemNumber * (pageNumber - 1));
            // The three GenSubSQL calls receive parms and run before the keyword filter, so any
            // rows they add come first and shift the keyword's placeholder number. Their results
            // are placed inside in(...) lists.
            string subDeptNames = GenSubSQL(deptNames, parms);
            string subExamNames = GenSubSQL(examClassNames, parms);
            string subReqDept = GenSubSQL(reqDept, parms);

            string subKeyVaule = "";
            // A blank or whitespace-only value adds no keyword condition. value must not be null,
            // since Trim is called on it.
            if (value.Trim() != "")
            {
                // flag true produces a contains-style LIKE with the value wrapped in %...%, and
                // flag false produces an equality test.
                if (flag)
                {
                    // The placeholder number is the row count taken before the Add, so it equals
                    // the index the new row gets. With 3 rows already present and key patientname,
                    // the clause reads " and patientname like @Param3", and the row added next is
                    // also named @Param3. The key text goes into the SQL as a column name.
                    subKeyVaule = string.Format(" and {0} like {1}", key,
                                                "@Param" +
                                                (parms.Rows.Count).ToString(CultureInfo.InvariantCulture));
                    parms.Rows.Add("@Param" + parms.Rows.Count, "%" + value + "%");
                }
                else
                {
                    // The exact branch numbers its placeholder the same way, so the two branches
                    // stay interchangeable with respect to the other parameters.
                    subKeyVaule = string.Format(" and {0}={1}", key,
                                                "@Param" +
                                                (parms.Rows.Count).ToString(CultureInfo.InvariantCulture));
                    parms.Rows.Add("@Param" + parms.Rows.Count, value);
                }
            }

             //检验目录查询
                string subDept = "";
                // The department list only becomes a condition when the generated text is not
                // blank.
                if (subDeptNames.Trim() != "")
                {
                    subDept = " and dept_name in(" + subDeptNames + ")";
                }
              //申请科室查询
                string subDeptReq = "";
                // Unlike the other two lists, the requesting-department text is also skipped when
                // it is just two single quotes, so no in('') condition is produced.
                if (subReqDept.Trim() != "" && subReqDept.Trim() != "''" )
                {
                    subDeptReq = " and REQ_DEPT_NAME in(" + subReqDept + ")";
                }

                string subExamClass = "";
                if (subExamNames.Trim() != "")
                {
                    subExamClass = " and Exam_Item_Name in(" + subExamNames + ")";
                }
                string reqTime = "";
                // The date range is applied to exam_date_time, not to a request-time column.
                // GenDateRangSQL is given parms for any values its fragment needs.
                reqTime = GenDateRangSQL("exam_date_time", reqDateTimeStart, reqDateTimeEnd, parms);

                 //获取searchitem 中的某项数据
                 string subSearchItem = "";
                    string subSearchItemValue = "";
                // When dtSearch is null none of this runs, so subSearchItem stays empty and no
                // patient_id test is added at all. A non-null table, even one with zero rows,
                // always gets a patient_id test.
                if (dtSearch != null)
                {
                    for (int i = 0; i < dtSearch.Rows.Count; i++)
                    {
                        // Each dtSearch row is a key/value pair. Every fragment built here ends in
                        // "and ", so the patient_id test appended after the loop completes the
                        // chain.
                        string eq = "=@";
                        // Key RESULT_STATUS with value N becomes an inequality against the fixed
                        // value 4 rather than a match on N.
                        if ("N" == dtSearch.Rows[i]["value"].ToString() && "RESULT_STATUS" ==
                            dtSearch.Rows[i]["key"].ToString())
                        {
                            subSearchItem += " RESULT_STATUS<>@RESULT_STATUS and ";
                            parms.Rows.Add("@RESULT_STATUS", "4");
                        }
                        else if ("DEMOTest" == dtSearch.Rows[i]["value"].ToString() && "DEMOTest" == dtSearch.Rows[i]["key"].ToString())
                         {
                            subSearchItemValue="1";
                         }    
                        else
                        {
                            // Any other key matches its value or a null column. Key PRINT_STATUS
                            // with value 1 gives "(PRINT_STATUS=@PRINT_STATUS or PRINT_STATUS is
                            // null) and " plus a parameter row @PRINT_STATUS = "1". These
                            // parameters are named after the key, not numbered.
                            subSearchItem += "(" + dtSearch.Rows[i]["key"].ToString() + eq + dtSearch.Rows[i]["key"].ToString() + " or " + dtSearch.Rows[i]["key"].ToString() + " is null) and ";
                            parms.Rows.Add("@" + dtSearch.Rows[i]["key"].ToString(), dtSearch.Rows[i]["value"].ToString());
                        }
                    }


                // Example: a single PRINT_STATUS row and no DEMOTest row yield " and
                // (PRINT_STATUS=@PRINT_STATUS or PRINT_STATUS is null) and  patient_id<>'DEMOTest'
                // ".
                if (subSearchItemValue=="")
                {
                    subSearchItem = " and " + subSearchItem + " patient_id<>'DEMOTest' ";
                }
                else
                {
                    subSearchItem = " and " + subSearchItem + "  patient_id='DEMOTest' ";
                }
                }
                

                // selectDoctor is appended verbatim after the other conditions. It must therefore
                // be empty or a complete fragment that carries its own leading connective.
                subSearchItem +=  selectDoctor;


                string sql = "";
                // DbType picks one of three templates. Each is filled with the joined conditions
                // as {0}, the offset as {1}, the page size as {2} and order as {3}. order is
                // inserted exactly as given, with no "order by" added here.
                if (DbType == "Local")
                {
                    sql = string.Format(SqlContext.GetExamInfo, subKeyVaule + subDept + subExamClass + subDeptReq +
                                              reqTime + subSearchItem, startItem,
                                               itemNumber, order);
                }
                else if (DbType == "sqlserver")
                {
                    sql = string.Format(SqlContext.GetExamInfo_S, subKeyVaule + subDept + subExamClass + subDeptReq +
                                              reqTime + subSearchItem, startItem,
                                               itemNumber, order);
                }
                else if (DbType == "oracle")
                {
                    sql = string.Format(SqlContext.GetExamInfo_O, subKeyVaule + subDept + subExamClass + subDeptReq +
                                              reqTime + subSearchItem, startItem,
                                               itemNumber, order);
                }


                // The query runs with the parms table that every fragment builder above filled, so
                // every @ name appearing in sql needs a row there.
                DataTable result = helper.Query(sql, parms);
                // Every non-empty diag_result is rewritten in place through FilterDiagResult
                // before the table is returned.
                for (int i = 0; i < result.Rows.Count; i++)
                {
                    var description = result.Rows[i]["diag_result"];
                    if (description != null && description.ToString() != "")
                    {
                        result.Rows[i]["diag_result"] = FilterDiagResult(description.ToString());
                    }
                }

                    // These four columns are dropped only when the template returned them, so the
                    // method works whether or not the query selects them.
                    if (result.Columns.Contains("age"))
                    {
                        result.Columns.Remove("age");
                    }
                    if (result.Columns.Contains("age_unit_name"))
                    {
                        result.Columns.Remove("age_unit_name");
                    }
                    if (result.Columns.Contains("fee"))
                    {
                        result.Columns.Remove("fee");
                    }
                    if (result.Columns.Contains("CURRENCY_UNIT_NAME"))
                    {
                        result.Columns.Remove("CURRENCY_UNIT_NAME");
                    }
                return result;
        }

        /// <summary>
        /// 过滤诊断结果，不显示数字^HIV,通用描述：不显示‘^’以及之前的信息
        /// </summary>
        public string FilterDiagResult(String result)
        {
            string finalString;
            // Splits the text into lines on CRLF, or on LF when there is no CRLF, and discards
            // empty lines. It drops everything up to and including the first '^' of each line.
            // Every kept line, including the last, is followed by Environment.NewLine.
            try
            {
                finalString = "";
                string[] tempStr = null;
                // CRLF is checked first. Text with only LF is split on LF, and text with neither
                // is treated below as a single line.
                if (result.Contains("\r\n"))
                {
                    tempStr = result.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
                else if (result.Contains("\n"))
                {
                    tempStr = result.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                }
                if (tempStr != null)
                {
                    for (int i = 0; i < tempStr.Length; i++)
                    {
                        // IndexOf returns -1 when a line has no '^', so Remove(0, 0) keeps that
                        // line whole. For "12^abc" the index is 2, so the first 3 characters go
                        // and "abc" is left. As a whole, "A^x\r\nB" becomes "x", newline, "B",
                        // newline.
                        finalString = finalString +
                                      tempStr[i].Remove(0, tempStr[i].IndexOf('^') + 1) +
                                      Environment.NewLine;
                    }
                }
                else
                {
                    // Single-line text gets the same stripping but no trailing newline.
                    finalString = result.Remove(0, result.IndexOf('^') + 1);
                }
                return finalString;
            }
            catch
            {
                // Any exception, such as from a null argument reaching Contains, yields an empty
                // string instead of propagating to the caller.
                return "";
            }
        }
        /// <summary>
        ///     获取样本记录数(不带收费信息)
        /// </summary>
        /// <param name="flag">满足指定关键字（T为精确查询，F为模糊查询）</param>
        /// <param name="key">关键字名（如patientname）</param>
        /// <param name="value">关键字值</param>
        /// <param name="deptNames">指定检查目录（dept_name)</param>
        /// <param name="examClassNames">检验项类别</param>
        /// <param name="dtSearch">检索项</param>
        /// <param name="reqDateTimeStart">申请时间－开始</param>
        /// <param name="reqDateTimeEnd">申请时间－结束</param>
        /// <param name="selectDoctor">用户查询条件中的医生id，包括申请医生，检验医生和审核医生</param>
        /// <param name="reqDept">申请科室</param>
        public int GetExamInfoCount(bool flag, string key, string value, string[] deptNames, string[] examClassNames,//多目录，检验项查询
                                    DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept)
        {
            // Builds the same filter as GetExamInfo from the same inputs, without paging or
            // ordering, so the total matches the rows that GetExamInfo pages through. Parameters
            // are registered in the same order, so placeholder numbers line up with the list
            // query.
            DataTable parms = CustomerDataTable.GetDataTable();
            string subDeptNames = GenSubSQL(deptNames, parms);
            string subExamNames = GenSubSQL(examClassNames, parms);
            //申请科室查询添加
            string subReqDept = GenSubSQL(reqDept, parms);
            string value1 = "";
            // Same keyword rule as GetExamInfo: blank adds nothing, flag true gives a %value%
            // LIKE, flag false gives equality, each with a @Param placeholder numbered from the
            // current row count.
            if (value.Trim() != "")
            {
                if (flag)
                {
                    value1 = string.Format(" and {0} like {1}", key,
                                           "@Param" +
                                           (parms.Rows.Count).ToString(CultureInfo.InvariantCulture));
                    parms.Rows.Add("@Param" + parms.Rows.Count, "%" + value + "%");
                }
                else
                {
                    value1 = string.Format(" and {0}={1}", key,
                                           "@Param" +
                                           (parms.Rows.Count).ToString(CultureInfo.InvariantCulture));
                    parms.Rows.Add("@Param" + parms.Rows.Count, value);
                }
            }
            string dept = "";
            if (subDeptNames.Trim() != "")
            {
                dept = " and dept_name in(" + subDeptNames + ")";
            }
            //申请科室查询
            string reqdept = "";
            // As in the list query, the requesting-department list is skipped when it is blank or
            // an empty quoted literal.
            if (subReqDept.Trim() != "" && subReqDept.Trim() != "''")
            {
                reqdept = " and req_dept_name in(" + subReqDept + ")";
            }

            string examClass = "";
            if (subExamNames.Trim() != "")
            {
                examClass = " and Exam_Item_Name in(" + subExamNames + ")";
            }
            string reqTime = "";
            reqTime = GenDateRangSQL("exam_date_time", reqDateTimeStart, reqDateTimeEnd, parms);// 检验时间检索

            //获取searchitem 中的某项数据
            string subSearchItem = "";
                    string subSearchItemValue = "";
            if (dtSearch != null)
            {
                // Same three-way handling of dtSearch rows as GetExamInfo. RESULT_STATUS with N
                // becomes an inequality against 4, a DEMOTest pair switches the closing patient_id
                // test, and any other key becomes a match-or-null condition.
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    string eq = "=@";
                    if ("N" == dtSearch.Rows[i]["value"].ToString() && "RESULT_STATUS" ==
                        dtSearch.Rows[i]["key"].ToString())
                    {
                        subSearchItem += " RESULT_STATUS<>@RESULT_STATUS and ";
                        parms.Rows.Add("@RESULT_STATUS", "4");
                    }
                    else if ("DEMOTest" == dtSearch.Rows[i]["value"].ToString() && "DEMOTest" == dtSearch.Rows[i]["key"].ToString())
                     {
                         subSearchItemValue = "1";
                     }    
                    else
                    {
                        subSearchItem += "(" + dtSearch.Rows[i]["key"].ToString() + eq + dtSearch.Rows[i]["key"].ToString() + " or " + dtSearch.Rows[i]["key"].ToString() + " is null) and ";
                        parms.Rows.Add("@" + dtSearch.Rows[i]["key"].ToString(), dtSearch.Rows[i]["value"].ToString());
                    }
                }

                if (subSearchItemValue == "")
                {
                    subSearchItem = " and " + subSearchItem + " patient_id<>'DEMOTest' ";
                }
                else
                {
                    subSearchItem = " and " + subSearchItem + " patient_id='DEMOTest' ";
                }
            }
                subSearchItem += selectDoctor;

            string sql = "";
            // All three database types use the single GetExamInfoCount template with only {0}
            // filled, so the branch taken does not change the SQL text.
            if (DbType == "Local")
            {
                sql = string.Format(SqlContext.GetExamInfoCount, 
                    value1 + dept + examClass + reqdept + reqTime + subSearchItem);
            }
            else if (DbType == "sqlserver")
            {
                sql = string.Format(SqlContext.GetExamInfoCount,
                    value1 + dept + examClass + reqdept + reqTime + subSearchItem);
            }
            else if (DbType == "oracle")
            {
                sql = string.Format(SqlContext.GetExamInfoCount,
                    value1 + dept + examClass + reqdept + reqTime + subSearchItem);
            }

            // The scalar returned by the count query is converted with Convert.ToInt32, which
            // turns a null object into 0.
            return Convert.ToInt32(helper.GetSingle(sql, parms));
        }

        /// <summary>
        ///     高级检索下方法
        /// </summary>
        public int GetExamInfoAdvanceSearchCount(string diagnose, string name, string[] devices, string[] examClassNames,
                                                 DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt,
                                                 DataTable rangeMin, DataTable rangeMax)
        {
            // Count partner of GetExamInfoAdvanced. Its filter building is repeated there step for
            // step, so the two must change together.
            DataTable parms = CustomerDataTable.GetDataTable();
            string subDevices = GenSubSQL(devices, parms);
            string subExamNames = GenSubSQL(examClassNames, parms);
            string subName = "";
            string subDiagnose = "";
            // name and diagnose must be non-null. A blank one adds nothing; otherwise each becomes
            // a contains-style LIKE on patient_name or diag_result, with a @Param placeholder
            // numbered from the rows already in parms.
            if (name.Trim() != "")
            {
                subName = string.Format(" and patient_name like {0}",
                                        "@Param" + (parms.Rows.Count));
                parms.Rows.Add("@Param" + parms.Rows.Count, "%" + name + "%");
            }
            if (diagnose.Trim() != "")
            {
                subDiagnose = string.Format(" and diag_result like {0}",
                                            "@Param" + (parms.Rows.Count));
                parms.Rows.Add("@Param" + parms.Rows.Count, "%" + diagnose + "%");
            }

            string devices1 = "";
            // Both the device list and the exam list are skipped when their generated text is
            // blank or an empty quoted literal.
            if (subDevices.Trim() != "''" && subDevices.Trim() != "")
            {
                devices1 = " and device_name in(" + subDevices + ")";
            }


            string examClass = "";
            if (subExamNames.Trim() != "''" && subExamNames.Trim() != "")
            {
                examClass = " and Exam_Item_Name in(" + subExamNames + ")";
            }

            string examDateTime = "";
            // examDt and diagnoseDt must each hold at least two entries, start then end. Exam
            // times filter exam_date_time and diagnosis times filter report_date_time.
            examDateTime = GenDateRangSQL("exam_date_time", examDt[0], examDt[1], parms);
            string diagnoseDateTime = "";
            diagnoseDateTime = GenDateRangSQL("report_date_time", diagnoseDt[0], diagnoseDt[1], parms);

            //获取searchitem 中的某项数据
            string subSearchItem = "";
                    string subSearchItemValue = "";
            if (dtSearch != null)
            {
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // Keys are rewritten before use: a key containing "exam_master." has that
                    // prefix replaced by "p.", so "exam_master.X" becomes "p.X".
                    string lower = dtSearch.Rows[i]["key"].ToString();
                    if (lower.Contains("exam_master."))
                    {
                        lower = lower.Replace("exam_master.","p.");
                    }

                    // The RESULT_STATUS-with-N test uses the rewritten key, while the DEMOTest
                    // test below reads the original key.
                    if ("N" == dtSearch.Rows[i]["value"].ToString() && "RESULT_STATUS" ==
                        lower)
                    {
                        subSearchItem += " RESULT_STATUS<>@RESULT_STATUS and ";
                        parms.Rows.Add("@RESULT_STATUS", "4");
                    }
                    else if ("DEMOTest" == dtSearch.Rows[i]["key"].ToString() && "DEMOTest" == dtSearch.Rows[i]["value"].ToString())
                    {
                        subSearchItemValue = "1";
                    }
                    else if (lower == "RESULT_STATUS")
                    {
                        subSearchItem += " (RESULT_STATUS=@RESULT_STATUS or  RESULT_STATUS is null) and ";
                        parms.Rows.Add("@RESULT_STATUS", dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (lower == "PRINT_STATUS")
                    {
                        subSearchItem += " (PRINT_STATUS=@PRINT_STATUS or  PRINT_STATUS is null) and ";
                        parms.Rows.Add("@PRINT_STATUS", dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (lower == "UPLOAD_STATUS")
                    {
                        subSearchItem += " (UPLOAD_STATUS=@UPLOAD_STATUS or  UPLOAD_STATUS is null) and ";
                        parms.Rows.Add("@UPLOAD_STATUS", dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (lower == "EXPORT_STATUS")
                    {
                        subSearchItem += " (EXPORT_STATUS=@EXPORT_STATUS or  EXPORT_STATUS is null) and ";
                        parms.Rows.Add("@EXPORT_STATUS", dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (lower == "UNDELIVERIED")
                    {
                        subSearchItem += " (UNDELIVERIED=@UNDELIVERIED or  UNDELIVERIED is null) and ";
                        parms.Rows.Add("@UNDELIVERIED", dtSearch.Rows[i]["value"].ToString());
                    }
                    else
                    {
                        // Only the exact key dept_dict.DEPT_NAME loses its table prefix. Other
                        // qualified keys keep theirs in the column reference.
                        if (lower=="dept_dict.DEPT_NAME")
                        {
                            lower = lower.Replace("dept_dict.", "");
                        }
                        // Dots become underscores in the placeholder name so the parameter name
                        // stays a single identifier. Key "p.X" gives "p.X=@p_X and " and a row
                        // named @p_X.
                        subSearchItem += lower + "=@" + lower.Replace(".", "_") +
                                         " and ";
                        parms.Rows.Add("@" + lower.Replace(".", "_"), dtSearch.Rows[i]["value"].ToString());
                    }
                }

                // As in the basic search, the patient_id test closes the and-chain and is added
                // only when dtSearch is non-null.
                if (subSearchItemValue == "")
                {
                    subSearchItem = " and " + subSearchItem + " patient_id<>'DEMOTest' ";
                }
                else
                {
                    subSearchItem = " and " + subSearchItem + " patient_id='DEMOTest' ";
                }
            }



            //获取范围最大值数据
            string subMaxRange ="";
            // Each rangeMax row gives "key<=@key and ". The trailing 1=1 closes the chain, so a
            // non-null but empty table still yields the valid " and  1=1 ".
            if (rangeMax!=null)
            {
                for (int i = 0; i < rangeMax.Rows.Count; i++)
                {
                    subMaxRange = subMaxRange + rangeMax.Rows[i]["key"].ToString() + "<=@" +
                                     rangeMax.Rows[i]["key"].ToString() + " and ";
                    parms.Rows.Add("@" + rangeMax.Rows[i]["key"].ToString(), rangeMax.Rows[i]["value"].ToString());
                }
                subMaxRange = " and " + subMaxRange +" 1=1 ";
            }

            //获取范围最小值数据
            string subMinRange ="";
            if (rangeMin!=null)
            {
                for (int i = 0; i < rangeMin.Rows.Count; i++)
                {
                    // Minimum placeholders get a "1" suffix so that a key present in both range
                    // tables gets distinct parameter names. Key AGE gives "AGE<=@AGE" from
                    // rangeMax and "AGE>=@AGE1" here.
                    subMinRange = subMinRange + rangeMin.Rows[i]["key"].ToString() + ">=@" +
                                     rangeMin.Rows[i]["key"].ToString() + "1 and ";
                    parms.Rows.Add("@" + rangeMin.Rows[i]["key"].ToString() + "1", rangeMin.Rows[i]["value"].ToString());
                }
                subMinRange = " and " + subMinRange + " 1=1 ";
            }
            string sql = "";
            // The fragments are joined in the order name, diagnose, devices, exam class, exam
            // dates, report dates, maximums, minimums, search items. All three branches use the
            // one count template.
            if (DbType == "Local")
            {
                sql = string.Format(SqlContext.GetExamInfoCount, subName + subDiagnose + devices1 + examClass + examDateTime + diagnoseDateTime + subMaxRange + subMinRange + subSearchItem);
            }
            else if (DbType == "sqlserver")
            {
                sql = string.Format(SqlContext.GetExamInfoCount, subName + subDiagnose + devices1 + examClass + examDateTime + diagnoseDateTime + subMaxRange + subMinRange + subSearchItem);
            }
            else if (DbType == "oracle")
            {
                sql = string.Format(SqlContext.GetExamInfoCount, subName + subDiagnose + devices1 + examClass + examDateTime + diagnoseDateTime + subMaxRange + subMinRange + subSearchItem);
            }

            return Convert.ToInt32(helper.GetSingle(sql, parms));
        }
        /// <summary>
        /// 高级检索方法
        /// </summary>
        /// <param name="itemNumber">每页条数</param>
        /// <param name="pageNumber">页码</param>
        /// <param name="order">排序</param>
        /// <param name="diagnose">检索的诊断信息</param>
        /// <param name="name">检索的病人姓名</param>
        /// <param name="devices">选择的仪器</param>
        /// <param name="examClassNames">选择的项目</param>
        /// <param name="dtSearch">一般检索项检出的数据</param>
        /// <param name="examDt">检查日期</param>
        /// <param name="diagnoseDt">诊断日期</param>
        /// <param name="rangeMin">范围最小值检索项的数据</param>
        /// <param name="rangeMax">范围最大值检索项的数据</param>
        public DataTable GetExamInfoAdvanced(int itemNumber, int pageNumber, string order, string diagnose, string name, string[] devices, string[] examClassNames,
            DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt,
            DataTable rangeMin, DataTable rangeMax)
        {
            // Builds the same filter as GetExamInfoAdvanceSearchCount, in the same order and with
            // the same parameter names, then adds paging and ordering.
            DataTable parms= CustomerDataTable.GetDataTable();
            // Offset formula shared with GetExamInfo: for example, page 2 with 50 rows per page
            // starts at row 50.
            int startItem = (pageNumber == 1) ? 0 : (itemNumber * (pageNumber - 1));
            string subDevices = GenSubSQL(devices, parms);
            string subExamNames = GenSubSQL(examClassNames, parms);
            string subName = "";
            string subDiagnose = "";
            if (name.Trim() != "")
            {
                subName = string.Format(" and patient_name like {0}",
                                                "@Param" +
                                                (parms.Rows.Count));
                parms.Rows.Add("@Param" + parms.Rows.Count, "%" + name + "%");
            }
            if (diagnose.Trim() != "")
            {
                subDiagnose = string.Format(" and diag_result like {0}",
                                                "@Param" +
                                                (parms.Rows.Count));
                parms.Rows.Add("@Param" + parms.Rows.Count, "%" + diagnose + "%");
            }

            string devices1 = "";
            if (subDevices.Trim() != "''" && subDevices.Trim() != "")
            {
                devices1 = " and device_name in(" + subDevices + ")";
            }


            string examClass = "";
            if (subExamNames.Trim() != "" && subExamNames.Trim() != "''")
            {
                examClass = " and Exam_Item_Name in(" + subExamNames + ")";
            }

            string examDateTime = "";           
            examDateTime = GenDateRangSQL("exam_date_time", examDt[0], examDt[1], parms);
            string diagnoseDateTime = "";
            diagnoseDateTime = GenDateRangSQL("report_date_time", diagnoseDt[0], diagnoseDt[1], parms);

            //获取searchitem 中的某项数据
            string subSearchItem = "";
                    string subSearchItemValue = "";
            if (dtSearch != null)
            {
                for (int i = 0; i < dtSearch.Rows.Count; i++)
                {
                    // Same key rewriting and row handling as in the advanced count: exam_master.
                    // becomes p., the five status columns match value or null, and other keys get
                    // equality with dots turned into underscores in the parameter name.
                    string lower = dtSearch.Rows[i]["key"].ToString();
                    if (lower.Contains("exam_master."))
                    {
                        lower = lower.Replace("exam_master.", "p.");
                    }

                    if ("N" == dtSearch.Rows[i]["value"].ToString() && "RESULT_STATUS" ==
                        lower)
                    {
                        subSearchItem += " RESULT_STATUS<>@RESULT_STATUS and ";
                        parms.Rows.Add("@RESULT_STATUS", "4");
                    }
                    else if ("DEMOTest" == dtSearch.Rows[i]["key"].ToString() && "DEMOTest" == dtSearch.Rows[i]["value"].ToString())
                    {
                        subSearchItemValue = "1";
                    }
                    else if (lower == "RESULT_STATUS")
                    {
                        subSearchItem += " (RESULT_STATUS=@RESULT_STATUS or  RESULT_STATUS is null) and ";
                        parms.Rows.Add("@RESULT_STATUS", dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (lower == "PRINT_STATUS")
                    {
                        subSearchItem += " (PRINT_STATUS=@PRINT_STATUS or  PRINT_STATUS is null) and ";
                        parms.Rows.Add("@PRINT_STATUS", dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (lower == "UPLOAD_STATUS")
                    {
                        subSearchItem += " (UPLOAD_STATUS=@UPLOAD_STATUS or  UPLOAD_STATUS is null) and ";
                        parms.Rows.Add("@UPLOAD_STATUS", dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (lower == "EXPORT_STATUS")
                    {
                        subSearchItem += " (EXPORT_STATUS=@EXPORT_STATUS or  EXPORT_STATUS is null) and ";
                        parms.Rows.Add("@EXPORT_STATUS", dtSearch.Rows[i]["value"].ToString());
                    }
                    else if (lower == "UNDELIVERIED")
                    {
                        subSearchItem += " (UNDELIVERIED=@UNDELIVERIED or  UNDELIVERIED is null) and ";
                        parms.Rows.Add("@UNDELIVERIED", dtSearch.Rows[i]["value"].ToString());
                    }
                    else
                    {
                        if (lower == "dept_dict.DEPT_NAME")
                        {
                            lower = lower.Replace("dept_dict.", "");
                        }
                        subSearchItem += lower + "=@" + lower.Replace(".", "_") +
                                         " and ";
                        parms.Rows.Add("@" + lower.Replace(".", "_"), dtSearch.Rows[i]["value"].ToString());
                    }
                }

                if (subSearchItemValue == "")
                {
                    subSearchItem = " and " + subSearchItem + " patient_id<>'DEMOTest' ";
                }
                else
                {
                    subSearchItem = " and " + subSearchItem + " patient_id='DEMOTest' ";
                }
            }



            //获取范围最大值数据
            string subMaxRange = "";
            // Range handling matches the count method: "<=@key" for maximums, ">=@key1" for
            // minimums, each chain closed by 1=1.
            if (rangeMax != null)
            {
                for (int i = 0; i < rangeMax.Rows.Count; i++)
                {
                    subMaxRange = subMaxRange + rangeMax.Rows[i]["key"].ToString() + "<=@" +
                                     rangeMax.Rows[i]["key"].ToString() + " and ";
                    parms.Rows.Add("@" + rangeMax.Rows[i]["key"].ToString(), rangeMax.Rows[i]["value"].ToString());
                }
                subMaxRange = " and " + subMaxRange + " 1=1 ";
            }

            //获取范围最小值数据
            string subMinRange = "";
            if (rangeMin != null)
            {
                for (int i = 0; i < rangeMin.Rows.Count; i++)
                {
                    subMinRange = subMinRange + rangeMin.Rows[i]["key"].ToString() + ">=@" +
                                     rangeMin.Rows[i]["key"].ToString() + "1 and ";
                    parms.Rows.Add("@" + rangeMin.Rows[i]["key"].ToString()+"1", rangeMin.Rows[i]["value"].ToString());
                }
                subMinRange = " and " + subMinRange + " 1=1 ";
            }
            string sorder = "";
            // Unlike GetExamInfo, this method prefixes order with " order by ", so callers pass
            // only the column list. An empty order leaves {3} empty.
            if (order != "")
            {
                order = " order by " + order;
            }
            // sorder holds the full SQL text, not an order clause. The template chosen by DbType
            // receives the filter as {0}, the offset as {1}, the page size as {2} and the order
            // clause as {3}.
            if (DbType == "Local")
            {
                sorder = string.Format(SqlContext.GetExamInfo,
                    subName + subDiagnose + devices1 + examClass + examDateTime + diagnoseDateTime + subMaxRange + subMinRange + subSearchItem, startItem,
                                               itemNumber, order);
            }
            else if (DbType == "sqlserver")
            {
                sorder = string.Format(SqlContext.GetExamInfo_S,
    subName + subDiagnose + devices1 + examClass + examDateTime + diagnoseDateTime + subMaxRange + subMinRange + subSearchItem, startItem,
                                               itemNumber, order);
            }
            else if (DbType == "oracle")
            {
                sorder = string.Format(SqlContext.GetExamInfo_O,
    subName + subDiagnose + devices1 + examClass + examDateTime + diagnoseDateTime + subMaxRange + subMinRange + subSearchItem, startItem,
                                               itemNumber, order);
            }


            DataTable result = helper.Query(sorder,parms);
            // Each non-empty diag_result goes through FilterDiagResult, as in the basic list.
            for (int i = 0; i < result.Rows.Count; i++)
            {
                var description = result.Rows[i]["diag_result"];
                if (description != null && description.ToString() != "")
                {
                    result.Rows[i]["diag_result"] = FilterDiagResult(description.ToString());
                }
            }
            // Same column removal as in GetExamInfo, applied only to columns the query actually
            // returned.
            if (result.Columns.Contains("age"))
            {
                result.Columns.Remove("age");
            }
            if (result.Columns.Contains("age_unit_name"))
            {
                result.Columns.Remove("age_unit_name");
            }
            if (result.Columns.Contains("fee"))
            {
                result.Columns.Remove("fee");
            }
            if (result.Columns.Contains("CURRENCY_UNIT_NAME"))
            {
                result.Columns.Remove("CURRENCY_UNIT_NAME");
            }
            return result;
        }

        /// <summary>
        ///  获取待上传的信息
        /// </summary>
        /// <param name="examId">样本号</param>
        public DataTable GetUploadDataInfo(string examId)
        {
            DataTable parms = CustomerDataTable.GetDataTable();
            // Binds the exam id as @exam_id for the UploadDataToNet query, and the method returns
            // that query's rows.
            parms.Rows.Add("@exam_id", examId);
         
            return helper.Query(SqlContext.UploadDataToNet,parms);
        }
        /// <summary>
        ///  检索界面，更新检验指定样本上传状态
        /// </summary>
        /// <param name="examId">样本号</param>
        public int UpdateUploadStatus(string examId)
        {
            DataTable parms = CustomerDataTable.GetDataTable();
            parms.Rows.Add("@exam_id", examId);
            // Returns whatever helper.ExecuteSql yields for the upload-status statement,
            // unchanged.
            return helper.ExecuteSql(SqlContext.UpdateUploadStatus, parms);
        }

        /// <summary>
        /// 检索界面，更新检验指定样本打印状态
        /// </summary>
        /// <param name="examId">样本号</param>
        public int UpdatePrintStatus(string examId)
        {
            DataTable parms = CustomerDataTable.GetDataTable();
            parms.Rows.Add("@exam_id", examId);
            // Same pattern as UpdateUploadStatus, using the print-status statement.
            return helper.ExecuteSql(SqlContext.UpdatePrintStatus, parms);
        }

        /// <summary>
        /// 获取病人基本信息
        /// </summary>
        /// <param name="pid">病人ID</param>
        public DataTable GetPatientBasicInfo(string pid)
        {
            DataTable parms = CustomerDataTable.GetDataTable();
            parms.Rows.Add("@pid", pid);
            // The patient id is bound as @pid, and the rows of GetPatientBasicInfo are returned as
            // they come.
            return helper.Query(SqlContext.GetPatientBasicInfo, parms);
        }
        /// <summary>
        /// 根据监测结果ID获取检验结果的主键GUID
        /// </summary>
        public string GetGuidByExamID(string examid)
        {
            DataTable parms = CustomerDataTable.GetDataTable();
            parms.Rows.Add("@exam_id", examid);
            // The cast leaves a null scalar as null, while a non-null value that is not a string
            // makes the cast throw InvalidCastException.
            return (String)helper.GetSingle(SqlContext.GetGuidByExamID, parms); 
        }
    }
}
