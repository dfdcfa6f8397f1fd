/*
 * Uploads finished local exams to the network side and then clears them out locally. UploadData()
 * loads every local EXAM_MASTER row and filters them by status. For each eligible exam it fetches
 * upload info and pulls the exam's files locally. It then pushes those files out and writes the
 * master record remotely, by insert when no remote row exists and by web-service update otherwise.
 * Only when that write returns a non-empty message are the local files removed and the local rows
 * deleted in one transaction. Every failure is swallowed, so an exam that did not finish stays
 * local and is tried again on the next call.
 */
using System;
using System.Collections.Generic;
using IXSANIX.Core.SQLHelper;
using IXSANIX.Core.AccessData;
using System.Data;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.DataSync
{
    /// <summary>
    /// Pushes finished local exams and their files to the network store, then deletes the local
    /// copies once the server accepts the exam record.
    /// </summary>
    public class PatientDataUpload
    {
        /// <summary>
        /// Both the EXAM_MASTER read in GetExamTable and the delete transaction in DeleteData go
        /// through this one helper, so the exams that are read and the rows that are deleted come
        /// from the same store.
        /// </summary>
        PostgreHelper helper;
        IXSANIX.Core.DbSql.FunctionModule.UcExam exam;
        /// <summary>
        /// Used only by DeleteFile to remove each local path that the download step returned.
        /// </summary>
        AccessFileLocal filelocal;
        /// <summary>
        /// The fields are assigned only here and never replaced, so one instance can run
        /// UploadData() any number of times without carrying state from one exam to the next.
        /// </summary>
        public PatientDataUpload()
        {
            helper = new PostgreHelper();
            filelocal = new AccessFileLocal();
            // The "NetWork" argument selects the network data source for this exam object.
            exam = new IXSANIX.Core.DbSql.FunctionModule.UcExam("NetWork");
        }

        /// <summary>
        /// Scans every local exam row and uploads those whose RESULT_STATUS is "2", "3", "5" or
        /// empty. An exam that throws is skipped and waits for the next call, while the scan goes
        /// on with the remaining exams.
        /// </summary>
        public void UploadData()
        {
            // If loading the table throws, the method returns quietly with nothing uploaded. The
            // caller gets no result code and no exception either way.
            try
            {
                DataTable dataTable = GetExamTable();
                // With zero rows the loop is skipped and the call ends without touching the file
                // or network layers.
                if (dataTable.Rows.Count > 0)
                {
                    // These three holders are overwritten on every row, so no value carries over
                    // from the previous exam.
                    string resultstaus = "";
                    string examid = "";
                    string patientid = "";
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        // DBNull.ToString() returns an empty string, which is how a null column
                        // ends up as "" in these three reads.
                        examid = dataTable.Rows[i]["EXAM_ID"].ToString().Trim();
                        // Trimming lets padded values match: a stored "3 " becomes "3" and is
                        // eligible, while "1" or "4" is passed over.
                        resultstaus = dataTable.Rows[i]["RESULT_STATUS"].ToString().Trim();
                        // The patient id travels with the exam so DeleteData can drop the patient
                        // record once no exam refers to it.
                        patientid = dataTable.Rows[i]["PATIENT_ID"].ToString().Trim();
                        // An empty status is also uploaded, so rows with a null RESULT_STATUS
                        // count as eligible.
                        if (resultstaus == "2" || resultstaus == "3" || resultstaus=="" || resultstaus=="5")
                        {
                            // Partial work is not rolled back when an exam fails midway. For
                            // example, if the files were already uploaded and a date conversion
                            // then throws, the local copies stay and the whole exam is sent again
                            // on the next call.
                            try
                            {
                                // This calls the private overload of the same name, chosen by its
                                // two string arguments.
                                UploadData(examid, patientid);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the first row of the upload info is used. Local data is removed only after the
        /// files are fetched locally, uploaded with a result of 0, and a non-empty message is
        /// returned from the master record write.
        /// </summary>
        private void UploadData(string examId, string patintId)
        {
            // A null or empty result is not an error. The exam is simply left local with no
            // exception, so it is looked up again on every later call.
            DataTable dataTable = AcUcSearch.GetacUcSearchInstance().GetUploadDataInfo(examId);
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                // The name is written as AccessFile.AccessFile because, inside IXSANIX.Core, the
                // bare name AccessFile resolves to the namespace rather than the type.
                AccessFile.AccessFile file = new AccessFile.AccessFile();
                // This empty list is replaced by the out argument. The paths it ends up holding
                // are the local copies that DeleteFile removes later.
                List<string> files = new List<string>();
                // A non-zero return from either file step stops here and leaves the local exam and
                // files in place for a later run.
                if (file.DownloadFilesByExamID(examId, out files) == 0)
                {
                    // Filled by the out argument of UploadFiles. Only the return code of that call
                    // decides whether to go on.
                    List<string> FilesServer = new List<string>();
                    // The locally fetched paths are handed to the upload along with the exam id. A
                    // return of 0 is the only value that lets the master record write happen.
                    if (file.UploadFiles(examId, files, out FilesServer, "Network") == 0)
                    {
                        // Both branches below assign msg, and only a non-empty reply counts as
                        // success further down.
                        string msg = "";
                        // Example: an empty date_of_birth leaves this null, so the remote record
                        // gets no birth date rather than a default date.
                        DateTime? birthTime = null;
                        // Empty strings stand for missing values here. Each nullable field is
                        // converted only when its text is non-empty, otherwise null is passed on.
                        // Non-numeric or non-date text throws out to the caller's catch.
                        if (dataTable.Rows[0]["date_of_birth"].ToString() != "")
                        {
                            // Convert.ToDateTime returns a DateTime column value unchanged and
                            // parses text with the current culture, so text in another date format
                            // throws FormatException up to the caller's catch.
                            birthTime = Convert.ToDateTime(dataTable.Rows[0]["date_of_birth"]);
                        }
                        int? age = null;
                        // Example: "45" becomes 45, while "45 years" throws. If the column holds a
                        // fractional number instead of text, Convert.ToInt32 rounds half to even,
                        // so 44.5 becomes 44 and 45.5 becomes 46.
                        if (dataTable.Rows[0]["age"].ToString() != "")
                        {
                            age = Convert.ToInt32(dataTable.Rows[0]["age"]);
                        }
                        int? height = null;
                        if (dataTable.Rows[0]["body_height"].ToString() != "")
                        {
                            // A value beyond the Int32 range throws OverflowException, which
                            // aborts this exam the same way a parse failure does.
                            height = Convert.ToInt32(dataTable.Rows[0]["body_height"]);
                        }
                        int? weight = null;
                        if (dataTable.Rows[0]["body_weight"].ToString() != "")
                        {
                            // This follows the same rule as height: empty text passes null, and
                            // anything non-numeric or out of range ends this exam's attempt.
                            weight = Convert.ToInt32(dataTable.Rows[0]["body_weight"]);
                        }
                        DateTime? requestTime = null;
                        if (dataTable.Rows[0]["req_date_time"].ToString() != "")
                        {
                            // The parsed request time is passed in the position marked
                            // req_date_time in both master record calls.
                            requestTime = Convert.ToDateTime(dataTable.Rows[0]["req_date_time"]);
                        }
                        DateTime? orderTime = null;
                        if (dataTable.Rows[0]["order_date_time"].ToString() != "")
                        {
                            // The parsed order time is passed in the position marked
                            // order_date_time in both calls.
                            orderTime = Convert.ToDateTime(dataTable.Rows[0]["order_date_time"]);
                        }

                        // The two pressures are converted separately, so one may be null while the
                        // other has a value. The pressure unit is passed as text either way.
                        int? systol = null;
                        if (dataTable.Rows[0]["systolic_pressure"].ToString() != "")
                        {
                            systol = Convert.ToInt32(dataTable.Rows[0]["systolic_pressure"]);
                        }
                        int? diastol = null;
                        if (dataTable.Rows[0]["diastolic_pressure"].ToString() != "")
                        {
                            diastol = Convert.ToInt32(dataTable.Rows[0]["diastolic_pressure"]);
                        }

                        // A missing remote master row means insert through the network access
                        // layer. An existing row is updated through the sync web service instead.
                        DataTable examdata = AcRgExam.GetAcRgExam("Network").GetDataByExamId(examId);
                        // The choice keys on exam id alone. Zero remote rows means insert, and one
                        // or more means update, so a second upload of the same exam always takes
                        // the update path.
                        if (examdata.Rows.Count == 0)
                        {
                            // The insert passes "" as its last argument, while the update passes
                            // the local record_guid there.
                            msg = AcRgExam.GetAcRgExam("Network").InsertExamMasterRow(
                                   dataTable.Rows[0]["exam_id"].ToString(),
                                   dataTable.Rows[0]["appoint_id"].ToString(),
                                   dataTable.Rows[0]["performed_by"].ToString(),
                                   dataTable.Rows[0]["exam_class"].ToString(),
                                   dataTable.Rows[0]["exam_item"].ToString(),
                                   dataTable.Rows[0]["patient_id"].ToString(),
                                   dataTable.Rows[0]["patient_name"].ToString(),
                                   dataTable.Rows[0]["sex"].ToString(),
                                   birthTime,
                                   dataTable.Rows[0]["race"].ToString(),
                                   dataTable.Rows[0]["punit"].ToString(),
                                   dataTable.Rows[0]["pmailingaddress"].ToString(),
                                   dataTable.Rows[0]["pzipcode"].ToString(),
                                   dataTable.Rows[0]["pphonenumber"].ToString(),
                                   age,
                                   dataTable.Rows[0]["age_unit"].ToString(),
                                   height,
                                   dataTable.Rows[0]["body_height_unit"].ToString(),
                                   weight,
                                   dataTable.Rows[0]["body_weight_unit"].ToString(),
                                   systol,
                                   diastol,
                                   dataTable.Rows[0]["pressure_unit"].ToString(),
                                   dataTable.Rows[0]["exam_reason"].ToString(),
                                   dataTable.Rows[0]["clin_symp"].ToString(),
                                   dataTable.Rows[0]["phys_sign"].ToString(),
                                   dataTable.Rows[0]["relevant_lab_test"].ToString(),
                                   dataTable.Rows[0]["relevant_diag"].ToString(),
                                   dataTable.Rows[0]["patient_source"].ToString(),
                                   dataTable.Rows[0]["visit_id"].ToString(),
                                   dataTable.Rows[0]["ward_no"].ToString(),
                                   dataTable.Rows[0]["sickbed_no"].ToString(),
                                   0,
                                   dataTable.Rows[0]["currency_unit"].ToString() == "" ? null : dataTable.Rows[0]["currency_unit"].ToString(),
                                   requestTime, //req_date_time,
                                   dataTable.Rows[0]["req_dept_name"].ToString(),
                                   dataTable.Rows[0]["req_physician"].ToString(),
                                   dataTable.Rows[0]["req_memo"].ToString(),
                                   dataTable.Rows[0]["device_id"].ToString(),
                                   dataTable.Rows[0]["clin_diag"].ToString(),
                                   dataTable.Rows[0]["result_status"].ToString(),
                                   dataTable.Rows[0]["custom_1"].ToString(),
                                   dataTable.Rows[0]["custom_2"].ToString(),
                                   dataTable.Rows[0]["medicine_history"].ToString(),
                                   dataTable.Rows[0]["patient_statement"].ToString(),
                                   dataTable.Rows[0]["disease_history"].ToString(),
                                   dataTable.Rows[0]["regist_user_id"].ToString(),
                                   dataTable.Rows[0]["queue_serial_number"].ToString() == "" ? null : dataTable.Rows[0]["queue_serial_number"].ToString(),
                                   dataTable.Rows[0]["call_status"].ToString() == "" ? null : dataTable.Rows[0]["call_status"].ToString(),
                                   dataTable.Rows[0]["consultation_status"].ToString() == "" ? null : dataTable.Rows[0]["consultation_status"].ToString(),
                                   orderTime, //order_date_time,
                                   dataTable.Rows[0]["pacemake"].ToString(),
                                   dataTable.Rows[0]["file_guid"].ToString(),
                                   IXSANIXDataCenter.Default.User,
                                   dataTable.Rows[0]["req_consultation_date_time"].ToString(),
                                   dataTable.Rows[0]["req_consultation_physician"].ToString(),
                                   dataTable.Rows[0]["consultation_purpose"].ToString(),
                                   dataTable.Rows[0]["priority"].ToString(),
                                   dataTable.Rows[0]["t_axis"].ToString(),
                                   dataTable.Rows[0]["qrs_axis"].ToString(),
                                   dataTable.Rows[0]["p_axis"].ToString(),
                                   dataTable.Rows[0]["qtc_interval"].ToString(),
                                   dataTable.Rows[0]["qt_interval"].ToString(),
                                   dataTable.Rows[0]["qrs_duration"].ToString(),
                                   dataTable.Rows[0]["pr_interval"].ToString(),
                                   dataTable.Rows[0]["p_duration"].ToString(),
                                   dataTable.Rows[0]["heart_rate"].ToString(),
                                   dataTable.Rows[0]["export_status"].ToString(),
                                   dataTable.Rows[0]["upload_status"].ToString(),
                                   dataTable.Rows[0]["diag_result"].ToString(),
                                   dataTable.Rows[0]["reason_statements"].ToString(),
                                   dataTable.Rows[0]["severity"].ToString(),
                                   dataTable.Rows[0]["reporter"].ToString(),
                                   dataTable.Rows[0]["report_date_time"].ToString(),
                                   dataTable.Rows[0]["technician"].ToString(),
                                   dataTable.Rows[0]["exam_date_time"].ToString(),
                                   dataTable.Rows[0]["doctor_advice"].ToString(),
                                   dataTable.Rows[0]["print_status"].ToString(),
                                   "");
                        }
                        else
                        {
                            // Both calls take the same argument list built from row 0 in the same
                            // order. A column added to one call must be added to the other at the
                            // same position. The user argument comes from
                            // IXSANIXDataCenter.Default.User, not from the row, and the fixed 0
                            // sits in the same slot in both.
                            msg = IXSANIXWebServiceConfig.DataSyncUpdate.UpdateExam_Master(
                                  dataTable.Rows[0]["exam_id"].ToString(),
                                   dataTable.Rows[0]["appoint_id"].ToString(),
                                   dataTable.Rows[0]["performed_by"].ToString(),
                                   dataTable.Rows[0]["exam_class"].ToString(),
                                   dataTable.Rows[0]["exam_item"].ToString(),
                                   dataTable.Rows[0]["patient_id"].ToString(),
                                   dataTable.Rows[0]["patient_name"].ToString(),
                                   dataTable.Rows[0]["sex"].ToString(),
                                   birthTime,
                                   dataTable.Rows[0]["race"].ToString(),
                                   dataTable.Rows[0]["punit"].ToString(),
                                   dataTable.Rows[0]["pmailingaddress"].ToString(),
                                   dataTable.Rows[0]["pzipcode"].ToString(),
                                   dataTable.Rows[0]["pphonenumber"].ToString(),
                                   age,
                                   dataTable.Rows[0]["age_unit"].ToString(),
                                   height,
                                   dataTable.Rows[0]["body_height_unit"].ToString(),
                                   weight,
                                   dataTable.Rows[0]["body_weight_unit"].ToString(),
                                   systol,
                                   diastol,
                                   dataTable.Rows[0]["pressure_unit"].ToString(),
                                   dataTable.Rows[0]["exam_reason"].ToString(),
                                   dataTable.Rows[0]["clin_symp"].ToString(),
                                   dataTable.Rows[0]["phys_sign"].ToString(),
                                   dataTable.Rows[0]["relevant_lab_test"].ToString(),
                                   dataTable.Rows[0]["relevant_diag"].ToString(),
                                   dataTable.Rows[0]["patient_source"].ToString(),
                                   dataTable.Rows[0]["visit_id"].ToString(),
                                   dataTable.Rows[0]["ward_no"].ToString(),
                                   dataTable.Rows[0]["sickbed_no"].ToString(),
                                   0,
                                   dataTable.Rows[0]["currency_unit"].ToString() == "" ? null : dataTable.Rows[0]["currency_unit"].ToString(),
                                   requestTime, //req_date_time,
                                   dataTable.Rows[0]["req_dept_name"].ToString(),
                                   dataTable.Rows[0]["req_physician"].ToString(),
                                   dataTable.Rows[0]["req_memo"].ToString(),
                                   dataTable.Rows[0]["device_id"].ToString(),
                                   dataTable.Rows[0]["clin_diag"].ToString(),
                                   dataTable.Rows[0]["result_status"].ToString(),
                                   dataTable.Rows[0]["custom_1"].ToString(),
                                   dataTable.Rows[0]["custom_2"].ToString(),
                                   dataTable.Rows[0]["medicine_history"].ToString(),
                                   dataTable.Rows[0]["patient_statement"].ToString(),
                                   dataTable.Rows[0]["disease_history"].ToString(),
                                   dataTable.Rows[0]["regist_user_id"].ToString(),
                                   dataTable.Rows[0]["queue_serial_number"].ToString() == "" ? null : dataTable.Rows[0]["queue_serial_number"].ToString(),
                                   dataTable.Rows[0]["call_status"].ToString() == "" ? null : dataTable.Rows[0]["call_status"].ToString(),
                                   dataTable.Rows[0]["consultation_status"].ToString() == "" ? null : dataTable.Rows[0]["consultation_status"].ToString(),
                                   orderTime, //order_date_time,
                                   dataTable.Rows[0]["pacemake"].ToString(),
                                   dataTable.Rows[0]["file_guid"].ToString(),
                                   IXSANIXDataCenter.Default.User,
                                   dataTable.Rows[0]["req_consultation_date_time"].ToString(),
                                   dataTable.Rows[0]["req_consultation_physician"].ToString(),
                                   dataTable.Rows[0]["consultation_purpose"].ToString(),
                                   dataTable.Rows[0]["priority"].ToString(),
                                   dataTable.Rows[0]["t_axis"].ToString(),
                                   dataTable.Rows[0]["qrs_axis"].ToString(),
                                   dataTable.Rows[0]["p_axis"].ToString(),
                                   dataTable.Rows[0]["qtc_interval"].ToString(),
                                   dataTable.Rows[0]["qt_interval"].ToString(),
                                   dataTable.Rows[0]["qrs_duration"].ToString(),
                                   dataTable.Rows[0]["pr_interval"].ToString(),
                                   dataTable.Rows[0]["p_duration"].ToString(),
                                   dataTable.Rows[0]["heart_rate"].ToString(),
                                   dataTable.Rows[0]["export_status"].ToString(),
                                   dataTable.Rows[0]["upload_status"].ToString(),
                                   dataTable.Rows[0]["diag_result"].ToString(),
                                   dataTable.Rows[0]["reason_statements"].ToString(),
                                   dataTable.Rows[0]["severity"].ToString(),
                                   dataTable.Rows[0]["reporter"].ToString(),
                                   dataTable.Rows[0]["report_date_time"].ToString(),
                                   dataTable.Rows[0]["technician"].ToString(),
                                   dataTable.Rows[0]["exam_date_time"].ToString(),
                                   dataTable.Rows[0]["doctor_advice"].ToString(),
                                   dataTable.Rows[0]["print_status"].ToString(),
                                   dataTable.Rows[0]["record_guid"].ToString());
                        }
                        // Any non-empty message is taken as success; the message content is not
                        // checked. Deleting files before the rows means a failed row delete can
                        // leave rows whose files are gone.
                        if (msg != string.Empty)
                        {
                            // Only the local paths from the download step are removed. If
                            // RemoveFile throws, the exception skips DeleteData and the rows stay
                            // for the next run.
                            DeleteFile(files);
                            // The transaction result is not checked here. If the delete fails, the
                            // exam stays eligible, and the next call uploads it again through the
                            // update branch, because the remote row now exists.
                            DeleteData(examId, patintId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes each file path returned by the local download step.
        /// </summary>
        private void DeleteFile(List<string> FileNames)
        {
            // An empty list removes nothing, and removal stops at the first path that throws.
            foreach (var file in FileNames)
            {
                filelocal.RemoveFile(file);
            }
        }

        /// <summary>
        /// Deletes every history row for the exam, then the exam record itself, then the patient,
        /// all in one transaction. The PATIENT_INFO row is removed by patient id only when no
        /// other exam still uses that patient.
        /// </summary>
        private int DeleteData(string examId, string PatientID)
        {
            // The exam record delete text comes from SqlContext. It receives the same @examid
            // parameter table as the history deletes.
            string sql = IXSANIX.Core.DbSql.SqlContext.DeleteRecordByExamID;
            // Each row of this table is one name/value pair, with the parameter name first and its
            // value second.
            DataTable _parm = IXSANIX.Core.DbSql.CustomerDataTable.GetDataTable();
            _parm.Rows.Add(new object[] { "@examid", examId });

            // The NOT EXISTS check runs inside the same transaction after the exam record delete,
            // so the exam being removed no longer counts. Example: a patient with two local exams
            // is kept after the first upload and removed after the second.
            string sqlpatient = "delete from PATIENT_INFO where PATIENT_ID=@PATIENT_ID and not exists (select 1 from EXAM_MASTER where PATIENT_ID=@PATIENT_ID)";
            DataTable patientparm = IXSANIX.Core.DbSql.CustomerDataTable.GetDataTable();
            // The patient id arrives already trimmed from UploadData().
            patientparm.Rows.Add(new object[] { "@PATIENT_ID", PatientID });
          
            // These two lists are parallel, so statement i runs with parameter table i. Any
            // statement added must be paired with exactly one parameter entry.
            List<string> sqllist = new List<string>();
            List<DataTable> paramslist = new List<DataTable>();

            // Twelve history tables are cleared by exam_id. A table with no rows for the exam just
            // deletes nothing.
            sqllist.Add(" delete from exam_diagnosis_history  where exam_id=@examid");
            // The same parameter table is reused for every exam_id statement, and all of them use
            // the @examid name.
            paramslist.Add(_parm);
            sqllist.Add(" delete from exam_disable_history  where exam_id=@examid ");
            paramslist.Add(_parm);
            sqllist.Add(" delete from exam_download_history where  exam_id=@examid ");
            paramslist.Add(_parm);
            sqllist.Add(" delete from exam_export_history   where exam_id=@examid ");
            paramslist.Add(_parm);
            sqllist.Add(" delete from exam_master_item_data where exam_id=@examid ");
            paramslist.Add(_parm);
            sqllist.Add(" delete from exam_measure_history where exam_id=@examid ");
            paramslist.Add(_parm);
            sqllist.Add(" delete from exam_patient_history where exam_id=@examid ");
            paramslist.Add(_parm);
            sqllist.Add("delete from exam_print_history where exam_id=@examid ");
            paramslist.Add(_parm);
            sqllist.Add(" delete from exam_reading_history where exam_id=@examid ");
            paramslist.Add(_parm);
            sqllist.Add(" delete from exam_reason_history where exam_id=@examid ");
            paramslist.Add(_parm);
            sqllist.Add(" delete from exam_savereport_history where exam_id=@examid ");
            paramslist.Add(_parm);
            sqllist.Add(" delete from exam_upload_history where exam_id=@examid ");
            paramslist.Add(_parm);

            // The exam record goes after its history tables, so child rows are gone before their
            // parent.
            sqllist.Add(sql);
            // The exam record delete shares the @examid table with the history deletes.
            paramslist.Add(_parm);

            // The patient delete is added last so that its NOT EXISTS check sees the exam record
            // already gone.
            sqllist.Add(sqlpatient);
            paramslist.Add(patientparm);
           
            // Fourteen statements run together: twelve history deletes, the exam record and the
            // patient. The helper's return code goes back to UploadData, which does not inspect
            // it.
            return helper.ExecuteSqlTran(sqllist, paramslist);
        }
        /// <summary>
        /// Loads every row of EXAM_MASTER. Filtering by status happens afterwards in memory.
        /// </summary>
        private DataTable GetExamTable()
        {
            // Every column of every exam is loaded, though UploadData() reads only EXAM_ID,
            // RESULT_STATUS and PATIENT_ID. Memory use therefore grows with the whole table.
            string sql = "select * from EXAM_MASTER";
            DataTable _table = new DataTable();
            // The table returned by Query is the one kept. The empty table passed in only serves
            // as its argument.
            _table = helper.Query(sql, _table);
            return _table;
        }
    }
}
