/*
 * Lets the user pick a folder, remembers it in settings, scans it on a background task for
 * recorder records, and then opens a conversion dialog for whatever was found. The Load handler
 * restores the saved path and hooks focus loss, and both focus loss and the browse button save the
 * text back through SaveInfo. StartScanAsync checks the folder, runs
 * HolterIntegration.ScanMulRecord with a ScanParam carrying the path, progress label and token,
 * and stores the result in ScanInfoList before deciding between a warning and FormScanConvert.
 * CancelScanAsync shares ctsScan with the running scan, and EventClose tells the host to close
 * after a confirmed conversion.
 */
using IXSANIX.Core.Controls;
using IXSANIX.Core.Error;
using IXSANIX.Core.UI.Setting;
using MultiLanguageLibrary;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 读取多参数记录器列表界面
    /// </summary>
    public class UcReadMulRecord : IXSANIXControl
    {
        /// <summary>
        /// Backing field for ScanInfoList; StartScanAsync sets it to null before each scan and
        /// fills it only when the task returns.
        /// </summary>
        public List<SCANINFO> scanInfoList;

        public delegate void CloseWnd();
        /// <summary>
        /// Raised only from CloseParentWnd, which runs only after the conversion dialog returns OK.
        /// </summary>
        public event CloseWnd EventClose;

        /// <summary>
        /// Created up front so CancelScanAsync called before any scan has a source to cancel
        /// instead of a null.
        /// </summary>
        CancellationTokenSource ctsScan = new CancellationTokenSource();

        public List<SCANINFO> ScanInfoList { get => scanInfoList; set => scanInfoList = value; }

        /// <summary>
        /// The settings instance read in Load and written by SaveInfo.
        /// </summary>
        IXSANIX.Core.UI.Setting.UcReadMulRecord customSetting = IXSANIX.Core.UI.Setting.UcReadMulRecord.Default;

        private System.ComponentModel.IContainer components = null;
        private Panel panelReadMulRecord;
        private TableLayoutPanel tableLayoutPanel1;
        private IXSANIXGroupBox ixsanixGroupBoxSerchPath;
        private TableLayoutPanel tableLayoutPanel2;
        private IXSANIXButton ixsanixButtonBrowser;
        private TextBox textBoxPath;
        private Label labelShowPath;

        public UcReadMulRecord()
        {
            InitializeComponent();
        }

        void CloseParentWnd()
        {
            if (EventClose != null)
            {
                EventClose();
            }
        }


        public async Task StartScanAsync()
        {
            // A fresh source per scan, because a source stays cancelled once Cancel has been
            // called.
            ctsScan = new CancellationTokenSource();


            // Trimmed before the existence check, so " D:\data " is tested as "D:\data"; a missing
            // folder returns before the label is shown or any task starts.
            string path = textBoxPath.Text.Trim();
            if (!Directory.Exists(path))
            {
                ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("SelctDataPathError", " “请选择数据存储的路径!"));
                return;
            }

            var obj = new HolterIntegration();

            // 开始扫描
            labelShowPath.Show();
            // The progress label goes to the scan along with the path and token.
            var param = new ScanParam() { ScanPath = path, TipCtrl = labelShowPath, cancelToken = ctsScan.Token };
            // The token is passed both to the task and inside ScanParam, so a cancel before start
            // skips the scan and a cancel during it can be seen by ScanMulRecord.
            var taskScanRecord = new Task<List<SCANINFO>>(obj.ScanMulRecord, param, ctsScan.Token);
            taskScanRecord.Start();

            // Cleared before awaiting so a failed or cancelled scan never leaves the previous
            // run's list behind.
            ScanInfoList = null;
            try
            {
                // Await rethrows the task's inner exception, not an AggregateException, so this
                // catch only runs if ScanMulRecord itself throws one.
                var result = await taskScanRecord;
                ScanInfoList = result;
            }
            catch (AggregateException ae)
            {
                // Returning true for every inner exception marks them all handled, so Handle does
                // not rethrow; each message is only logged.
                ae.Handle((each) =>
                {
                    ErrorProcessing.WriteErrorLog(each.Message);
                    return true;
                });
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                // Only the message is logged, and ScanInfoList stays null, so the code below shows
                // the not-found warning.
                ErrorProcessing.WriteErrorLog(ex.Message);
            }

            // On cancel the progress label stays shown with its last text and no dialog opens.
            if (taskScanRecord.IsCanceled)
            {
                return;
            }

            // Reached after a finished or failed scan, so the progress text is cleared before any
            // dialog appears.
            labelShowPath.Text = "";
            labelShowPath.Hide();

            // Null and an empty list both mean nothing was found and get the same warning.
            if (ScanInfoList == null || ScanInfoList.Count <= 0)
            {
                ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("CannotFindRecordFile", " “找不到记录器数据，请检查。"));
                return;
            }
            else
            {
                FormScanConvert formConvertData = new FormScanConvert();
                formConvertData.ScanInfoList = ScanInfoList;
                // Modal on this control; only an OK result closes the hosting window.
                DialogResult result = formConvertData.ShowDialog(this);

                if (result == DialogResult.OK) // 关闭父窗口
                {
                    CloseParentWnd();
                }
            }
        }

        /// <summary>
        /// Cancels whichever source the latest StartScanAsync made, since each scan replaces
        /// ctsScan.
        /// </summary>
        public void CancelScanAsync()
        {
            // 取消task
            ctsScan.Cancel();
        }

        /// <summary>
        /// Resizing runs before the language strings are loaded, and both run before the saved path
        /// is restored.
        /// </summary>
        void UcReadMulRecord_Load(object sender, EventArgs e)
        {
            // 调整控件
            ResizeControl();
            // 加载多语言
            ReloadControlStringForLanguage();

            textBoxPath.Text = customSetting.SearchPath;
            // Hooked here rather than in the designer so the stored path is loaded first and typed
            // edits are saved when focus leaves.
            textBoxPath.LostFocus += textBoxPath_LostFocus;

            // Label置为不可见
            labelShowPath.Hide();

        }

        private void textBoxPath_LostFocus(object sender, EventArgs e)
        {
            SaveInfo();
        }

        /// <summary>
        /// 加载多语言
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            // A failure while loading the localized texts is reported through ProcessError and
            // does not stop the Load handler.
            try
            {
                this.ixsanixGroupBoxSerchPath.Text = MultiLanguageSet.GetString("ixsanixGroupBoxSerchPath", "在选中的目录中搜索");
                this.ixsanixButtonBrowser.Text = MultiLanguageSet.GetString("BrowserFolder", "...");
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(ex.Message, ex);
            }
        }

        /// <summary>
        /// 调整控件
        /// </summary>
        private void ResizeControl()
        {
            // Leaves 20 pixels of the control's height for the outer layout's 10-pixel top and
            // bottom rows.
            this.ixsanixGroupBoxSerchPath.Height = this.Height - 20;
        }

        /// <summary>
        /// 界面显示搜索路径
        /// 保存搜索路径
        /// </summary>
        private void ixsanixButtonBrowser_MouseClick(object sender, MouseEventArgs e)
        {
            // The current text seeds the dialog, so it opens at the folder already entered.
            string path = this.textBoxPath.Text;

            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            // 设置。。。 设置为FALSE
            folderBrowserDialog.ShowNewFolderButton = false;

            // SelectedPath is set only for non-empty text; otherwise the dialog keeps its default
            // start.
            if (!String.IsNullOrEmpty(path))
            {
                folderBrowserDialog.SelectedPath = path;
            }

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                path = folderBrowserDialog.SelectedPath;
            }

            // On cancel the old text is written back and saved unchanged.
            this.textBoxPath.Text = path;
            SaveInfo();

        }

        /// <summary>
        /// 保存记录最近查询路径
        /// </summary>
        private void SaveInfo()
        {
            // Trimmed to match the trimmed path StartScanAsync checks.
            customSetting.SearchPath = this.textBoxPath.Text.Trim();
            // Persists the path so the next Load shows it again.
            customSetting.Save();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds an outer 3×3 table with 5-pixel side columns and 10-pixel top and bottom rows
        /// around the group box. Inside it, a second table centres the path box and browse button
        /// in a fixed 28-pixel row between two 50% rows, with the progress label underneath. Layout
        /// is suspended for the whole setup and resumed in reverse order.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelReadMulRecord = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.ixsanixGroupBoxSerchPath = new IXSANIXGroupBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.ixsanixButtonBrowser = new IXSANIXButton();
            this.textBoxPath = new TextBox();
            this.labelShowPath = new Label();
            this.panelReadMulRecord.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.ixsanixGroupBoxSerchPath.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelReadMulRecord
            // 
            this.panelReadMulRecord.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelReadMulRecord.Controls.Add(this.tableLayoutPanel1);
            this.panelReadMulRecord.Location = new Point(0, 0);
            this.panelReadMulRecord.Name = "panelReadMulRecord";
            this.panelReadMulRecord.Size = new Size(752, 710);
            this.panelReadMulRecord.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel1.Controls.Add(this.ixsanixGroupBoxSerchPath, 1, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new Size(752, 710);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ixsanixGroupBoxSerchPath
            // 
            this.ixsanixGroupBoxSerchPath.BorderColor = Color.FromArgb(63, 92, 125);
            this.ixsanixGroupBoxSerchPath.Controls.Add(this.tableLayoutPanel2);
            this.ixsanixGroupBoxSerchPath.Dock = DockStyle.Top;
            this.ixsanixGroupBoxSerchPath.FontColor = SystemColors.ControlText;
            this.ixsanixGroupBoxSerchPath.IsPaintBorder = true;
            this.ixsanixGroupBoxSerchPath.Location = new Point(8, 13);
            this.ixsanixGroupBoxSerchPath.Name = "ixsanixGroupBoxSerchPath";
            this.ixsanixGroupBoxSerchPath.Size = new Size(736, 224);
            this.ixsanixGroupBoxSerchPath.TabIndex = 0;
            this.ixsanixGroupBoxSerchPath.TabStop = false;
            this.ixsanixGroupBoxSerchPath.Text = "在选中的目录中搜索";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel2.Controls.Add(this.ixsanixButtonBrowser, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBoxPath, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelShowPath, 0, 2);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 18);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(730, 203);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // ixsanixButtonBrowser
            // 
            this.ixsanixButtonBrowser.AutoEllipsis = true;
            this.ixsanixButtonBrowser.BackgroundColor = Color.Empty;
            this.ixsanixButtonBrowser.FocusImage = null;
            this.ixsanixButtonBrowser.ForegroundColor = Color.Empty;
            this.ixsanixButtonBrowser.IsPaintImage = false;
            this.ixsanixButtonBrowser.Location = new Point(633, 90);
            this.ixsanixButtonBrowser.Name = "ixsanixButtonBrowser";
            this.ixsanixButtonBrowser.NormalImage = null;
            this.ixsanixButtonBrowser.Size = new Size(94, 22);
            this.ixsanixButtonBrowser.TabIndex = 1;
            this.ixsanixButtonBrowser.Text = "...";
            this.ixsanixButtonBrowser.MouseClick += new MouseEventHandler(this.ixsanixButtonBrowser_MouseClick);
            // 
            // textBoxPath
            // 
            this.textBoxPath.Location = new Point(3, 90);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new Size(619, 22);
            this.textBoxPath.TabIndex = 2;
            // 
            // labelShowPath
            // 
            this.labelShowPath.Location = new Point(3, 115);
            this.labelShowPath.Name = "labelShowPath";
            this.labelShowPath.Size = new Size(619, 88);
            this.labelShowPath.TabIndex = 3;
            this.labelShowPath.Text = "label1";
            // 
            // UcReadMulRecord
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(242, 248, 251);
            this.Controls.Add(this.panelReadMulRecord);
            this.Font = new Font("微软雅黑", 8.25F);
            this.Name = "UcReadMulRecord";
            this.Size = new Size(755, 713);
            this.Load += new EventHandler(this.UcReadMulRecord_Load);
            this.panelReadMulRecord.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ixsanixGroupBoxSerchPath.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
