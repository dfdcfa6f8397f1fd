/*
 * Finds exam data files in a transfer folder and matches each one to a registered exam. Scans
 * start from the timer or from a scan event, and m_ReadFilesLock lets only one run at a time. New
 * records go into m_ListExam. With AutoUpload on, each record goes through SaveFile: the files are
 * checked or brought back from Error, PreProcessing resolves users, exam class and device,
 * MergeExamInformation matches, UploadFiles sends the files to a dated server folder, and
 * UpdateDatabase writes the status or manual-match rows plus media rows. With AutoUpload off, the
 * records are only merged and their XML rewritten. The resultCode field carries the match outcome
 * from SaveFile into UpdateDatabase and SaveAllFiles, and GetCurrentMedia must succeed before
 * uploads so the media id and server credentials are set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Timers;
using System.IO;
using System.Threading;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Error;
using MultiLanguageLibrary;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.ElectronicSignature;
using System.Data;
using System.Net;
using System.Globalization;

namespace IXSANIX.Core.Scan
{
    public class AutoMatch
    {
        #region 全局变量声明
        /// <summary>
        /// Selects which identifier a merge uses to find the registered exam. ReadMatchType sets it
        /// from the settings and SaveFile passes it on to the merge. InsertExamManuallyMatchTable
        /// chooses its fail-reason text from it.
        /// </summary>
        public enum MATCH_TYPE
        {
            straitForward = -1,
            patientID = 0,
            examID = 1,
            semiAuto = 2,
            patientName = 3,
            visitID = 4,
            appointID = 5,
            noMatch = 99
        };

        /// <summary>
        /// Outcome codes for one file. Handlers see them as ints through
        /// MatchFailedEventArgs.ResultCode, so the numeric values are part of what listeners
        /// receive. MC_GUID_VALID has the same value as OK (1), so the two cannot be told apart.
        /// </summary>
        public enum MATCH_CODE
        {
            error = -1,
            noRecords = 0,
            OK = 1,
            multiRecords = 2,
            classNotMatch = 3,
            itemNotMatch = 4,
            updateExamInfoFailded = 5,
            updateDBFailed = 6,
            deviceIDNotExist = 7,
            readFileTimeOut = 8,
            multiReportFiles = 9,
            reportTypeNotMatch = 10,
            upLoadFileFailed = 11,
            sameFileUpload = 12,
            /// <summary>传输确认：该文件GUID的记录已匹配成功</summary>
            MC_GUID_VALID = OK

        };


        /// <summary>
        /// Decides what ProcessList does with newly found records: true runs the full
        /// upload-and-store pipeline, false only merges and rewrites the XML. When it is true,
        /// ReadFiles also skips a scan while no media information could be loaded.
        /// </summary>
        private bool m_AutoUpload = false;
        public bool AutoUpload
        {
            get
            { return m_AutoUpload; }
            set
            { m_AutoUpload = value; }
        }

        /// <summary>
        /// This starting value is overwritten by ReadMatchType in the constructor. The XML-only
        /// SaveFile calls ReadMatchType again, which discards any value set through the MatchType
        /// property.
        /// </summary>
        MATCH_TYPE m_MatchType = MATCH_TYPE.examID;

        /// <summary>
        /// Polled by ReadFiles through ProcessFile on every scan. The XML-only SaveFile replaces it
        /// with a new instance, and later scans then use that new instance.
        /// </summary>
        private FileMonitor m_FileMonitor = new FileMonitor();

        /// <summary>
        /// Fires after the configured scan interval. TimerEventHandler stops it for the length of a
        /// scan and starts it again afterwards, so timer scans do not overlap.
        /// </summary>
        private System.Timers.Timer m_Timer = new System.Timers.Timer();

        /// <summary>
        /// Records collected by AddToList across scans. An entry leaves the list when its upload
        /// succeeds or when MoveToErrorFolder runs, and UpdateFileList clears the whole list.
        /// </summary>
        private List<ExamInformation> m_ListExam = new List<ExamInformation>();

        /// <summary>
        /// Built once, when the instance is constructed. IsFileMonitOK instead rebuilds the Error
        /// path from the current setting each time it runs.
        /// </summary>
        private string errorFolder = IXSANIXDataCenter.Default.SystemSetting.TranferFolder + "\\Error\\";

        /// <summary>
        /// Static because XmlPathMatch is a static predicate passed to List.FindAll. It must be
        /// assigned just before each FindAll call.
        /// </summary>
        private static string m_SearchString = string.Empty;

        /// <summary>
        /// Whether the last GetCurrentMedia call succeeded. ReadFiles and ProcessList try again
        /// while it is false.
        /// </summary>
        private bool m_GetCurrentMedia = false;

        /// <summary>
        /// Media id read from the current_media column. UpdateDatabase stores it with every media
        /// row. It keeps its previous value when the column is empty.
        /// </summary>
        private int m_MediaID = 0;

        /// <summary>
        /// Created during type initialisation, so Instance normally returns this object. The
        /// constructor is public, though, and every extra instance also subscribes to ScanEvent.
        /// </summary>
        private static AutoMatch m_AutoMatch = new AutoMatch();

        /// <summary>
        /// Last match outcome. SaveFile and the XML-only SaveFile write it, UpdateDatabase reads it
        /// to choose between a status update and a manual-match row, and SaveAllFiles records it
        /// per GUID. Because it is shared instance state, two files must not be processed at the
        /// same time.
        /// </summary>
        private MATCH_CODE resultCode;

        private string setCurrenInfo = "zh-CN";

        /// <summary>
        /// Guards ReadFiles. TimerEventHandler waits for it, while ScanEvent gives up at once if it
        /// is taken.
        /// </summary>
        private readonly object m_ReadFilesLock = new object();

        #endregion

        #region 全局事件声明

        /// <summary>
        /// All of these events are raised synchronously on the thread doing the work, which is a
        /// timer thread-pool thread or the thread that raised ScanEvent. During a scan, handlers
        /// therefore run while m_ReadFilesLock is held.
        /// </summary>
        public event ReadFileEventHandler ReadFileEvent;
        public event ReceivingDataEventHandler ReceivingDataEvent;
        public event MatchFailedEventHandler MatchFailedEvent;
        public event AutoMatchErrorEventHandler AutoMatchErrorEvent;
        public event UploadFileProgressEventHandler UploadFileProgressEvent;
        public event UploadCompletedEventHandler UploadFileCompletedEvent;
        #endregion

        #region 全局函数定义
        /// <summary>
        /// Returns the live list object itself, so handlers that change it change the scanner's own
        /// state.
        /// </summary>
        public List<ExamInformation> InfoList
        {
            get { return m_ListExam; }
        }

        /// <summary>
        /// Re-creates the instance only if the static field is null. That field is assigned during
        /// type initialisation, so in practice this returns that object.
        /// </summary>
        public static AutoMatch Instance
        {
            get
            {
                if (m_AutoMatch == null)
                {
                    m_AutoMatch = new AutoMatch();
                }
                return m_AutoMatch;
            }
        }

        /// <summary>
        /// Reads the match type, then configures the timer without starting it (Start must be
        /// called for timer scans), then subscribes to scan requests. If the ScanTime setting
        /// cannot be parsed, the constructor throws before the subscription is made.
        /// </summary>
        public AutoMatch()
        {
            ReadMatchType();
            InitializeTimer();
            BringScanEvent.Instance.ScanEvent += new ScanEventHandler(this.ScanEvent);
        }

        /// <summary>
        /// Compares the configured text with each resource string using exact string equality. Any
        /// value that matches none of them, including an empty setting, falls back to patientID
        /// rather than to the field's default, examID.
        /// </summary>
        private void ReadMatchType()
        {
            string matchType = IXSANIXDataCenter.Default.SystemSetting.IDTypeFromECG;
            if (matchType == Resource.MatchByExamID)
            {
                m_MatchType = MATCH_TYPE.examID;
            }
            else if (matchType == Resource.MatchByPatientID)
            {
                m_MatchType = MATCH_TYPE.patientID;
            }
            else if (matchType == Resource.MatchByPatientName)
            {
                m_MatchType = MATCH_TYPE.patientName;
            }
            else if (matchType == Resource.MatchByVisitID)
            {
                m_MatchType = MATCH_TYPE.visitID;
            }
            else if (matchType == Resource.MatchByAppointID)
            {
                m_MatchType = MATCH_TYPE.appointID;
            }
            else if (matchType == Resource.SemiAutoMatch)
            {
                m_MatchType = MATCH_TYPE.semiAuto;
            }
            else if (matchType == Resource.NoMatch)
            {
                m_MatchType = MATCH_TYPE.noMatch;
            }
            else
            {
                m_MatchType = MATCH_TYPE.patientID;
            }
            return;
        }

        /// <summary>
        /// Write-only. The value holds only until ReadMatchType runs again.
        /// </summary>
        public MATCH_TYPE MatchType
        {
            set { m_MatchType = value; }
        }

        private void InitializeTimer()
        {
            // System.Timers.Timer intervals are in milliseconds. Double.Parse uses the current
            // culture and throws on text that is not numeric, and a value of zero or less is
            // rejected by the timer.
            m_Timer.Interval = Double.Parse(IXSANIXDataCenter.Default.SystemSetting.ScanTime);
            m_Timer.Elapsed += new ElapsedEventHandler(this.TimerEventHandler);
        }

        public string SetCurrenInfo
        {
            set { setCurrenInfo = value; }
        }

        /// <summary>
        /// 启动自动匹配
        /// </summary>
        public void Start()
        {
            try
            {
                // Failures are logged and swallowed, so the caller cannot tell whether the timer
                // started. This includes a start after Close, because Close disposes the timer.
                m_Timer.Start();
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message);
                return;
            }
        }

       

        /// <summary>
        /// 停止自动匹配
        /// </summary>
        public void Close()
        {
            // Timer.Close disposes the timer, so a later Start will fail.
            m_Timer.Close();
        }

        /// <summary>
        /// 检查文件是否存在，不存在时从Error文件夹中找回
        /// </summary>
        /// <param name="examInfo"></param>
        /// <returns></returns>
        private bool IsFileMonitOK(ExamInformation examInfo)
        {
            // Brings back files that a failed earlier attempt moved to the Error folder, matching
            // them by file name only. A missing file sets the result to false, and finding it in
            // Error and moving it into the Data folder sets the result back to true. A missing
            // Error folder makes GetFiles throw, and that exception reaches SaveFile's catch.
            bool result = true;
            foreach (string strFile in examInfo.ListFileNames)
            {
                if (!File.Exists(strFile))
                {
                    result = false;
                    string strPath = IXSANIXDataCenter.Default.SystemSetting.TranferFolder + "\\Error\\";
                    DirectoryInfo errorFolder = new DirectoryInfo(strPath);
                    FileInfo[] allFiles = errorFolder.GetFiles("*.*");
                    foreach (FileInfo fileInfo in allFiles)
                    {
                        string strFileName = Path.GetFileName(strFile);
                        string strFileNameTmp = Path.GetFileName(fileInfo.FullName);
                        if (strFileName == strFileNameTmp)
                        {
                            // The file is moved into the Data subfolder. The path stored in
                            // ListFileNames is left unchanged.
                            File.Move(fileInfo.FullName, IXSANIXDataCenter.Default.SystemSetting.TranferFolder + "\\Data\\" + strFileName);
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 接收数据时处理一个文件信息
        /// </summary>
        /// <returns>ExamID</returns>
        public string SaveFile(ExamInformation examInfo)
        {
            
            // The receive flag is read and cleared at once, so one receive request applies to
            // exactly one file. When it was set, the file is matched by the ExamID kept in
            // ReceivingDataSetting instead of by the configured match type.
            bool bReceiving = IXSANIXDataCenter.Default.ReceivingDataSetting.bReceived;
            IXSANIXDataCenter.Default.ReceivingDataSetting.bReceived = false;
            string examID = string.Empty;
            // Stays null until the first failure is reported. The "failseArgs == null" checks
            // below therefore raise MatchFailedEvent at most once per call.
            MatchFailedEventArgs failseArgs = null;

            try
            {
                //判断是否读取了文件，如果没读取文件，直接更新匹配总表为未匹配且返回
                if (!this.IsFileMonitOK(examInfo))
                {
                    // The files could not be found, so there is nothing to move to Error. The
                    // method returns null, and the upload-busy flag is cleared on this exit path
                    // as on every other.
                    resultCode = MATCH_CODE.upLoadFileFailed;
                    if (MatchFailedEvent != null && failseArgs == null)
                    {
                        failseArgs = new MatchFailedEventArgs();
                        failseArgs.ResultCode = (int)resultCode;
                        MatchFailedEvent(this, failseArgs);
                    }
                    FileMonitor.isHaveDataInUploading = false;
                    return null;
                }

                //第一步准备数据，切文件名、检查检查者等等,如果正确，执行下面操作
                
                resultCode = PreProcessing(examInfo);
                // PreProcessing returns error or deviceIDNotExist on failure. Either one moves the
                // record's files and end marker to Error before the failure is reported.
                if (resultCode != MATCH_CODE.OK)
                {
                    MoveToErrorFolder(examInfo);
                    if (MatchFailedEvent != null && failseArgs == null)
                    {
                        failseArgs = new MatchFailedEventArgs();
                        failseArgs.ResultCode = (int)resultCode;
                        MatchFailedEvent(this, failseArgs);
                    }

                    FileMonitor.isHaveDataInUploading = false;
                    return null;
                }
                else if (bReceiving)
                {
                    // The stored ExamID is used once and then cleared. The record is merged by
                    // exam ID with the receive flag set, which the merge receives as its last
                    // argument.
                    examInfo.ExamID = IXSANIXDataCenter.Default.ReceivingDataSetting.strExamID;
                    IXSANIXDataCenter.Default.IsComeFromSampleDataOrReceived = true;
                    IXSANIXDataCenter.Default.ReceivingDataSetting.strExamID = null;
                    resultCode = MergeExamInformation(examInfo, ref examInfo, MATCH_TYPE.examID,true);
                }
                else
                {
                    resultCode = MergeExamInformation(examInfo, ref examInfo, m_MatchType, false);
                }

                // updateDBFailed here also covers a merge that returned null, because
                // MergeExamInformation maps that case to this code.
                if (resultCode == MATCH_CODE.updateDBFailed)
                {
                    if (MatchFailedEvent != null && failseArgs == null)
                    {
                        failseArgs = new MatchFailedEventArgs();
                        failseArgs.ResultCode = (int)resultCode;
                        MatchFailedEvent(this, failseArgs);
                    }
                    MoveToErrorFolder(examInfo);

                    FileMonitor.isHaveDataInUploading = false;
                    return null;
                }
                else if (resultCode == MATCH_CODE.updateExamInfoFailded)
                {
                    if (MatchFailedEvent != null && failseArgs == null)
                    {
                        failseArgs = new MatchFailedEventArgs();
                        failseArgs.ResultCode = (int)resultCode;
                        MatchFailedEvent(this, failseArgs);
                    }
                    MoveToErrorFolder(examInfo);

                    FileMonitor.isHaveDataInUploading = false;
                    return null;
                }

                // UploadFiles fills this with server-relative paths, which later become the media
                // rows.
                List<string> listFileNamesInServer = new List<string>();
                //第二部，上传文件
                bool noException = true;
                // Both branches upload the same way. Only the network branch catches exceptions
                // locally and turns them into an upload failure; otherwise an exception reaches
                // the outer catch, which moves the files to Error.
                if (IXSANIXDataCenter.Default.IsNetWork == false)
                {
                    // With both arguments null, this raises UploadFileProgressEvent with default
                    // counters, which marks the start of an upload.
                    uploadToFtp_UploadToFtpProgessEvent(null, null);
                    noException = UploadFiles(examInfo, out listFileNamesInServer);
                }
                else
                {
                    try
                    {
                        uploadToFtp_UploadToFtpProgessEvent(null, null);
                        noException = UploadFiles(examInfo, out listFileNamesInServer);
                    }
                    catch (Exception ex)
                    {
                        ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                        noException = false;
                    }
                }

                if (noException)
                {
                    string examStatus;
                    // The status is Diagnosed when any uploaded path passes the PDF, JPG or BMP
                    // predicate, and Examed otherwise. For example, a record uploaded as an XML
                    // and a PDF becomes Diagnosed, and an XML alone stays Examed.
                    if (!string.IsNullOrEmpty(listFileNamesInServer.Find(ExamInformation.IsPdfFile))
                        || !string.IsNullOrEmpty(listFileNamesInServer.Find(ExamInformation.IsJpgFile))
                        || !string.IsNullOrEmpty(listFileNamesInServer.Find(ExamInformation.IsBmpFile)))
                    {
                        examStatus = Resource.DiagnosedStatus;
                    }
                    else
                    {
                        examStatus = Resource.ExamedStatus;
                    }
                    // Records with classNotMatch, itemNotMatch, noRecords or multiRecords are
                    // still uploaded and stored here, through the manual-match table. The return
                    // value replaces noException, so a database failure falls into the
                    // updateDBFailed branch below.
                    noException = this.UpdateDatabase(examInfo, examStatus, listFileNamesInServer, out examID);

                    // For these four match failures the event is raised only after the data has
                    // been stored.
                    if ((resultCode == MATCH_CODE.itemNotMatch || resultCode == MATCH_CODE.classNotMatch || resultCode == MATCH_CODE.noRecords || resultCode == MATCH_CODE.multiRecords)
                        && MatchFailedEvent != null && failseArgs == null)
                    {
                        failseArgs = new MatchFailedEventArgs();
                        failseArgs.ResultCode = (int)resultCode;
                        MatchFailedEvent(this, failseArgs);
                    }
                }
                else
                {
                    // After an upload failure, noException stays false, so the updateDBFailed
                    // branch below also runs. Because failseArgs is already set, only this first
                    // code is sent to listeners.
                    resultCode = MATCH_CODE.upLoadFileFailed;
                    if (MatchFailedEvent != null && failseArgs == null)
                    {
                        failseArgs = new MatchFailedEventArgs();
                        failseArgs.ResultCode = (int)resultCode;
                        MatchFailedEvent(this, failseArgs);
                    }
                }
                
                if (noException)
                {
                    // Only on full success are the record, its end marker and its local files
                    // removed. After an upload or database failure the files stay where they are
                    // and the record stays in InfoList.
                    InfoList.Remove(examInfo);

                    File.Delete(examInfo.EndFileName);//删除已处理文件标记文件
                    foreach (string strFile in examInfo.ListFileNames)
                    {
                        File.Delete(strFile);
                    }
                    if (UploadFileCompletedEvent != null)
                    {
                        UploadCompletedEventArgs uploadCompletedArgs = new UploadCompletedEventArgs();
                        uploadCompletedArgs.ExamID = examInfo.ExamID;
                        uploadCompletedArgs.PrintStatus = examInfo.PrintStatus;
                        uploadCompletedArgs.ExamClass = examInfo.ExamClass;
                        uploadCompletedArgs.ListFileNames = examInfo.ListFileNames;
                        // True for files that arrived through a folder scan, false for files taken
                        // in through the receive path.
                        uploadCompletedArgs.IsUploadFromOtherDevice = !bReceiving;
                        if (resultCode != MATCH_CODE.OK)
                        {
                            // The data is stored, but through the manual-match table rather than
                            // as a matched exam.
                            uploadCompletedArgs.IsMatchError = true;
                        }
                        UploadFileCompletedEvent(this, uploadCompletedArgs);
                    }

                    // The receive listener hears about the file only when upload and storage both
                    // succeeded.
                    if (bReceiving)
                    {
                        if (ReceivingDataEvent != null)
                        {
                            ReceivingDataEventHandlerEventArgs e = new ReceivingDataEventHandlerEventArgs();
                            e.MatchCode = resultCode;
                            ReceivingDataEvent(this, e);
                        }
                    }
                }
                else
                {
                    // Reached after either an upload failure or a database failure.
                    resultCode = MATCH_CODE.updateDBFailed;

                    if (MatchFailedEvent != null && failseArgs == null)
                    {
                        failseArgs = new MatchFailedEventArgs();
                        failseArgs.ResultCode = (int)resultCode;
                        MatchFailedEvent(this, failseArgs);
                    }
                }
            }
            
            catch (Exception ex)
            {
                // Any unexpected exception moves the files to Error so a later run can recover
                // them through IsFileMonitOK. Unlike other exits, this one does not assign
                // resultCode.
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                MoveToErrorFolder(examInfo);
                FileMonitor.isHaveDataInUploading = false;
                return null;
            }
            FileMonitor.isHaveDataInUploading = false;
            return examID;
        }

        /// <summary>
        /// 只修改XML文件
        /// </summary>
        /// <returns>ExamID</returns>
        private string SaveFile(List<string> listFileNames, string examID)
        {
            // Works only from an XML file in the list; without one it returns null at once. An
            // empty examID means the record is matched again from the transfer folder. A known
            // examID means the stored XML is replaced and its data written back to the database.
            if (string.IsNullOrEmpty(listFileNames.Find(ExamInformation.IsXmlFile)))
            {
                return null;
            }

            // Reloads the match type and the server credentials before any upload. GetCurrentMedia
            // is called outside the try, so exceptions other than WebException leave this method.
            ReadMatchType();
            if (!this.GetCurrentMedia())
            {
                return null;
            }
            try
            {
                if (string.IsNullOrEmpty(examID))
                {

                    // Replaces the shared monitor and reads the folder again from the start. The
                    // records found are appended to m_ListExam.
                    m_FileMonitor = new FileMonitor();
                    this.AddToList(m_FileMonitor.ReadForFirstTime());
                    m_SearchString = listFileNames.Find(ExamInformation.IsXmlFile);

                    // The XML path must match exactly one record. Zero matches, or the same record
                    // present twice in m_ListExam, gives null.
                    List<ExamInformation> listExamMatched = m_ListExam.FindAll(XmlPathMatch);
                    if (listExamMatched.Count != 1)
                    {
                        return null;
                    }
                    MergeFiles mergeFile = new MergeFiles();
                    // Uses the two-argument merge overload. Its ResultCode is copied into the
                    // field so that UpdateDatabase picks the status update or the manual-match
                    // row.
                    listExamMatched[0] = mergeFile.DefaultMerge(listExamMatched[0], m_MatchType);
                    resultCode = mergeFile.ResultCode;
                    List<string> listFileNamesInServer;
                    // If the upload fails, nothing is stored and the method returns examID, which
                    // is still empty.
                    if (UploadFiles(listExamMatched[0], out listFileNamesInServer))
                    {
                        // The Diagnosed status is used whatever files the record holds. The
                        // boolean result is ignored, and examID comes from the out parameter.
                        this.UpdateDatabase(listExamMatched[0], Resource.DiagnosedStatus, listFileNamesInServer, out examID);
                        if (UploadFileCompletedEvent != null)
                        {
                            UploadCompletedEventArgs uploadCompletedArgs = new UploadCompletedEventArgs();
                            UploadFileCompletedEvent(this, uploadCompletedArgs);
                        }

                        // Local files are deleted once the upload succeeds, whatever
                        // UpdateDatabase returned.
                        File.Delete(listExamMatched[0].EndFileName);//删除已处理文件标记文件
                        foreach (string strFile in listExamMatched[0].ListFileNames)
                        {
                            File.Delete(strFile);
                        }
                    }
                    return examID;
                }
                else
                {
                    IXSANIX.Core.AccessData.AcAutoMatch acAutoMatch = IXSANIX.Core.AccessData.AcAutoMatch.GetAutoMatch();
                    DataTable table = acAutoMatch.GetMediaByIdAndType(examID, "XML");
                    // If there is no XML media row for this exam, Rows[0] throws and the catch
                    // returns null.
                    string media = table.Rows[0]["media"].ToString();
                    if (!string.IsNullOrEmpty(media))
                    {
                        // When a media id is stored, that media must exist exactly once, or the
                        // method returns null.
                        DataTable specificedMeida = acAutoMatch.GetSpecifiedMedia(Convert.ToInt32(media));
                        if (specificedMeida.Rows.Count != 1)
                        {
                            return null;
                        }
                    }
                    string path = table.Rows[0]["path"].ToString();
                    // Keeps everything before the last '/', so "/a/b/c.xml" gives "/a/b" and the
                    // new files go to the same folder. A path with no '/' makes Remove throw, and
                    // the method returns null.
                    string subfolder = path.Remove(path.LastIndexOf('/'));

                    IAccessFile fileAccess = AccessFileBase.GetInstance();
                    fileAccess.ProgessEvent += new ProgessEventHandler(this.uploadToFtp_UploadToFtpProgessEvent);
                    // A nonzero return code means the upload failed.
                    if (fileAccess.UploadFiles(listFileNames, subfolder) != 0)
                    {
                        IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(Resource.PromptUploadFailed);
                        return null;
                    }
                    
                    ExamInformation examOrg = new ExamInformation();
                    examOrg.LoadXMLFile(listFileNames.Find(ExamInformation.IsXmlFile));
                    // The age unit defaults to years when the age text is empty.
                    if (string.IsNullOrEmpty(examOrg.Age.ToString()))
                    {
                        examOrg.AgeUnit = "Y";
                    }

                    MergeFiles mergeFile = new MergeFiles();
                    // Writes the XML contents into the stored exam. Any code other than OK is
                    // logged with its name and gives null.
                    MATCH_CODE result=mergeFile.UpdateXmlToDb(examOrg);
                    if (result != MATCH_CODE.OK)
                    {
                        IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(Resource.MatchFailed + "  Result Code:"+result.ToString());
                        return null;
                    }
                    if (UploadFileCompletedEvent != null)
                    {
                        UploadCompletedEventArgs uploadCompletedArgs = new UploadCompletedEventArgs();
                        UploadFileCompletedEvent(this, uploadCompletedArgs);
                    }
                    return examID;
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// 当自动匹配文件夹发生更改时，清空文件列表并重新获取存储介质信息，之后由计时器重新扫描
        /// </summary>
        public void UpdateFileList()
        {
            // The timer is stopped so no timer scan runs while the list is cleared. The finally
            // block restarts it even if InitMediaInfo throws, for example when the media table has
            // no rows.
            m_Timer.Stop();
            try
            {
                m_ListExam.Clear();
                this.InitMediaInfo();
            }
            finally
            {
                m_Timer.Start();
            }
        }

        // 只上传文件，并不入库
        public bool UploadFiles(ExamInformation examInfo, string subFolder)
        {
            try
            {
                IXSANIX.Core.AccessFile.IAccessFile accessFile = IXSANIX.Core.AccessFile.AccessFileBase.GetInstance();
                int result = accessFile.UploadFiles(examInfo.ListFileNames, subFolder);
                if (result == 0)
                {
                    return true;
                }
                else
                {
                    IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(Resource.PromptUploadFailed);
                    return false;
                }
            }
            catch (Exception e)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(e.Message + "\r\n" + e.StackTrace);
                return false;
            }
        }
        

        private static bool XmlPathMatch(ExamInformation examInfo)
        {
            // Exact, case-sensitive comparison of the whole path against m_SearchString.
            if (examInfo.XmlFileName == m_SearchString)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 局部函数定义
        private void InitMediaInfo()
        {
            // Caches the result so that ReadFiles and ProcessList call GetCurrentMedia again only
            // while it is false.
            m_GetCurrentMedia = this.GetCurrentMedia();
        }

        /// <summary>
        /// 获得FTP服务地址
        /// </summary>
        /// <returns>是否成功</returns>
        private bool GetCurrentMedia()
        {
            // Reads the first row of the current-media table. The server address, port, user and
            // password from that row are written into the static AccessFileBase settings only when
            // the local file-access setting has no URL or no port, so local settings take
            // precedence. Only WebException is caught; any other failure, such as an empty table,
            // propagates to the caller.
            try
            {
                AcAutoMatch acAutoMatch = AcAutoMatch.GetAutoMatch();
                DataTable tableMedia = acAutoMatch.GetCurrentMedia();
                string midea = tableMedia.Rows[0]["current_media"].ToString();
                if (!string.IsNullOrEmpty(midea))
                {
                    m_MediaID = Convert.ToInt32(midea);
                }
                AccessFileSetting local = new AccessFileSetting();
                if (local.Url.Equals(string.Empty) || local.Port.Equals(string.Empty))
                {
                    AccessFileBase.Ip = tableMedia.Rows[0]["host_name"].ToString();
                    AccessFileBase.Port = tableMedia.Rows[0]["port"].ToString();
                    AccessFileBase.User = tableMedia.Rows[0]["user_name"].ToString();
                    AccessFileBase.Password = tableMedia.Rows[0]["user_pwd"].ToString();
                }
                return true;
            }
            catch (WebException ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                return false;
            }
        }


        /// <summary>
        /// 通过ID或者Name或者患者来源、检查类型、项目类型在检查预约表中查找与其相匹配的条码编号
        /// </summary>
        /// <param name="examInfo"></param>
        /// <param name="examID">找到的examID为out参数</param>
        /// <returns>匹配成功返回匹配码</returns>
        private MATCH_CODE MatchFile(ExamInformation examInfo, out string examID)
        {
            if (examInfo == null)
            {
                examID = null;
                return MATCH_CODE.noRecords;
            }

            DataTable recordsMatched;
            AcAutoMatch acAutoMatch = AcAutoMatch.GetAutoMatch();

            switch (m_MatchType)
            {
                case MATCH_TYPE.examID: //根据仪器检查号匹配
                    {
                        if (string.IsNullOrEmpty(examInfo.ExamID))
                        {
                            examID = null;
                            return MATCH_CODE.noRecords;
                        }

                        recordsMatched = acAutoMatch.GetRegistedByExamID(examInfo.ExamID);
                        break;
                    }
                case MATCH_TYPE.patientID: //根据患者ID匹配
                    {
                        recordsMatched = acAutoMatch.GetRegistedByPatientID(examInfo.PatientID);
                        break;
                    }
                case MATCH_TYPE.patientName: //根据患者姓名匹配
                    {
                        recordsMatched = acAutoMatch.GetRegistedByPatientName(examInfo.PatientName);
                        break;
                    }
                case MATCH_TYPE.visitID: //根据访问号匹配
                    {
                        if (string.IsNullOrEmpty(examInfo.VisitID) || string.IsNullOrEmpty(examInfo.PatientSource))
                        {
                            examID = null;
                            return MATCH_CODE.noRecords;
                        }

                        recordsMatched = acAutoMatch.GetRegistedByVisitID(examInfo.VisitID,
                            acAutoMatch.GetPatientSourceCodeByName(examInfo.PatientSource));

                        break;
                    }
                case MATCH_TYPE.appointID: //根据预约号匹配
                    {
                        recordsMatched = acAutoMatch.GetRegistedByAppointID(examInfo.AppointID);
                        break;
                    }
                case MATCH_TYPE.semiAuto: //半自动匹配
                case MATCH_TYPE.noMatch: //无匹配
                default:
                    examID = null;
                    return MATCH_CODE.noRecords;
            }

            if (recordsMatched.Rows.Count == 1)//找到唯一匹配记录
            {
                string examClass = recordsMatched.Rows[0]["exam_class"].ToString();
                string examItem = recordsMatched.Rows[0]["exam_item"].ToString();
                string id = recordsMatched.Rows[0]["exam_id"].ToString();

                if (string.IsNullOrEmpty(examInfo.ExamClass) || examInfo.ExamClass.Trim() != examClass.Trim()) //匹配失败,XML文件内容中的ExamClass为空或者ExamClass与预约登记的不匹配
                {
                    examID = null;
                    return MATCH_CODE.classNotMatch;

                }
                else if (string.IsNullOrEmpty(examInfo.ExamItem) || examInfo.ExamItem.Trim() != examItem.Trim()) //匹配失败,XML文件内容中的ExamItem为空或者ExamItem与预约登记的不匹配
                {
                    examID = null;
                    return MATCH_CODE.itemNotMatch;
                }
                else
                {
                    examID = id.Trim();
                    return MATCH_CODE.OK;
                }
            }
            else //匹配失败
            {
                examID = null;
                if (recordsMatched.Rows.Count >= 1)
                {
                    return MATCH_CODE.multiRecords;
                }
                else
                {
                    return MATCH_CODE.noRecords;
                }
            }
        }

        private List<ExamInformation> AddToList(List<ExamInformation> list)
        {
            // An empty result gives null, which ProcessList treats as nothing to do. A null
            // argument throws when Count is read, and ReadFiles catches that.
            if (list.Count == 0)
            {
                return null;
            }
            m_ListExam.AddRange(list);
            return list;
        }

        /// <summary>
        /// 自动上传时处理和更新目录时会调用到此方法
        /// </summary>
        public void ProcessList(List<ExamInformation> list)
        {
            // Null, which AddToList returns for an empty scan, ends the call. Media information is
            // loaded again if needed before either path runs.
            if (list == null)
            {
                return;
            }
            if (this.m_GetCurrentMedia == false)
            {
                this.InitMediaInfo();
            }
            if (AutoUpload)
            {
               SaveAllFiles(list);
            }
            else
            {
                MergeAllFiles(ref list);
            }
        }
        /// <summary>
        /// 合并查询到的文件
        /// </summary>
        /// <param name="list">文件集合</param>
        private void MergeAllFiles(ref List<ExamInformation> list)
        {
             // Each record is rebuilt with the configured match type. A non-null result is saved
             // back to its XML and replaces the list entry. An exception stops the loop, so later
             // records in this batch are left for another pass.
             try
            {
                MergeFiles mergeFile = new MergeFiles();
                for (int i = 0; i < list.Count; ++i)
                {
                    ExamInformation examInfo = mergeFile.RenewExamInfo(list[i], m_MatchType, false);
                    if (examInfo != null)
                    {
                        examInfo.SaveXMLFile();
                        list[i] = examInfo;
                    }
                }
            }
                  
            catch (Exception ex)
            {
                 ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
            }

        }

        /// <summary>
        /// 各文件GUID最近一次处理的匹配结果，供设备的传输确认查询
        /// </summary>
        private readonly Dictionary<string, MATCH_CODE> m_FailReasons = new Dictionary<string, MATCH_CODE>();

        /// <summary>该文件GUID是否有处理结果</summary>
        public bool HasFailReason(string fileGuid)
        {
            // A null GUID gives false instead of an exception from the dictionary.
            lock (m_FailReasons) return fileGuid != null && m_FailReasons.ContainsKey(fileGuid);
        }

        /// <summary>取出并删除该文件GUID的处理结果，没有时为noRecords</summary>
        public MATCH_CODE RemoveFailReason(string fileGuid)
        {
            lock (m_FailReasons)
            {
                MATCH_CODE code;
                // noRecords (0) is also a real stored outcome, so callers need HasFailReason to
                // tell "no entry" apart from a stored noRecords.
                if (fileGuid == null || !m_FailReasons.TryGetValue(fileGuid, out code)) return MATCH_CODE.noRecords;
                m_FailReasons.Remove(fileGuid);
                return code;
            }
        }

        private void SaveAllFiles(List<ExamInformation> list)
        {
            // Files are handled one at a time because SaveFile reports its outcome through the
            // shared resultCode field. After an exception inside SaveFile, the field still holds
            // the last value assigned before that exception.
            for (int i = 0; i < list.Count; ++i)
            {
                this.SaveFile(list[i]);
                if (!string.IsNullOrEmpty(list[i].SourceFileGUID))
                {
                    // Overwrites any earlier outcome for the same GUID, so only the latest attempt
                    // is kept.
                    lock (m_FailReasons) m_FailReasons[list[i].SourceFileGUID] = resultCode;
                }
                // Waits one second between files. The whole batch runs on the scanning thread
                // while the read lock is held, and in the timer path the timer stays stopped
                // throughout.
                Thread.Sleep(1000);
            }
        }


        private void TimerEventHandler(Object sender, ElapsedEventArgs args)
        {
            // Elapsed events run on thread-pool threads. Stopping first keeps a long scan from
            // overlapping the next tick, and the timer starts again only after ReadFiles returns.
            m_Timer.Stop();

            // Each pool thread gets the configured culture so that resource text and parsing
            // during the scan follow the application's language setting.
            CultureInfo culture = new CultureInfo(CurrentCultureSetting.GetInstance().CurrentCultureName);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            lock (m_ReadFilesLock)
            {
                this.ReadFiles();
            }

            m_Timer.Start();
        }

        private void ScanEvent(Object source, ScanEventArgs args)
        {
            CultureInfo culture = new CultureInfo(CurrentCultureSetting.GetInstance().CurrentCultureName);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            // Unlike the timer path, this runs ReadFiles without stopping the timer. A scan that
            // is already running is not waited for (its events may wait for the UI thread that
            // raised this one); the next scan takes the files it leaves.
            if (!Monitor.TryEnter(m_ReadFilesLock))
            {
                return;
            }
            try
            {
                this.ReadFiles();
            }
            finally
            {
                Monitor.Exit(m_ReadFilesLock);
            }
        }

        public void ReadFiles()
        {
            try
            {
                // A failed media lookup is retried on every scan. Without media, auto-upload mode
                // skips the scan and leaves the files for a later one, while merge-only mode still
                // proceeds because it makes no upload.
                if (this.m_GetCurrentMedia == false)
                {
                    this.InitMediaInfo();
                }
                if (this.m_GetCurrentMedia == false && this.AutoUpload == true)
                {
                    return;
                }
                // Newly processed records are appended to InfoList and then handled. An empty scan
                // passes null, and ProcessList does nothing with it.
                var list=this.AddToList(m_FileMonitor.ProcessFile());

                this.ProcessList(list);
            }
            catch (Exception exp)
            {
                // The exception type is never examined: failures are sorted only by exact message
                // text. The three known messages go to ReadFileEvent without being logged.
                if (exp.Message == "Read file time out")
                {
                    if (ReadFileEvent != null)
                    {
                        ReadFileEventArgs readFileArgs = new ReadFileEventArgs();
                        readFileArgs.exceptionArgs = exp;
                        this.ReadFileEvent(this, readFileArgs);
                    }    
                }
                else if (exp.Message == "Scan more files")
                {
                    if (ReadFileEvent != null)
                    {
                        ReadFileEventArgs readFileArgs = new ReadFileEventArgs();
                        readFileArgs.exceptionArgs = exp;
                        this.ReadFileEvent(this, readFileArgs);
                    }    
                }
                else if (exp.Message == "File format error")
                {
                    if (ReadFileEvent != null)
                    {
                        ReadFileEventArgs readFileArgs = new ReadFileEventArgs();
                        readFileArgs.exceptionArgs = exp;
                        this.ReadFileEvent(this, readFileArgs);
                    }
                }
                else if (exp.Message.Contains("^"))
                {
                    string str= exp.Message;
                    string[] result;
                    result=str.Split('^');
                    if (result[0].ToString()=="Same file upload")
                    {
                        if (result.Length==3)
                        {
                            // This local variable hides the resultCode field, so the field keeps
                            // its previous value.
                            MATCH_CODE resultCode = MATCH_CODE.sameFileUpload;
                            MatchFailedEventArgs failseArgs = new MatchFailedEventArgs();
                            if (MatchFailedEvent != null)
                            {
                                failseArgs.ResultCode = (int)resultCode;

                                failseArgs.FailReason = result[1].ToString() + "^" + result[2].ToString();
                                this.MatchFailedEvent(this, failseArgs);
                            }
                        }
                        else
                        {
                            if (AutoMatchErrorEvent != null)
                            {
                                this.AutoMatchErrorEvent(this, new ErrorEventArgs(exp));
                            }
                            ErrorProcessing.WriteErrorLog(exp.Message + "\r\n" + exp.StackTrace);
                        }
                    }
                    else
                    {
                        if (AutoMatchErrorEvent != null)
                        {
                            this.AutoMatchErrorEvent(this, new ErrorEventArgs(exp));
                        }
                        ErrorProcessing.WriteErrorLog(exp.Message + "\r\n" + exp.StackTrace);
                    }
                }
                else
                {
                    if (AutoMatchErrorEvent != null)
                    {
                        this.AutoMatchErrorEvent(this, new ErrorEventArgs(exp));
                    }
                    ErrorProcessing.WriteErrorLog(exp.Message + "\r\n" + exp.StackTrace);
                }
            }
        }

        /// <summary>
        /// 保存更新数据表
        /// </summary>
        private void UpdateExamMasterTable(ExamInformation examInfo, string resultStatus)
        {
            IXSANIX.Core.AccessData.AcAutoMatch acAutoMatch = IXSANIX.Core.AccessData.AcAutoMatch.GetAutoMatch();
            acAutoMatch.UpdateStatusByExamID(examInfo.ExamID, resultStatus);
        }

        private void InsertExamManuallyMatchTable(ExamInformation examInfo, string guid, MATCH_CODE resultCode, string examStatus)
        {
            // Class and item mismatches take priority over the match type. For the five identifier
            // types, only noRecords and multiRecords get a reason, and other codes leave it empty.
            // Any other configured type, such as semiAuto or noMatch, gives the unknown-reason
            // text. Reasons follow m_MatchType, even for files merged by exam ID in the receive
            // path.
            string failReason = string.Empty;
            if (resultCode == MATCH_CODE.classNotMatch)
            {
                failReason = Resource.ExamClassNotMatch;
            }
            else if (resultCode == MATCH_CODE.itemNotMatch)
            {
                failReason = Resource.ExamItemNotMatch;
            }
            else if (m_MatchType == MATCH_TYPE.examID)
            {
                if (resultCode == MATCH_CODE.noRecords)
                {
                    failReason = Resource.ExamIDNotMatch;
                }
                else if (resultCode == MATCH_CODE.multiRecords)
                {
                    failReason = Resource.ExamIDNotUnique;
                }
            }
            else if (m_MatchType == MATCH_TYPE.patientID)
            {
                if (resultCode == MATCH_CODE.noRecords)
                {
                    failReason = Resource.PatientIDNotMatch;
                }
                else if (resultCode == MATCH_CODE.multiRecords)
                {
                    failReason = Resource.PatientIDNotUnique;
                }
            }
            else if (m_MatchType == MATCH_TYPE.patientName)
            {
                if (resultCode == MATCH_CODE.noRecords)
                {
                    failReason = Resource.PatientNameNotMatch;
                }
                else if (resultCode == MATCH_CODE.multiRecords)
                {
                    failReason = Resource.PatientNameNotUnique;
                }
            }
            else if (m_MatchType == MATCH_TYPE.visitID)
            {
                if (resultCode == MATCH_CODE.noRecords)
                {
                    failReason = Resource.VisitIDNotMatch;
                }
                else if (resultCode == MATCH_CODE.multiRecords)
                {
                    failReason = Resource.VisitIDNotUnique;
                }
            }
            else if (m_MatchType == MATCH_TYPE.appointID)
            {
                if (resultCode == MATCH_CODE.noRecords)
                {
                    failReason = Resource.AppointIDNotMatch;
                }
                else if (resultCode == MATCH_CODE.multiRecords)
                {
                    failReason = Resource.AppointIDNotUnique;
                }
            }
            else
            {
                failReason = Resource.UnknowReasonMatchFails;
            }

            // Missing sex and age unit are replaced with "O" and "Y" in examInfo itself before the
            // row is inserted.
            if (string.IsNullOrEmpty(examInfo.PatientSex))
            {
                examInfo.PatientSex = "O";
            }

            if (string.IsNullOrEmpty(examInfo.AgeUnit))
            {
                examInfo.AgeUnit = "Y";
            }

            AcAutoMatch acAutoMatch = AcAutoMatch.GetAutoMatch();
            acAutoMatch.InsertToMatch(examInfo.AppointID,
                examInfo.ExamID, examInfo.PerformedDept, examInfo.ExamClass,
                examInfo.ExamItem, examInfo.PatientID, examInfo.PatientName,
                examInfo.PatientSex, examInfo.BirthDate,examInfo.Age,examInfo.AgeUnit,
                examInfo.VisitID, examInfo.DeviceID, examInfo.ExamDateTime,
                failReason, guid, examStatus);
        }

        private bool UploadFiles(ExamInformation examInfo, out List<string> listFileNamesInServer)
        {
            try
            {
                // The target folder comes from the local date, as "/" followed by a four-digit
                // year, a two-digit month and a two-digit day, each zero-padded.
                string strYear = DateTime.Now.Year.ToString("0000");
                string strMonth = DateTime.Now.Month.ToString("00");
                string strDay = DateTime.Now.Day.ToString("00");

                string subFolder = "/" + strYear + "/" + strMonth + "/" + strDay;
                listFileNamesInServer = new List<string>();
                IAccessFile accessFile = AccessFileBase.GetInstance();
                int result = accessFile.UploadFiles(examInfo.ListFileNames, subFolder);
                if (result == 0)
                {
                    foreach (string sourceFile in examInfo.ListFileNames)
                    {
                        // Pairs the folder with each local file's name, in list order. These paths
                        // become the media rows in UpdateDatabase.
                        listFileNamesInServer.Add(subFolder + "/" + Path.GetFileName(sourceFile));
                        ErrorProcessing.WriteInformationLog("Upload file to server,Path:" + subFolder + "/" + Path.GetFileName(sourceFile));
                    }
                    // The electronic-signature update runs only after a successful upload. If it
                    // throws, the catch below reports the whole upload as failed.
                    AddElecSign.UpdateEXAM_MASTER(IXSANIXDataCenter.Default.User, examInfo.ListFileNames, examInfo.ExamID);
                    return true;
                }
                else
                {
                    // The error log entry is written only when a handler is subscribed.
                    if (AutoMatchErrorEvent != null)
                    {
                        IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog("Upload file to server Error,Error Code:" + IXSANIX.Core.AccessFile.AccessFile.UploadFileErrorCode);
                        AutoMatchErrorEvent(this, new ErrorEventArgs(new Exception("UploadFiles return false!")));
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                if (AutoMatchErrorEvent != null)
                {
                    AutoMatchErrorEvent(this, new ErrorEventArgs(ex));
                }
                ErrorProcessing.WriteErrorLog("Upload file to server Error,Error reason:" + ex.Message + "\r\n" + ex.StackTrace);
                // On an exception the out list is null. SaveFile checks the return value before it
                // touches the list.
                listFileNamesInServer = null;
                return false;
            }
        }

        private void uploadToFtp_UploadToFtpProgessEvent(object source, ProgressEventArgs args)
        {
            if (UploadFileProgressEvent != null)
            {
                UploadFileProgressEventArgs eventArgs = new UploadFileProgressEventArgs();
                // Counters are copied only when a real progress report arrives. A call with nulls,
                // as SaveFile makes before uploading, sends default values.
                if (args != null && source != null)
                {
                    eventArgs.CurrentNumber = args.CurrentNumber;
                    eventArgs.TotalNumber = args.TotalNumber;
                    eventArgs.BytesReceived = args.CurrentBytes;
                    eventArgs.TotalBytesToReceive = args.TotalBytes;
                }
                this.UploadFileProgressEvent(this, eventArgs);
            }
        }

        /// <summary>
        /// 更新数据库，保存患者相关信息，保存media信息
        /// </summary>
        private bool UpdateDatabase(ExamInformation examInfo, string examStatus,
            List<string> listFileNames, out string examID)
        {
            try
            {
                examID = null;

                // Only null is replaced by "0", in both examInfo and the out value; an empty
                // ExamID is kept as it is.
                if (examInfo.ExamID != null)
                {
                    examID = examInfo.ExamID;
                }
                else
                {
                    examID = "0";
                    examInfo.ExamID = "0";
                }
                // One GUID per call links the manual-match row, when there is one, to every media
                // row written below.
                string guid = AcCommon.GenGuid();
                // Reads the resultCode field, so the caller must have set it for this record
                // before calling.
                if (resultCode == MATCH_CODE.OK)
                {
                    UpdateExamMasterTable(examInfo, examStatus);
                }
                else
                {
                    InsertExamManuallyMatchTable(examInfo, guid, resultCode, examStatus);
                }

                // One media row per server path, each with the current media id and a type derived
                // from the extension.
                foreach (string path in listFileNames)
                {
                    AcAutoMatch acAutoMatch = AcAutoMatch.GetAutoMatch();
                    acAutoMatch.InsertToMedia(examID, m_MediaID, path, GetFileNameType(path), guid);
                    ErrorProcessing.WriteInformationLog("Update data to EXAM_MASTER_ITEM_DATA table,file name:" + path + ";ExamID:" + examID);
                }
                return true;
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                // On failure, each entry of examInfo.ListFileNames is handed to RemoveFile. Rows
                // written before the exception are not undone here.
                IAccessFile accessFile = AccessFileBase.GetInstance();
                foreach (string file in examInfo.ListFileNames)
                {
                    accessFile.RemoveFile(file);
                }
                examID = null;
                if (AutoMatchErrorEvent != null)
                {
                    AutoMatchErrorEvent(this, new ErrorEventArgs(ex));
                }
                return false;
            }
        }

        private string GetFileNameType(string fileName)
        {
            // The comparison is case-sensitive, so ".XML" or an unlisted extension gives an empty
            // type. ".mwf" is stored as "MFR".
            string type = string.Empty;
            if (fileName.EndsWith(".xml"))
            {
                type = "XML";
            }
            else if (fileName.EndsWith(".mwf"))
            {
                type = "MFR";
            }
            else if (fileName.EndsWith(".pdf"))
            {
                type = "PDF";
            }
            else if (fileName.EndsWith(".atr"))
            {
                type = "ATR";
            }
            else if (fileName.EndsWith(".jpg"))
            {
                type = "JPG";
            }
            else if (fileName.EndsWith(".bmp"))
            {
                type = "BMP";
            }
            else if (fileName.EndsWith(".dat"))
            {
                type = "DAT";
            }
            else if (fileName.EndsWith(".arc"))
            {
                type = "ARC";
            }
            else if (fileName.EndsWith(".zarc"))
            {
                type = "ZARC";
            }
            return type;
        }

        #region 用户ID处理
        //计算字符串实际长度，一个汉字是两个字节
        private int Text_length(string Text)
        {
            // Counts 2 for each character that encodes to more than one byte in Encoding.Default
            // and 1 otherwise. Two ASCII letters followed by two double-byte characters measure
            // 1+1+2+2 = 6.
            int sum;
            sum = 0;
            for (int i = 0; i < Text.Length; i++)
            {
                byte[] byte_len = System.Text.Encoding.Default.GetBytes(Text.Substring(i, 1));
                if (byte_len.Length > 1)
                {
                    sum = sum + 2;
                }
                else
                {
                    sum = sum + 1;
                }
            }
            return sum;
        }

        //为自动新增的用户生成随机的密码摘要，格式与32位十六进制摘要一致
        private static string NewRandomPasswordHash()
        {
            // Sixteen random bytes become 32 uppercase hex digits. An auto-created user therefore
            // starts with an unpredictable value in place of a fixed password.
            byte[] bytes = new byte[16];
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            StringBuilder sb = new StringBuilder(32);
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        //取得用户的ID标志，如果用户名很长的话，就拿名字的前八后八作为ID号
        private string getUserID(string strUserName)
        {
            // Any character counts at most 2, so a measured length over 16 means at least 9
            // characters, and both Substring calls stay in range. A 20-letter ASCII name keeps its
            // first 8 and last 8 letters. A name of 10 double-byte characters measures 20, so the
            // two halves overlap and give characters 0–7 plus 2–9.
            if (Text_length(strUserName) > 16)
            {
                return strUserName.Substring(0, 8) + strUserName.Substring(strUserName.Length - 8, 8);
            }
            else
            {
                return strUserName;
            }
        }
        #endregion
        /// <summary>
        /// 第一步准备数据。
        /// 检查检查者、报告医师是否存在，不存在则新增；根据数据模式设置检查类别和项目；校验设备号
        /// </summary>
        /// <param name="examInfo"></param>
        /// <returns></returns>
        private MATCH_CODE PreProcessing(ExamInformation examInfo)
        {
            // Resolves the technician and reporter to user IDs, sets exam class and item from the
            // data mode, and checks the device. Any exception gives error, which SaveFile treats
            // as a reason to move the files to Error.
            MATCH_CODE result = MATCH_CODE.OK;
            try
            {
                //通过得到UconServer的单例来操作数据库
                AcUcServerConfig acServerConfig = AcUcServerConfig.GetInstance();
                AcUserManagement acUsrConfig = AcUserManagement.GetInstance();
                DataTable allUsers = acUsrConfig.GetUsers();

                // The technician is first looked up by display name. If no name matches, the ID
                // from the record (or else the name) is shortened by getUserID, and a user with
                // that ID is created with role 3 if none exists yet.
                if (!string.IsNullOrEmpty(examInfo.TechnicianName))
                {
                    bool findtechnainName = false;
                    foreach (DataRow dr in allUsers.Rows)
                    {
                        if (examInfo.TechnicianName == dr["user_name"].ToString())
                        {
                            findtechnainName = true;
                            examInfo.Technician = dr["user_id"].ToString();
                            break;
                        }
                    }

                    //判断检查者是否存在
                    if (!findtechnainName)
                    {
                        string tempTechID = string.IsNullOrEmpty(examInfo.Technician) ? examInfo.TechnicianName : examInfo.Technician;
                        if (!string.IsNullOrEmpty(tempTechID))
                        {
                            //取得用户ID标志
                            string techID = getUserID(tempTechID);

                            // The role is deleted and then inserted so the user ends up with
                            // exactly one entry for it. This is done before the insert result is
                            // checked, and Technician keeps the new ID only when InsertUser
                            // returns a positive count.
                            if (acServerConfig.GetUserTableByUserID(techID).Rows.Count == 0)
                            {
                                //新增检查者，写到usermaster
                                try
                                {
                                    byte[] byUserSign = new byte[0];
                                    int inta = acServerConfig.InsertUser(techID, NewRandomPasswordHash(),
                                        examInfo.TechnicianName == "" ? examInfo.Technician : examInfo.TechnicianName, null, "0", DateTime.Now, byUserSign);

                                    //设置检查者角色：
                                    //1.先删除该检查者的角色信息，
                                    //2.重新添加该角色信息：
                                    //3.权限编号与角色编号统一使用了3.删除与插入检查者角色前的编号都是3。
                                    acServerConfig.DeleteRoleOfUser(techID, 3);
                                    acServerConfig.InsertRoleOfUser(techID, 3);

                                    if (inta <= 0)
                                    {
                                        examInfo.Technician = null;
                                    }
                                    else
                                    {
                                        examInfo.Technician = techID;
                                    }
                                }
                                catch
                                {
                                    examInfo.Technician = null;
                                }
                            }
                            else
                            {
                                examInfo.Technician = techID;
                            }
                        }
                    }
                }
                else
                {
                    try
                    {
                        // With no technician name in the file, the logged-in user is recorded. If
                        // the name lookup fails, both fields become empty.
                        examInfo.Technician = IXSANIXDataCenter.Default.User;
                        examInfo.TechnicianName = acUsrConfig.GetUserName(IXSANIXDataCenter.Default.User);
                    }
                    catch
                    {
                        examInfo.Technician = string.Empty;
                        examInfo.TechnicianName = string.Empty;
                    }
                }
                //检查报告医师是否存在，不存在则新增
                if (!string.IsNullOrEmpty(examInfo.ReporterName))
                {
                    // Same resolution as the technician, using role 4. When the reporter name is
                    // empty, however, there is no fallback to the current user.
                    bool findreporterName = false;
                    foreach (DataRow dr in allUsers.Rows)
                    {
                        if (examInfo.ReporterName == dr["user_name"].ToString())
                        {
                            findreporterName = true;
                            examInfo.Reporter = dr["user_id"].ToString();
                            break;
                        }
                    }

                    //判断报告医师是否存在
                    if (!findreporterName)
                    {
                        string tempReporterID = string.IsNullOrEmpty(examInfo.Reporter) ? examInfo.ReporterName : examInfo.Reporter;
                        if (!string.IsNullOrEmpty(tempReporterID))
                        {
                            string reporterID = getUserID(tempReporterID);

                            if (acServerConfig.GetUserTableByUserID(reporterID).Rows.Count == 0)
                            {
                                try
                                {
                                    byte[] byUserSign = new byte[0];
                                    int inta = acServerConfig.InsertUser(reporterID, NewRandomPasswordHash(),
                                        examInfo.ReporterName == "" ? examInfo.Reporter : examInfo.ReporterName, null, "0", DateTime.Now, byUserSign);

                                    //设置报告医师角色。具体见前面的注释
                                    acServerConfig.DeleteRoleOfUser(reporterID, 4);
                                    acServerConfig.InsertRoleOfUser(reporterID, 4);

                                    if (inta <= 0)
                                    {
                                        examInfo.Reporter = null;
                                    }
                                    else
                                    {
                                        examInfo.Reporter = reporterID;
                                    }
                                }
                                catch
                                {
                                    examInfo.Reporter = null;
                                }
                            }
                            else
                            {
                                examInfo.Reporter = reporterID;
                            }
                        }
                    }
                }

                // Class "8" returns OK at once, which skips the data-mode mapping and the device
                // check, so PerformedDept is never set.
                if (examInfo.ExamClass == "8")
                {
                    return result;
                }

                // Each known data mode sets a fixed class and item pair; for example "HOLTER"
                // gives class "3", item "7". A mode not listed leaves the class and item from the
                // file unchanged.
                switch (examInfo.DataMode)
                {
                    case "ONE":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "3";
                            break;
                        }
                    case "THREE":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "3";
                            break;
                        }
                    case "RHYTHM":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "3";
                            break;
                        }
                    case "HRV":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "4";
                            break;
                        }
                    case "FRANK":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "5";
                            break;
                        }
                    case "STRESS":
                        {
                            examInfo.ExamClass = "2";
                            examInfo.ExamItem = "6";
                            break;
                        }
                    case "FIFTEENSTRESS":
                        {
                            examInfo.ExamClass = "2";
                            examInfo.ExamItem = "6";
                            break;
                        }
                    case "NINESTRESS":
                        {
                            examInfo.ExamClass = "2";
                            examInfo.ExamItem = "6";
                            break;
                        }
                    case "HOLTER":
                        {
                            examInfo.ExamClass = "3";
                            examInfo.ExamItem = "7";
                            break;
                        }
                    case "AUTO":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "1";
                            break;
                        }
                    case "MANUAL":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "1";
                            break;
                        }
                    case "FIFTEENAUTO":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "2";
                            break;
                        }
                    case "FIFTEENMANUAL":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "2";
                            break;
                        }
                    case "FIFTEENMERGE":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "2";
                            break;
                        }
                    case "SIXTEENAUTO":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "9";
                            break;
                        }
                    case "SIXTEENMANUAL":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "9";
                            break;
                        }
                    case "NINEAUTO":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "8";
                            break;
                        }
                    case "NINEMANUAL":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "8";
                            break;
                        }
                    case "DRUGTEST":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "10";
                            break;
                        }
                    case "EIGHTEENAUTO":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "11";
                            break;
                        }
                    case "EIGHTEENMANUAL":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "11";
                            break;
                        }
                    case "EIGHTEENMERGE":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "11";
                            break;
                        }
                    case "DRUGTESTMERGE":
                        {
                            examInfo.ExamClass = "1";
                            examInfo.ExamItem = "10";
                            break;
                        }
                }

                AcUcSearch acData = AcUcSearch.GetacUcSearchInstance();
                DataTable allDevice = acData.GetDeviceListTable();
                // The device id must equal a device_id in the device list, which also supplies the
                // performing department. An unknown id or an empty list gives deviceIDNotExist.
                if (allDevice.Rows.Count > 0)
                {
                    foreach (DataRow dr in allDevice.Rows)
                    {
                        if (dr["device_id"].ToString() == examInfo.DeviceID)
                        {
                            examInfo.PerformedDept = dr["dept_code"].ToString();
                            examInfo.PerformedDeptName = dr["dept_name"].ToString();
                            return result;
                        }
                    }
                    result = MATCH_CODE.deviceIDNotExist;
                    ErrorProcessing.WriteErrorLog(Resource.DeviceIDNotExist);
                    return result;
                }
                else
                {
                    result = MATCH_CODE.deviceIDNotExist;
                    ErrorProcessing.WriteErrorLog(Resource.DeviceIDNotExist);
                    return result;
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog("PreProcessing: " + ex.Message + ex.StackTrace);
                return MATCH_CODE.error;
            }
        }

        /// <summary>
        /// 上传数据时，如果在外网不能上传到UCON服务器，这个时候需要将xml文件移动到error文件夹，等待重新上传
        /// </summary>
        /// <param name="examInfo"></param>
        private void MoveToErrorFolder(ExamInformation examInfo)
        {
            // Moves each data file and then the end marker into the folder stored in errorFolder.
            // File.Move throws when the target name already exists, and the first failure stops
            // the remaining moves and is only logged.
            try
            {
                //当找不到对应的ExamID,用户取消匹配，匹配超时的时候需要把数据从list中移除
                if (InfoList.Contains(examInfo) == true)
                {
                    InfoList.Remove(examInfo);
                }
                foreach (string sourceFile in examInfo.ListFileNames)
                {
                    File.Move(sourceFile, errorFolder + Path.GetFileName(sourceFile));
                    ErrorProcessing.WriteInformationLog("Move file to Error:" + sourceFile);
                }

                File.Move(examInfo.EndFileName, errorFolder + Path.GetFileName(examInfo.EndFileName));
                ErrorProcessing.WriteInformationLog("Move file to Error:" + examInfo.EndFileName);
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace.ToString());
            }
        }

        private MATCH_CODE MergeExamInformation(ExamInformation examInfoOrg, ref ExamInformation examInfoMerged, MATCH_TYPE matchType, bool bRecevingData)
        {
            MergeFiles mergeFile = new MergeFiles();
            // The caller's reference is replaced by the merged object, or kept as the original
            // when the merge gives null. A null merge is reported as updateDBFailed.
            examInfoMerged = mergeFile.DefaultMerge(examInfoOrg, matchType, bRecevingData);
            if (examInfoMerged == null)
            {
                examInfoMerged = examInfoOrg;
                mergeFile.ResultCode = MATCH_CODE.updateDBFailed;
            }
            // When the merge returned an object, this is whatever ResultCode DefaultMerge left.
            return mergeFile.ResultCode;
        }

        #endregion
    }
}
