/*
 * Uploads a list of exams from a modal progress form while the work runs on a background thread.
 * Each list entry holds two ids joined by '*': the part after the star is looked up on the
 * "Network" side to choose between inserting and merging, and the part before it names the exam
 * whose data and files are read, uploaded and written. After each entry the worker marshals the
 * progress bar and uploaded-count label onto the UI thread with Invoke, and after the last entry
 * it shows a success dialog and closes the form. When an upload succeeds, the local exam record is
 * either deleted, which can also remove patient info, or has its upload status updated. Cancel
 * sets a flag that the worker checks before each entry, and both closing and disposing clear the
 * patient-id table and abort the thread if it is still running.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.IO;
using System.Data.SqlClient;
using IXSANIX.Core.Data;
using System.Collections.Generic;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Error;

namespace IXSANIX.Core.UI
{
    public partial class FormUploadToServer : Form
    {
        /// <summary>
        /// Delegate types used only with Control.Invoke, so that the worker thread can run
        /// ChangeCurrentText, ChangeProgressBarValue and CloseFrm on the UI thread that owns the
        /// controls.
        /// </summary>
        delegate void ChangeCurrentCount(object count);
        delegate void ChangeProgressBar(object count);
        delegate void CloseForm();
        /// <summary>
        /// Worker thread created and started in the constructor, so it exists for the whole life of
        /// the form. FormClosing and Dispose check IsAlive and abort it.
        /// </summary>
        Thread ThUpload;
        /// <summary>
        /// Set by the Cancel button on the UI thread and read by the worker before each entry. An
        /// entry that has already started still runs to completion.
        /// </summary>
        bool CancelUpload = false;
        /// <summary>
        /// Entries have the form "first*second". The first part is the exam id passed to the
        /// per-exam upload, and the second part is the key passed to ExamRecordExists.
        /// </summary>
        List<string> ExamList;
        /// <summary>
        /// Collects patient ids taken out of HsPatientId as their exams are deleted. Items are only
        /// ever added, never removed, so every later deletion checks the whole list again.
        /// </summary>
        ArrayList ArrPatientId = new ArrayList();
        /// <summary>
        /// Maps an exam id to a patient id. The upload only reads it when SelectFlag is "1", taking
        /// out the entry of each deleted exam. Both FormClosing and Dispose clear it.
        /// </summary>
        public Hashtable HsPatientId = new Hashtable();
        /// <summary>
        /// When true, a successful upload deletes the local exam record and its downloaded files.
        /// When false, only the local upload status is updated.
        /// </summary>
        bool UploadAfterDelete;
        /// <summary>
        /// The value "1" turns on the patient-info cleanup after a deletion. Any other value skips
        /// it.
        /// </summary>
        string SelectFlag = "";
        public List<string> PatientIdList;

        /// <summary>
        /// The constructor sets up the controls, stores its arguments, sizes the progress bar to
        /// the list and starts the worker at once. A null examList throws at the Count check,
        /// before the try block. An empty list starts a worker that does nothing, so the form is
        /// never closed automatically.
        /// </summary>
        public FormUploadToServer(List<string> examList,bool uploadAfterDelete,string selectFlag)
        {
            InitializeComponent();

            // With exactly one exam the Cancel button is disabled, so that single upload always
            // runs.
            if (examList.Count == 1)
            {
                btnCancel.Enabled = false;
            }

            ExamList = examList;
            SelectFlag = selectFlag;
            this.UploadAfterDelete = uploadAfterDelete;
            try
            {
                // Replaces the designer's Maximum of 100000 with the exam count, so the 1-based
                // counter the worker reports fits the bar exactly. For example, with 3 exams the
                // bar is full when the third one reports 3.
                this.pbUpload.Maximum = examList.Count;

                lblWaitUploadCount.Text = examList.Count.ToString();

                // The thread starts before the form is shown, so the worker can already be running
                // while the window is still being created.
                ThUpload = new Thread(new ThreadStart(UploadData));
                ThUpload.Start();
            }
            catch (Exception ex)
            {
                // Only a failure in sizing the bar, filling the label or starting the thread lands
                // here. The error is reported, and the form stays open with no worker running.
                ErrorProcessing.ProcessError(Resources.UcSearchRetrieveRes.FileUploadFail, ex.ToString());
            }
        }

        /// <summary>
        /// Clears the patient-id table and aborts a live worker before the usual component
        /// disposal. This repeats the FormClosing cleanup for the case where the form is disposed
        /// without closing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (HsPatientId != null)
            {
                HsPatientId.Clear();
            }
            // ThUpload is assigned in the constructor, so this relies on the thread having been
            // created there.
            if (ThUpload.IsAlive)
                ThUpload.Abort();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The worker loop. For each entry it picks insert or merge from the record's remote result
        /// status, runs the per-exam upload, then reports progress. An exception stops the whole
        /// loop. Problems that the per-exam method only reports in a dialog do not stop it, and
        /// they still count as progress.
        /// </summary>
        private void UploadData()
        {
            // The counter is 1-based, so i is both the number of entries finished and the value
            // shown on the bar and label. The entry itself is read at i - 1.
            for (int i = 1; i <= ExamList.Count; i++)
            {
                // Cancelling returns quietly. No dialog is shown, the form is not closed, and the
                // counts stay at the last finished entry.
                if (CancelUpload)
                    return;
                try
                {
                    string oldResultStatus = "";
                    // Uses the part after '*'. An entry without a '*' throws
                    // IndexOutOfRangeException here, which the catch below turns into an error
                    // message and a stop.
                    DataTable resultStatus = AcUcSearch.GetacUcSearchInstance("Network").ExamRecordExists(ExamList[i - 1].Split('*')[1]);
                    if (resultStatus != null && resultStatus.Rows.Count > 0)
                    {
                        // Only the first row's result_status is read. A null table or an empty
                        // table leaves oldResultStatus as "".
                        oldResultStatus = resultStatus.Rows[0]["result_status"].ToString();
                    }
                    // Example: no remote row gives "" and the insert path, a status of "4" also
                    // takes the insert path, and any other value such as "2" takes the merge path.
                    if (oldResultStatus == "" || oldResultStatus == "4")
                    {
                        # region 镜像库中的数据已经不存在，这时执行插入操作

                        // The bool overload of UploadData is called with true, which builds a full
                        // exam row from the local data and inserts it remotely.
                        UploadData(ExamList[i - 1].Split('*')[0], true);

                        #endregion
                    }
                    else
                    {
                        #region 镜像库中的数据已经存在，这时执行更新操作

                        // Called with false, which builds a one-row table holding only the
                        // non-empty local fields and merges it remotely by record_guid.
                        UploadData(ExamList[i - 1].Split('*')[0], false);

                        #endregion
                    }

                    // The worker is not the UI thread, so the bar is updated through Invoke. The
                    // direct call covers the case where InvokeRequired is false.
                    if (this.pbUpload.InvokeRequired)
                    {
                        this.pbUpload.Invoke(new ChangeProgressBar(ChangeProgressBarValue), i);
                    }
                    else
                    {
                        ChangeProgressBarValue(i);
                    }
                    // Same marshalling for the uploaded-count label. It follows the bar update, so
                    // the two always show the same i.
                    if (lblUploadedCount.InvokeRequired)
                    {
                        lblUploadedCount.Invoke(new ChangeCurrentCount(ChangeCurrentText), i);
                    }
                    else
                    {
                        ChangeCurrentText(i);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the lookup, the per-exam upload or a UI update is
                    // reported with the upload-failed message.
                    ErrorProcessing.ProcessError(Resources.UcSearchRetrieveRes.FileUploadFail, ex.ToString());
                    // Breaking skips every remaining entry, and the final check below is never
                    // reached. The form then stays open until the user closes it.
                    break;
                }
                // Only reached after the last entry finished without an exception, even when
                // earlier entries only showed an error dialog.
                if (i == ExamList.Count)
                {
                    // The success dialog is shown from the worker thread before the form is
                    // closed.
                    ErrorProcessing.ShowInfoDialog(Resources.UcSearchRetrieveRes.FileUploadSuccess, "");
                    // The form is closed through Invoke so that Close runs on the UI thread.
                    // Closing raises FormClosing, which then finds the worker still alive, because
                    // the worker is waiting on this Invoke call.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new CloseForm(CloseFrm), null);
                    }
                    else
                    {
                        CloseFrm();
                    }
                }
            }
        }

        /// <summary>
        /// Target of the CloseForm delegate, called through Invoke from the worker.
        /// </summary>
        private void CloseFrm()
        {
            this.Close();
        }

        #region 删除患者ID
        /// <summary>
        /// Deletes patient info for pId through the instance obtained without an argument. A result
        /// of 0 or less is only written to the error log, together with the id, and the upload
        /// carries on.
        /// </summary>
        void DeletePatientInfo(string pId)
        {
            int resultFlag = AcUcSearch.GetacUcSearchInstance().DeletePatientInfo(pId);
            if (resultFlag <= 0)//0代表操作失败
            {
                ErrorProcessing.WriteErrorLog(Resources.UcSearchRetrieveRes.DeletePatientInfoFail + pId);
            }
        }
        #endregion

        /// <summary>
        /// Per-exam upload. It reads the local data for examId, downloads the exam files to local
        /// paths, uploads them to the "Network" side, and then inserts (flag true) or merges (flag
        /// false) the exam row. It then registers the uploaded files and finally either deletes the
        /// local record or updates its upload status. Each failed step exits without running the
        /// later steps.
        /// </summary>
        private void UploadData(string examId,bool flag)
        {
            // Read through the instance obtained without an argument, while the writes below go to
            // the "Network" instances. Only Rows[0] is used afterwards, so any further rows are
            // ignored. A null or empty table makes the whole method do nothing, with no message.
            DataTable changeData = AcUcSearch.GetacUcSearchInstance().GetUploadDataInfo(examId);
            if (changeData != null && changeData.Rows.Count > 0)
            {
                AccessFile.AccessFile accessFile = new AccessFile.AccessFile();
                List<string> localFilePath;
                // A return value of 0 means success and fills localFilePath. Any other value falls
                // to the WebServiceFailed dialog at the end of the method.
                if (accessFile.DownloadFilesByExamID(examId, out localFilePath) == 0)
                {
                    List<string> serverFileName;

                    // Uploads the downloaded files to "Network". A return value of 0 means success
                    // and fills serverFileName, which is used later to add media rows.
                    if (accessFile.UploadFiles(examId, localFilePath, out serverFileName,"Network") == 0)
                    {
                        // Holds the result of the insert or merge as a string. Later it is used as
                        // the key for the item-data check and the media rows, and an empty value
                        // stops every step that follows.
                        string isInsertSucceed = "";

                                // flag comes from the worker's result-status check: true for the
                                // insert path, false for the merge path.
                                if(flag)
                                {
                                    #region 本地发送数据库中的数据已经不存在，这时执行插入操作
                                    // Each optional column becomes null when its text is empty,
                                    // and DBNull also turns into "". Otherwise it is converted.
                                    // For example, body_height "170" gives 170, and "" gives null.
                                    // Text that cannot be converted throws, and the worker loop
                                    // catches it and stops.
                                    DateTime? birthday = null;
                                    if (changeData.Rows[0]["date_of_birth"].ToString() != "")
                                        birthday = Convert.ToDateTime(changeData.Rows[0]["date_of_birth"]);
                                    int? age = null;
                                    if (changeData.Rows[0]["age"].ToString() != "")
                                        age = Convert.ToInt32(changeData.Rows[0]["age"]);
                                    int? bodyHeight = null;
                                    if (changeData.Rows[0]["body_height"].ToString() != "")
                                        bodyHeight = Convert.ToInt32(changeData.Rows[0]["body_height"]);
                                    int? bodyWeight = null;
                                    if (changeData.Rows[0]["body_weight"].ToString() != "")
                                        bodyWeight = Convert.ToInt32(changeData.Rows[0]["body_weight"]);
                                    DateTime? reqDate = null;
                                    if (changeData.Rows[0]["req_date_time"].ToString() != "")
                                        reqDate = Convert.ToDateTime(changeData.Rows[0]["req_date_time"]);
                                    // Both the order time and the blood pressures below follow the
                                    // same rule: empty text gives null, otherwise the value is
                                    // converted.
                                    DateTime? orderTime = null;  //预约时间
                                    if (changeData.Rows[0]["order_date_time"].ToString() != "")
                                        orderTime = Convert.ToDateTime(changeData.Rows[0]["order_date_time"]);
                                    int? systolicPressure = null; //收缩压
                                    if (changeData.Rows[0]["systolic_pressure"].ToString() != "")
                                        systolicPressure = Convert.ToInt32(changeData.Rows[0]["systolic_pressure"]);
                                    int? diastolicPressure = null; //舒张压
                                    if (changeData.Rows[0]["diastolic_pressure"].ToString() != "")
                                        diastolicPressure = Convert.ToInt32(changeData.Rows[0]["diastolic_pressure"]);

                                    // Argument order must match InsertExamMasterRow's parameter
                                    // list. Where a field holds "ECG" (regist_user_id, reporter,
                                    // technician and the current user), null is passed instead.
                                    // Several optional text fields pass null when empty. A
                                    // constant 0 is passed between sickbed_no and currency_unit,
                                    // whatever the row holds there.
                                    isInsertSucceed = AcRgExam.GetAcRgExam("Network").InsertExamMasterRow(changeData.Rows[0]["exam_id"].ToString()
                                        , changeData.Rows[0]["appoint_id"].ToString()
                                        , changeData.Rows[0]["performed_by"].ToString()
                                        , changeData.Rows[0]["exam_class"].ToString()
                                        , changeData.Rows[0]["exam_item"].ToString()
                                        , changeData.Rows[0]["patient_id"].ToString()
                                        , changeData.Rows[0]["patient_name"].ToString()
                                        , changeData.Rows[0]["sex"].ToString()
                                        , birthday
                                        , changeData.Rows[0]["race"].ToString()
                                        , changeData.Rows[0]["punit"].ToString()
                                        , changeData.Rows[0]["pmailingaddress"].ToString()
                                        , changeData.Rows[0]["pzipcode"].ToString()
                                        , changeData.Rows[0]["pphonenumber"].ToString()
                                        , age
                                        , changeData.Rows[0]["age_unit"].ToString()
                                        , bodyHeight
                                        , changeData.Rows[0]["body_height_unit"].ToString()
                                        , bodyWeight
                                        , changeData.Rows[0]["body_weight_unit"].ToString()
                                        , systolicPressure
                                        , diastolicPressure
                                        , changeData.Rows[0]["pressure_unit"].ToString()
                                        , changeData.Rows[0]["exam_reason"].ToString()
                                        , changeData.Rows[0]["clin_symp"].ToString()
                                        , changeData.Rows[0]["phys_sign"].ToString()
                                        , changeData.Rows[0]["relevant_lab_test"].ToString()
                                        , changeData.Rows[0]["relevant_diag"].ToString()
                                        , changeData.Rows[0]["patient_source"].ToString()
                                        , changeData.Rows[0]["visit_id"].ToString()
                                        , changeData.Rows[0]["ward_no"].ToString()
                                        , changeData.Rows[0]["sickbed_no"].ToString()
                                        , 0
                                        , changeData.Rows[0]["currency_unit"].ToString() == "" ? null : changeData.Rows[0]["currency_unit"].ToString()
                                        , reqDate
                                        , changeData.Rows[0]["DEPT_NAME"].ToString()
                                        , changeData.Rows[0]["req_physician"].ToString()
                                        , changeData.Rows[0]["req_memo"].ToString()
                                        , changeData.Rows[0]["device_id"].ToString()
                                        , changeData.Rows[0]["clin_diag"].ToString()
                                        , changeData.Rows[0]["result_status"].ToString()
                                        , changeData.Rows[0]["custom_1"].ToString()
                                        , changeData.Rows[0]["custom_2"].ToString()
                                        , changeData.Rows[0]["medicine_history"].ToString()
                                        , changeData.Rows[0]["patient_statement"].ToString()
                                        , changeData.Rows[0]["disease_history"].ToString()
                                        , changeData.Rows[0]["regist_user_id"].ToString() == "ECG" ? null : changeData.Rows[0]["regist_user_id"].ToString()
                                        , changeData.Rows[0]["queue_serial_number"].ToString() == "" ? null : changeData.Rows[0]["queue_serial_number"].ToString()
                                        , changeData.Rows[0]["call_status"].ToString() == "" ? null : changeData.Rows[0]["call_status"].ToString() //呼叫状态
                                        , changeData.Rows[0]["consultation_status"].ToString() == "" ? null : changeData.Rows[0]["consultation_status"].ToString() //会诊状态
                                        , orderTime
                                        , changeData.Rows[0]["pacemake"].ToString()
                                        , changeData.Rows[0]["file_guid"].ToString()
                                        , IXSANIXDataCenter.Default.User == "ECG" ? null : IXSANIXDataCenter.Default.User
                                        , changeData.Rows[0]["req_consultation_date_time"].ToString()
                                        , changeData.Rows[0]["req_consultation_physician"].ToString()
                                        , changeData.Rows[0]["consultation_purpose"].ToString()
                                        , changeData.Rows[0]["priority"].ToString()

                                        , changeData.Rows[0]["t_axis"].ToString()
                                        , changeData.Rows[0]["qrs_axis"].ToString()
                                        , changeData.Rows[0]["p_axis"].ToString()
                                        , changeData.Rows[0]["qtc_interval"].ToString()
                                        , changeData.Rows[0]["qt_interval"].ToString()
                                        , changeData.Rows[0]["qrs_duration"].ToString()
                                        , changeData.Rows[0]["pr_interval"].ToString()
                                        , changeData.Rows[0]["p_duration"].ToString()
                                        , changeData.Rows[0]["heart_rate"].ToString()
                                        , changeData.Rows[0]["export_status"].ToString()
                                        , changeData.Rows[0]["upload_status"].ToString()
                                        , changeData.Rows[0]["diag_result"].ToString()
                                        , changeData.Rows[0]["reason_statements"].ToString()
                                        , changeData.Rows[0]["severity"].ToString()
                                        , changeData.Rows[0]["reporter"].ToString() == "ECG" ? null : changeData.Rows[0]["reporter"].ToString()
                                        , changeData.Rows[0]["report_date_time"].ToString()
                                        , changeData.Rows[0]["technician"].ToString() == "ECG" ? null : changeData.Rows[0]["technician"].ToString()
                                        , changeData.Rows[0]["exam_date_time"].ToString()
                                        , changeData.Rows[0]["doctor_advice"].ToString()
                                        , changeData.Rows[0]["print_status"].ToString()
                                        ,changeData.Rows[0]["record_guid"].ToString());
                                    #endregion
                                }
                                else
                                {
                                    #region 本地发送数据库中的数据已经存在，这时执行更新操作

                                    // Copy brings both schema and data. The rows are cleared right
                                    // away, so only the column layout of changeData is kept.
                                    DataTable updataTable = changeData.Copy();
                                    updataTable.Clear(); //将Update的数据单元先清空
                                    // Rows.Add(1) adds one row whose first column is set to 1, and
                                    // the other columns keep their defaults. The copies below then
                                    // overwrite the columns they fill.
                                    updataTable.Rows.Add(1);//Update的数据单元只有一行；
                                    // Each column is copied only when its local text is non-empty.
                                    // Empty local values therefore stay DBNull or default in the
                                    // row sent to the merge, rather than being sent as empty
                                    // strings.
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["patient_id"].ToString()))
                                    {
                                        updataTable.Rows[0]["patient_id"] = changeData.Rows[0]["patient_id"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["patient_name"].ToString()))
                                    {
                                        updataTable.Rows[0]["patient_name"] = changeData.Rows[0]["patient_name"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["sex"].ToString()))
                                    {
                                        updataTable.Rows[0]["sex"] = changeData.Rows[0]["sex"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["date_of_birth"].ToString()))
                                    {
                                        updataTable.Rows[0]["date_of_birth"] = changeData.Rows[0]["date_of_birth"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["race"].ToString()))
                                    {
                                        updataTable.Rows[0]["race"] = changeData.Rows[0]["race"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["punit"].ToString()))
                                    {
                                        updataTable.Rows[0]["punit"] = changeData.Rows[0]["punit"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["pmailingaddress"].ToString()))
                                    {
                                        updataTable.Rows[0]["pmailingaddress"] = changeData.Rows[0]["pmailingaddress"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["pzipcode"].ToString()))
                                    {
                                        updataTable.Rows[0]["pzipcode"] = changeData.Rows[0]["pzipcode"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["pphonenumber"].ToString()))
                                    {
                                        updataTable.Rows[0]["pphonenumber"] = changeData.Rows[0]["pphonenumber"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["appoint_id"].ToString()))
                                    {
                                        updataTable.Rows[0]["appoint_id"] = changeData.Rows[0]["appoint_id"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["exam_id"].ToString()))
                                    {
                                        updataTable.Rows[0]["exam_id"] = changeData.Rows[0]["exam_id"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["performed_by"].ToString()))
                                    {
                                        updataTable.Rows[0]["performed_by"] = changeData.Rows[0]["performed_by"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["exam_class"].ToString()))
                                    {
                                        updataTable.Rows[0]["exam_class"] = changeData.Rows[0]["exam_class"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["exam_item"].ToString()))
                                    {
                                        updataTable.Rows[0]["exam_item"] = changeData.Rows[0]["exam_item"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["age"].ToString()))
                                    {
                                        updataTable.Rows[0]["age"] = changeData.Rows[0]["age"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["age_unit"].ToString()))
                                    {
                                        updataTable.Rows[0]["age_unit"] = changeData.Rows[0]["age_unit"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["body_height"].ToString()))
                                    {
                                        updataTable.Rows[0]["body_height"] = changeData.Rows[0]["body_height"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["body_height_unit"].ToString()))
                                    {
                                        updataTable.Rows[0]["body_height_unit"] = changeData.Rows[0]["body_height_unit"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["body_weight"].ToString()))
                                    {
                                        updataTable.Rows[0]["body_weight"] = changeData.Rows[0]["body_weight"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["body_weight_unit"].ToString()))
                                    {
                                        updataTable.Rows[0]["body_weight_unit"] = changeData.Rows[0]["body_weight_unit"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["systolic_pressure"].ToString()))
                                    {
                                        updataTable.Rows[0]["systolic_pressure"] = changeData.Rows[0]["systolic_pressure"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["diastolic_pressure"].ToString()))
                                    {
                                        updataTable.Rows[0]["diastolic_pressure"] = changeData.Rows[0]["diastolic_pressure"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["pressure_unit"].ToString()))
                                    {
                                        updataTable.Rows[0]["pressure_unit"] = changeData.Rows[0]["pressure_unit"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["exam_reason"].ToString()))
                                    {
                                        updataTable.Rows[0]["exam_reason"] = changeData.Rows[0]["exam_reason"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["doctor_advice"].ToString()))
                                    {
                                        updataTable.Rows[0]["doctor_advice"] = changeData.Rows[0]["doctor_advice"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["clin_symp"].ToString()))
                                    {
                                        updataTable.Rows[0]["clin_symp"] = changeData.Rows[0]["clin_symp"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["phys_sign"].ToString()))
                                    {
                                        updataTable.Rows[0]["phys_sign"] = changeData.Rows[0]["phys_sign"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["relevant_lab_test"].ToString()))
                                    {
                                        updataTable.Rows[0]["relevant_lab_test"] = changeData.Rows[0]["relevant_lab_test"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["relevant_diag"].ToString()))
                                    {
                                        updataTable.Rows[0]["relevant_diag"] = changeData.Rows[0]["relevant_diag"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["patient_source"].ToString()))
                                    {
                                        updataTable.Rows[0]["patient_source"] = changeData.Rows[0]["patient_source"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["visit_id"].ToString()))
                                    {
                                        updataTable.Rows[0]["visit_id"] = changeData.Rows[0]["visit_id"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["ward_no"].ToString()))
                                    {
                                        updataTable.Rows[0]["ward_no"] = changeData.Rows[0]["ward_no"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["sickbed_no"].ToString()))
                                    {
                                        updataTable.Rows[0]["sickbed_no"] = changeData.Rows[0]["sickbed_no"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["req_date_time"].ToString()))
                                    {
                                        updataTable.Rows[0]["req_date_time"] = changeData.Rows[0]["req_date_time"];
                                    }
                                    // The source column DEPT_NAME is written into req_dept_name,
                                    // so the copied schema must already contain a req_dept_name
                                    // column, or this assignment throws.
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["DEPT_NAME"].ToString()))
                                    {
                                        updataTable.Rows[0]["req_dept_name"] = changeData.Rows[0]["DEPT_NAME"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["req_physician"].ToString()))
                                    {
                                        updataTable.Rows[0]["req_physician"] = changeData.Rows[0]["req_physician"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["req_memo"].ToString()))
                                    {
                                        updataTable.Rows[0]["req_memo"] = changeData.Rows[0]["req_memo"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["device_id"].ToString()))
                                    {
                                        updataTable.Rows[0]["device_id"] = changeData.Rows[0]["device_id"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["exam_date_time"].ToString()))
                                    {
                                        updataTable.Rows[0]["exam_date_time"] = changeData.Rows[0]["exam_date_time"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["technician"].ToString()))
                                    {
                                        updataTable.Rows[0]["technician"] = changeData.Rows[0]["technician"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["report_date_time"].ToString()))
                                    {
                                        updataTable.Rows[0]["report_date_time"] = changeData.Rows[0]["report_date_time"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["reporter"].ToString()))
                                    {
                                        updataTable.Rows[0]["reporter"] = changeData.Rows[0]["reporter"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["clin_diag"].ToString()))
                                    {
                                        updataTable.Rows[0]["clin_diag"] = changeData.Rows[0]["clin_diag"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["result_status"].ToString()))
                                    {
                                        updataTable.Rows[0]["result_status"] = changeData.Rows[0]["result_status"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["custom_1"].ToString()))
                                    {
                                        updataTable.Rows[0]["custom_1"] = changeData.Rows[0]["custom_1"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["custom_2"].ToString()))
                                    {
                                        updataTable.Rows[0]["custom_2"] = changeData.Rows[0]["custom_2"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["medicine_history"].ToString()))
                                    {
                                        updataTable.Rows[0]["medicine_history"] = changeData.Rows[0]["medicine_history"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["patient_statement"].ToString()))
                                    {
                                        updataTable.Rows[0]["patient_statement"] = changeData.Rows[0]["patient_statement"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["disease_history"].ToString()))
                                    {
                                        updataTable.Rows[0]["disease_history"] = changeData.Rows[0]["disease_history"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["regist_user_id"].ToString()))
                                    {
                                        updataTable.Rows[0]["regist_user_id"] = changeData.Rows[0]["regist_user_id"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["order_date_time"].ToString()))
                                    {
                                        updataTable.Rows[0]["order_date_time"] = changeData.Rows[0]["order_date_time"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["severity"].ToString()))
                                    {
                                        updataTable.Rows[0]["severity"] = changeData.Rows[0]["severity"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["pacemake"].ToString()))
                                    {
                                        updataTable.Rows[0]["pacemake"] = changeData.Rows[0]["pacemake"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["print_status"].ToString()))
                                    {
                                        updataTable.Rows[0]["print_status"] = changeData.Rows[0]["print_status"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["reason_statements"].ToString()))
                                    {
                                        updataTable.Rows[0]["reason_statements"] = changeData.Rows[0]["reason_statements"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["diag_result"].ToString()))
                                    {
                                        updataTable.Rows[0]["diag_result"] = changeData.Rows[0]["diag_result"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["queue_serial_number"].ToString()))
                                    {
                                        updataTable.Rows[0]["queue_serial_number"] = changeData.Rows[0]["queue_serial_number"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["call_status"].ToString()))
                                    {
                                        updataTable.Rows[0]["call_status"] = changeData.Rows[0]["call_status"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["consultation_status"].ToString()))
                                    {
                                        updataTable.Rows[0]["consultation_status"] = changeData.Rows[0]["consultation_status"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["upload_status"].ToString()))
                                    {
                                        updataTable.Rows[0]["upload_status"] = changeData.Rows[0]["upload_status"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["export_status"].ToString()))
                                    {
                                        updataTable.Rows[0]["export_status"] = changeData.Rows[0]["export_status"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["heart_rate"].ToString()))
                                    {
                                        updataTable.Rows[0]["heart_rate"] = changeData.Rows[0]["heart_rate"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["p_duration"].ToString()))
                                    {
                                        updataTable.Rows[0]["p_duration"] = changeData.Rows[0]["p_duration"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["pr_interval"].ToString()))
                                    {
                                        updataTable.Rows[0]["pr_interval"] = changeData.Rows[0]["pr_interval"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["qrs_duration"].ToString()))
                                    {
                                        updataTable.Rows[0]["qrs_duration"] = changeData.Rows[0]["qrs_duration"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["qt_interval"].ToString()))
                                    {
                                        updataTable.Rows[0]["qt_interval"] = changeData.Rows[0]["qt_interval"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["qtc_interval"].ToString()))
                                    {
                                        updataTable.Rows[0]["qtc_interval"] = changeData.Rows[0]["qtc_interval"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["p_axis"].ToString()))
                                    {
                                        updataTable.Rows[0]["p_axis"] = changeData.Rows[0]["p_axis"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["qrs_axis"].ToString()))
                                    {
                                        updataTable.Rows[0]["qrs_axis"] = changeData.Rows[0]["qrs_axis"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["t_axis"].ToString()))
                                    {
                                        updataTable.Rows[0]["t_axis"] = changeData.Rows[0]["t_axis"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["file_guid"].ToString()))
                                    {
                                        updataTable.Rows[0]["file_guid"] = changeData.Rows[0]["file_guid"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["priority"].ToString()))
                                    {
                                        updataTable.Rows[0]["priority"] = changeData.Rows[0]["priority"];
                                    }



                                    // The merge path copies fee from the local row, unlike the
                                    // insert path, which passes a constant 0 in that position.
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["fee"].ToString()))
                                    {
                                        updataTable.Rows[0]["fee"] = changeData.Rows[0]["fee"];
                                    }

                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["currency_unit"].ToString()))
                                    {
                                        updataTable.Rows[0]["currency_unit"] = changeData.Rows[0]["currency_unit"];
                                    }


                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["consultation_purpose"].ToString()))
                                    {
                                        updataTable.Rows[0]["consultation_purpose"] = changeData.Rows[0]["consultation_purpose"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["req_consultation_physician"].ToString()))
                                    {
                                        updataTable.Rows[0]["req_consultation_physician"] = changeData.Rows[0]["req_consultation_physician"];
                                    }
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["req_consultation_date_time"].ToString()))
                                    {
                                        updataTable.Rows[0]["req_consultation_date_time"] = changeData.Rows[0]["req_consultation_date_time"];
                                    }
                                    // record_guid is also the key for the merge call below. If it
                                    // is empty locally, the key becomes the empty string.
                                    if (!string.IsNullOrEmpty(changeData.Rows[0]["record_guid"].ToString()))
                                    {
                                        updataTable.Rows[0]["record_guid"] = changeData.Rows[0]["record_guid"];
                                    }

                                    // Merges the one-row table into the "Network" side using
                                    // record_guid as the key. The returned value is turned into a
                                    // string and stored in the same variable as the insert result.
                                    isInsertSucceed = AcUcSearch.GetacUcSearchInstance("Network").MergeExamInfoAndPatientInfo(updataTable.Rows[0]["record_guid"].ToString(), updataTable).ToString();
                                    #endregion
                                }

                        // Media rows are added only when the check on the insert or merge result
                        // returns false. When it returns true, the uploaded files are not
                        // registered again.
                        if (!AcFtpDownload.GetInstance("Network").CheckRecordInExamMasterItemData(isInsertSucceed))
                        {
                            #region 检查数据在Media库中存储的图片是否存在，不存在将此图片写入数据库


                            // The current media number is read from the first row of
                            // GetCurrentMedia, so that table must hold at least one row.
                            AcAutoMatch acAutoMatch = AcAutoMatch.GetAutoMatch("Network");
                            DataTable currentMedia = acAutoMatch.GetCurrentMedia();
                            string curMedia = currentMedia.Rows[0]["current_media"].ToString();

                            // An empty current_media value falls back to 1. Non-numeric text makes
                            // Convert.ToInt32 throw, which the worker loop catches.
                            int curMediaFlag = 1;
                            if (!String.IsNullOrEmpty(curMedia))
                            {
                                curMediaFlag = Convert.ToInt32(curMedia);
                            }
                            //插入当前使用的卡号标记
                            foreach (string s in serverFileName)
                            {
                                // Each uploaded server file gets a new guid and a type code
                                // derived from its extension. All of them are tied to the insert
                                // or merge result and the current media number.
                                string guid = AcCommon.GenGuid();
                                acAutoMatch.InsertToMedia(isInsertSucceed, curMediaFlag, s, GetFileNameType(s), guid);
                            }

                            #endregion
                        }

                        // When the insert or merge returned an empty string, nothing further
                        // happens: there is no history record, no deletion and no status update.
                        if (!string.IsNullOrEmpty(isInsertSucceed))
                        {
                            try
                            {
                                // The operation record is skipped in demo mode. It is written with
                                // the exam id, the current user and an empty detail text.
                                if (!Common.IsPcecgDemo)
                                {
                                    AcSystemSetting.GetInstance().InsertOperateRecord(examId, IXSANIXDataCenter.Default.User, "", "EXAM_UPLOAD_HISTORY");
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure to write the history record is only logged, so the
                                // deletion or status update below still runs.
                                ErrorProcessing.WriteErrorLog(ex.ToString());
                            }
                            // Chooses what happens to the local copy after a successful upload:
                            // delete it, or keep it and update its upload status.
                            if (UploadAfterDelete)//当Package上传完成之后，删除远程服务器上的数据，如果是Email， 则不删除远程服务器上的数据  ，此处服务器本地机器相同
                            {
                                string[] strList = new string[] { examId };
                                // Deletes the local exam record. A result of 0 or less skips the
                                // cleanup and falls through to the end of the method with no
                                // message.
                                if (AcUcSearch.GetacUcSearchInstance().DeleteExamRecord(strList) > 0)
                                {

                                    // Example with HsPatientId {E1:P1, E2:P1}. Deleting E1 moves
                                    // P1 into ArrPatientId and removes E1, but P1 is kept because
                                    // E2 still maps to it. Deleting E2 then removes the last
                                    // reference, so P1's patient info is deleted.
                                    if (SelectFlag == "1")
                                    {
                                        // Exams missing from the table add nothing, but the
                                        // collected ids are still checked below.
                                        if (HsPatientId.ContainsKey(examId))
                                        {
                                            if (!ArrPatientId.Contains(HsPatientId[examId].ToString()))
                                            {
                                                ArrPatientId.Add(HsPatientId[examId].ToString());
                                            }
                                            HsPatientId.Remove(examId);
                                        }

                                        // Every collected patient id that is no longer a value in
                                        // HsPatientId is passed to DeletePatientInfo. Ids are
                                        // never removed from ArrPatientId, so an id already
                                        // deleted is passed again on later deletions.
                                        for (int j = 0; j < ArrPatientId.Count; j++)
                                        {
                                            // ContainsValue compares the stored objects with
                                            // Equals. This works here because both the table
                                            // values and the list items are handled as strings.
                                            if (!HsPatientId.ContainsValue(ArrPatientId[j]))
                                            {
                                                DeletePatientInfo(ArrPatientId[j].ToString());
                                            }
                                        }
                                    }

                                    // DeleteFilesByExamID is called once for each downloaded path
                                    // that still exists, because && skips the call for missing
                                    // files. A non-zero result is logged with the exam id.
                                    for (int j = 0; j < localFilePath.Count; j++)
                                    {
                                        if (System.IO.File.Exists(localFilePath[j]) && accessFile.DeleteFilesByExamID(examId) != 0)
                                        {
                                            ErrorProcessing.WriteErrorLog(Resources.UcSearchRetrieveRes.DeleteFileFail + examId);
                                        }
                                    }


                                    // Returns after the deletion branch so the status-update
                                    // branch is not reached.
                                    return;
                                }
                            }
                            else//当上传Email的时候，需要更新远程服务器上的上传标记
                            {
                                // Runs only when UploadAfterDelete is false. The local record is
                                // kept and has its upload status updated through the instance
                                // obtained without an argument.
                                AcUcSearch.GetacUcSearchInstance().UpdateUploadStatus(examId);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // A failed file upload shows a dialog and returns. No exam row is written,
                        // and the worker loop still counts this exam as done.
                        ErrorProcessing.ShowErrorDialog(Resources.UcSearchRetrieveRes.FileUploadFail, "");
                        return;
                    }
                }
                else
                {
                    // A failed download shows the WebServiceFailed dialog and writes nothing. The
                    // worker loop then moves on to the next exam.
                    ErrorProcessing.ShowErrorDialog(Resources.UcSearchRetrieveRes.WebServiceFailed, "");
                }
            }
        }

        /// <summary>
        /// Maps a server file name to a media type code by its extension. The check uses
        /// case-sensitive EndsWith, so "a.PDF" gives the empty string. Any extension not listed
        /// also gives the empty string.
        /// </summary>
        private string GetFileNameType(string fileName)
        {
            string fileflag = string.Empty;

            // The checks run in order and the first matching extension wins. Note that ".mwf" maps
            // to "MFR".
            if (fileName.EndsWith(".xml"))
                fileflag = "XML";
            else if (fileName.EndsWith(".mwf"))
                fileflag = "MFR";
            else if (fileName.EndsWith(".pdf"))
                fileflag = "PDF";
            else if (fileName.EndsWith(".atr"))
                fileflag = "ATR";
            else if (fileName.EndsWith(".jpg"))
                fileflag = "JPG";
            else if (fileName.EndsWith(".bmp"))
                fileflag = "BMP";
            else if (fileName.EndsWith(".dat"))
                fileflag = "DAT";
            // The empty string is passed as the file type for files whose extension is not in the
            // list.
            return fileflag;

        }

        /// <summary>
        /// Runs on the UI thread through Invoke. It unboxes the counter, which is always between 1
        /// and the exam count, so it stays within the bar's Maximum.
        /// </summary>
        private void ChangeProgressBarValue(object count)
        {
            pbUpload.Value = (int)count;
        }

        /// <summary>
        /// Shows the number of finished entries. It is paired with the progress-bar update for the
        /// same counter.
        /// </summary>
        private void ChangeCurrentText(object count)
        {
            lblUploadedCount.Text = count.ToString();
        }

        /// <summary>
        /// Only raises the flag for the worker. Any upload in progress finishes, and the form stays
        /// open.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancelUpload = true;
        }

        /// <summary>
        /// Same cleanup as Dispose, run when the form closes, including the close the worker
        /// requests after its last entry.
        /// </summary>
        private void FormUploadToServer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (HsPatientId != null)
            {
                HsPatientId.Clear();
            }
            // Aborts a worker that is still running, for example when the user closes the form in
            // the middle of an upload.
            if (ThUpload.IsAlive)
                ThUpload.Abort();
        }

        /// <summary>
        /// 切换语言
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            // Each text is looked up by key, with the given text as the fallback. It runs on Load,
            // so it replaces the texts applied from resources in InitializeComponent.
            this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("UploadData", "上传数据");
            btnCancel.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("CancelUpload", "取消上传");
            // The colon is added after the lookup, so the translated strings themselves do not
            // include it.
            lblUploaded.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblUploaded", "已上传文件个数") + ":";
            lblWaitUpload.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("lblWaitUpload", "待上传文件个数") + ":";

        }

        /// <summary>
        /// Load only applies the language strings. The upload is already running, having been
        /// started in the constructor.
        /// </summary>
        private void FormUploadToServer_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
        }
    }
}
