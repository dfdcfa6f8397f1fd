/*
 * Lists the given exam records sorted by exam ID, takes an optional 0–99 value per row in the last
 * column, and merges the records into one. On merge, every entered value is checked first, then a
 * progress bar form is shown on its own thread while each exam's files are downloaded and
 * described in an XML string. That XML and the last row's dat and xml file names go to the merge
 * call; on success those two files are uploaded under the last row's exam ID and RecordMerge is
 * called with all exam IDs and the checkbox state. The progress bar is shared through
 * Common.formBar and is closed through Invoke when it lives on the other thread.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using IXSANIX.Core.Controls;
using MultiLanguageLibrary;
using IXSANIX.Core.AccessData;

using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using System.Text;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessFile;
using System.Data;
using System.Threading;

namespace IXSANIX.Core.UI
{
    public partial class FormRecordMerge : Form
    {
        /// <summary>
        /// Runs OpenFormProcessBar. Dispose aborts it if it is still alive.
        /// </summary>
        Thread ThChangeEnable;
        /// <summary>
        /// Set when the progress bar's Shown event fires. The click handler waits on it so that
        /// Common.formBar exists before any path tries to close it.
        /// </summary>
        ManualResetEvent barShown;
        public FormRecordMerge(System.Data.DataTable data)
        {
            // The static skin is assigned before InitializeComponent creates the grid.
            IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
            InitializeComponent();
            chkSave.AutoSize = true;

            // Rows are added before sorting. Sorting keeps the row count, so row i of the grid
            // matches row i of the sorted copy.
            dgDiagnose.Rows.Add(data.Rows.Count);
            DataView dv = data.DefaultView;
            // Ascending order puts the highest exam ID in the last row, and the merge uses the
            // last row as its target.
            dv.Sort = " examid asc";
            // ToTable copies the rows in view order. data.Rows on the original table would not
            // reflect the sort.
            data = dv.ToTable();

            for (int i = 0; i < data.Rows.Count; i++)
            {
                dgDiagnose.Rows[i].Cells[cellpatientId.Name].Value = data.Rows[i]["pid"];
                dgDiagnose.Rows[i].Cells[cellpatientName.Name].Value = data.Rows[i]["pname"];
                dgDiagnose.Rows[i].Cells[cellexamId.Name].Value = data.Rows[i]["examid"];
                dgDiagnose.Rows[i].Cells[cellexamDatetime.Name].Value = data.Rows[i]["examdatetime"];

                // An empty string marks the row as having no value, so the merge check skips it
                // until the user types something.
                dgDiagnose.Rows[i].Cells[cellremark.Name].Value = "";
            }
            dgDiagnose.AutoHeaderWidth();
        }

        private void btnmerge_Click(object sender, EventArgs e)
        {
            try
            {
                // A null or empty cell passes, and so does an integer from 0 to 99. Anything else,
                // such as "150" or "abc", clears the cell, shows the range message and aborts
                // before the progress bar starts.
                for (int i = 0; i < dgDiagnose.Rows.Count; i++)
                {
                    object objrecordinterval = dgDiagnose.Rows[i].Cells[cellremark.Name].Value;
                    if (objrecordinterval != null && objrecordinterval.ToString() != "")
                    {
                        int result = 0;
                        string remark = MultiLanguageSet.GetString("remark_MEDICINE", "用药时间范围：0—99");
                        if (int.TryParse(objrecordinterval.ToString(), out result))
                        {
                            if (0 <= result && result <= 99)
                            {
                                continue;
                            }
                            dgDiagnose.Rows[i].Cells[cellremark.Name].Value = "";
                            ErrorProcessing.ShowErrorDialog(remark, "");
                            return;
                        }
                        else
                        {
                            dgDiagnose.Rows[i].Cells[cellremark.Name].Value = "";
                            ErrorProcessing.ShowErrorDialog(remark, "");
                            return;
                        }
                    }
                }
                // The bar runs ShowDialog on a worker thread. WaitOne blocks this thread until the
                // bar has been shown.
                barShown = new ManualResetEvent(false);
                ThChangeEnable = new System.Threading.Thread(OpenFormProcessBar);
                ThChangeEnable.Start();
                barShown.WaitOne();
                StringBuilder strMergeInfo = new StringBuilder();
                AccessFile.AccessFile FileRecord = new AccessFile.AccessFile();
                // One SourceFileInfo element is written per row. A row whose download fails gets
                // an empty element and does not count in iRecord.
                strMergeInfo.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?><root>");
                int iRecord = 0;
                string strXml = "";
                string strDat = "";
                List<string> lstExamId = new List<string>();
                for (int r = 0; r < dgDiagnose.Rows.Count; r++)
                {
                    strMergeInfo.Append("<SourceFileInfo>");
                    List<string> lstFiles = new List<string>();

                    // A null exam ID cell throws here, and the catch below reports a merge
                    // failure.
                    string strExamID = dgDiagnose.Rows[r].Cells[cellexamId.Name].Value.ToString();
                    lstExamId.Add(strExamID);

                    // After validation this is "" or a value from 0 to 99. It is written as the
                    // Comment text.
                    string strRemark = dgDiagnose.Rows[r].Cells[cellremark.Name].Value.ToString();

                    // A return of 0 counts as success. lstFiles then supplies the dat and xml
                    // names, picked by IsDat and IsXmlFile.
                    if (FileRecord.DownloadFilesByExamID(strExamID, out lstFiles) == 0)
                    {
                        strMergeInfo.Append("<DatFileName>");
                        strMergeInfo.Append(lstFiles.Find(ExamInformation.IsDat));
                        strMergeInfo.Append("</DatFileName>");
                        strMergeInfo.Append("<XmlFileName>");
                        strMergeInfo.Append(lstFiles.Find(ExamInformation.IsXmlFile));
                        strMergeInfo.Append("</XmlFileName>");
                        strMergeInfo.Append("<Comment>");
                        strMergeInfo.Append(strRemark);
                        strMergeInfo.Append("</Comment>");
                        iRecord++;
                        // This is true only on the last row and only if every download succeeded.
                        // With 3 rows all succeeding, iRecord reaches 3 at the third row, whose
                        // files become the target. If row 1 fails, iRecord ends at 2 and no target
                        // is set.
                        if (iRecord == dgDiagnose.Rows.Count)
                        {

                            strXml = lstFiles.Find(ExamInformation.IsXmlFile);
                             strDat = lstFiles.Find(ExamInformation.IsDat);

                        }
                    }
                    strMergeInfo.Append("</SourceFileInfo>");
                }
                strMergeInfo.Append("</root>");
                // Merging happens only when every row's download succeeded.
                if (iRecord == dgDiagnose.Rows.Count)
                {
                    int iSave = 0;
                    // This is the last row, which holds the highest exam ID after the sort. Its
                    // files are the ones uploaded.
                    string ExamID = dgDiagnose.Rows[dgDiagnose.Rows.Count - 1].Cells[cellexamId.Name].Value.ToString();
                  
                    // A return of 0 counts as success. The last argument is passed as an empty
                    // string.
                    uint ret = Common.PInvokeMergeChannelData(strMergeInfo.ToString(), strDat, strXml, "");


                    if (ret == 0)
                    {
                        List<string> lstFileName = new List<string>();
                        List<string> lstNewFile = new List<string>();

                        // The dat file is listed first, then the xml file, matching the files
                        // taken from the last row.
                        lstFileName.Add(strDat);
                        lstFileName.Add(strXml);

                        // The merged files are uploaded under the last row's exam ID. A return of
                        // 0 counts as success.
                        if (new AccessFile.AccessFile().UploadFiles(ExamID, lstFileName, out lstNewFile) == 0)
                        {
                            
                            string[] strarr = new string[lstExamId.Count];
                            for (int s = 0; s < lstExamId.Count; s++)
                            {
                                strarr[s] = lstExamId[s].ToString();
                            }
                          
                            // The checkbox state goes in as the first argument, with the array of
                            // all exam IDs in grid order.
                            if (chkSave.Checked)
                            {
                                iSave = AcUcSearch.GetacUcSearchInstance().RecordMerge(true, strarr);
                            }
                            else
                            {
                                iSave = AcUcSearch.GetacUcSearchInstance().RecordMerge(false, strarr);
                            }
                            // The bar was created on the worker thread, so from here Close is
                            // marshalled through Invoke. Closing ends its ShowDialog, which lets
                            // that thread finish.
                            if (Common.formBar.InvokeRequired)
                            {
                                Common.formBar.Invoke(new CloseForm(CloseFrm));
                            }
                            else
                            {
                                Common.formBar.Close();
                            }
                        }
                        else
                        {
                            if (Common.formBar.InvokeRequired)
                            {
                                Common.formBar.Invoke(new CloseForm(CloseFrm));
                            }
                            else
                            {
                                Common.formBar.Close();
                            }
                            ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("mergeFail", "合并失败"), "");
                        }

                    }
                    else
                    {
                        // The merge call failed. iSave stays 0, so the failure message below is
                        // shown.
                        if (Common.formBar.InvokeRequired)
                        {
                            Common.formBar.Invoke(new CloseForm(CloseFrm));
                        }
                        else
                        {
                            Common.formBar.Close();
                        }
                    }
                    // Only a positive RecordMerge result counts as success and closes this form.
                    // Any path that skipped RecordMerge leaves iSave at 0.
                    if (iSave > 0)
                    {
                        ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("mergeSuccess", "合并成功"), "");

                        Close();
                    }
                    else
                    {
                        ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("mergeFail", "合并失败"), "");
                    }

                }
                else
                {
                    // At least one download failed, so nothing is merged.
                    if (Common.formBar.InvokeRequired)
                    {
                        Common.formBar.Invoke(new CloseForm(CloseFrm));
                    }
                    else
                    {
                        Common.formBar.Close();
                    }
                    ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("mergeFail", "合并失败"), "");
                }

            }
            catch (Exception ex)
            {
                // Any exception closes the bar and shows the failure message with the exception
                // text as detail.
                if (Common.formBar.InvokeRequired)
                {
                    Common.formBar.Invoke(new CloseForm(CloseFrm));
                }
                else
                {
                    Common.formBar.Close();
                }
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("mergeFail", "合并失败"), ex.ToString());
            }
        }

        /// <summary>
        /// Runs on ThChangeEnable. It places the bar just inside the form's left edge and below the
        /// merge button, then blocks in ShowDialog until the bar is closed.
        /// </summary>
        void OpenFormProcessBar()
        {
            Common.formBar = new FormProcessBar();
            Common.formBar.Left = this.Left+10;
            Common.formBar.Top = this.Top + btnmerge.Top+30;
            Common.formBar.Height = 15;
            Common.formBar.StartPosition = FormStartPosition.Manual;
            // The event is copied to a local before the handler captures it, so a later click that
            // replaces barShown cannot redirect this signal.
            ManualResetEvent shown = barShown;
            Common.formBar.Shown += delegate { shown.Set(); };
            Common.formBar.ShowDialog();
        }
        /// <summary>
        /// Lets Close run on the bar's own thread through Invoke.
        /// </summary>
        private delegate void CloseForm();
        void CloseFrm()
        {
            Common.formBar.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // If the bar thread is still running when the form is disposed, it is aborted so that
            // it does not outlive the form.
            if (ThChangeEnable != null && ThChangeEnable.IsAlive)
            {
                ThChangeEnable.Abort();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Checks only rows with an index above zero. On entering a remark cell, an out-of-range or
        /// non-integer stored value is cleared and the range message is shown.
        /// </summary>
        private void dgDiagnose_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int currentRowIndex = e.RowIndex;
            int currentCellIndex = e.ColumnIndex;
            if (currentRowIndex > 0)
            {
                if (dgDiagnose.Columns[currentCellIndex].Name == cellremark.Name)
                {
                    object objrecordinterval = dgDiagnose.Rows[currentRowIndex].Cells[currentCellIndex].Value;
                    if (objrecordinterval != null && objrecordinterval.ToString() != "")
                    {
                        int result = 0;
                        string remark = MultiLanguageSet.GetString("remark_MEDICINE", "用药时间范围：0—99");
                        if (int.TryParse(objrecordinterval.ToString(), out result))
                        {
                            if (result > 99 || result < 0)
                            {
                                dgDiagnose.Rows[currentRowIndex].Cells[currentCellIndex].Value = "";
                                ErrorProcessing.ShowErrorDialog(remark, "");
                                return;
                            }
                        }
                        else
                        {
                            dgDiagnose.Rows[currentRowIndex].Cells[currentCellIndex].Value = "";
                            ErrorProcessing.ShowErrorDialog(remark, "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the cell's stored Value rather than e.FormattedValue, so it checks the value
        /// committed before this edit. It clears the value on the same rules as the merge check.
        /// </summary>
        private void dgDiagnose_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            int currentRowIndex = e.RowIndex;
            int currentCellIndex = e.ColumnIndex;
            if (currentRowIndex > 0)
            {
                if (dgDiagnose.Columns[currentCellIndex].Name == cellremark.Name)
                {
                    object objrecordinterval = dgDiagnose.Rows[currentRowIndex].Cells[currentCellIndex].Value;
                    if (objrecordinterval != null && objrecordinterval.ToString() != "")
                    {
                        int result = 0;
                        string remark = MultiLanguageSet.GetString("remark_MEDICINE", "用药时间范围：0—99");
                        if (int.TryParse(objrecordinterval.ToString(), out result))
                        {
                            if (result > 99 || result < 0)
                            {
                                dgDiagnose.Rows[currentRowIndex].Cells[currentCellIndex].Value = "";
                                ErrorProcessing.ShowErrorDialog(remark, "");
                                return;
                            }
                        }
                        else
                        {
                            dgDiagnose.Rows[currentRowIndex].Cells[currentCellIndex].Value = "";
                            
                            ErrorProcessing.ShowErrorDialog(remark, "");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each text is looked up by key, with the built-in default used as fallback.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageSet.GetString("TMSRecordMerge", "图谱合并");
            btnmerge.Text = MultiLanguageSet.GetString("BtnMerge",  "合   并");
            cellexamDatetime.HeaderText = MultiLanguageSet.GetString("Exam_Datetime", "检查时间");
            cellexamId.HeaderText = MultiLanguageSet.GetString("ExamID", "检查号");
            cellpatientId.HeaderText = MultiLanguageSet.GetString("PatientID", "病人ID");
            cellpatientName.HeaderText = MultiLanguageSet.GetString("Chinese_Name", "姓名");
            cellremark.HeaderText = MultiLanguageSet.GetString("MedicationTime", "用药时间（分）");
            
            chkSave.Text = MultiLanguageSet.GetString("KeepOldRecords", "是否保留原始检查记录");
        }

        /// <summary>
        /// Runs after InitializeComponent has applied the resources, so these localized texts
        /// replace the resource texts.
        /// </summary>
        private void FormRecordMerge_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
        }
    }
}
