/*
 * Reads and writes exam and collection records by pairing statement text from SqlContext with
 * small parameter tables, each built by CustomerDataTable.GetDataTable and filled with one
 * name/value row per parameter, and passing them to the instance's helper. The two write methods,
 * Assign and InsertCollectionData, queue several statements with matching parameter tables in two
 * parallel lists and submit them in one ExecuteSqlTran call. Both turn a non-negative result into
 * 1 and a negative one into -1. The read methods run one query or scalar each, and
 * GetCollectionData picks its query template from the instance's DbType string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using IXSANIX.Core.Data;
using System.Data.Common;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public partial class UcSearch
    {
        #region UserLogin Page
        /// <summary>
        /// 获取check的状态
        /// </summary>
        /// <param name="examId"></param>
        /// <returns></returns>
        public string GetConsultationStatus(string examId)
        {
            // Each row added to this table pairs a parameter name with its value, so the single
            // "@id" row below is the only parameter the scalar query receives.
            DataTable datatable = CustomerDataTable.GetDataTable();
            datatable.Rows.Add(new object[] { "@id", examId });
            // The direct cast means the scalar must be a string or null; a DBNull or any other
            // type returned by GetSingle throws InvalidCastException here instead of producing a
            // status.
            return (string)this.helper.GetSingle(SqlContext.GetConsultationStatus, datatable);
        }
        /// <summary>
        /// 分配检测数据
        /// </summary>
        /// <param name="registedExamID"></param>
        /// <param name="examedExamID"></param>
        /// <returns></returns>
        public int Assign(string registedExamID, string examedExamID)
        {
            // The source exam's row is read before any statement is queued, so the values copied
            // into the second statement reflect that row as it stood before this method changes
            // anything.
            DataTable examInfo = GetExamInfoByExamId(examedExamID);
            if (examInfo == null || examInfo.Rows.Count == 0)
            {
                // A missing or empty result for the examined exam id ends the method with -5 and
                // queues nothing, which callers can tell apart from the -1 that a failed batch
                // returns.
                return -5;
            }
            else
            {
                // sqlList and datatableList are parallel: the table at index i holds the
                // parameters for the statement at index i. Each Add to one list must therefore be
                // matched by an Add to the other, in the same order.
                List<string> sqlList = new List<string>();
                List<DataTable> datatableList = new List<DataTable>();
                // The first statement targets the examined exam id and sets result_status to the
                // string "1".
                sqlList.Add(SqlContext.UpdateResultStatusToRegister);
                DataTable datatable = CustomerDataTable.GetDataTable();
                datatable.Rows.Add(new object[] { "@result_status", "1" });
                datatable.Rows.Add(new object[] { "@original_exam_id", examedExamID });
                datatableList.Add(datatable);
                // The second statement writes the examined exam's result fields onto the
                // registered exam id, taking them from the row read above.
                sqlList.Add(SqlContext.UpdateResultStatusToDiagnosedAssign);
                DataTable datatable1 = CustomerDataTable.GetDataTable();
                // Only the first row of examInfo is used. If the lookup returns several rows for
                // one id, the rest are ignored.
                datatable1.Rows.Add(new object[] { "@result_status", examInfo.Rows[0]["result_status"] });
                datatable1.Rows.Add(new object[] { "@report_date_time", examInfo.Rows[0]["report_date_time"] });
                datatable1.Rows.Add(new object[] { "@reporter", examInfo.Rows[0]["reporter"] });
                datatable1.Rows.Add(new object[] { "@technician", examInfo.Rows[0]["technician"] });
                datatable1.Rows.Add(new object[] { "@exam_date_time", examInfo.Rows[0]["exam_date_time"] });
                datatable1.Rows.Add(new object[] { "@diag_result", examInfo.Rows[0]["diag_result"] });
                datatable1.Rows.Add(new object[] { "@consultation_status", examInfo.Rows[0]["consultation_status"] });
                // Here "@original_exam_id" carries the registered id, whereas the first statement
                // bound the same parameter name to the examined id. Each statement reads its own
                // table, so the two values do not collide.
                datatable1.Rows.Add(new object[] { "@original_exam_id", registedExamID });
                datatableList.Add(datatable1);
                // The last statement receives both ids and runs after the two status updates
                // because it is queued third.
                sqlList.Add(SqlContext.UpdateExamIDByExamID);
                DataTable datatable2 = CustomerDataTable.GetDataTable();
                datatable2.Rows.Add(new object[] { "@registed_examid", registedExamID });
                datatable2.Rows.Add(new object[] { "@examed_examid", examedExamID });
                datatableList.Add(datatable2);

                // All three statements go to the helper in a single call. Only the sign of the
                // returned value is inspected: for example, 0 or 3 maps to 1, and -1 maps to -1.
                int flag = this.helper.ExecuteSqlTran(sqlList, datatableList);
                if (flag >= 0)
                {
                    return 1;
                }
                else
                    return -1;
            }
        }
        #endregion
        /// <summary>
        /// 添加采集数据
        /// </summary>
        /// <param name="collectionData"></param>
        /// <returns></returns>
        public int InsertCollectionData(DataTable collectionData, Boolean IsExist, Boolean isOther)
        {
            // The same parallel-list layout as Assign is used. The optional delete comes first,
            // the optional type save comes next, and the insert is always last.
            List<string> sqlList = new List<string>();
            List<DataTable> datatableList = new List<DataTable>();
            DataTable datatable = CustomerDataTable.GetDataTable();
            // A null table, or one with no rows, returns 0 without touching the database.
            // Otherwise only the first row is read, and every column named below must exist in it,
            // because the DataRow indexer throws ArgumentException for an unknown column name.
            if (collectionData != null && collectionData.Rows.Count > 0)
            {
                // Each value goes through ToString, and an empty result becomes a null parameter.
                // A DBNull cell also yields "" from ToString, so both an empty text cell and a
                // database null end up as null.
                datatable.Rows.Add(new object[] { "@appoint_id", (collectionData.Rows[0]["appoint_id"].ToString() == "" ? null : collectionData.Rows[0]["appoint_id"].ToString()) });
                datatable.Rows.Add(new object[] { "@exam_id", (collectionData.Rows[0]["exam_id"].ToString() == "" ? null : collectionData.Rows[0]["exam_id"].ToString()) });
                datatable.Rows.Add(new object[] { "@performed_by", (collectionData.Rows[0]["performed_by"].ToString() == "" ? null : collectionData.Rows[0]["performed_by"].ToString()) });
                datatable.Rows.Add(new object[] { "@exam_class", (collectionData.Rows[0]["exam_class"].ToString() == "" ? null : collectionData.Rows[0]["exam_class"].ToString()) });
                datatable.Rows.Add(new object[] { "@exam_item", (collectionData.Rows[0]["exam_item"].ToString() == "" ? null : collectionData.Rows[0]["exam_item"].ToString()) });
                datatable.Rows.Add(new object[] { "@unit", (collectionData.Rows[0]["unit"].ToString() == "" ? null : collectionData.Rows[0]["unit"].ToString()) });
                datatable.Rows.Add(new object[] { "@mailing_address", (collectionData.Rows[0]["mailing_address"].ToString() == "" ? null : collectionData.Rows[0]["mailing_address"].ToString()) });
                datatable.Rows.Add(new object[] { "@zip_code", (collectionData.Rows[0]["zip_code"].ToString() == "" ? null : collectionData.Rows[0]["zip_code"].ToString()) });
                datatable.Rows.Add(new object[] { "@phone_number", (collectionData.Rows[0]["phone_number"].ToString() == "" ? null : collectionData.Rows[0]["phone_number"].ToString()) });
                datatable.Rows.Add(new object[] { "@age", (collectionData.Rows[0]["age"].ToString() == "" ? null : collectionData.Rows[0]["age"].ToString()) });
                datatable.Rows.Add(new object[] { "@age_unit", (collectionData.Rows[0]["age_unit"].ToString() == "" ? null : collectionData.Rows[0]["age_unit"].ToString()) });
                datatable.Rows.Add(new object[] { "@body_height", (collectionData.Rows[0]["body_height"].ToString() == "" ? null : collectionData.Rows[0]["body_height"].ToString()) });
                datatable.Rows.Add(new object[] { "@body_height_unit", (collectionData.Rows[0]["body_height_unit"].ToString() == "" ? null : collectionData.Rows[0]["body_height_unit"].ToString()) });
                datatable.Rows.Add(new object[] { "@body_weight", (collectionData.Rows[0]["body_weight"].ToString() == "" ? null : collectionData.Rows[0]["body_weight"].ToString()) });
                datatable.Rows.Add(new object[] { "@body_weight_unit", (collectionData.Rows[0]["body_weight_unit"].ToString() == "" ? null : collectionData.Rows[0]["body_weight_unit"].ToString()) });
                datatable.Rows.Add(new object[] { "@systolic_pressure", (collectionData.Rows[0]["systolic_pressure"].ToString() == "" ? null : collectionData.Rows[0]["systolic_pressure"].ToString()) });
                datatable.Rows.Add(new object[] { "@diastolic_pressure", (collectionData.Rows[0]["diastolic_pressure"].ToString() == "" ? null : collectionData.Rows[0]["diastolic_pressure"].ToString()) });
                datatable.Rows.Add(new object[] { "@pressure_unit", (collectionData.Rows[0]["pressure_unit"].ToString() == "" ? null : collectionData.Rows[0]["pressure_unit"].ToString()) });
                datatable.Rows.Add(new object[] { "@exam_reason", (collectionData.Rows[0]["exam_reason"].ToString() == "" ? null : collectionData.Rows[0]["exam_reason"].ToString()) });
                datatable.Rows.Add(new object[] { "@doctor_advice", (collectionData.Rows[0]["doctor_advice"].ToString() == "" ? null : collectionData.Rows[0]["doctor_advice"].ToString()) });
                datatable.Rows.Add(new object[] { "@clin_symp", (collectionData.Rows[0]["clin_symp"].ToString() == "" ? null : collectionData.Rows[0]["clin_symp"].ToString()) });
                datatable.Rows.Add(new object[] { "@phys_sign", (collectionData.Rows[0]["phys_sign"].ToString() == "" ? null : collectionData.Rows[0]["phys_sign"].ToString()) });
                datatable.Rows.Add(new object[] { "@relevant_lab_test", (collectionData.Rows[0]["relevant_lab_test"].ToString() == "" ? null : collectionData.Rows[0]["relevant_lab_test"].ToString()) });
                datatable.Rows.Add(new object[] { "@relevant_diag", (collectionData.Rows[0]["relevant_diag"].ToString() == "" ? null : collectionData.Rows[0]["relevant_diag"].ToString()) });
                datatable.Rows.Add(new object[] { "@patient_source", (collectionData.Rows[0]["patient_source"].ToString() == "" ? null : collectionData.Rows[0]["patient_source"].ToString()) });
                datatable.Rows.Add(new object[] { "@visit_id", (collectionData.Rows[0]["visit_id"].ToString() == "" ? null : collectionData.Rows[0]["visit_id"].ToString()) });
                datatable.Rows.Add(new object[] { "@ward_no", (collectionData.Rows[0]["ward_no"].ToString() == "" ? null : collectionData.Rows[0]["ward_no"].ToString()) });
                datatable.Rows.Add(new object[] { "@sickbed_no", (collectionData.Rows[0]["sickbed_no"].ToString() == "" ? null : collectionData.Rows[0]["sickbed_no"].ToString()) });
                // Date columns are parsed with Convert.ToDateTime, which throws FormatException on
                // text it cannot read, and are then formatted as yyyy-MM-dd HH:mm:ss. In a custom
                // .NET format string the colon is the culture's time separator, so some cultures
                // print dots, for example 14.05.09. The Replace call turns that back into
                // 14:05:09. The hyphens are literal characters, so the date part is not affected.
                datatable.Rows.Add(new object[] { "@req_date_time", (collectionData.Rows[0]["req_date_time"].ToString() == "" ? null : Convert.ToDateTime(collectionData.Rows[0]["req_date_time"]).ToString("yyyy-MM-dd HH:mm:ss").Replace(".", ":").ToString()) });
                // Unlike the neighbouring columns, this parameter receives the original cell
                // object rather than its string form when the cell is not empty.
                datatable.Rows.Add(new object[] { "@req_dept_name", (collectionData.Rows[0]["req_dept_name"].ToString() == "" ? null : collectionData.Rows[0]["req_dept_name"]) });
                datatable.Rows.Add(new object[] { "@req_physician", (collectionData.Rows[0]["req_physician"].ToString() == "" ? null : collectionData.Rows[0]["req_physician"].ToString()) });
                datatable.Rows.Add(new object[] { "@req_memo", (collectionData.Rows[0]["req_memo"].ToString() == "" ? null : collectionData.Rows[0]["req_memo"].ToString()) });
                datatable.Rows.Add(new object[] { "@device_id", (collectionData.Rows[0]["device_id"].ToString() == "" ? null : collectionData.Rows[0]["device_id"].ToString()) });
                datatable.Rows.Add(new object[] { "@exam_date_time", (collectionData.Rows[0]["exam_date_time"].ToString() == "" ? null : Convert.ToDateTime(collectionData.Rows[0]["exam_date_time"]).ToString("yyyy-MM-dd HH:mm:ss").Replace(".", ":").ToString()) });
                datatable.Rows.Add(new object[] { "@technician", (collectionData.Rows[0]["technician"].ToString() == "" ? null : collectionData.Rows[0]["technician"].ToString()) });
                datatable.Rows.Add(new object[] { "@report_date_time", (collectionData.Rows[0]["report_date_time"].ToString() == "" ? null : Convert.ToDateTime(collectionData.Rows[0]["report_date_time"]).ToString("yyyy-MM-dd HH:mm:ss").Replace(".", ":").ToString()) });
                datatable.Rows.Add(new object[] { "@reporter", (collectionData.Rows[0]["reporter"].ToString() == "" ? null : collectionData.Rows[0]["reporter"].ToString()) });
                datatable.Rows.Add(new object[] { "@clin_diag", (collectionData.Rows[0]["clin_diag"].ToString() == "" ? null : collectionData.Rows[0]["clin_diag"].ToString()) });
                datatable.Rows.Add(new object[] { "@result_status", (collectionData.Rows[0]["result_status"].ToString() == "" ? null : collectionData.Rows[0]["result_status"].ToString()) });
                datatable.Rows.Add(new object[] { "@custom_1", (collectionData.Rows[0]["custom_1"].ToString() == "" ? null : collectionData.Rows[0]["custom_1"].ToString()) });
                datatable.Rows.Add(new object[] { "@custom_2", (collectionData.Rows[0]["custom_2"].ToString() == "" ? null : collectionData.Rows[0]["custom_2"].ToString()) });
                datatable.Rows.Add(new object[] { "@medicine_history", (collectionData.Rows[0]["medicine_history"].ToString() == "" ? null : collectionData.Rows[0]["medicine_history"].ToString()) });
                datatable.Rows.Add(new object[] { "@patient_statement", (collectionData.Rows[0]["patient_statement"].ToString() == "" ? null : collectionData.Rows[0]["patient_statement"].ToString()) });
                datatable.Rows.Add(new object[] { "@disease_history", (collectionData.Rows[0]["disease_history"].ToString() == "" ? null : collectionData.Rows[0]["disease_history"].ToString()) });
                datatable.Rows.Add(new object[] { "@regist_user_id", (collectionData.Rows[0]["regist_user_id"].ToString() == "" ? null : collectionData.Rows[0]["regist_user_id"].ToString()) });
                datatable.Rows.Add(new object[] { "@regist_date_time", (collectionData.Rows[0]["regist_date_time"].ToString() == "" ? null : Convert.ToDateTime(collectionData.Rows[0]["regist_date_time"]).ToString("yyyy-MM-dd HH:mm:ss").Replace(".", ":").ToString()) });
                datatable.Rows.Add(new object[] { "@order_date_time", (collectionData.Rows[0]["order_date_time"].ToString() == "" ? null : Convert.ToDateTime(collectionData.Rows[0]["order_date_time"]).ToString("yyyy-MM-dd HH:mm:ss").Replace(".", ":").ToString()) });
                datatable.Rows.Add(new object[] { "@severity", (collectionData.Rows[0]["severity"].ToString() == "" ? null : collectionData.Rows[0]["severity"].ToString()) });
                datatable.Rows.Add(new object[] { "@pacemake", (collectionData.Rows[0]["pacemake"].ToString() == "" ? null : collectionData.Rows[0]["pacemake"].ToString()) });
                datatable.Rows.Add(new object[] { "@print_status", (collectionData.Rows[0]["print_status"].ToString() == "" ? null : collectionData.Rows[0]["print_status"].ToString()) });
                datatable.Rows.Add(new object[] { "@reason_statements", (collectionData.Rows[0]["reason_statements"].ToString() == "" ? null : collectionData.Rows[0]["reason_statements"].ToString()) });
                datatable.Rows.Add(new object[] { "@diag_result", (collectionData.Rows[0]["diag_result"].ToString() == "" ? null : collectionData.Rows[0]["diag_result"].ToString()) });
                datatable.Rows.Add(new object[] { "@queue_serial_number", (collectionData.Rows[0]["queue_serial_number"].ToString() == "" ? null : collectionData.Rows[0]["queue_serial_number"].ToString()) });
                datatable.Rows.Add(new object[] { "@call_status", (collectionData.Rows[0]["call_status"].ToString() == "" ? null : collectionData.Rows[0]["call_status"].ToString()) });
                datatable.Rows.Add(new object[] { "@consultation_status", (collectionData.Rows[0]["consultation_status"].ToString() == "" ? null : collectionData.Rows[0]["consultation_status"].ToString()) });
                datatable.Rows.Add(new object[] { "@upload_status", (collectionData.Rows[0]["upload_status"].ToString() == "" ? null : collectionData.Rows[0]["upload_status"].ToString()) });
                datatable.Rows.Add(new object[] { "@export_status", (collectionData.Rows[0]["export_status"].ToString() == "" ? null : collectionData.Rows[0]["export_status"].ToString()) });
                datatable.Rows.Add(new object[] { "@heart_rate", (collectionData.Rows[0]["heart_rate"].ToString() == "" ? null : collectionData.Rows[0]["heart_rate"].ToString()) });
                datatable.Rows.Add(new object[] { "@p_duration", (collectionData.Rows[0]["p_duration"].ToString() == "" ? null : collectionData.Rows[0]["p_duration"].ToString()) });
                datatable.Rows.Add(new object[] { "@pr_interval", (collectionData.Rows[0]["pr_interval"].ToString() == "" ? null : collectionData.Rows[0]["pr_interval"].ToString()) });
                datatable.Rows.Add(new object[] { "@qrs_duration", (collectionData.Rows[0]["qrs_duration"].ToString() == "" ? null : collectionData.Rows[0]["qrs_duration"].ToString()) });
                datatable.Rows.Add(new object[] { "@qt_interval", (collectionData.Rows[0]["qt_interval"].ToString() == "" ? null : collectionData.Rows[0]["qt_interval"].ToString()) });
                datatable.Rows.Add(new object[] { "@qtc_interval", (collectionData.Rows[0]["qtc_interval"].ToString() == "" ? null : collectionData.Rows[0]["qtc_interval"].ToString()) });
                datatable.Rows.Add(new object[] { "@p_axis", (collectionData.Rows[0]["p_axis"].ToString() == "" ? null : collectionData.Rows[0]["p_axis"].ToString()) });
                datatable.Rows.Add(new object[] { "@qrs_axis", (collectionData.Rows[0]["qrs_axis"].ToString() == "" ? null : collectionData.Rows[0]["qrs_axis"].ToString()) });
                datatable.Rows.Add(new object[] { "@t_axis", (collectionData.Rows[0]["t_axis"].ToString() == "" ? null : collectionData.Rows[0]["t_axis"].ToString()) });
                datatable.Rows.Add(new object[] { "@file_guid", (collectionData.Rows[0]["file_guid"].ToString() == "" ? null : collectionData.Rows[0]["file_guid"].ToString()) });
                datatable.Rows.Add(new object[] { "@record_guid", (collectionData.Rows[0]["record_guid"].ToString() == "" ? null : collectionData.Rows[0]["record_guid"].ToString()) });
                datatable.Rows.Add(new object[] { "@priority", (collectionData.Rows[0]["priority"].ToString() == "" ? null : collectionData.Rows[0]["priority"].ToString()) });
                datatable.Rows.Add(new object[] { "@fee", (collectionData.Rows[0]["fee"].ToString() == "" ? null : collectionData.Rows[0]["fee"].ToString()) });
                datatable.Rows.Add(new object[] { "@currency_unit", (collectionData.Rows[0]["currency_unit"].ToString() == "" ? null : collectionData.Rows[0]["currency_unit"].ToString()) });
                datatable.Rows.Add(new object[] { "@consultation_purpose", (collectionData.Rows[0]["consultation_purpose"].ToString() == "" ? null : collectionData.Rows[0]["consultation_purpose"].ToString()) });
                datatable.Rows.Add(new object[] { "@req_consultation_physician", (collectionData.Rows[0]["req_consultation_physician"].ToString() == "" ? null : collectionData.Rows[0]["req_consultation_physician"].ToString()) });
                datatable.Rows.Add(new object[] { "@req_consultation_date_time", (collectionData.Rows[0]["req_consultation_date_time"].ToString() == "" ? null : Convert.ToDateTime(collectionData.Rows[0]["req_consultation_date_time"]).ToString("yyyy-MM-dd HH:mm:ss").Replace(".", ":").ToString()) });
                datatable.Rows.Add(new object[] { "@public_key", (collectionData.Rows[0]["public_key"].ToString() == "" ? null : collectionData.Rows[0]["public_key"].ToString()) });
                datatable.Rows.Add(new object[] { "@digital_signature", (collectionData.Rows[0]["digital_signature"].ToString() == "" ? null : collectionData.Rows[0]["digital_signature"].ToString()) });
                datatable.Rows.Add(new object[] { "@sex", (collectionData.Rows[0]["sex"].ToString() == "" ? null : collectionData.Rows[0]["sex"].ToString()) });
                datatable.Rows.Add(new object[] { "@race", (collectionData.Rows[0]["race"].ToString() == "" ? null : collectionData.Rows[0]["race"].ToString()) });

                // collect_time does not come from the input row. It is the local clock at the
                // moment the parameters are built, formatted and dot-normalised the same way as
                // the other dates.
                datatable.Rows.Add(new object[] { "@collect_time", (DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace(".", ":").ToString()) });
                // collecttype skips the empty-to-null conversion, so an empty or DBNull cell is
                // passed as an empty string. The same raw string is also used as "@type_name" when
                // isOther is set.
                datatable.Rows.Add(new object[] { "@collecttype", collectionData.Rows[0]["collecttype"].ToString() });
                datatable.Rows.Add(new object[] { "@date_of_birth", (collectionData.Rows[0]["date_of_birth"].ToString() == "" ? null : Convert.ToDateTime(collectionData.Rows[0]["date_of_birth"]).ToString("yyyy-MM-dd HH:mm:ss").Replace(".", ":").ToString()) });
                datatable.Rows.Add(new object[] { "@patient_name", (collectionData.Rows[0]["patient_name"].ToString() == "" ? null : collectionData.Rows[0]["patient_name"].ToString()) });

                // When IsExist is true, a delete keyed on exam_id is queued before the insert, so
                // within the batch the old record is removed before the new one is written.
                if (IsExist)
                {
                    //刪除已存在
                    sqlList.Add(SqlContext.DeleteCollectionData);
                    DataTable dDatatable = CustomerDataTable.GetDataTable();
                    // The exam_id here is passed as its plain string, so an empty exam_id is sent
                    // as "" rather than the null that the insert's "@exam_id" parameter would
                    // receive.
                    dDatatable.Rows.Add(new object[] { "@exam_id", collectionData.Rows[0]["exam_id"].ToString() });
                    datatableList.Add(dDatatable);
                }
                // When isOther is true, the collect type name may be saved as well, but only if
                // the existence check below finds no matching row.
                if (isOther)
                {
                    //保存未知的采集类型
                    DataTable typedatatable = CustomerDataTable.GetDataTable();
                    typedatatable.Rows.Add(new object[] { "@type_name", collectionData.Rows[0]["collecttype"].ToString() });
                    // This existence check runs immediately through helper.Exists, before the
                    // batch is submitted, and not as part of the ExecuteSqlTran call. Only when it
                    // returns false are SaveCollectType and its one-row parameter table queued.
                    if (!helper.Exists(SqlContext.CheckCollectTypeExist, typedatatable))
                    {
                        sqlList.Add(SqlContext.SaveCollectType);
                        datatableList.Add(typedatatable);
                    }

                }
                //执行插入采集到数据
                sqlList.Add(SqlContext.InsertCollectionData);
                // The insert's parameter table is added last so that it lines up with
                // InsertCollectionData, the last statement queued in sqlList.
                datatableList.Add(datatable);
                // Depending on the two flags, the batch holds one, two or three statements. As in
                // Assign, any non-negative result returns 1 and a negative one returns -1.
                int flag = this.helper.ExecuteSqlTran(sqlList, datatableList);
                if (flag >= 0)
                {
                    return 1;
                }
                else
                    return -1;
            }
            else
                return 0;

        }
        /// <summary>
        /// 查询采集的数据
        /// </summary>
        /// <param name="sqlCondition"></param>
        /// <returns></returns>
        public DataTable GetCollectionData(string sqlCondition)
        {
            // sqlStr starts empty. If DbType matches none of the three strings tested below, the
            // empty string is what gets passed to Query.
            string sqlStr = "";
            // The comparisons are exact and case-sensitive. "Local" and "oracle" share the _P
            // template, while "sqlserver" uses _S, and a value such as "SqlServer" matches none of
            // them. In every case sqlCondition is inserted as text into the template's {0}
            // placeholder.
            if (DbType == "Local")
                sqlStr = string.Format(SqlContext.GetCollectionData_P, sqlCondition);
            else if (DbType == "sqlserver")
                sqlStr = string.Format(SqlContext.GetCollectionData_S, sqlCondition);
            else if (DbType == "oracle")
                sqlStr = string.Format(SqlContext.GetCollectionData_P, sqlCondition);

            // No parameter table is passed, so anything the condition needs must already be
            // written into the SQL text.
            return this.helper.Query(sqlStr, null);
        }

        public DataTable GetCollectionType()
        {
            // Returns the query result as a DataTable. The query takes no parameters and no
            // caller-supplied text.
            return this.helper.Query(SqlContext.GetCollectionType, null);
        }

        public int GetCollectionCout(string sqlCondition)
        {
            // The caller's condition text is inserted into the count template with string.Format
            // in the same way as in GetCollectionData, but here there is no choice by DbType.
            string sqlStr = string.Format(SqlContext.GetCollectionCout, sqlCondition);
            // Convert.ToInt32 turns a null scalar into 0. A DBNull scalar throws
            // InvalidCastException, and a numeric string such as "12" is parsed to 12.
            return Convert.ToInt32((object)this.helper.GetSingle(sqlStr, null));
        }

        public DataTable GetCountByType()
        {
            // Like GetCollectionType, this runs a fixed query with no parameters and returns its
            // rows as a DataTable.
            return this.helper.Query(SqlContext.GetCountByType, null);
        }
    }
}
