/*
 * Exports one or more exams, whose IDs are set through ExamIDs before the form is shown, to local
 * files in a chosen format. On load the form builds a unique file name for each exam, restores the
 * saved folder and type, and fills the type list to suit the exams' classes. OK validates the
 * input, saves the settings, locks the controls and runs Export on the UI thread. For each exam,
 * Export downloads the data file and its XML, updates the XML from the database, converts the data
 * with FileTransformerOutput or HolterIntegration, deletes the temporary files and records the
 * export. Progress moves in 100-unit slices per exam through ProgessEvent, and window messages
 * fill in progress within a slice; CompletedEvent unlocks the controls, shows a success and
 * failure count and closes the form. isCancel, isError, nCurrentBase and count are the state
 * shared between the handlers and the loop.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using IXSANIX.Core.UI.Setting;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Error;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;


namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 检查数据导出窗口
    /// </summary>
    public partial class FormExamExport : Form
    {
        #region 预定义变量
        /// <summary>
        /// 导出文件名（不含后缀）
        /// </summary>
        private string[] fileName;
        /// <summary>
        /// 检查ＩＤ－用于获取远程数据文件
        /// </summary>
        private string[] examIDs = null;
        /// <summary>
        /// 标志是否为批量检查
        /// </summary>
        private bool isMulti = false;
        /// <summary>
        /// 输出文件类型
        /// </summary>
        private string outputType = string.Empty;
        /// <summary>
        /// Export过程中的函数的调用设置错误将提前终止导出
        /// </summary>
        private bool isError = true;
        /// <summary>
        /// 导出是否取消
        /// </summary>
        private bool isCancel = false;
        /// <summary>
        /// 成功导出文件个数
        /// </summary>
        private int count = 0;
        /// <summary>
        /// 数据下载类型，由心电数据(.dat)和Holter数据文件(.arc)构成
        /// </summary>
        private string NewDataFileType = "DAT";
        /// <summary>
        /// 当前进度条值
        /// </summary>
        private int nCurrentBase = 0;
        /// <summary>
        /// 保存目录
        /// </summary>
        private string folder = "";
        #endregion
        
        #region 构造方法
        /// <summary>
        /// 检查数据导出窗口初始化
        /// </summary>
        public FormExamExport()
        {
            InitializeComponent();
            // The form subscribes to its own events. Export raises ProgessEvent and CompletedEvent
            // by calling the delegates directly, so without these subscriptions those calls would
            // throw a NullReferenceException.
            ProgessEvent += new ProgessEventHandler(SynchProgressBar);
            CompletedEvent += new CompletedEventHandler(CompletedEventFunction);
        }
        #endregion

        #region 事件和事件处理函数
        /// <summary>
        /// 检查检查导出进度变化事件
        /// </summary>
        public event ProgessEventHandler ProgessEvent;
        /// <summary>
        /// 检查检查导出完成事件
        /// </summary>
        public event CompletedEventHandler CompletedEvent;
        #endregion

        #region 属性
        /// <summary>
        /// 设置检查数ID
        /// </summary>
        public string[] ExamIDs
        {
            // This must be assigned before the form loads, because FormExamExport_Load indexes
            // examIDs.
            set 
            {
                this.examIDs = value;
                // Only a list of two or more IDs sets isMulti. A later assignment of a single ID
                // does not clear it.
                if ( examIDs != null && examIDs.Length > 1)
                {
                    isMulti = true;
                }
            }
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 打开目录按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fb = new FolderBrowserDialog();
            // The dialog opens at the current folder. The chosen path goes into the setting in
            // memory only, because Save is called only in btnOK_Click.
            fb.SelectedPath = folder;
            if (fb.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.folder = fb.SelectedPath;
            this.txtFolder.Text = this.folder;
            Setting.UcSearchExamed.Default.ExportDefaultPath = fb.SelectedPath;
        }
        /// <summary>
        /// 确定按钮按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A typed name is required only for a single exam; with several exams each one uses
            // the name generated for it at load.
            if (!isMulti && string.IsNullOrEmpty(this.txtFileName.Text))
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("EmptyFileName", "文件名不能为空！"), string.Empty);
                this.txtFileName.Focus();
                return;
            }
            // A false result from TextFilter rejects the name. The default message text lists the
            // characters meant.
            if (!Common.TextFilter(this.txtFileName))
            {
                // Localized strings may carry &lt; and &gt;, which are turned back into angle
                // brackets for display.
                ErrorProcessing.ShowErrorDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("errorFileName", "文件名不能包括\\/:*?\"&<>|字符").Replace("&lt;", "<").Replace("&gt;", ">"), "");
                return;
            }
            if (!Common.PathFilter(this.txtFolder))
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("errorFilePath", "保存路径不能包括/*<>:?|字符").Replace("&lt;", "<").Replace("&gt;", ">"), "");
                return;
            }
            // Any exception from checking or creating the folder is reported as an invalid output
            // directory, and focus moves back to the folder box.
            try
            {
                if (!Directory.Exists(this.txtFolder.Text))
                {
                    Directory.CreateDirectory(this.txtFolder.Text);
                }
            }
            catch
            {
                string description = MultiLanguageLibrary.MultiLanguageSet.GetString("OutputPath", "输出目录");
                string sLink = MultiLanguageLibrary.MultiLanguageSet.GetString("RoleInvalid", "无效"); ;
                ErrorProcessing.ShowErrorDialog(description + ":" + sLink, this.txtFolder.Text);
                this.txtFolder.Focus();
                return;
            }
            // The folder and type are committed and saved only after every check has passed, so a
            // rejected attempt leaves the earlier saved values in place.
            this.folder = this.txtFolder.Text;
            Setting.UcSearchExamed.Default.ExportDefaultPath = folder;
            Setting.UcSearchExamed.Default.ExportDefaultType = this.comboBox1.Text;
            Setting.UcSearchExamed.Default.Save();
            // The label starts at "0/N". The first progress event replaces this Maximum with the
            // exam count × 100.
            if (examIDs.Length > 1)
            {
                this.progressBarAll.Maximum = examIDs.Length;
                this.progressBarAll.Visible = true;
                this.lblProgressBar.Text = "0/" + examIDs.Length.ToString();
            }
            // Disabling OK changes what Cancel does: btnCancel_Click closes the form while OK is
            // enabled and otherwise asks Export to stop. DownloadFileCompleted restores these
            // states.
            isCancel = false;
            this.btnCancel.Enabled = true;
            this.btnOK.Enabled = false;
            this.btnOpenFolder.Enabled = false;
            // The type is read once here, so the whole run uses one output type even if the list
            // changes.
            this.outputType = this.comboBox1.Text;
            this.comboBox1.Enabled = false;
            // Export runs on the calling UI thread and handles pending clicks, such as Cancel,
            // before each exam. The window handle is passed as a string and handed on to the
            // Holter exporter.
            Export(this.Handle.ToString());
        }
        #endregion
        #region 文档数据导出函数
        /// <summary>
        /// 检查数据导出函数
        /// </summary>
        private void Export(object msgWnd)
        {
            #region 函数预定义
            AcFtpDownload acFtpDwn = AcFtpDownload.GetInstance();
            IAccessFile iAccessFile = AccessFileBase.GetInstance();
            // count is reset so that the completion summary counts only this run.
            count = 0;
            bool bOverWriteAll = false;
            ProgressEventArgs arg1 = new ProgressEventArgs();
            // Each exam gets a 100-unit slice of the total. For example, 3 exams give 300, and the
            // exam at i = 1 runs from 100 to 200.
            arg1.TotalNumber = examIDs.Length * 100;
            FileTransformerOutput fileTransformerOutput = new FileTransformerOutput();
            FormViewerOCX formViewerOCX = new FormViewerOCX();
            SystemSetting systemSetting = new SystemSetting();
            HolterDBRecord holterDBRecord = new HolterDBRecord();
            #endregion
            for (int i = 0; i < examIDs.Length; i++)
            {
                #region 用户Cancel
                // DoEvents lets a pending Cancel click run. isCancel is checked only before each
                // exam, so the exam already in progress still finishes.
                Application.DoEvents();
                if (isCancel)
                {
                    break;
                }
                #endregion
                #region 数据文件类型
                // ARC and ZARC output download ARC data, and every other type downloads DAT. isARC
                // also switches the file extensions built below to lower case.
                bool isARC = false;
                this.NewDataFileType = "DAT";
                if (outputType == "ARC" || outputType == "ZARC")
                {
                     NewDataFileType = "ARC";
                     isARC = true;
                }                
                #endregion
                // Only the first row is used. An exam that returns no rows or an empty exam_item
                // is skipped without a message, and it counts as a failure in the summary.
                DataTable remoteInfo = acFtpDwn.GetMediaInfo(examIDs[i], NewDataFileType,"download");
                if (remoteInfo != null && remoteInfo.Rows.Count > 0)
                {                    
                    DataRow drRA = remoteInfo.Rows[0];
                    string DataFileRemotePath = drRA["PATH"].ToString();
                    string ExamItem = drRA["exam_item"].ToString();
                    if (ExamItem != "")
                    {
                        #region 检查dat数据项目是否支持导出
                        // SCP rejects the listed items, DICOM rejects items 12 and 13, and
                        // ARC/ZARC accepts only 12 and 13. So items 12 and 13 can be exported only
                        // as ARC or ZARC. Each rejection shows a dialog and moves on to the next
                        // exam.
                        if (outputType == "SCP")
                        {
                            if (ExamItem == "6"
                                || ExamItem == "12"
                                || ExamItem == "13"
                                || ExamItem == "10"
                                || ExamItem == "21"
                                || ExamItem == "22"
                                || ExamItem == "23"
                                || ExamItem == "24"
                                || ExamItem == "25")
                            {
                                ErrorProcessing.ShowErrorDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("NoneSupportedExamItem", "不支持此检查项目"), "");
                                continue;
                            }
                        }
                        if (outputType == "DICOM")
                        {
                            if (ExamItem == "12" || ExamItem == "13")
                            {
                                ErrorProcessing.ShowErrorDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("NoneSupportedExamItem", "不支持此检查项目"), "");
                                continue;
                            }
                        }
                        if ((isARC) && (ExamItem != "12" && ExamItem != "13"))
                        {
                            ErrorProcessing.ShowErrorDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("NoneSupportedExamItem", "不支持此检查项目"), "");                            
                            continue;
                        }
                        #endregion

                        string fileNameBase = string.Empty;
                        //isMulti为真时，filename[i]在窗口加载时生成，两者都为不含后缀的检查文件名
                        if (isMulti)
                        {
                            // The name comes from fileName[i], built at load. The folder is joined
                            // with a backslash.
                            fileNameBase = this.folder + "\\" + this.fileName[i];
                        }
                        else//检查默认文件名为 “姓名_检查号”
                        {
                            fileNameBase = this.folder + "\\" + this.txtFileName.Text;
                        }

                        // Temporary download path. For example, folder C:\Out and name A give
                        // C:\Out\A.temp.DAT for DAT data and C:\Out\A.temp.arc for ARC data.
                        string srcFilePath = fileNameBase + ".temp." + (isARC ? NewDataFileType.ToLower() : NewDataFileType);
                        string destFilePath = string.Empty;
                        // needToStore is set only for DICOM. It gates the PDF report step before
                        // conversion.
                        bool needToStore = false;
                        if (this.outputType == "FDA-XML")
                        {
                            destFilePath = fileNameBase + ".XML";
                        }
                        else if (this.outputType == "DICOM")
                        {
                            destFilePath = fileNameBase + ".DCM";
                            needToStore = true;
                        }
                        else
                        {
                            // For the other types the type name becomes the extension, in lower
                            // case for ARC output. For example, SCP gives A.SCP and ZARC gives
                            // A.zarc.
                            destFilePath = fileNameBase + "." + (isARC ? this.outputType.ToLower() : this.outputType);
                        }
                        arg1.CurrentNumber = i * 100;
                        // nCurrentBase records where this exam's slice starts, so HandleMessage
                        // can add progress within the exam to it.
                        nCurrentBase = i * 100;
                        ProgessEvent(null, arg1);
                        #region 判断是否已经出错
                        // isError is checked right after progress is raised. SynchProgressBar or
                        // btnCancel_Click sets it to false when they catch an exception, which
                        // stops the loop.
                        if (!this.isError)
                        {
                            break;
                        }
                        #endregion
                        #region 生成文件是否已经
                        // OK overwrites this file, All overwrites every later file without asking,
                        // and Cancel ends the loop while completion still runs. Any other result
                        // skips this exam.
                        if (!bOverWriteAll && File.Exists(destFilePath))
                        {
                            string messageBoxCS = MultiLanguageLibrary.MultiLanguageSet.GetString("FileExistIsOverWrite", "文件{0}已存在，要覆盖吗?");
                            string Title = MultiLanguageLibrary.MultiLanguageSet.GetString("ExportPrompting", "导出提示");
                            IXSANIXDialogResult result = FormDialog.ShowIXSANIXDialog(string.Format(messageBoxCS, destFilePath), Title);

                            if (result == IXSANIXDialogResult.OK)
                            {
                            }
                            else if (result == IXSANIXDialogResult.All)
                            {
                                bOverWriteAll = true;
                            }
                            else if (result == IXSANIXDialogResult.Cancel)
                            {
                                break;
                            }
                            else
                            {
                                continue;
                            }
                        }
                        #endregion
                        // Both cases of the extension are replaced, so either form maps to .xml.
                        // For example, A.temp.DAT becomes A.temp.xml, and the remote path is
                        // mapped the same way.
                        string datStr = "." + this.NewDataFileType.ToLower();
                        string DATStr = "." + this.NewDataFileType.ToUpper();


                        // The sleeps add up to about one second per run; for example, 4 exams
                        // sleep 250 ms each. With integer division, more than 1000 exams sleep 0
                        // ms.
                        System.Threading.Thread.Sleep(1000 / examIDs.Length);//确保进度条显示更新
                        //下载dat与xml数据
                        if (iAccessFile.DownloadFile(srcFilePath, DataFileRemotePath) == 0)
                        {
                            #region 依据数据库信息更新本地文件信息
                            string xmlPath = srcFilePath.Replace(datStr, ".xml").Replace(DATStr, ".xml");
                            string remote_xmlPath = DataFileRemotePath.Replace(datStr, ".xml").Replace(DATStr, ".xml");
                            // A zero return from DownloadFile is treated as success; any other
                            // result skips the exam. The XML is saved next to the temporary data
                            // file and then updated from the database with the straitForward match
                            // type.
                            if (iAccessFile.DownloadFile(xmlPath, remote_xmlPath) == 0)
                            {
                                
                                MergeFiles merge = new MergeFiles();
                                ExamInformation exmInfo = new ExamInformation();
                                exmInfo.LoadXMLFile(xmlPath);
                                merge.UpdateDbToXml(exmInfo, AutoMatch.MATCH_TYPE.straitForward);
                                #endregion

                                uint nResult = 0;                                
                                if (!isARC)
                                {
                                    // For DICOM, when DicomReportType is "1" and GetPDFFileName
                                    // returns a path that does not yet exist, the report is saved
                                    // through the viewer using the exam's XML data. The one viewer
                                    // instance is shared by every exam and disposed after the
                                    // loop.
                                    if (needToStore && systemSetting.DicomReportType == "1")
                                    {
                                        string pdfFileDirectory = fileTransformerOutput.GetPDFFileName(examIDs[i]);
                                        if (!string.IsNullOrEmpty(pdfFileDirectory) && !File.Exists(pdfFileDirectory))
                                        {
                                            ExamInformation examInformation = new ExamInformation();                                            
                                            examInformation.LoadXMLFile(xmlPath);
                                            formViewerOCX.SaveFile(examInformation.ExamClass, ExamItem, examIDs[i], srcFilePath, examInformation.Reporter, "1");
                                        }
                                    }
                                    nResult = FileTransformerOutput.Default.ConvertFromDAT110(srcFilePath, xmlPath, outputType, destFilePath, examIDs[i]);

                                }
                                else
                                {
                                    HolterIntegration outputHolter = new HolterIntegration();
                                    // The window handle string from btnOK_Click is passed here so
                                    // the Holter exporter can send progress messages to this
                                    // form's WndProc.
                                    nResult = outputHolter.ExportHolterFile(srcFilePath, xmlPath, destFilePath, outputType,(string)msgWnd);
                                }
                                // The exam's slice is filled whether or not the conversion
                                // succeeded.
                                arg1.CurrentNumber = (i + 1) * 100;
                                ProgessEvent(null, arg1);

                                // Only a zero result counts as a success. A non-zero result leaves
                                // the temporary data and XML files in the output folder.
                                if (nResult == 0)
                                {
                                    if (outputType == "DICOM")
                                    {
                                        Common.StoreDicom(destFilePath, 1);
                                    }
                                    count++;
                                    File.Delete(srcFilePath);//删除临时文件
                                    if (File.Exists(srcFilePath.Replace(datStr, ".xml").Replace(DATStr, ".xml")))
                                    {
                                        File.Delete(srcFilePath.Replace(datStr, ".xml").Replace(DATStr, ".xml"));
                                    }
                                    // The export status and the history record are written only
                                    // after a successful conversion. The history record is skipped
                                    // in demo mode.
                                    AcDiagnosing.GetAcDiagnosing().UpdateExportStatus(examIDs[i]);

                                    if (!Common.IsPcecgDemo)
                                    {
                                        AcSystemSetting.GetInstance().InsertOperateRecord(examIDs[i], IXSANIXDataCenter.Default.User, outputType, "EXAM_EXPORT_HISTORY");
                                    }

                                }
                            }
                        }
                    }
                }
            }
            // This runs after a normal end, a cancel or a break alike. The completion handler then
            // closes the form.
            formViewerOCX.Dispose();
            CompletedEvent();
        }
        #endregion

        #region 控件操作函数
        #region 窗口加载函数
        private void FormExamExport_Load(object sender, EventArgs e)
        {
            try
            {
                ReloadControlStringForLanguage();
                ArrayList arrName = new ArrayList();
                FileTransformerOutput fileTransformerOutput = new FileTransformerOutput();
                // Duplicate names get -1, -2 and so on; for example, three exams all named X
                // become X, X-1 and X-2. Suffixes up to 1999 are tried. If all of them are taken,
                // fileName[i] stays null.
                this.fileName = new string[this.examIDs.Length];
                for (int i = 0; i < examIDs.Length; i++)
                {
                    string fileNameFormat = fileTransformerOutput.GetFileName(examIDs[i]);
                    if (!arrName.Contains(fileNameFormat))
                    {
                        arrName.Add(fileNameFormat);
                        fileName[i] = fileNameFormat;
                    }
                    else
                    {
                        int k = 1;
                        do
                        {
                            if (!arrName.Contains(fileNameFormat + "-" + k))
                            {
                                fileName[i] = fileNameFormat + "-" + k;
                                arrName.Add(fileNameFormat + "-" + k);
                                break;
                            }
                            k++;
                        }
                        while (k != 2000);//假如被用完则退出.
                    }
                }
                // The box shows the first name, and it is locked when there are several exams
                // because Export then uses the generated names.
                this.txtFileName.Text = this.fileName[0];
                if (this.examIDs.Length > 1)
                {
                    this.txtFileName.Enabled = false;
                }
                else
                {
                    this.txtFileName.Enabled = true;
                }

                // In demo mode no export can start, and Cancel simply closes the form.
                if (Common.IsPcecgDemo)
                {
                    this.btnOK.Enabled = false;
                }
                comboBox1.Text = Setting.UcSearchExamed.Default.ExportDefaultType;
                // With no saved path the default is an Export folder under the application's
                // startup path.
                if (string.IsNullOrEmpty(Setting.UcSearchExamed.Default.ExportDefaultPath))
                {
                    this.folder = Application.StartupPath + "\\Export";
                }
                else
                {
                    this.folder = Setting.UcSearchExamed.Default.ExportDefaultPath;
                }
                this.txtFolder.Text = this.folder;
                // ResetTypeComboBox clears the items and sets the selection again, so the text set
                // above is replaced.
                ResetTypeComboBox();
            }
            catch
            {
                // On any error the folder box still gets the default path; btnOK_Click reads the
                // folder from this box.
                this.txtFolder.Text = Application.StartupPath + "\\Export";
            }
        }
        #endregion
        /// <summary>
        /// 针对不同的检查类型重置导出类型ComboBox
        /// </summary>
        void ResetTypeComboBox()
        {
            //有包含一个和多个
            comboBox1.Items.Clear();
            // Each class is compared only with the one before it. The exams count as mixed when
            // two neighbouring classes differ and one of them is "3". For example, classes 1 and 2
            // are not mixed, but 1 and 3 are.
            bool bHaveSameType = true;
            HolterDBRecord holterDBRecord = new HolterDBRecord();
            PatientInformation[] patientInfo = new PatientInformation[examIDs.Length];
            for (int i = 0; i < examIDs.Length; i++)
            {
                patientInfo[i] = holterDBRecord.GetPatientInfoByExamID(examIDs[i]);
                if (i > 0 && patientInfo[i].ExamClass != patientInfo[i - 1].ExamClass && (patientInfo[i].ExamClass == "3" || patientInfo[i - 1].ExamClass == "3"))
                {
                    //心电和Holter数据混合
                    bHaveSameType = false;
                    break;
                }
            }
            // Mixed exams get all six types. Otherwise the class of the first exam decides: class
            // "3" gets ARC and ZARC, and any other class gets the other four types.
            if (!bHaveSameType)
            {
                //都能导出,dat,scp,dicom,fda-xml,arc,zarc，
                comboBox1.Items.Add("DAT");
                comboBox1.Items.Add("SCP");
                comboBox1.Items.Add("DICOM");
                comboBox1.Items.Add("FDA-XML");
                comboBox1.Items.Add("ARC");
                comboBox1.Items.Add("ZARC");
            }
            else
            {
                if (patientInfo[0].ExamClass == "3")
                {
                    comboBox1.Items.Add("ARC");
                    comboBox1.Items.Add("ZARC");
                }
                else
                {
                    comboBox1.Items.Add("DAT");
                    comboBox1.Items.Add("SCP");
                    comboBox1.Items.Add("DICOM");
                    comboBox1.Items.Add("FDA-XML");
                }
            }
            // The saved type is selected if it is in the list; otherwise the first item is
            // selected.
            int n = comboBox1.Items.IndexOf(Setting.UcSearchExamed.Default.ExportDefaultType);
            if (n >= 0)
            {
                comboBox1.SelectedIndex = n;
            }
            else
            {
                comboBox1.SelectedIndex = 0;
            }
        }
        #region 取消按钮事件
        /// <summary>
        /// 窗口Cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Common.IsPcecgDemo)
                {
                    // An enabled OK means no export is running, so Cancel closes the form. During
                    // an export Cancel only sets isCancel, which Export reads before the next
                    // exam.
                    if (this.btnOK.Enabled)
                    {
                        this.Close();
                    }
                    else
                    {
                        this.isCancel = true;
                    }
                }
                else
                {
                    Close();
                }
            }
            catch
            {
                // An exception here stops a running export at its next isError check.
                isError = false;
            }
        }
        #endregion

        #region 同步窗口显示
        /// <summary>
        /// 设置进度条
        /// </summary>
        /// <param name="args"></param>
        private void SynchProgressBar(object source, ProgressEventArgs args)
        {
            try
            {
                // Export runs on the UI thread, so the direct branch is the usual one. The Invoke
                // branch serves calls from other threads and is skipped once the form is disposed.
                if (this.InvokeRequired)
                {
                    if (!this.IsDisposed)
                    {
                        this.Invoke(new ProgessEventHandler(UpdateFileProgress), new object[] { source, args });
                    }
                }
                else
                {
                    UpdateFileProgress(null, args);
                }
            }
            catch
            {
                // An exception here sets isError to false, and Export then stops.
                isError = false;//跨线程调用没有成功表示窗口出错或者关闭        
            }
        }
        /// <summary>
        /// 更新进度条
        /// </summary>
        /// <param name="source"></param>
        /// <param name="args"></param>
        private void UpdateFileProgress(object source, ProgressEventArgs args)
        {
            try
            {
                // Values are in units of exams × 100. The label divides by 100; for example, a
                // current value of 200 and a total of 300 show 2/3. Update forces a repaint
                // because the UI thread is busy running the export.
                if (args.TotalNumber > 1)
                {
                    this.progressBarAll.Maximum = args.TotalNumber;
                    this.progressBarAll.Value = args.CurrentNumber;
                    this.lblProgressBar.Text = (args.CurrentNumber / 100).ToString() + "/" + (args.TotalNumber / 100).ToString();
                    this.progressBarAll.Update();
                }
            }
            catch(Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.ToString());
            }
        }
        #endregion

        #region 完成Dialog
        /// <summary>
        /// 下载完成后执行的委托事件
        /// </summary>
        private void CompletedEventFunction()
        {
            try
            {
                // This marshals the call to the UI thread the same way SynchProgressBar does.
                if (this.InvokeRequired)
                {
                    this.Invoke(new CompletedEventHandler(DownloadFileCompleted));
                }
                else
                {
                    DownloadFileCompleted();
                }
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.ToString());
            }
        }
        /// <summary>
        /// 弹出下载完成的对话框
        /// </summary>
        private void DownloadFileCompleted()
        {
            try
            {
                // This restores the control states that btnOK_Click changed before the summary is
                // shown.
                this.progressBarAll.Visible = false;
                this.btnOpenFolder.Enabled = true;
                this.btnOK.Enabled = true;
                this.comboBox1.Enabled = true;
                this.btnCancel.Enabled = false;

                string exportCS = MultiLanguageLibrary.MultiLanguageSet.GetString("ExportCompleted", "导出完毕!");
                string sPS = MultiLanguageLibrary.MultiLanguageSet.GetString("FilesExportSuccess", "个文件导出成功，");
                string sUv = MultiLanguageLibrary.MultiLanguageSet.GetString("FilesExportExist", "个文件导出失败。");

                // Failures are the exam count minus the successes, so skipped, rejected, cancelled
                // and unreached exams are all counted as failures. For example, 5 exams with 3
                // successes report 3 succeeded and 2 failed.
                ErrorProcessing.ShowInfoDialog(exportCS + this.count.ToString() + sPS
                    + (this.examIDs.Length - this.count).ToString() + sUv, "");
                this.Close();
            }
            catch (Exception e)
            {
                ErrorProcessing.WriteErrorLog(e.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 重载控件语言
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnExport", "导出");
            this.btnCancel.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Cancel", "取消");
            this.btnOK.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Ok", "确定");
            this.btnOpenFolder.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("btnBrowse2", "浏览");
            this.label1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("labelfilename", "文件名");
            this.label2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Path", "路径");
        }
        #endregion


        #region 接受消息
        /// <summary>
        /// 窗口在执行过程中的消息处理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first, and then every message is passed to HandleMessage.
            base.WndProc(ref m);
            HandleMessage(m.Msg, m.WParam, m.LParam);
        }
        /// <summary>
        /// 处理进度消息，更新进度条
        /// </summary>
        /// <param name="nMsg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        void HandleMessage(int nMsg, IntPtr wParam, IntPtr lParam)
        {
            int PROGRESS_NEXT = 1330;
            if (nMsg == PROGRESS_NEXT)
            {
                //进度条还没有完成
                this.progressBarAll.Value = nCurrentBase + lParam.ToInt32();
                this.progressBarAll.Update();
            }
        }
        #endregion
    }
}
