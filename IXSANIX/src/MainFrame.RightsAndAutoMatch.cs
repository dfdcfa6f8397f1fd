/*
 * Applies the signed-in user's rights to the main window and runs the automatic upload pipeline
 * for ECG data files. Each right is looked up once through the data center and cached in
 * RightManage, and the cached value decides which toolbar pictures, panels and status items stay
 * visible. When auto upload is on and the user has the exam right, the code subscribes to the
 * AutoMatch singleton's events, moves leftover batches to an Error folder, and starts one
 * first-run scan thread and a repeating scan timer. The AutoMatch event handlers run off the UI
 * thread, so they reach controls through the Invoke helpers and either show or log failures
 * according to IsScanFileErrorShow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using IXSANIX.Core.UI;
using MultiLanguageLibrary;
using System.Timers;

namespace IXSANIX
{
    public partial class MainFrame : FormBase
    {

        #region 初始化界面

        /// <summary>
        /// Each block follows one pattern: it queries a right only while its cached RightManage
        /// value is still RightNotInitialized, stores HasRight or NoRight, and then hides or
        /// disables the matching controls when the result is NoRight. Because the cache is only
        /// filled and never reset here, later calls reuse the first answer rather than asking the
        /// data center again. The search panel is switched on first, so it is the starting view
        /// before any buttons are hidden.
        /// </summary>
        private void InitWithUserRight()
        {
            IXSANIXDataCenter dc = IXSANIXDataCenter.Default;

            // This is set before the checks below, so the search background stays enabled even
            // when it is later hidden for a user who lacks both the mid-diagnose and exam rights.
            this.pictureBox_SearchBg.Enabled = true;
            work_panel.SwitchPanel(PANEL_TYPE.search); //切换列表 PANEL
            // This is the lazy cache step: the right is queried once and the result is kept in
            // RightManage.Regist for every later call.
            if (RightManage.Regist == (int)RightManage.RIGHT.RightNotInitialized)
            {
                if (dc.IsUserRightValid(dc.User, IXSANIXDataCenter.RightDetail.Register))
                {
                    RightManage.Regist = (int)RightManage.RIGHT.HasRight;

                }
                else
                {
                    RightManage.Regist = (int)RightManage.RIGHT.NoRight;
                }
            }
            // Without the register right, every entry point that creates or registers a patient or
            // examination is hidden together.
            if (RightManage.Regist == (int)RightManage.RIGHT.NoRight)
            {
                this.pictureBox_RegisterBg.Visible = false;
                this.pictureBox_NewPatientBg.Visible = false;
                this.pictureBox_ShortcutECGBG.Visible = false;
                this.pictureBox_SportsECGBG.Visible = false;
                this.pictureBox_HolterManagementBG.Visible = false;
            }

            if (RightManage.SystemSetting == (int)RightManage.RIGHT.RightNotInitialized)
            {
                if (dc.IsUserRightValid(dc.User, IXSANIXDataCenter.RightDetail.SystemSet))
                {
                    RightManage.SystemSetting = (int)RightManage.RIGHT.HasRight;
                }
                else
                {
                    RightManage.SystemSetting = (int)RightManage.RIGHT.NoRight;
                }
            }
            if (RightManage.SystemSetting == (int)RightManage.RIGHT.NoRight)
            {
                this.pictureBox_SettingBg.Visible = false;
                this.pictureBox_Setting.Visible = false;
            }

            if (RightManage.Exam == (int)RightManage.RIGHT.RightNotInitialized)
            {
                if (dc.IsUserRightValid(dc.User, IXSANIXDataCenter.RightDetail.Exam))
                {
                    RightManage.Exam = (int)RightManage.RIGHT.HasRight;
                }
                else
                {
                    RightManage.Exam = (int)RightManage.RIGHT.NoRight;
                }
            }
            // Without the exam right, the photo status label loses its tooltip and is disabled,
            // and the tmserror timer is stopped.
            if (RightManage.Exam == (int)RightManage.RIGHT.NoRight)
            {
                this.StatusLabelPhoto.ToolTipText = string.Empty;
                this.StatusLabelPhoto.Enabled = false;
                this.tmserror.Enabled = false;
            }

            if (RightManage.Statistics == (int)RightManage.RIGHT.RightNotInitialized)
            {
                if (dc.IsUserRightValid(dc.User, IXSANIXDataCenter.RightDetail.Statistic))
                {
                    RightManage.Statistics = (int)RightManage.RIGHT.HasRight;
                }
                else
                {
                    RightManage.Statistics = (int)RightManage.RIGHT.NoRight;
                }
            }

            //添加对科研总计的权限控制
            if (RightManage.ScientTotal == (int)RightManage.RIGHT.RightNotInitialized)
            {
                if (dc.IsUserRightValid(dc.User, IXSANIXDataCenter.RightDetail.ScientTotal))
                {
                    RightManage.ScientTotal = (int)RightManage.RIGHT.HasRight;
                }
                else
                {
                    RightManage.ScientTotal = (int)RightManage.RIGHT.NoRight;
                }
            }
            // Statistics stays available when the user holds either right. For example, a user who
            // has ScientTotal but lacks Statistics still sees the statistics buttons.
            if (RightManage.ScientTotal == (int)RightManage.RIGHT.NoRight && RightManage.Statistics == (int)RightManage.RIGHT.NoRight)  //对统计无权限且对科研无权限，则统计无法操作
            {
                this.pictureBox_StatisticsBg.Visible = false;
                this.pictureBox_Statistics.Visible = false;
            }
            if (RightManage.MidDiagnose == (int)RightManage.RIGHT.RightNotInitialized)
            {
                if (dc.IsUserRightValid(dc.User, IXSANIXDataCenter.RightDetail.MidDiag))
                {
                    RightManage.MidDiagnose = (int)RightManage.RIGHT.HasRight;
                }
                else
                {
                    RightManage.MidDiagnose = (int)RightManage.RIGHT.NoRight;
                }
            }
            // Without the mid-diagnose right, the three collection-data controls are hidden
            // together through one chained assignment.
            if (RightManage.MidDiagnose == (int)RightManage.RIGHT.NoRight)
            {
                this.pancelCollectionData.Visible = this.panelcollection.Visible = this.lblcollection.Visible = false;
            }

            // Search is hidden only when both rights are NoRight. Holding either mid-diagnose or
            // exam keeps it visible, and tmserror is stopped again here for the case where only
            // this branch applies.
            if (RightManage.MidDiagnose == (int)RightManage.RIGHT.NoRight && RightManage.Exam == (int)RightManage.RIGHT.NoRight)
            {
                this.pictureBox_SearchBg.Visible = false;
                this.pictureBox_Search.Visible = false;
                this.tmserror.Enabled = false;
            }


        }

        #endregion

        #region


        /// <summary>
        /// 实例化传输文件夹获取类
        /// </summary>
        private void InitializeAutoMatch()
        {
            IXSANIXDataCenter dc = IXSANIXDataCenter.Default;

            // AutoUpload is copied from the system setting on every call, so this line and
            // DisposeAutoMatch both read the current configuration.
            AutoMatch.Instance.AutoUpload = dc.SystemSetting.IsAutoUpload;

            // The upload permission is cached under UploadToFtp, but it is decided by the Exam
            // right and not by a separate right.
            if (RightManage.UploadToFtp == (int)RightManage.RIGHT.RightNotInitialized)
            {
                if (dc.IsUserRightValid(dc.User, IXSANIXDataCenter.RightDetail.Exam))
                {
                    RightManage.UploadToFtp = (int)RightManage.RIGHT.HasRight;
                }
                else
                {
                    RightManage.UploadToFtp = (int)RightManage.RIGHT.NoRight;
                }
            }
            // Handlers, the scan thread and the timer are set up only when auto upload is on and
            // the user may upload. Otherwise no scanning starts, and DisposeAutoMatch only stops a
            // timer that may not exist.
            if (AutoMatch.Instance.AutoUpload && RightManage.UploadToFtp == (int)RightManage.RIGHT.HasRight)
            {
                // The handlers are attached before any scanning starts, so results from the very
                // first scan already reach this form.
                AutoMatch.Instance.UploadFileProgressEvent += new UploadFileProgressEventHandler(UploadFileProgressEvent);
                AutoMatch.Instance.UploadFileCompletedEvent += new UploadCompletedEventHandler(UploadFileCompletedEvent);
                AutoMatch.Instance.MatchFailedEvent += new MatchFailedEventHandler(MatchFailedEvent);
                AutoMatch.Instance.ReadFileEvent += new ReadFileEventHandler(ReadFileEvent);

                // Leftover batches are moved to the Error folder before the first-run thread
                // starts, so that thread does not pick them up again.
                MoveToError();
                //启动捕捉线程
                TimeScanDataFloderFileThread = new Thread(FirstRunScanDataFloderFile);
                // The first pass runs on its own thread, so the UI thread is not blocked by the
                // initial folder read.
                TimeScanDataFloderFileThread.Start();
                // The timer interval is parsed from the ScanTime string as milliseconds. For
                // example, "5000" gives a tick every 5 seconds, and a non-numeric value makes
                // Double.Parse throw here.
                TimeScanDataFloderFileTimer = new System.Timers.Timer(Double.Parse(dc.SystemSetting.ScanTime));
                // System.Timers.Timer raises Elapsed on thread-pool threads and repeats by
                // default, so TimeScanDataFloderFile runs off the UI thread on every interval.
                TimeScanDataFloderFileTimer.Elapsed += new ElapsedEventHandler(TimeScanDataFloderFile);
                TimeScanDataFloderFileTimer.Start();
            }
        }

        /// <summary>
        /// Runs once on the thread started in InitializeAutoMatch. It does not set or check
        /// IsScaning, so a timer tick may scan at the same time as this first read.
        /// </summary>
        private void FirstRunScanDataFloderFile()
        {
            FileMonitor fm = new FileMonitor();
            fm.ReadForFirstTime();
        }
        void axECGBrokerOCXMain_EventReceiveCompleted(object sender, EventArgs e)
        {
            // Forwards the broker's receive-completed notification to the same scan trigger the
            // timer uses, but without the IsScaning guard.
            BringScanEvent.Instance.BringEvent(sender);
        }

        /// <summary>
        /// 定时catch传输文件夹的文件数据
        /// </summary>

        private void TimeScanDataFloderFile(object sender, ElapsedEventArgs e)
        {

            try
            {
                // The shared IsScaning flag makes a tick return immediately while an earlier scan
                // is still running, so a slow scan is not started twice by overlapping timer
                // ticks.
                if (IXSANIXDataCenter.Default.IsScaning)
                {
                    //此时对应的正在扫描
                    return;

                }
                else
                {
                    IXSANIXDataCenter.Default.IsScaning = true;
                }
                BringScanEvent.Instance.BringEvent(sender);
                // The flag is cleared both here and in the catch block, so a scan that throws does
                // not leave every later tick returning early.
                IXSANIXDataCenter.Default.IsScaning = false;
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
                IXSANIXDataCenter.Default.IsScaning = false;
            }
        }


        private void MoveToError()
        {
            try
            {
                // The Error folder is a subfolder of the transfer folder. CreateDirectory does
                // nothing if the folder already exists.
                string errorPath = IXSANIXDataCenter.Default.SystemSetting.TranferFolder + "\\Error\\";
                DirectoryInfo root = new DirectoryInfo(IXSANIXDataCenter.Default.SystemSetting.TranferFolder);
                Directory.CreateDirectory(errorPath);
                // Each *.end file lists the files of one batch, one path per line. Every listed
                // file is moved into Error first, and then the .end file itself is moved.
                foreach (System.IO.FileInfo file in root.GetFiles("*.end"))
                {
                    // Encoding.Default is the system's ANSI code page on .NET Framework, so the
                    // paths inside .end files are read in that encoding.
                    string[] fileNames = File.ReadAllLines(file.FullName, Encoding.Default);
                    foreach (var item in fileNames)
                    {
                        string sourceFile = string.Empty;
                        // Relative entries are resolved against the transfer folder. For example,
                        // "a.dat" becomes TranferFolder\a.dat, while an absolute path is used
                        // unchanged.
                        if (Path.IsPathRooted(item))
                        {
                            sourceFile = item;
                        }
                        else
                        {
                            sourceFile = IXSANIXDataCenter.Default.SystemSetting.TranferFolder + "\\" + item;
                        }
                        // File.Move throws if the source is missing or the target name already
                        // exists in Error. The outer catch then logs the error and stops
                        // processing every remaining .end file.
                        System.IO.File.Move(sourceFile, errorPath + Path.GetFileName(sourceFile));
                    }

                    System.IO.File.Move(file.FullName, errorPath + Path.GetFileName(file.FullName));
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog("se-1515 start first ,move files to error from sendata\r\n  " + ex.Message);
            }
        }

        private void ShowError(string error)
        {
            // Shows the message in a dialog with an empty second argument. This helper is not
            // called by the other methods shown here.
            ErrorProcessing.ShowErrorDialog(error, "");
        }

        /// <summary>
        /// 释放文件传输部分的Automatch类
        /// </summary>
        private void DisposeAutoMatch()
        {
            // AutoUpload is re-read from settings before it decides whether to unhook, so it
            // follows the current configuration rather than the value set at startup.
            AutoMatch.Instance.AutoUpload = IXSANIXDataCenter.Default.SystemSetting.IsAutoUpload;
            // The timer is stopped only if InitializeAutoMatch created it. Stop does not wait for
            // a tick that is already running.
            if (TimeScanDataFloderFileTimer != null)
            {
                TimeScanDataFloderFileTimer.Stop();
            }
            if (AutoMatch.Instance.AutoUpload)
            {
                try
                {
                    // Removing a newly created delegate works because delegate equality compares
                    // target and method. Removing a handler that was never added, for example when
                    // the upload right was missing, does nothing.
                    AutoMatch.Instance.UploadFileProgressEvent -= new UploadFileProgressEventHandler(UploadFileProgressEvent);
                    AutoMatch.Instance.UploadFileCompletedEvent -= new UploadCompletedEventHandler(UploadFileCompletedEvent);
                    AutoMatch.Instance.MatchFailedEvent -= new MatchFailedEventHandler(MatchFailedEvent);
                    AutoMatch.Instance.ReadFileEvent -= new ReadFileEventHandler(ReadFileEvent);
                }
                catch { }
                // Close is called only when auto upload is on. UploadFileCompletedEvent also calls
                // Close after every completed upload.
                AutoMatch.Instance.Close();
            }
        }
        #endregion

        #region hl7

        private void InitHL7()
        {
            IXSANIXDataCenter dc = IXSANIXDataCenter.Default;

        }
        #endregion



        #region 自动监控有关函数


        /// <summary>
        /// 读取文件错误时
        /// </summary>

        private void ReadFileEvent(object source, ReadFileEventArgs args)
        {
            // Known failures are recognized by exact English exception messages and shown as
            // localized dialogs. Any other message is only written to the error log, together with
            // its stack trace.
            if (args.exceptionArgs.Message == "Read file time out")
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("ReadFileTimeOut", "读取心电数据时文件一直被占用而导致读取超时"));
            }
            else if (args.exceptionArgs.Message == "Scan more files")
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("ScanMoreFiles", "读取Report文件夹文件时，发现同时存在两个以上的文件！"));
            }
            else if (args.exceptionArgs.Message == "File format error")
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("FileFormatError", "读取Report文件夹文件时，发现文件格式不匹配！"));
            }
            else
            {
                ErrorProcessing.WriteErrorLog(args.exceptionArgs.Message + Environment.NewLine + args.exceptionArgs.StackTrace);
            }
        }
        /// <summary>
        /// 匹配失败
        /// </summary>
        /// <param name="args">返回状态码0为没有匹配的记录，1为超期匹配，2为多条匹配</param>
        private void MatchFailedEvent(object source, MatchFailedEventArgs args)
        {
            // The match control is refreshed before the result code is examined, so this happens
            // for every result code, including OK.
            if (Common.userMatch != null)
            {
                this.control_MatchRefreshEvent();
            }

            // Every failure branch below uses the same pattern: it builds a localized message,
            // then shows it as a dialog when IsScanFileErrorShow is set and otherwise only writes
            // it to the error log.
            if (args.ResultCode == (int)AutoMatch.MATCH_CODE.error) //未知错误
            {
                string errorInfo = MultiLanguageSet.GetString("MatchUnknownError", " 匹配上传心电数据时发生未知错误");
                if (IXSANIXDataCenter.Default.SystemSetting.IsScanFileErrorShow)
                {
                    ErrorProcessing.ShowErrorDialog(errorInfo);
                }
                else
                {
                    ErrorProcessing.WriteErrorLog(errorInfo);
                }
            }
            else if (args.ResultCode == (int)AutoMatch.MATCH_CODE.noRecords)
            {
                string errorInfo = MultiLanguageSet.GetString("noRecords", " 心电数据对应的匹配记录不存在");
                if (IXSANIXDataCenter.Default.SystemSetting.IsScanFileErrorShow)
                {
                    ErrorProcessing.ShowErrorDialog(errorInfo);
                }
                else
                {
                    ErrorProcessing.WriteErrorLog(errorInfo);
                }
            }
            else if (args.ResultCode == (int)AutoMatch.MATCH_CODE.OK)
            {
                return;
            }
            else if (args.ResultCode == (int)AutoMatch.MATCH_CODE.multiRecords)
            {
                string errorInfo = MultiLanguageSet.GetString("multiRecords", " 心电数据对应的匹配记录不唯一");
                if (IXSANIXDataCenter.Default.SystemSetting.IsScanFileErrorShow)
                {
                    ErrorProcessing.ShowErrorDialog(errorInfo);
                }
                else
                {
                    ErrorProcessing.WriteErrorLog(errorInfo);
                }
            }
            else if (args.ResultCode == (int)AutoMatch.MATCH_CODE.classNotMatch)
            {
                string errorInfo = MultiLanguageSet.GetString("classNotMatch", " 心电数据对应记录的检查类型不匹配");

                if (IXSANIXDataCenter.Default.SystemSetting.IsScanFileErrorShow)
                {
                    ErrorProcessing.ShowErrorDialog(errorInfo);
                }
                else
                {
                    ErrorProcessing.WriteErrorLog(errorInfo);
                }
            }
            else if (args.ResultCode == (int)AutoMatch.MATCH_CODE.itemNotMatch)
            {

                string errorInfo = MultiLanguageSet.GetString("itemNotMatch", " 心电数据对应记录的检查项目不匹配");
                if (IXSANIXDataCenter.Default.SystemSetting.IsScanFileErrorShow)
                {
                    ErrorProcessing.ShowErrorDialog(errorInfo);
                }
                else
                {
                    ErrorProcessing.WriteErrorLog(errorInfo);
                }
            }
            else if (args.ResultCode == (int)AutoMatch.MATCH_CODE.updateExamInfoFailded)
            {

                string errorInfo = MultiLanguageSet.GetString("itemNotMatch", " 更新ExamInformation失败");
                if (IXSANIXDataCenter.Default.SystemSetting.IsScanFileErrorShow)
                {
                    ErrorProcessing.ShowErrorDialog(errorInfo);
                }
                else
                {
                    ErrorProcessing.WriteErrorLog(errorInfo);
                }
            }
            else if (args.ResultCode == (int)AutoMatch.MATCH_CODE.updateDBFailed)
            {
                string errorInfo = MultiLanguageSet.GetString("itemNotMatch", " 更新数据库失败");
                if (IXSANIXDataCenter.Default.SystemSetting.IsScanFileErrorShow)
                {
                    ErrorProcessing.ShowErrorDialog(errorInfo);
                }
                else
                {
                    ErrorProcessing.WriteErrorLog(errorInfo);
                }
            }
            else if (args.ResultCode == (int)AutoMatch.MATCH_CODE.deviceIDNotExist)
            {
                string errorInfo = MultiLanguageSet.GetString("DeviceIDNotExist", " 设备号不存在");
                if (IXSANIXDataCenter.Default.SystemSetting.IsScanFileErrorShow)
                {
                    ErrorProcessing.ShowErrorDialog(errorInfo);
                }
                else
                {
                    ErrorProcessing.WriteErrorLog(errorInfo);
                }
            }
            else if (args.ResultCode == (int)AutoMatch.MATCH_CODE.readFileTimeOut)
            {
                string errorInfo = MultiLanguageSet.GetString("ReadFileTimeOut", " 读取心电数据时文件一直被占用而导致读取超时");
                if (IXSANIXDataCenter.Default.SystemSetting.IsScanFileErrorShow)
                {
                    ErrorProcessing.ShowErrorDialog(errorInfo);
                }
                else
                {
                    ErrorProcessing.WriteErrorLog(errorInfo);
                }
            }
            else if (args.ResultCode == (int)AutoMatch.MATCH_CODE.multiReportFiles)
            {
                string errorInfo = MultiLanguageSet.GetString("multiReportFiles", " 在Report文件夹下存在多个文件");
                if (IXSANIXDataCenter.Default.SystemSetting.IsScanFileErrorShow)
                {
                    ErrorProcessing.ShowErrorDialog(errorInfo);
                }
                else
                {
                    ErrorProcessing.WriteErrorLog(errorInfo);
                }
            }
            else if (args.ResultCode == (int)AutoMatch.MATCH_CODE.reportTypeNotMatch)
            {
                string errorInfo = MultiLanguageSet.GetString("reportTypeNotMatch", "  在Report文件夹下的文件格式不匹配");
                if (IXSANIXDataCenter.Default.SystemSetting.IsScanFileErrorShow == true)
                {
                    ErrorProcessing.ShowErrorDialog(errorInfo);
                }
                else
                {
                    ErrorProcessing.WriteErrorLog(errorInfo);
                }
            }
            else if (args.ResultCode == (int)AutoMatch.MATCH_CODE.upLoadFileFailed)
            {
                string errorInfo = MultiLanguageSet.GetString("upLoadFileFailed", "在上传心电数据时上传不成功");
                if (IXSANIXDataCenter.Default.SystemSetting.IsScanFileErrorShow)
                {
                    ErrorProcessing.ShowErrorDialog(errorInfo);
                }
                else
                {
                    ErrorProcessing.WriteErrorLog(errorInfo);
                }
            }
            else if (args.ResultCode == (int)AutoMatch.MATCH_CODE.sameFileUpload)
            {
                // FailReason is expected to look like "examID^fileName". For example, "E100^a.dat"
                // produces a message that contains "a.dat" after the file-name label and "E100"
                // after the exam-ID label.
                string failInfo = args.FailReason;
                if (!string.IsNullOrEmpty(failInfo))
                {
                    string[] examAndFile = failInfo.Split('^');
                    // The detailed message is built only for exactly two parts. An empty reason, a
                    // reason without '^', or one with extra '^' characters falls through to the
                    // generic same-file message below.
                    if (examAndFile.Length == 2)
                    {
                        string uploadfilename = MultiLanguageSet.GetString("UplaodFileName", "上传的文件名");
                        string exitinserver = MultiLanguageSet.GetString("ExitInServer", "已经在服务器上存在"); ;
                        string examidIs = MultiLanguageSet.GetString("ExamIDIs", "检查号为"); ;
                        string caunotUploadAgain = MultiLanguageSet.GetString("CanNotUplaodAgain", "不能重复上传");
                        if (IXSANIXDataCenter.Default.SystemSetting.IsScanFileErrorShow)

                            ErrorProcessing.ShowErrorDialog(uploadfilename + ":" + examAndFile[1].ToString() + "," + exitinserver + "," + examidIs + ":" + examAndFile[0].ToString() + "," + caunotUploadAgain);
                        else
                        {
                            ErrorProcessing.WriteErrorLog(uploadfilename + ":" + examAndFile[1].ToString() + "," + exitinserver + "," + examidIs + ":" + examAndFile[0].ToString() + "," + caunotUploadAgain);

                        }
                        return;
                    }
                }

                {
                    string errorInfo = MultiLanguageSet.GetString("SameFileUpload", "上传心电数据时,服务器上已经存在相同的文件");
                    if (IXSANIXDataCenter.Default.SystemSetting.IsScanFileErrorShow)
                    {
                        ErrorProcessing.ShowErrorDialog(errorInfo);
                    }
                    else
                    {
                        ErrorProcessing.WriteErrorLog(errorInfo);
                    }
                }
            }
            else
            {
                string errorInfo = MultiLanguageSet.GetString("MatchUnknownError", "匹配上传心电数据时发生未知错误");
                if (IXSANIXDataCenter.Default.SystemSetting.IsScanFileErrorShow)
                {
                    ErrorProcessing.ShowErrorDialog(errorInfo);
                }
                else
                {
                    ErrorProcessing.WriteErrorLog(errorInfo);
                }
            }
        }

        /// <summary>
        /// 上传文件时完成
        /// </summary>
        private void UploadFileCompletedEvent(object source, UploadCompletedEventArgs args)
        {
            try
            {
                // The status bar is reset to Ready and the progress bar is hidden at 100 before
                // any post-processing, so these updates happen even if a later step throws.
                string strReady = MultiLanguageSet.GetString("Ready", "就绪");

                InvokeStatusLabelExplain(strReady);
                InvokeProgressBar(false, 100);

                // This instance is read further down only for its AutoAnalysis flag.
                PcecgXml xml = new PcecgXml();

                if (!string.IsNullOrEmpty(args.PrintStatus)
                    && !string.IsNullOrEmpty(args.ExamID))
                {
                    // A printed exam has its print status recorded. When ChangeStatus is "0", its
                    // record status is also set to "R".
                    if (args.PrintStatus == "PRINTED")
                    {
                        AcUcSearch objSearch = AcUcSearch.GetacUcSearchInstance();
                        objSearch.UpdatePrintStatus(args.ExamID);
                        if (systemSetting.ChangeStatus == "0")
                        {
                            objSearch.UpdateRecordStatus("R", args.ExamID);
                        }
                    }
                }

                // Exports, GDT and HL7 output run only for a successful match outside the demo
                // build.
                if (!args.IsMatchError)
                {
                    if (!Common.IsPcecgDemo)//只有不是演示版本才进行这些操作
                    {
                        // Any one of the DICOM, FDA XML or SCP flags triggers a single
                        // ExportAfterSample call. Its failure is reported without stopping the
                        // steps that follow.
                        if (systemSetting.IsDICOMOutputAfterSample == "1" ||
                            systemSetting.IsFDAXMLOutputAfterSample == "1" ||
                            systemSetting.IsSCPOutputAfterSample == "1")
                        {
                            if (!String.IsNullOrEmpty(args.ExamID))
                            {
                                FileTransformerOutput fileTransformerOutput = new FileTransformerOutput();
                                try
                                {
                                    fileTransformerOutput.ExportAfterSample(args.ExamID, false);
                                }
                                catch (Exception ex)
                                {
                                    ErrorProcessing.ProcessError(ex.Message, ex.StackTrace);
                                }

                            }
                        }

                        try
                        {
                            if (systemSetting.IsPDFOutputAfterSample == "1")
                            {
                                // The form's systemSetting is copied into the data center first
                                // because ExportPDFJPGBMP reads FileOutputPath from
                                // IXSANIXDataCenter.Default.SystemSetting.
                                IXSANIXDataCenter.Default.SystemSetting = systemSetting;
                                // The export creates and closes a viewer form, so it is marshalled
                                // onto the UI thread with a synchronous Invoke.
                                this.Invoke(new ExportPDF(ExportPDFJPGBMP), new object[] { args.ExamID });
                            }
                            // A GDT file is written only when GDT is started and enabled, and not
                            // for exam class "3".
                            if (new IXSANIX.Core.UI.Setting.GDT().StartGDT && Common.IsGDT && args.ExamClass != "3")
                            {
                                Common.CreateGDTbyExamID(args.ExamID);

                            }

                            FileTransformerOutput fileTransHL7 = new FileTransformerOutput();
                            fileTransHL7.RestoreHL7(args.ExamID);
                        }
                        catch (Exception df)
                        {
                            ErrorProcessing.WriteErrorLog(df.Message + df.StackTrace);
                        }

                    }
                }
                bool isFromANewConnectedCRC = false;

                // These received-data flags are used once. The first completion after a receive or
                // sample consumes them and resets them, so a later upload from another source does
                // not auto-open the viewer.
                if (IXSANIXDataCenter.Default.ReceivingDataSetting.bReceived || IXSANIXDataCenter.Default.IsComeFromSampleDataOrReceived)
                {
                    isFromANewConnectedCRC = true;
                    IXSANIXDataCenter.Default.ReceivingDataSetting.bReceived = false;
                    IXSANIXDataCenter.Default.ReceivingDataSetting.strExamID = null;
                    IXSANIXDataCenter.Default.IsComeFromSampleDataOrReceived = false;
                }

                if (!string.IsNullOrEmpty(args.ExamID))
                {
                    DataTable dt = AcRgExam.GetAcRgExam().GetDataByExamId(args.ExamID);
                    // The priority defaults to "R" when no exam row is found, and is otherwise
                    // taken from the row's Priority column.
                    string sPriority = "R";
                    if (dt.Rows.Count > 0)
                    {
                        sPriority = dt.Rows[0]["Priority"].ToString();
                    }
                    try
                    {
                        //考虑非检查台采集的过来
                        AcInstantMessage.getAcInstantMessageInstance().InsertExamedMessage(args.ExamID, sPriority);
                    }
                    catch (Exception ex)
                    {
                        ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                    }
                }

                SystemSetting Setting = new SystemSetting();

                // When a DICOM SR is due for a class "1" exam that has no diagnosing doctor, an
                // error is shown and IsSampleFinished is cleared, so the same sample does not
                // raise the message again.
                if (Common.IsDiagnosDoctorIsNull && Common.IsDicom && Common.IsSampleFinished && args.ExamClass == "1"
                    && Setting.IsCreateECGSR)
                {
                    string strfailed = MultiLanguageSet.GetString("Failed001", "失败");
                    string DiagPhyCanNotBeNULLstring = MultiLanguageSet.GetString("DiagPhyCanNotBeNULLWhenCreateECGSR", "生成结构化报告时，诊断医生不能为空！");
                    ErrorProcessing.ShowErrorDialog(strfailed + " : " + DiagPhyCanNotBeNULLstring, null);

                    Common.IsSampleFinished = false;
                }
                // The viewer opens automatically only when every condition holds: analysis is on,
                // there is an exam ID, the match succeeded, printing is not frozen, the class is
                // not "8", this is not a batch sample, and the data came from a new receive.
                if (xml.AutoAnalysis == "1" && !string.IsNullOrEmpty(args.ExamID) && !args.IsMatchError && !Common.IsFreezePrint && args.ExamClass != "8" && !Common.IsBatchSample && isFromANewConnectedCRC)
                {
                    try
                    {
                        // Class "3" exams open in the Holter analysis viewer for their department.
                        // All other classes open the ECG viewer on the UI thread.
                        if (args.ExamClass != "3")
                        {
                            InvokeShowECGViewer(args.ExamID, args.ListFileNames);
                        }
                        else
                        {
                            ViewOcxTile viewTile = ViewOcxTile.GetObject(AcUcSearch.GetacUcSearchInstance().GetDeptNoByExamID(args.ExamID));
                            Common.ShowHolterAnalysisViewer(args.ExamID, viewTile.Performedby);
                        }

                    }
                    catch (Exception err)
                    {
                        ErrorProcessing.WriteErrorLog(err.Message + err.StackTrace);
                    }
                }
                // Auto print applies only to non-Holter data uploaded from another device.
                if (systemSetting.AutoPrintAfterReceiveData && args.ExamClass != "3" && args.IsUploadFromOtherDevice)
                {
                    InvokeAutoPrint(args.ExamID);
                }
                // The freeze-print flag applies to one completion only and is cleared here on
                // every path that reaches this line.
                Common.IsFreezePrint = false;

                AutoMatch.Instance.Close();
            }
            catch (Exception er)
            {
                ErrorProcessing.WriteErrorLog(er.Message + er.StackTrace);
            }
        }

        private void InvokeProgressBar(bool visiable, int value)
        {
            // Progress events arrive on worker threads, so the control update is marshalled with a
            // synchronous Invoke when it is needed.
            if (this.InvokeRequired)
            {
                DelgStatusProgressBar dsr = new DelgStatusProgressBar(this.SetProgressBar);
                this.Invoke(dsr, new object[] { visiable, value });
            }
            else
            {
                this.SetProgressBar(visiable, value);
            }

        }

        private void ExportPDFJPGBMP(string ExamID)
        {
            AcFtpDownload acFtp = AcFtpDownload.GetInstance();
            IAccessFile af = AccessFileBase.GetInstance();
            // The .dat and .xml files are downloaded into FileOutputPath under the exam ID, for
            // example E100.dat and E100.xml, and both are deleted after saving.
            string datPath = IXSANIXDataCenter.Default.SystemSetting.FileOutputPath + "\\" + ExamID + ".dat";
            string xmlPath = IXSANIXDataCenter.Default.SystemSetting.FileOutputPath + "\\" + ExamID + ".xml";
            DataTable dt = acFtp.GetMediaInfo(ExamID, "DAT", "download");
            // Only a nonzero DownloadFile result marks the download as failed. A missing media row
            // skips that download and leaves downloadOK true.
            bool downloadOK = true;
            if (dt != null && dt.Rows.Count > 0)
            {
                string remoteDatPath = dt.Rows[0]["PATH"].ToString();
                int result = af.DownloadFile(datPath, remoteDatPath);
                if (result != 0)
                {
                    downloadOK = false;
                }
            }
            // The "donwload" argument is passed to GetMediaInfo exactly as written, unlike the
            // "download" used for the DAT query above.
            DataTable dtXml = acFtp.GetMediaInfo(ExamID, "XML", "donwload");
            if (dtXml != null && dtXml.Rows.Count > 0)
            {
                string remotexmlPath = dtXml.Rows[0]["PATH"].ToString();
                int result = af.DownloadFile(xmlPath, remotexmlPath);
                if (result != 0)
                {
                    downloadOK = false;
                }
            }
            if (downloadOK)
            {
                // The downloaded XML supplies the exam class, item and reporter that SaveFile
                // needs. Class "3" exams skip the save, but their temporary files are still
                // deleted.
                ExamInformation xmlFile = new ExamInformation();
                xmlFile.LoadXMLFile(xmlPath);

                FormViewerOCX form = new FormViewerOCX();
                ErrorProcessing.WriteInformationLog(" Call form.SaveFile(examInfo.ExamClass, examInfo.ExamItem, ExamID, datPath);\r\n ExamID:"
                    + ExamID + "  \r\n ExamClass:" + xmlFile.ExamClass + "  \r\nExamItem:" + xmlFile.ExamItem + "  \r\n datPath:" + datPath);
                if (xmlFile.ExamClass != "3")
                {
                    form.SaveFile(xmlFile.ExamClass, xmlFile.ExamItem, ExamID, datPath, xmlFile.Reporter);
                }
                System.IO.File.Delete(datPath);
                System.IO.File.Delete(xmlPath);
                form.Close();
            }
            else
            {
                ErrorProcessing.WriteErrorLog("ExportPDFJPGBMP Dowload file fails! export Failed!");
            }
        }
        /// <summary>
        /// 修改ProgressBar
        /// </summary>
        private void SetProgressBar(bool visiable, int value)
        {
            this.StatusProgressBar.Visible = visiable;
            this.StatusProgressBar.Value = value;
        }
        /// <summary>
        ///显示心电图浏览器
        /// </summary>
        private void InvokeShowECGViewer(string examID, List<string> listFileNames)
        {
            // The uploaded file list is passed on only in background upload mode with the network
            // available. Otherwise it is nulled, so the viewer gets no list.
            if (IXSANIXDataCenter.Default.SystemSetting.BackgroundUploadMode == "1" && IXSANIXDataCenter.Default.IsNetWork)
            {

                DelgShowECGView dsv = new DelgShowECGView(ShowECGViewer);
                // Invoke blocks the calling worker thread until the viewer has been set up on the
                // UI thread.
                this.Invoke(dsv, new object[] { examID, listFileNames });
            }
            else
            {
                listFileNames = null;
                DelgShowECGView dsv = new DelgShowECGView(ShowECGViewer);
                this.Invoke(dsv, new object[] { examID, listFileNames });
            }
        }

        private void ShowECGViewer(string examID, List<string> listFileNames)
        {
            ViewOcxTile viewTile = ViewOcxTile.GetObject(AcUcSearch.GetacUcSearchInstance().GetDeptNoByExamID(examID));
            // A new viewer form is created and stored in Common.EcgViewer, titled from the main
            // form's text, before it is shown for the exam.
            Common.EcgViewer = new FormECGViewer(UcSearch.MainForm.Text, viewTile);
            Common.ShowFormECGViewer(examID, this, viewTile, listFileNames);
        }

        public void RefreshData()
        {
            // Reloads the data of whichever panel work_panel is currently showing.
            work_panel.RefreshData();//当前显示界面的数据刷新
        }

        /// <summary>
        /// 刷新数据时停用定时器功能
        /// </summary>
        public void TimerRefreshEanble()
        {
            // Hands the timer enable or disable for data refresh on to work_panel.
            work_panel.TimerRefreshEanble();
        }
        /// <summary>
        /// 上传文件进度变化时
        /// </summary>
        private void UploadFileProgressEvent(object source, UploadFileProgressEventArgs args)
        {
            try
            {
                string strUploadingData = MultiLanguageSet.GetString("UploadingData", " 正在上传心电数据...");
                InvokeStatusLabelExplain(strUploadingData);
                // When both counts are zero, the bar shows a nominal 10 and the percentage step is
                // skipped.
                if (args.BytesReceived == 0 && args.TotalBytesToReceive == 0)
                {
                    InvokeProgressBar(true, 10);
                    return;
                }
                // The decimal division gives an integer percentage. For example, 512 of 2048 bytes
                // gives 25. If only the total is zero, the division throws and the empty catch
                // drops this update.
                int num = (int)(args.BytesReceived * 100 / (decimal)args.TotalBytesToReceive);
                InvokeProgressBar(true, num);
            }
            catch { }
        }

        private void InvokeStatusLabelExplain(string text)
        {
            // Same marshalling pattern as InvokeProgressBar. The label is set directly when
            // already on the UI thread.
            if (this.InvokeRequired)
            {
                DelgStatusLabelExplain dsr = new DelgStatusLabelExplain(this.SetStatusLabelExplain);
                this.Invoke(dsr, new object[] { text });
            }
            else
            {
                this.SetStatusLabelExplain(text);
            }
        }

        private void SetStatusLabelExplain(string text)
        {
            this.StatusLabelExplain.Text = text;
        }

        /// <summary>
        /// 设置界面右下角的信息
        /// </summary>
        /// <param name="visible"></param>
        /// <param name="text"></param>
        private void InvokeStatusLabelPhoto(bool visible, string text)
        {
            DelgStatusLabelPhoto dsp = new DelgStatusLabelPhoto(this.SetStatusLabelPhoto);
            // Unlike the other helpers, this always uses BeginInvoke, so the caller does not wait,
            // even when it is already on the UI thread.
            this.BeginInvoke(dsp, new object[] { visible, text });
        }

        private void SetStatusLabelPhoto(bool visible, string text)
        {
            this.StatusLabelPhoto.Visible = visible;
            this.StatusLabelPhoto.Text = text;
        }
        #endregion

    }
}
