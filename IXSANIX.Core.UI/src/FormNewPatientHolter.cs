/*
 * Shows a fixed dialog with three tabs and routes one shared row of bottom buttons to whichever
 * tab is selected: index 0 registers a recorder, index 1 reads a single record, and index 2 scans
 * records in a batch. Load builds the two UcNewPatientHolterCR pages, sizes and centres the form,
 * and wires the pages' EventClose to OKClose. Each tab switch changes button labels, visibility
 * and Enabled state, then RepositionButtons packs the visible buttons leftwards from Cancel. A
 * single-record load shows a progress bar that is driven through a window message handled in
 * WndProc. Closing the form cancels any batch scan and, when Common.IsOk is set, calls
 * InvokingEvent on five other views.
 */
using IXSANIX.Core.UI.Setting;
using System;
using System.Data;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Error;
using IXSANIX.Core.AccessData;
using MultiLanguageLibrary;
using System.Data.SqlClient;
using IXSANIX.Core.ElectronicSignature;
using static IXSANIX.Core.UI.Common;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 新增/编辑检查病人。
    /// </summary>
    public partial class FormNewPatientHolter : Form
    {
        bool checkModified = true;
        PatientInformation patientInfomation;
        ShowPatientInfoType showNewPatienInfo;
        /// <summary>
        /// Only the edit constructor sets this; Load uses null here to pick the
        /// patientInfomation-based page constructors, and a non-null value to pick the id-based
        /// ones.
        /// </summary>
        string patientIdOrExamId;


        /// <summary>
        /// 构造新增病人方法
        /// </summary>
        /// <param name="patientInfo"></param>
        /// <param name="showNewPatienInfo"></param>
        public FormNewPatientHolter(PatientInformation patientInfo, ShowPatientInfoType showNewPatienInfo)
        {
            InitializeComponent();
            this.patientInfomation = patientInfo;
            this.showNewPatienInfo = showNewPatienInfo;
        }

        /// <summary>
        /// 构造编辑病人方法
        /// </summary>
        /// <param name="patientIdOrExamId"></param>
        /// <param name="showNewPatienInfo"></param>
        public FormNewPatientHolter(string patientIdOrExamId, ShowPatientInfoType showNewPatienInfo)
        {
            InitializeComponent();
            this.patientIdOrExamId = patientIdOrExamId;
            this.showNewPatienInfo = showNewPatienInfo;
        }

        /// <summary>
        /// Forwards the scanned values to the page on the selected tab; on tab 2 the data is
        /// dropped. Both pages are created in Load, so this must not be called before the form has
        /// loaded.
        /// </summary>
        public void GetBarCodeData(string txtId, string FirstName, string LastName, string Sex,
          string Year, string Month, string Day, string MCode, string Fcode, string customer1,
          string customer2)
        {
            if (this.ixsanixTabControl1.SelectedIndex == 0)
            {
                regPatientTabPage.GetBarCodeData(txtId, FirstName, LastName, Sex,
          Year, Month, Day, MCode, Fcode, customer1,
          customer2);
            }
            else if (this.ixsanixTabControl1.SelectedIndex == 1)
            {
                readSingleRecordTabPage.GetBarCodeData(txtId, FirstName, LastName, Sex,
          Year, Month, Day, MCode, Fcode, customer1,
          customer2);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The batch scan is cancelled before closing; FormClosed cancels it again, which also
            // covers closing through OKClose or the title bar.
            readMulRecordTabPage.CancelScanAsync();//取消当前扫描记录盒的任务
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FormNewPatientHolter_FormClosed(object sender, FormClosedEventArgs e)
        {
            readMulRecordTabPage.CancelScanAsync();
            try
            {
                // The static reference is cleared first, so it is already null even if one of the
                // InvokingEvent calls below throws.
                Common.FormNewPatientHolterPage = null;
                if (Common.IsOk)
                {
                    UcSearchRetrieve.InvokingEvent();
                    UcSearchRegister.InvokingEvent();
                    UcStatisticReqDoctor.InvokingEvent();
                    UcStatisticReqDept.InvokingEvent();
                    UcStatisticAllRateTotal.InvokingEvent();
                }
        }
            catch (Exception ex)
            {
                // Any exception from the refresh calls is only logged, so the form still finishes
                // closing and GC.Collect below still runs.
                ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
            }
            
            GC.Collect();

        }

        private void FormNewPatient_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (readSingleRecordTabPage.IsHandlingData)
            {
                return;
            }
            if (!Common.IsPcecgDemo && !checkModified)
            {
                checkModified = true;
            }
        }

        private void HandleBtnEnableMode()
        {
            // Runs after Load and after every tab switch, so in demo mode it overrides whatever
            // Enabled values those steps set and leaves all five buttons disabled.
            if (Common.IsPcecgDemo)
            {
                ixsanixButtonGDT.Enabled = false;
                btnOkAndOpen.Enabled = false;
                btnOk.Enabled = false;
                btnCancel.Enabled = false;
                btnSave.Enabled = false;
            }
        }

        #region Private Methods

        private void FormNewPatientHolter_Load(object sender, EventArgs e)
        {
            this.Text = MultiLanguageSet.GetString("NewPatient", "新病人");
            tabPageCardReading.Text = MultiLanguageSet.GetString("ReadCard", "读卡");
            tabPageCheckIn.Text = MultiLanguageSet.GetString("RegistRecorder", "登记");
            tabPageMulCardReading.Text = MultiLanguageSet.GetString("MulReadCard", "批量读卡");
            IXSANIX.Core.UI.Setting.GDT gDT = new GDT();
            // A new GDT settings object is read here and again on every tab switch; the button is
            // shown only when both the global flag and StartGDT are true.
            if (Common.IsGDT && gDT.StartGDT == true)
            {
                ixsanixButtonGDT.Show();
            }
            else
            {
                ixsanixButtonGDT.Hide();
            }
            // The initial button state mirrors case 0 of ixsanixTabControl1_Selected, because the
            // register tab is selected when the form opens.
            btnSave.Hide();
            btnOkAndOpen.Hide();
            this.progressBar.Hide();
            btnOk.Text = MultiLanguageSet.GetString("RegistRecorder", "登记");
            btnCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
            ixsanixButtonGDT.Text = MultiLanguageSet.GetString("ReadInfoFromGDT", "从GDT获取信息");
            btnSave.Text = MultiLanguageSet.GetString("BtnSave", "保存");
            this.panelRegister.Width = this.ixsanixTabControl1.Width;
            this.panelReadSingleRecord.Width = this.ixsanixTabControl1.Width;

            #region 登记界面
            // Both pages are built with the same source data and differ only in the
            // HOLTER_FUNCTION_TYPE they receive.
            if (patientIdOrExamId == null)
            {
                regPatientTabPage = new UcNewPatientHolterCR(patientInfomation, showNewPatienInfo, HOLTER_FUNCTION_TYPE.REGIST);
                readSingleRecordTabPage = new UcNewPatientHolterCR(patientInfomation, showNewPatienInfo, HOLTER_FUNCTION_TYPE.READ_RECORD);
            }
            else
            {
                regPatientTabPage = new UcNewPatientHolterCR(patientIdOrExamId, showNewPatienInfo, HOLTER_FUNCTION_TYPE.REGIST);
                readSingleRecordTabPage = new UcNewPatientHolterCR(patientIdOrExamId, showNewPatienInfo, HOLTER_FUNCTION_TYPE.READ_RECORD);
            }

            regPatientTabPage.Dock = DockStyle.Top;
            regPatientTabPage.Left = 0;
            regPatientTabPage.Top = 0;

            readSingleRecordTabPage.Dock = DockStyle.Top;
            readSingleRecordTabPage.Left = 0;
            readSingleRecordTabPage.Top = 0;

            this.panelRegister.Controls.Add(regPatientTabPage);
            this.panelReadSingleRecord.Controls.Add(readSingleRecordTabPage);
            panelRegister.AutoScroll = false;
            panelReadSingleRecord.AutoScroll = false;

            //resize the form
            ixsanixTabControl1.Height = ixsanixTabControl1.ItemSize.Height + regPatientTabPage.RealHeight;
            // The tab control's height has just been set to its tab strip height plus the register
            // page's RealHeight, and the button row and progress bar are stacked directly beneath
            // it.
            tableLayoutPanel6.Top = ixsanixTabControl1.Bottom;
            progressBar.Top = tableLayoutPanel6.Bottom;

            int nH = SystemInformation.WorkingArea.Height;
            // If the form is taller than the working area, the tab control shrinks by twice the
            // overflow, for example a 760-pixel form on a 700-pixel area loses 120 pixels. The
            // panels then scroll, and the form and tab control widen by one scroll-bar width to
            // fit the bar.
            if (nH < this.Height)
            {
                ixsanixTabControl1.Height -= (this.Height - nH) * 2;
                tableLayoutPanel6.Top = ixsanixTabControl1.Bottom;
                progressBar.Top = tableLayoutPanel6.Bottom;
                panelRegister.AutoScroll = true;
                panelReadSingleRecord.AutoScroll = true;
                this.Width += SystemInformation.VerticalScrollBarWidth;
                ixsanixTabControl1.Width += SystemInformation.VerticalScrollBarWidth;
            }

            //register events
            this.regPatientTabPage.EventClose += new UcNewPatientHolterCR.CloseWnd(OKClose);
            this.readSingleRecordTabPage.EventClose += new UcNewPatientHolterCR.CloseWnd(OKClose);
            // The single-record page receives this window's handle; HandleMessage picks up the
            // progress message arriving at that handle.
            this.readSingleRecordTabPage.ProgressHandleWnd = this.Handle;

            //register events
            readMulRecordTabPage.EventClose += new UcReadMulRecord.CloseWnd(this.OKClose);
            // Only the location is changed, to centre the form on the primary screen's working
            // area; for example, a width of 1920 and a form width of 800 give x = 560.
            this.SetBounds(Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2,
                Screen.PrimaryScreen.WorkingArea.Height / 2 - this.Height / 2, this.Width, this.Height, BoundsSpecified.Location);
            #endregion


            // Positioning must follow the Hide calls above, because RepositionButtons uses the
            // Visible state to decide the chain.
            RepositionButtons();
            HandleBtnEnableMode();
            this.progressBar.Minimum = 0;
			this.progressBar.Maximum = 100;

        }

        /// <summary>
        /// Shared close handler for all three pages' EventClose; it sets DialogResult.OK before
        /// closing so that the caller sees success.
        /// </summary>
        private void OKClose()
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Lays the buttons out right to left, each nOffset pixels left of its neighbour and
        /// aligned to Cancel's top. For example, with Cancel at Left 400 and 80-pixel buttons, Save
        /// lands at 315 and Ok at 230, or Ok at 315 when Save is hidden.
        /// </summary>
        private void RepositionButtons()
        {
            int nOffset = 5;
            int OBtnReadCard = 0, Otop = 0;
            if (btnSave.Visible)
            {
                OBtnReadCard = btnCancel.Left - nOffset - btnSave.Width;
                Otop = btnCancel.Top;
                btnSave.SetBounds(OBtnReadCard, Otop, btnSave.Width, btnSave.Height);
            }
            if (btnSave.Visible)
            {
                OBtnReadCard = btnSave.Left - nOffset - btnOk.Width;
                Otop = btnCancel.Top;
                btnOk.SetBounds(OBtnReadCard, Otop, btnOk.Width, btnOk.Height);
            }
            else
            {
                OBtnReadCard = btnCancel.Left - nOffset - btnOk.Width;
                Otop = btnCancel.Top;
                btnOk.SetBounds(OBtnReadCard, Otop, btnOk.Width, btnOk.Height); ;
            }
            // OkAndOpen is always placed left of Ok, whether or not it is visible.
            OBtnReadCard = btnOk.Left - nOffset - btnOkAndOpen.Width;
            Otop = btnCancel.Top;
            btnOkAndOpen.SetBounds(OBtnReadCard, Otop, btnOkAndOpen.Width, btnOkAndOpen.Height);

            if (Common.IsGDT == false)
            {
                return;
            }
            // The GDT button goes left of OkAndOpen when that button is visible, and otherwise
            // directly left of Ok.
            if (btnOkAndOpen.Visible)
            {
                int nButtonLeft = btnOkAndOpen.Left - nOffset - ixsanixButtonGDT.Width;
                int nButtonTop = btnCancel.Top;
                ixsanixButtonGDT.SetBounds(nButtonLeft, nButtonTop, ixsanixButtonGDT.Width, ixsanixButtonGDT.Height);

            }
            else
            {
                int nButtonLeft = btnOk.Left - nOffset - ixsanixButtonGDT.Width;
                int nButtonTop = btnCancel.Top;
                ixsanixButtonGDT.SetBounds(nButtonLeft, nButtonTop, ixsanixButtonGDT.Width, ixsanixButtonGDT.Height);
            }
            
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            switch (ixsanixTabControl1.SelectedIndex)
            {
                case 0: //register tab
                    //deal with register
                    regPatientTabPage.btnOK_Click();
                    if (regPatientTabPage.RecorderBoxPath == null)
                    {
                        regPatientTabPage.SetTipVisible(true);
                        regPatientTabPage.SetTipInfo(MultiLanguageSet.GetString("CannotDetectRecorder", "未检测到记录盒。"));
                        return;
                    }
                    break;

                case 1:
                    // The bar is reset and painted before the synchronous load starts. Every
                    // control is disabled for the duration and re-enabled afterwards, and
                    // HandleProgress moves the bar when the progress message arrives.
                    progressBar.Value = 0;
                    progressBar.Show();
                    progressBar.Update();
                    EnableFunction(false);
                    readSingleRecordTabPage.btnOK_Click();
                    EnableFunction(true);
                    progressBar.Hide();
                    break;
                case 2://批量读卡
                    StartScanAsync();
                    break;

                default:
                    break;

            }
        }

        /// <summary>
        /// Ok stays disabled while the batch scan is awaited, so that a second scan cannot be
        /// started from it; other buttons stay usable.
        /// </summary>
        private async void StartScanAsync()
        {
            btnOk.Enabled = false;
            await readMulRecordTabPage.StartScanAsync();
            btnOk.Enabled = true;
        }

        private void ixsanixTabControl1_Selected(object sender, TabControlEventArgs e)
        {
            IXSANIX.Core.UI.Setting.GDT gDT = new GDT();
            // Indices follow the order in which the designer adds the tab pages: 0 is check-in, 1
            // is card reading, 2 is batch card reading. Switching to tab 0 or 1 cancels any
            // running batch scan.
            int nIndex = e.TabPageIndex;
            switch (nIndex)
            {
                case 0:  //reg
                    {
                        readMulRecordTabPage.CancelScanAsync();
                        if (Common.IsGDT == true && gDT.StartGDT == true)
                        {
                            ixsanixButtonGDT.Show();
                        }
                        else
                        {
                            ixsanixButtonGDT.Hide();
                        }
                        regPatientTabPage.SetTipVisible(false);
                        btnOkAndOpen.Hide();
                        btnSave.Hide();
                        btnOk.Show();
                        btnOk.Enabled = true;
                        btnOk.Text = MultiLanguageSet.GetString("RegistRecorder", "登记");
                        RepositionButtons();

                    }
                    break;
                case 1://read single record
                    {
                        readMulRecordTabPage.CancelScanAsync();
                        if (Common.IsGDT == true && gDT.StartGDT == true)
                        {
                            ixsanixButtonGDT.Show();
                        }
                        else
                        {
                            ixsanixButtonGDT.Hide();
                        }
                        readSingleRecordTabPage.SetTipVisible(true);
                        readSingleRecordTabPage.SetTipInfo(MultiLanguageSet.GetString("CannotFindRecordFile", "找不到记录器数据，请检查。"));
                        btnOkAndOpen.Text = MultiLanguageSet.GetString("btnOkAndOpen", "加载并打开");
                        // Outside holter management, and when not in demo mode, both load buttons
                        // are hidden; they are still enabled or disabled below from the scan
                        // result.
                        if (Common.IsHolterManagement == false && !Common.IsPcecgDemo)
                        {
                            btnOkAndOpen.Hide();
                            btnOk.Hide();
                        }
                        else
                        {
                            btnOkAndOpen.Show();
                            btnOk.Show();
                        }
                        btnOk.Text = MultiLanguageSet.GetString("Load", "加载");
                        btnSave.Hide();

                        // ScanRecorFile must run before RecordFilePath is read; a null path
                        // disables every load button and leaves the tip saying nothing was found.
                        readSingleRecordTabPage.ScanRecorFile();
                        string recordFilePath = readSingleRecordTabPage.RecordFilePath;
                        if (recordFilePath == null)
                        {
                            btnOkAndOpen.Enabled = false;
                            btnOk.Enabled = false;
                            btnSave.Enabled = false;
                        }
                        else
                        {
                            btnOkAndOpen.Enabled = true;
                            btnOk.Enabled = true;
                            btnSave.Enabled = true;

                            readSingleRecordTabPage.SetTipInfo(MultiLanguageSet.GetString("FindRecordFile", "找到记录器数据在以下目录：") + recordFilePath);
                        }

                        RepositionButtons();
                    }
                    break;
                case 2://批量读卡
                    // The batch tab hides the GDT button regardless of the GDT settings and
                    // relabels Ok as the scan action.
                    btnSave.Hide();
                    btnOkAndOpen.Hide();
                    ixsanixButtonGDT.Hide();
                    btnOk.Show();
                    btnOk.Enabled = true;
                    btnOk.Text = MultiLanguageSet.GetString("ScanRecord", "扫描");
                    RepositionButtons();
                    break;
            }
            HandleBtnEnableMode();
        }

        /// <summary>
        /// Uses the same progress and disable/enable sequence as case 1 of btnOk_Click, but calls
        /// the page's load-and-open handler.
        /// </summary>
        private void btnOkAndOpen_Click(object sender, EventArgs e)
        {
            progressBar.Value = 0;
            progressBar.Show();
            progressBar.Update();
            EnableFunction(false);
            readSingleRecordTabPage.btnOkAndOpen_Click();
            EnableFunction(true);
            progressBar.Hide();

        }
        private void ixsanixButtonGDT_Click(object sender, EventArgs e)
        {
            int nIndex = ixsanixTabControl1.SelectedIndex;
            // GDT data can only be read into the register or single-record page; on tab 2 a click
            // does nothing.
            switch (nIndex)
            {
                case 0:
                    regPatientTabPage.readGDT();
                    break;
                case 1:
                    readSingleRecordTabPage.readGDT();
                    break;
            }
        }


        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saving applies only to the single-record tab.
            if (this.ixsanixTabControl1.SelectedIndex != 1)
            {
                return;
            }
            readSingleRecordTabPage.btnSave_Click();
        }

        #endregion

        #region Win32 API

        protected override void WndProc(ref Message m)
        {
            // The base handler runs first; every message is then passed to HandleMessage, which
            // ignores all but one.
            base.WndProc(ref m);
            this.HandleMessage(m.Msg, m.WParam, m.LParam);
        }

        private void HandleMessage(int nMsg, IntPtr wParam, IntPtr lParam)
        {
            // This is WM_USER (1024) plus 306; the percentage arrives in lParam.
            const int WM_UPDATE_PROGRESS2 = 1024 + 306;
            switch (nMsg)
            {
                case WM_UPDATE_PROGRESS2:
                    this.HandleProgress(lParam.ToInt32());
                    break;
                default:
                    return;
            }
        }
        public void HandleProgress(int nPercent)
        {
            // Values outside the bar's range are dropped without an error; with the 0 to 100 range
            // set in Load, 42 is applied and 150 is ignored.
            if (nPercent <= this.progressBar.Maximum && nPercent >= this.progressBar.Minimum)
            {
                this.progressBar.Value = nPercent;
                this.progressBar.Refresh();
            }
        }
        /// <summary>
        /// Re-enabling sets the tab control and all five buttons to true, whatever Enabled state
        /// the last tab switch had given them.
        /// </summary>
        private void EnableFunction(bool bIsEnable)
        {
            ixsanixTabControl1.Enabled = bIsEnable;
            ixsanixButtonGDT.Enabled = bIsEnable;
            btnOkAndOpen.Enabled = bIsEnable;
            btnSave.Enabled = bIsEnable;
            btnOk.Enabled = bIsEnable;
            btnCancel.Enabled = bIsEnable;
        }
        #endregion
    }
}
