/*
 * Shows scanned Holter records in a grid, lets the user tick which ones to import, and imports the
 * ticked ones one after another. The caller sets ScanInfoList before the form loads. Load builds a
 * DataTable from that list with only the first row ticked, and a cell click flips a row's tick.
 * Import collects the ticked rows into SelectedScanList, and ReadRecords then does four things for
 * each: it checks disk space, adds a database record, reads the data on a background task while
 * progress arrives as window messages, and then updates or deletes the exam. ReadRecords, Cancel
 * and FormClosing share bIsReading and bStopRead, which keep the form open during a read and stop
 * the loop before the next record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading.Tasks;

using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Skin;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// The Form Scan Convert
    /// </summary>
    public class FormScanConvert : System.Windows.Forms.Form
    {
        public FormScanConvert()
        {
            //
            // Windows Form Designer support
            //
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">flag</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds only designer-created components; the base Form call
            // that follows handles the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Get or Set the property ScanInfoList
        /// </summary>
        private List<SCANINFO> scanInfoList;
        /// <summary>
        /// Must be set before the form is shown, because Load walks this list to build the grid and
        /// a null list throws there. InitDataGridView fills in blank PatientIDs on its items.
        /// </summary>
        public List<SCANINFO> ScanInfoList
        {
            get { return this.scanInfoList; }
            set
            {
                this.scanInfoList = value;
            }
        }

        /// <summary>
        /// Get or Set the property SelectedScanList
        /// </summary>
        private List<SCANINFO> selectedScanList;
        /// <summary>
        /// Set by the Import click to the ticked records, in the order the DataTable select returns
        /// them. ReadRecords walks it by index, and the caller can read it after the form closes.
        /// </summary>
        public List<SCANINFO> SelectedScanList
        {
            get { return this.selectedScanList; }
            set
            {
                this.selectedScanList = value;
            }
        }

        /// <summary>
        /// Message response function
        /// </summary>
        /// <param name="m">Windows Message</param>
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first so normal window processing is unchanged; the message is
            // then checked for the progress code.
            base.WndProc(ref m);
            this.HandleMessage(m.Msg, m.WParam, m.LParam);
        }

        private void HandleMessage(int nMsg, IntPtr wParam, IntPtr lParam)
        {
            // Progress messages carry the percent in lParam. Every other message falls through the
            // default case and is left alone.
            const int HOLTER_MSG_PROCESS = 0x0532;

            switch (nMsg)
            {
                case HOLTER_MSG_PROCESS:
                    this.HandleProgress(lParam.ToInt32());
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Set by Cancel and by FormClosing, never cleared, and checked at the start of each pass
        /// of the import loop. A stop therefore takes effect before the next record, not during the
        /// current read.
        /// </summary>
        private bool bStopRead = false;
        /// <summary>
        /// True from the start of the import loop until its finally block. While it is set, Cancel
        /// and FormClosing refuse to close the form.
        /// </summary>
        private bool bIsReading = false;

        /// <summary>
        /// handle progress for read record
        /// </summary>
        /// <param name="nPercent">percent for read record</param>
        public void HandleProgress(int nPercent)
        {
            if (progressBarImport.Visible)
            {
                // Values outside the bar's range (0 to 100, set when strings are loaded) are
                // dropped instead of being passed to the Value setter, which throws on
                // out-of-range values.
                if (nPercent <= progressBarImport.Maximum && nPercent >= progressBarImport.Minimum)
                {
                    this.progressBarImport.Value = nPercent;
                    // Refresh forces an immediate repaint instead of waiting for a queued paint
                    // message.
                    this.progressBarImport.Refresh();
                }
            }
        }

        /// <summary>
        /// handle tip infomation for read record
        /// </summary>
        /// <param name="strTipInfo">tip information for read record</param>
        public void HandleTipInfo(string strTipInfo)
        {
            // Text is written only while the label is shown. ReadRecords shows it first, then
            // passes null to clear it and later passes each record path.
            if (labelTipInfo.Visible)
            {
                this.labelTipInfo.Text = strTipInfo;
            }
        }

        /// <summary>
        /// FormScanConvert_Load
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs</param>
        private void FormScanConvert_Load(object sender, EventArgs e)
        {
            // Strings and the progress range must be set before the grid is built and before any
            // progress is shown.
            this.ReloadControlStringForLanguage();

            DataGridViewListScanData.ForeColor = SystemColors.ControlText;
            DataGridViewListScanData.DefaultCellStyle.ForeColor = SystemColors.ControlText;

            this.DataGridViewListScanData.AutoHeaderWidth();

            this.SetTipProgressVisible(false);
            this.InitDataGridView();
            // Assigning Checked raises CheckedChanged when the value differs, which saves the same
            // setting back.
            checkBoxIsEnterAnalysis.Checked = Properties.Settings.Default.HolterMultiScanEnterAnalysisAfterRead;
        }
        private SystemSetting systemSettingUI = new SystemSetting();

        #region private method

        /// <summary>
        /// reload string for language
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            try
            {
                // Each lookup passes a resource key together with a default text.
                this.ixsanixButtonImport.Text = MultiLanguageSet.GetString("ixsanixButtonImport", "导入");
                this.ixsanixButtonCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
                this.COL_REC_RECORDERNAME.HeaderText = MultiLanguageSet.GetString("DeviceModule", "设备型号");
                this.COL_RECORD_STATUS.HeaderText = MultiLanguageSet.GetString("Status", "状态");
                this.COL_RECORD_PATIENTID.HeaderText = MultiLanguageSet.GetString("PatientID", "病人ID");
                this.COL_RECORD_PATIENT_NAME.HeaderText = MultiLanguageSet.GetString("Chinese_Name", "姓名");
                this.COL_RECORD_DATA_LENGTH.HeaderText = MultiLanguageSet.GetString("RecLength", "记录长度");
                this.COL_RECORD_DATA_PATH.HeaderText = MultiLanguageSet.GetString("Path", "路径");

                this.checkBoxIsEnterAnalysis.Text = MultiLanguageSet.GetString("DirectEnterAnalysisWindow", "直接进入分析界面");

                // The tip is cleared and the bar is fixed to 0..100, the range HandleProgress
                // checks against.
                this.labelTipInfo.Text = null;
                this.progressBarImport.Minimum = 0;
                this.progressBarImport.Maximum = 100;
            }
            catch (Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(ex.Message, ex);
            }
        }

        /// <summary>
        /// initialize the data grid view
        /// </summary>
        private void InitDataGridView()
        {
            DataTable dt = new System.Data.DataTable();

            // REC_SERIALNUM is the primary key, so two records with the same serial number make
            // Rows.Add throw a ConstraintException.
            dt.Columns.Add("REC_SERIALNUM", typeof(string)).AllowDBNull = false;
            dt.Columns.Add("REC_RECORDERNAME", typeof(string)).AllowDBNull = true;
            // RECORD_STATUS is a string column, so the bool stored in it becomes the text True or
            // False. That is why GetSelectItemsListFromDataView filters on 'True'.
            dt.Columns.Add("RECORD_STATUS", typeof(string)).AllowDBNull = true;
            dt.Columns.Add("RECORD_PATIENT_NAME", typeof(string)).AllowDBNull = true;
            dt.Columns.Add("RECORD_PATIENTID", typeof(string)).AllowDBNull = true;
            dt.Columns.Add("RECORD_DATA_LENGTH", typeof(string)).AllowDBNull = true;
            dt.Columns.Add("RECORD_DATA_PATH", typeof(string)).AllowDBNull = true;
            // INDEX holds the row's position in ScanInfoList order and stays with the row when the
            // grid is sorted, so CellClick can find the underlying DataTable row.
            dt.Columns.Add("INDEX", typeof(string)).AllowDBNull = true;

            DataColumn[] keys = new DataColumn[1];
            keys[0] = dt.Columns[0];
            dt.PrimaryKey = keys;

            bool bIsFirst = true;
            int blankIdCount = 0;
            int rowIndex = 0;

            foreach (SCANINFO scanInfo in this.scanInfoList)
            {
                // Blank patient IDs get a generated ID. blankIdCount counts only blank ones, so the third
                // blank record gets offset 2 and no two generated IDs share an offset.
                if (scanInfo.patInfo.PatientID == "")
                {
                    scanInfo.patInfo.PatientID = Common.NewPatientID("", blankIdCount);
                    blankIdCount++;
                }

                DataRow dr = dt.NewRow();

                dr["REC_SERIALNUM"] = scanInfo.nSerialNum.ToString();
                dr["REC_RECORDERNAME"] = this.GetDeviceType((RECORDFORMAT)scanInfo.recInfo.nRecordFormat);
                // Only the first record starts ticked; every later one starts unticked.
                dr["RECORD_STATUS"] = bIsFirst;
                bIsFirst = false;
                dr["RECORD_PATIENT_NAME"] = scanInfo.patInfo.PatientName;
                dr["RECORD_PATIENTID"] = scanInfo.patInfo.PatientID;
                // The length is the difference of the two wave offsets, which GetRecordLength
                // formats as seconds.
                dr["RECORD_DATA_LENGTH"] = this.GetRecordLength(scanInfo.patInfo.WaveStopOffset - scanInfo.patInfo.WaveStartOffset);
                dr["RECORD_DATA_PATH"] = scanInfo.recInfo.arrRecordPath;
                dr["INDEX"] = rowIndex.ToString();
                rowIndex++;

                dt.Rows.Add(dr);
            }

            // Binding fills the designer columns, each matched to a table column by its
            // DataPropertyName.
            this.DataGridViewListScanData.DataSource = dt;
        }

        private string GetDeviceType(RECORDFORMAT nRecordFormat)
        {
            // Any format other than the four listed gives an empty device name.
            string strDeviceType = "";

            switch (nRecordFormat)
            {
                case RECORDFORMAT.E_FMT_BRALETIA_3:
                case RECORDFORMAT.E_FMT_BRALETIA_12:
                    strDeviceType = "BRALETIA";
                    break;
                case RECORDFORMAT.E_FMT_OEMBI_3:
                case RECORDFORMAT.E_FMT_OEMBI_12:
                    strDeviceType = "OEMBI";
                    break;
            }

            return strDeviceType;
        }

        /// <summary>
        /// get the record lenth by total seconds
        /// </summary>
        /// <param name="nTotalSeconds">total seconds</param>
        /// <returns>the record lenth format:Hour:Minites:Senonds</returns>
        private string GetRecordLength(int nTotalSeconds)
        {
            // Hours are not wrapped at 24, and minutes and seconds are padded to two digits: 3725
            // seconds gives 1:02:05 and 90000 gives 25:00:00.
            return string.Format("{0}:{1:D2}:{2:D2}", nTotalSeconds / 3600, (nTotalSeconds % 3600) / 60, (nTotalSeconds % 3600) % 60);
        }

        /// <summary>
        /// DataGridViewListScanData cell clicked event
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs</param>
        private void DataGridViewListScanData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored.
            if (e != null && e.RowIndex >= 0)
            {
                IXSANIXDataGridView dataGridView = (IXSANIXDataGridView)sender;
                DataTable dtResult = (DataTable)dataGridView.DataSource;

                // The hidden COL_INDEX cell links the clicked grid row to its DataTable row,
                // because grid order changes when a column is sorted.
                DataGridViewTextBoxCell dgvtxtCell = (DataGridViewTextBoxCell)dataGridView.Rows[e.RowIndex].Cells["COL_INDEX"];
                foreach (DataRow row in dtResult.Rows)
                {
                    if (row["INDEX"].ToString() == dgvtxtCell.Value.ToString())
                    {
                        DataGridViewCheckBoxCell statusCell = (DataGridViewCheckBoxCell)dataGridView.Rows[e.RowIndex].Cells["COL_RECORD_STATUS"];
                        // The grid and its status column are read-only, so the tick is flipped
                        // here in the DataTable instead of by the cell editor.
                        row["RECORD_STATUS"] = !Convert.ToBoolean(statusCell.Value);

                        dataGridView.InvalidateRow(dtResult.Rows.IndexOf(row));
                    }
                }
            }
        }

        /// <summary>
        /// ixsanixButtonImport Click
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs</param>
        private void ixsanixButtonImport_Click(object sender, EventArgs e)
        {
            this.SelectedScanList = this.GetSelectItemsListFromDataView();
            // An empty selection shows a warning and leaves the form open for another try.
            if (this.SelectedScanList.Count <= 0)
            {
                Error.ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("NoSelectRecordData", "您没有选择需要导入的记录项"));
            }
            else
            {
                // The call is not awaited, so the click handler returns while ReadRecords
                // continues across its awaits on the UI thread.
                this.ReadRecords();
            }
        }

        /// <summary>
        /// Get Items list from dataView
        /// </summary>
        /// <returns>Items list from dataView</returns>
        public List<SCANINFO> GetSelectItemsListFromDataView()
        {
            DataTable dtResult = (DataTable)DataGridViewListScanData.DataSource;

            // Selects the rows whose status text is 'True', which are the ticked ones.
            DataRow[] rows = dtResult.Select("RECORD_STATUS='True'");

            List<SCANINFO> scanInfoList = new List<SCANINFO>();
            foreach (DataRow row in rows)
            {
                int nSerialNum = Convert.ToInt32(row["REC_SERIALNUM"]);
                // Each ticked row is mapped back to its SCANINFO by serial number. Find returns
                // the type's default value when no item matches.
                SCANINFO scanInfo = this.ScanInfoList.Find(delegate(SCANINFO temp)
                {
                    return temp.nSerialNum == nSerialNum;
                });
                if (!scanInfo.Equals(null))
                {
                    scanInfoList.Add(scanInfo);
                }
            }
            return scanInfoList;
        }

        /// <summary>
        /// Shows or hides the tip label and the progress bar together. HandleProgress and
        /// HandleTipInfo write to them only while they are visible.
        /// </summary>
        public void SetTipProgressVisible(bool bIsShowTipProg)
        {
            if (bIsShowTipProg)
            {
                this.progressBarImport.Show();
                this.labelTipInfo.Show();
            }
            else
            {
                this.labelTipInfo.Hide();
                this.progressBarImport.Hide();
            }
        }

        /// <summary>
        /// read records
        /// </summary>
        public async Task ReadRecords()
        {
            // The progress area must be visible before these reset calls, because HandleProgress
            // and HandleTipInfo skip hidden controls.
            this.SetTipProgressVisible(true);
            this.HandleProgress(0);
            this.HandleTipInfo(null);

            int nImportCount = 0;
            //which  used to avoid when data importing ,close the Form
            this.bIsReading = true;
            //Set the form control for disable
            DataGridViewListScanData.Enabled = false;
            // The grid and the Import button are disabled so the selection cannot change and a
            // second loop cannot start. The grid is left disabled because the form closes
            // afterwards.
            this.ixsanixButtonImport.Enabled = false;
            

            try
            {
                PcecgXml pcecg = new PcecgXml();
                // The current AutoAnalysis value is saved and forced to 0 so that records before
                // the last one are not analysed. It is restored after the loop.
                string oldAutoAnalysis= pcecg.AutoAnalysis;

                pcecg.AutoAnalysis = "0";

                //用来读取系统设置
                IXSANIX.Core.Data.SystemSetting systemSettingUI = new IXSANIX.Core.Data.SystemSetting();
                bool bIsShowSpaceNotEnoughTip = true;
                
                // Example with three selected records and the setting on: indexes 0 and 1 are read
                // with AutoAnalysis 0, and index 2 is read with 1.
                for (int i = 0; i < this.SelectedScanList.Count; i++)
                {
                    if (this.bStopRead)
                        break;

                    //最后一个时，才自动分析
                    if (Properties.Settings.Default.HolterMultiScanEnterAnalysisAfterRead
                        && i == this.SelectedScanList.Count - 1)
                    {
                        pcecg.AutoAnalysis = "1";
                    }

                    if (this.bStopRead)
                    {
                        pcecg.AutoAnalysis = "1";
                    }

                    SCANINFO scanInfo = this.SelectedScanList[i];

                    this.HandleTipInfo(scanInfo.recInfo.arrRecordPath);

                    // A record that lacks space is skipped and counts as failed in the result.
                    // Only the first shortage may show a tip, because later checks pass false.
                    if (!Common.CheckIsFreeSpaceEnoughForReadHolter(HolterIntegration.GetHolterRecordPath(scanInfo.recInfo), bIsShowSpaceNotEnoughTip))
                    {
                        bIsShowSpaceNotEnoughTip = false;  //提示一次即可
                        continue;
                    }

                    // The database record is created first so its ExamID can name the files. A
                    // null result skips the record.
                    IXSANIX.Core.Data.PatientInformation newPatInfo = this.AddNewRecordToDB(scanInfo.patInfo, scanInfo.recInfo);
                    if (newPatInfo == null)
                        continue;

                    HolterIntegration objHolter1 = new HolterIntegration();
                    // Both files go into the transfer folder and are named after the exam, as
                    // ExamID.arc and ExamID.xml.
                    string strArcFilePath = systemSettingUI.TranferFolder + "\\" + newPatInfo.ExamID + ".arc";
                    string strIxsanixXmlFilePath = systemSettingUI.TranferFolder + "\\" + newPatInfo.ExamID + ".xml";

                    // The read runs on a long-running task that receives the form's handle, and
                    // progress reaches WndProc as message 0x0532. The await resumes on the UI
                    // thread, so the code after it may use controls.
                    bool bIsOk = await this.ReadRecordToLocalTask(objHolter1, newPatInfo, scanInfo.recInfo, this.Handle, strIxsanixXmlFilePath, strArcFilePath);
                    if (bIsOk)
                    {
                        // The database update runs only after a successful read, and its result
                        // replaces bIsOk.
                        bIsOk = objHolter1.UpdateLocalRecordToDB(newPatInfo, strIxsanixXmlFilePath, true, systemSettingUI.TranferFolder + "\\" + newPatInfo.ExamID);
                    }

                    if (!bIsOk)
                    {
                        // A failed read or update deletes the exam that AddNewRecordToDB created
                        // for this record.
                        AcUcSearch.GetacUcSearchInstance().DeleteExamInfoById(new string[] { newPatInfo.ExamID }, true);
                    }
                    else
                    {
                        nImportCount++;
                    }

                    // The ID counter is advanced for every record that reached the database,
                    // whether or not it succeeded.
                    this.AccumulatePatientID(newPatInfo.PatientID);
                }

                pcecg.AutoAnalysis = oldAutoAnalysis;

                // Skipped and failed records both count against the total shown.
                this.ShowResultStatus(nImportCount, this.SelectedScanList.Count);
            }
            catch (Exception ex)
            {
                // Any exception ends the loop. The remaining records, the AutoAnalysis restore and
                // the result dialog are skipped, but the form still closes with OK.
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(ex.Message, ex);
            }
            finally
            {
                // bIsReading must be cleared before the Close below; otherwise FormClosing would
                // cancel the close.
                this.bIsReading = false;
                this.ixsanixButtonImport.Enabled = true;
            }

            this.SetTipProgressVisible(false);
            // The form closes with OK whether records were imported, failed, or the loop was
            // stopped.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Carries every argument of one read as the single state object that Task.Factory.StartNew
        /// passes to ReadRecordToLocal.
        /// </summary>
        private class RecordParam
        {
            public IXSANIX.Core.Data.PatientInformation patInfo { get; set; }
            public RECORD_INFO recInfo { get; set; }
            public IntPtr MessageHandle { get; set; }
            public string IxsanixXmlFilePath { get; set; }
            public string ArcFilePath { get; set; }
            public HolterIntegration Holter { get; set; }
        }

        private Task<bool> ReadRecordToLocalTask(HolterIntegration objHolter, IXSANIX.Core.Data.PatientInformation patientInfo, RECORD_INFO recordInfo, IntPtr msgHandle, string strIxsanixXmlFilePath, string strArcFilePath)
        {
            RecordParam param = new RecordParam { Holter = objHolter, patInfo = patientInfo, recInfo = recordInfo, MessageHandle = msgHandle, IxsanixXmlFilePath = strIxsanixXmlFilePath, ArcFilePath = strArcFilePath };
            // LongRunning hints to the scheduler to use a dedicated thread instead of a pool
            // thread, because one read can hold it for a long time.
            return  Task.Factory.StartNew<bool>(ReadRecordToLocal,param,TaskCreationOptions.LongRunning);        
        }

        private bool ReadRecordToLocal(object param)
        {
            // Runs on the worker thread, so it only unpacks the state and calls the reader,
            // touching no control.
            RecordParam recordParam = (RecordParam)param;

            return recordParam.Holter.ReadRecordToLocal(recordParam.patInfo, recordParam.recInfo, recordParam.MessageHandle, recordParam.IxsanixXmlFilePath, recordParam.ArcFilePath);        
        }

        /// <summary>
        /// Show Result Status
        /// </summary>
        /// <param name="nImportCnt">Import record for count</param>
        /// <param name="nTotalCnt">the total record for count</param>
        private void ShowResultStatus(int nImportCnt, int nTotalCnt)
        {
            // Any mismatch shows both counts. For example, 3 of 5 shows 3 followed by the success
            // text, then 2 followed by the error text.
            if (nImportCnt == nTotalCnt)
            {
                //直接进入分析界面时，为了省去点确定
                if (!Properties.Settings.Default.HolterMultiScanEnterAnalysisAfterRead)
                {
                    Error.ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("ReadSingleRecordSuccess", "成功导入数据!"));
                }
            }
            else
            {
                Error.ErrorProcessing.ShowWarningDialog(String.Format("{0}{1}{2}{3}", nImportCnt, MultiLanguageSet.GetString("ReadMulRecordOk", "条记录成功导入!"), nTotalCnt - nImportCnt, MultiLanguageSet.GetString("ReadMulRecordError", "条记录导入错误!")));
            }
        }

        /// <summary>
        /// Add New Record to DB
        /// </summary>
        /// <param name="patInfo">patient information</param>
        /// <param name="recInfo">record information</param>
        /// <returns>patient information</returns>
        private PatientInformation AddNewRecordToDB(PatientInformation patInfo, RECORD_INFO recInfo)
        {
            PatientInformation patInfonew = patInfo;
            HolterIntegration objHolter = new HolterIntegration();

            //准备数据 
            patInfonew.ExamClass = "3";
            
            // The first ECG device listed for the performed department is used. If none is listed,
            // DeviceID falls back to 1.
            DataTable dtDevicesEcg = AcRgExam.GetAcRgExam().GetECGDevicesListTable(patInfonew.PerformedDept);

            if (dtDevicesEcg.Rows.Count > 0)
            {
                patInfonew.DeviceID = dtDevicesEcg.Rows[0]["device_id"].ToString();
            }
            else
            {
                patInfonew.DeviceID = "1";
            }

            // The exam item is chosen from the record format.
            patInfonew.ExamItem = HolterIntegration.GetHolterExamItem((RECORDFORMAT)recInfo.nRecordFormat);

            // ReadRecords skips the record when this returns null.
            return Common.AddNewRecord(patInfonew); 
        }

        /// <summary>
        /// Accumulate the patient id so that the the UI is consist with UCSearch
        /// </summary>
        /// <param name="strPatientID">patient id</param>
        private void AccumulatePatientID(string strPatientID)
        {
            string strLastPatientID = systemSettingUI.BuildIDPostfix;

            // Acts only when the ID is exactly the prefix plus the stored postfix and numbering is
            // Accumulative. Any other ID leaves the counter alone.
            if (strPatientID == systemSettingUI.BuildIDPrefix + strLastPatientID && systemSettingUI.BuildIDType == "Accumulative")
            {
                long lID = 0;
                int nLastSuCnt = strLastPatientID.Length;
                string strTempID = string.Empty;

                // Convert.ToInt64 throws on a non-numeric postfix, and the exception reaches the
                // catch in ReadRecords.
                lID = Convert.ToInt64(strLastPatientID) + 1;

                // Values that reach 10000000000 wrap around to 1.
                if (lID >= 10000000000)
                {
                    lID = 1;
                }

                // The new number is zero-padded to the old postfix length: 0099 becomes 0100,
                // while 9999 becomes 10000 and the postfix grows by one digit.
                int n = nLastSuCnt - lID.ToString().Length;
                if (n > 0)
                {
                    strTempID = new string('0', n) + lID.ToString();
                }
                else
                {
                    strTempID = lID.ToString();
                }

                systemSettingUI.BuildIDPostfix = strTempID;
                // Saved at once so the next generated ID starts from the new postfix.
                systemSettingUI.SaveSystemSetting();
            }
        }

        /// <summary>
        /// ixsanixButtonCancel Click
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs</param>
        private void ixsanixButtonCancel_Click(object sender, EventArgs e)
        {
            // The stop flag is set even in the middle of a read. The loop then ends after the
            // current record, and ReadRecords closes the form itself.
            this.bStopRead = true;
            if (bIsReading)
            {
                MessageBox.Show(this, MultiLanguageSet.GetString("dataInfo", " “数据正在处理中，请稍后......"));
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void checkBoxIsEnterAnalysis_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is saved on every change and read again in ReadRecords and
            // ShowResultStatus, so a change made during an import still takes effect.
            Properties.Settings.Default.HolterMultiScanEnterAnalysisAfterRead = checkBoxIsEnterAnalysis.Checked;
            Properties.Settings.Default.Save();
        }

        #endregion

        /// <summary>
        /// FormScanConvert FormClosing event
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">EventArgs</param>
        private void FormScanConvert_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing while a read is running is refused with a message, but the stop flag is
            // still set. The loop ends after the current record and then closes the form.
            this.bStopRead = true;
            if (bIsReading)
            {
                MessageBox.Show(this, MultiLanguageSet.GetString("dataInfo", " “数据正在处理中，请稍后......"));
                e.Cancel = true;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the designer components that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Bound to the DataTable built in InitDataGridView; each column's DataPropertyName equals
        /// a table column name.
        /// </summary>
        private IXSANIX.Core.Controls.IXSANIXDataGridView DataGridViewListScanData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelButton;
        private IXSANIX.Core.Controls.IXSANIXButton ixsanixButtonCancel;
        private IXSANIX.Core.Controls.IXSANIXButton ixsanixButtonImport;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPregress;
        private System.Windows.Forms.Label labelTipInfo;
        private System.Windows.Forms.ProgressBar progressBarImport;
        private System.Windows.Forms.CheckBox checkBoxIsEnterAnalysis;
        /// <summary>
        /// COL_REC_SERIALNUM and COL_INDEX are hidden columns, kept for lookups by serial number
        /// and by table position.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_REC_SERIALNUM;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_REC_RECORDERNAME;
        /// <summary>
        /// A check box column bound to the text status. Its cell style's NullValue is false, so an
        /// empty cell shows unticked.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn COL_RECORD_STATUS;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_RECORD_PATIENT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_RECORD_PATIENTID;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_RECORD_DATA_LENGTH;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_RECORD_DATA_PATH;
        private System.Windows.Forms.DataGridViewTextBoxColumn COL_INDEX;

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.DataGridViewListScanData = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.COL_REC_SERIALNUM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_REC_RECORDERNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_RECORD_STATUS = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.COL_RECORD_PATIENT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_RECORD_PATIENTID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_RECORD_DATA_LENGTH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_RECORD_DATA_PATH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.COL_INDEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanelButton = new System.Windows.Forms.TableLayoutPanel();
            this.ixsanixButtonCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ixsanixButtonImport = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanelPregress = new System.Windows.Forms.TableLayoutPanel();
            this.labelTipInfo = new System.Windows.Forms.Label();
            this.progressBarImport = new System.Windows.Forms.ProgressBar();
            this.checkBoxIsEnterAnalysis = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewListScanData)).BeginInit();
            this.tableLayoutPanelButton.SuspendLayout();
            this.tableLayoutPanelPregress.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 1;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.Controls.Add(this.DataGridViewListScanData, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelButton, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.checkBoxIsEnterAnalysis, 0, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(687, 304);
            this.tableLayoutPanelMain.TabIndex = 22;
            // 
            // DataGridViewListScanData
            // 
            this.DataGridViewListScanData.AllowUserToAddRows = false;
            this.DataGridViewListScanData.AllowUserToDeleteRows = false;
            this.DataGridViewListScanData.AllowUserToOrderColumns = true;
            this.DataGridViewListScanData.AllowUserToResizeRows = false;
            this.DataGridViewListScanData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.DataGridViewListScanData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridViewListScanData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridViewListScanData.ColumnHeadersHeight = 20;
            this.DataGridViewListScanData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewListScanData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.COL_REC_SERIALNUM,
            this.COL_REC_RECORDERNAME,
            this.COL_RECORD_STATUS,
            this.COL_RECORD_PATIENT_NAME,
            this.COL_RECORD_PATIENTID,
            this.COL_RECORD_DATA_LENGTH,
            this.COL_RECORD_DATA_PATH,
            this.COL_INDEX});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(34)))), ((int)(((byte)(97)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewListScanData.DefaultCellStyle = dataGridViewCellStyle2;
            this.DataGridViewListScanData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DataGridViewListScanData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DataGridViewListScanData.IsShowCellmeasure = false;
            this.DataGridViewListScanData.IsShowColumnDisableDoctor = false;
            this.DataGridViewListScanData.IsShowColumnDisableTime = false;
            this.DataGridViewListScanData.IsShowColumnHeader = false;
            this.DataGridViewListScanData.IsShowColumnReason = false;
            this.DataGridViewListScanData.IsShowConsultationStatus = false;
            this.DataGridViewListScanData.IsShowSerialNo = false;
            this.DataGridViewListScanData.isUSEDICOM = false;
            this.DataGridViewListScanData.Location = new System.Drawing.Point(0, 0);
            this.DataGridViewListScanData.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.DataGridViewListScanData.Name = "DataGridViewListScanData";
            this.DataGridViewListScanData.ReadOnly = true;
            this.DataGridViewListScanData.RowHeadersVisible = false;
            this.DataGridViewListScanData.RowStatusPropertyName = null;
            this.DataGridViewListScanData.RowTemplate.Height = 23;
            this.DataGridViewListScanData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewListScanData.Settings = null;
            this.DataGridViewListScanData.Size = new System.Drawing.Size(684, 224);
            this.DataGridViewListScanData.TabIndex = 21;
            this.DataGridViewListScanData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewListScanData_CellClick);
            // 
            // COL_REC_SERIALNUM
            // 
            this.COL_REC_SERIALNUM.DataPropertyName = "REC_SERIALNUM";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.COL_REC_SERIALNUM.DefaultCellStyle = dataGridViewCellStyle3;
            this.COL_REC_SERIALNUM.HeaderText = "序号";
            this.COL_REC_SERIALNUM.Name = "COL_REC_SERIALNUM";
            this.COL_REC_SERIALNUM.ReadOnly = true;
            this.COL_REC_SERIALNUM.Visible = false;
            // 
            // COL_REC_RECORDERNAME
            // 
            this.COL_REC_RECORDERNAME.DataPropertyName = "REC_RECORDERNAME";
            this.COL_REC_RECORDERNAME.HeaderText = "记录器";
            this.COL_REC_RECORDERNAME.Name = "COL_REC_RECORDERNAME";
            this.COL_REC_RECORDERNAME.ReadOnly = true;
            // 
            // COL_RECORD_STATUS
            // 
            this.COL_RECORD_STATUS.DataPropertyName = "RECORD_STATUS";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = false;
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.COL_RECORD_STATUS.DefaultCellStyle = dataGridViewCellStyle4;
            this.COL_RECORD_STATUS.HeaderText = "状态";
            this.COL_RECORD_STATUS.Name = "COL_RECORD_STATUS";
            this.COL_RECORD_STATUS.ReadOnly = true;
            this.COL_RECORD_STATUS.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.COL_RECORD_STATUS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // COL_RECORD_PATIENT_NAME
            // 
            this.COL_RECORD_PATIENT_NAME.DataPropertyName = "RECORD_PATIENT_NAME";
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.COL_RECORD_PATIENT_NAME.DefaultCellStyle = dataGridViewCellStyle5;
            this.COL_RECORD_PATIENT_NAME.HeaderText = "姓名";
            this.COL_RECORD_PATIENT_NAME.Name = "COL_RECORD_PATIENT_NAME";
            this.COL_RECORD_PATIENT_NAME.ReadOnly = true;
            // 
            // COL_RECORD_PATIENTID
            // 
            this.COL_RECORD_PATIENTID.DataPropertyName = "RECORD_PATIENTID";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.COL_RECORD_PATIENTID.DefaultCellStyle = dataGridViewCellStyle6;
            this.COL_RECORD_PATIENTID.HeaderText = "病人ID";
            this.COL_RECORD_PATIENTID.Name = "COL_RECORD_PATIENTID";
            this.COL_RECORD_PATIENTID.ReadOnly = true;
            // 
            // COL_RECORD_DATA_LENGTH
            // 
            this.COL_RECORD_DATA_LENGTH.DataPropertyName = "RECORD_DATA_LENGTH";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.COL_RECORD_DATA_LENGTH.DefaultCellStyle = dataGridViewCellStyle7;
            this.COL_RECORD_DATA_LENGTH.HeaderText = "记录长度";
            this.COL_RECORD_DATA_LENGTH.Name = "COL_RECORD_DATA_LENGTH";
            this.COL_RECORD_DATA_LENGTH.ReadOnly = true;
            // 
            // COL_RECORD_DATA_PATH
            // 
            this.COL_RECORD_DATA_PATH.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.COL_RECORD_DATA_PATH.DataPropertyName = "RECORD_DATA_PATH";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.COL_RECORD_DATA_PATH.DefaultCellStyle = dataGridViewCellStyle8;
            this.COL_RECORD_DATA_PATH.HeaderText = "位置路径";
            this.COL_RECORD_DATA_PATH.Name = "COL_RECORD_DATA_PATH";
            this.COL_RECORD_DATA_PATH.ReadOnly = true;
            // 
            // COL_INDEX
            // 
            this.COL_INDEX.DataPropertyName = "INDEX";
            this.COL_INDEX.HeaderText = "index";
            this.COL_INDEX.Name = "COL_INDEX";
            this.COL_INDEX.ReadOnly = true;
            this.COL_INDEX.Visible = false;
            // 
            // tableLayoutPanelButton
            // 
            this.tableLayoutPanelButton.ColumnCount = 4;
            this.tableLayoutPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelButton.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelButton.Controls.Add(this.ixsanixButtonCancel, 3, 0);
            this.tableLayoutPanelButton.Controls.Add(this.ixsanixButtonImport, 1, 0);
            this.tableLayoutPanelButton.Controls.Add(this.tableLayoutPanelPregress, 0, 0);
            this.tableLayoutPanelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelButton.Location = new System.Drawing.Point(3, 227);
            this.tableLayoutPanelButton.Name = "tableLayoutPanelButton";
            this.tableLayoutPanelButton.RowCount = 1;
            this.tableLayoutPanelButton.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelButton.Size = new System.Drawing.Size(681, 34);
            this.tableLayoutPanelButton.TabIndex = 22;
            // 
            // ixsanixButtonCancel
            // 
            this.ixsanixButtonCancel.AutoEllipsis = true;
            this.ixsanixButtonCancel.BackgroundColor = System.Drawing.Color.Empty;
            this.ixsanixButtonCancel.FocusImage = null;
            this.ixsanixButtonCancel.ForegroundColor = System.Drawing.Color.Empty;
            this.ixsanixButtonCancel.IsPaintImage = false;
            this.ixsanixButtonCancel.Location = new System.Drawing.Point(584, 3);
            this.ixsanixButtonCancel.Name = "ixsanixButtonCancel";
            this.ixsanixButtonCancel.NormalImage = null;
            this.ixsanixButtonCancel.Size = new System.Drawing.Size(94, 28);
            this.ixsanixButtonCancel.TabIndex = 1;
            this.ixsanixButtonCancel.Text = "取消";
            this.ixsanixButtonCancel.Click += new System.EventHandler(this.ixsanixButtonCancel_Click);
            // 
            // ixsanixButtonImport
            // 
            this.ixsanixButtonImport.AutoEllipsis = true;
            this.ixsanixButtonImport.BackgroundColor = System.Drawing.Color.Empty;
            this.ixsanixButtonImport.FocusImage = null;
            this.ixsanixButtonImport.ForegroundColor = System.Drawing.Color.Empty;
            this.ixsanixButtonImport.IsPaintImage = false;
            this.ixsanixButtonImport.Location = new System.Drawing.Point(479, 3);
            this.ixsanixButtonImport.Name = "ixsanixButtonImport";
            this.ixsanixButtonImport.NormalImage = null;
            this.ixsanixButtonImport.Size = new System.Drawing.Size(94, 28);
            this.ixsanixButtonImport.TabIndex = 0;
            this.ixsanixButtonImport.Text = "导入";
            this.ixsanixButtonImport.Click += new System.EventHandler(this.ixsanixButtonImport_Click);
            // 
            // tableLayoutPanelPregress
            // 
            this.tableLayoutPanelPregress.ColumnCount = 2;
            this.tableLayoutPanelPregress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPregress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelPregress.Controls.Add(this.labelTipInfo, 0, 0);
            this.tableLayoutPanelPregress.Controls.Add(this.progressBarImport, 0, 1);
            this.tableLayoutPanelPregress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPregress.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelPregress.Name = "tableLayoutPanelPregress";
            this.tableLayoutPanelPregress.RowCount = 2;
            this.tableLayoutPanelPregress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPregress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelPregress.Size = new System.Drawing.Size(470, 28);
            this.tableLayoutPanelPregress.TabIndex = 2;
            // 
            // labelTipInfo
            // 
            this.labelTipInfo.AutoSize = true;
            this.labelTipInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTipInfo.Location = new System.Drawing.Point(3, 0);
            this.labelTipInfo.Name = "labelTipInfo";
            this.labelTipInfo.Size = new System.Drawing.Size(364, 14);
            this.labelTipInfo.TabIndex = 0;
            this.labelTipInfo.Text = "label1";
            // 
            // progressBarImport
            // 
            this.progressBarImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBarImport.Location = new System.Drawing.Point(3, 17);
            this.progressBarImport.Name = "progressBarImport";
            this.progressBarImport.Size = new System.Drawing.Size(364, 8);
            this.progressBarImport.TabIndex = 1;
            // 
            // checkBoxIsEnterAnalysis
            // 
            this.checkBoxIsEnterAnalysis.AutoSize = true;
            this.checkBoxIsEnterAnalysis.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkBoxIsEnterAnalysis.Location = new System.Drawing.Point(3, 267);
            this.checkBoxIsEnterAnalysis.Name = "checkBoxIsEnterAnalysis";
            this.checkBoxIsEnterAnalysis.Size = new System.Drawing.Size(162, 34);
            this.checkBoxIsEnterAnalysis.TabIndex = 23;
            this.checkBoxIsEnterAnalysis.Text = "checkBoxIsEnterAnalysis";
            this.checkBoxIsEnterAnalysis.UseVisualStyleBackColor = true;
            this.checkBoxIsEnterAnalysis.CheckedChanged += new System.EventHandler(this.checkBoxIsEnterAnalysis_CheckedChanged);
            // 
            // FormScanConvert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.ClientSize = new System.Drawing.Size(687, 304);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScanConvert";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormScanConvert_FormClosing);
            this.Load += new System.EventHandler(this.FormScanConvert_Load);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewListScanData)).EndInit();
            this.tableLayoutPanelButton.ResumeLayout(false);
            this.tableLayoutPanelPregress.ResumeLayout(false);
            this.tableLayoutPanelPregress.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
