/*
 * Uploads an exam's files to a file server on background threads, tracks the exams in flight in
 * static lists guarded by one lock, and parks files after a failure so they are not lost. A failed
 * upload either moves the files into an Error folder under the transfer folder, or moves them into
 * the local ECGData folder with ".end" manifest files and appends "&status" to the exam ID saved
 * in the exam XML. ScanSaveFilePathECGData later reads those manifests, splits the status back
 * off, and retries the upload. An instance must be built with the five-argument constructor before
 * either Start method is called, because both read the exam it holds. FileOperator and
 * UploadFileProgressEventArgs are small helpers that do not touch the upload flow.
 */
#region using
using System;
using System.Data;
using System.Collections.Generic;

using System.IO;
using IXSANIX.Core.Error;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;

using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using IXSANIX.Core.AccessFile;
using System.Xml;
#endregion

namespace IXSANIX.Core.Scan
{
    /// <summary>
    /// Plain holder for byte and item counts of an upload in progress; it does no checking of its
    /// own, so nothing stops BytesReceived from exceeding TotalBytesToReceive or CurrentNumber from
    /// exceeding TotalNumber.
    /// </summary>
    public class UploadFileProgressEventArgs : EventArgs
    {
        private long received;
        private long total;
        private int currentNumber;
        private int totalNumber;

        public long BytesReceived
        {
            get { return this.received; }
            set { this.received = value; }
        }
        public long TotalBytesToReceive
        {
            get { return this.total; }
            set { this.total = value; }
        }
        public int CurrentNumber
        {
            get { return this.currentNumber; }
            set { this.currentNumber = value; }
        }
        public int TotalNumber
        {
            get { return this.totalNumber; }
            set { this.totalNumber = value; }
        }
    }

    /// <summary>
    /// Reads and writes values in one in-memory XmlDocument addressed by XPath; Load must run
    /// before GetProperty or SetProperty, and Save writes the changes back to disk.
    /// </summary>
    public class FileOperator
    {
        [DllImport("Transformer.dll")]
        private static extern uint UpdateIxsanixXml(string lpIxsanixXmlFileName);

        XmlDocument xmlDoc = new XmlDocument();
        public XmlDocument GetXmlDoc()
        {
            return xmlDoc;
        }

        public void Load(string fileName)
        {
            xmlDoc.Load(fileName);
        }

        public void Save(string fileName)
        {
            xmlDoc.Save(fileName);
        }

        /// <summary>
        /// Returns the trimmed inner text of the first node the XPath matches, and null both when
        /// nothing matches and when the text is empty or only whitespace, so callers cannot tell
        /// those two cases apart.
        /// </summary>
        public string GetProperty(string xpath)
        {
            XmlNode node = xmlDoc.SelectSingleNode(xpath);
            if (node == null)
            {
                return null;
            }
            if (node.InnerText.Trim() == string.Empty)
            {
                return null;
            }
            else
            {
                return node.InnerText.Trim();
            }
        }

        /// <summary>
        /// Writes the text of an existing node, or creates the node when it is missing; only one
        /// level is created, so the parent path must already match a node.
        /// </summary>
        public void SetProperty(string xpath, string value)
        {
            XmlNode node = xmlDoc.SelectSingleNode(xpath);
            if (node == null)
            {
                // The part after the last '/' becomes the new element name and the part before it
                // the parent path: "/root/measure/HR" creates <HR> under "/root/measure". An XPath
                // with no '/' makes LastIndexOf return -1, and Remove(-1) throws
                // ArgumentOutOfRangeException.
                string strNodeName = xpath.Substring(xpath.LastIndexOf('/') + 1);
                string strXpath = xpath.Remove(xpath.LastIndexOf('/'));
                XmlElement root = xmlDoc.CreateElement(strNodeName);
                root.InnerText = value;

                // A parent path that matches nothing gives null here, and AppendChild then throws
                // NullReferenceException.
                XmlNode measureNode = xmlDoc.SelectSingleNode(strXpath);
                measureNode.AppendChild(root);
            }
            else
            {
                node.InnerText = value;
            }
        }
    }

    /// <summary>
    /// One instance per exam upload; the static lists and lock are shared by every instance, so
    /// StopBackgroundUpload can abort and clean up uploads started from any of them.
    /// </summary>
    public class BackgroundUploadFile
    {
        /// <summary>
        /// Holds the running upload threads; every add and remove in this class happens under
        /// uploadListLock, and any outside code changing this public list should take the same
        /// lock.
        /// </summary>
        public static List<Thread> ThreadList = new List<Thread>();
        public event AutoMatchErrorEventHandler AutoMatchErrorEvent;

        /// <summary>
        /// Exams whose files are being uploaded right now; both upload paths add to this list, and
        /// StopBackgroundUpload reads it to reset the status and move files of uploads it aborts.
        /// </summary>
        private static List<ExamInformation> listAutoMatchUploadingFile = new List<ExamInformation>();
        private static List<ExamInformation> listDiagUploadingFile = new List<ExamInformation>();
        private static readonly object uploadListLock = new object();

        private static BackgroundUploadFile backgroundUpload = new BackgroundUploadFile();
        /// <summary>
        /// Built once when the type is first used, from the transfer folder setting at that moment;
        /// a later change to the setting does not move it.
        /// </summary>
        private static string errorFolder = IXSANIX.Core.Data.IXSANIXDataCenter.Default.SystemSetting.TranferFolder+"\\Error\\";
        /// <summary>
        /// Returns the shared instance, creating one when the field is null; that instance comes
        /// from the parameterless constructor, so it carries no exam and its Start methods return
        /// false.
        /// </summary>
        public static BackgroundUploadFile Instance
        {
            get
            {
                if (backgroundUpload == null)
                {
                    backgroundUpload = new BackgroundUploadFile();
                }
                return backgroundUpload;
            }
        }

        private string strFileNameInServer = string.Empty;
        /// <summary>
        /// Status written through UpdateStatusByExamID after a successful upload, and carried
        /// inside the "&amp;status" suffix when files are parked; the constructor replaces it.
        /// </summary>
        private string strResultStatus = "2";
        public BackgroundUploadFile() { }
        /// <summary>
        /// result is read by SaveModifyResult as three "true"/other flags at indexes 0 to 2, so
        /// when not null it needs at least three entries; isecgdemo suppresses some history writes
        /// there.
        /// </summary>
        public BackgroundUploadFile(ExamInformation examInfo, string fileNameInServer, string resultStatus,string[] result,bool isecgdemo)
        {
            this.strFileNameInServer = fileNameInServer;
            this.examInfomation = examInfo;
            this.strResultStatus = resultStatus;
            this.modifyResult = result;
            this.IsPcecgDemo = isecgdemo;
        }

        /// <summary>
        /// Runs only after a successful diagnosis upload: when the setting asks for it and ExamItem
        /// is one of "1", "2", "8", "9" or "11", the one exam is downloaded to the local FTP
        /// folder.
        /// </summary>
        private  void DownLoadToBraletia()
        {
           //是否设置诊断时下载到本地
            SystemSetting system = new SystemSetting();
            if (system.IsDeliveryWhenDiagnose)
            {
                //获得当前检查的检查类型是否为常规心电、动态心电、睡眠呼吸、动态血压、血氧，进行下载，若是这几种类型下载，否则不下载
                if (examInfomation.ExamItem == "1" || examInfomation.ExamItem == "2" 
                    || examInfomation.ExamItem == "8" || examInfomation.ExamItem == "9" 
                    || examInfomation.ExamItem == "11")
                {
                    //下载指定检查号
                    String[] examids = new String[1] { examInfomation.ExamID };
                    AccessFile.AccessFile access = new AccessFile.AccessFile();
                    int count = access.DownloadToLocalFtp(examids);
                    // Delivery status and download history are written only when the returned
                    // count equals the one requested exam ID, so a partial or failed download
                    // leaves both untouched.
                    if (count == examids.Length)
                    {
                        AcUcExam acUcExam = AcUcExam.GetUcExamInstance();
                        //更新下载状态
                        count = acUcExam.UpdateFileDeliveryStatus(examids);
                        //插入下载历史表
                        AcSystemSetting.GetInstance().InsertOperateRecord(examids[0], IXSANIXDataCenter.Default.User, "", "EXAM_DOWNLOAD_HISTORY");
                    }
                }
                
            }
        
        }

        /// <summary>
        /// Records what was changed during diagnosis, after a successful diagnosis upload; a null
        /// array skips everything.
        /// </summary>
        private void SaveModifyResult()
        {
            if (modifyResult != null)
            {
                //测量参数修改
                if (modifyResult[0] == "true")
                {
                    if (!IsPcecgDemo)
                    {
                        AcSystemSetting.GetInstance().InsertOperateRecord(examInfomation.ExamID, IXSANIXDataCenter.Default.User, "", "EXAM_MEASURE_HISTORY");
                    }
                }
                // Index 2 writes the reason history whether or not the demo flag is set, unlike
                // index 0.
                if (modifyResult[2] == "true")
                {
                    AcSystemSetting.GetInstance().InsertOperateRecord(examInfomation.ExamID, IXSANIXDataCenter.Default.User, "", "EXAM_REASON_HISTORY");
                }
                //检查结论修改
                if (modifyResult[0] == "true" || modifyResult[2] == "true" || modifyResult[1] == "true")
                {
                    // Any of the three flags marks the exam info status; the diagnosis history
                    // also needs a non-demo exam and a ReportDateTime, formatted as "yyyy-MM-dd
                    // HH:mm:ss".
                    AcRgExam.GetAcRgExam().UpdateExamInfoStatus(examInfomation.ExamID, true);

                    if (!IsPcecgDemo)
                    {
                        if (examInfomation.ReportDateTime != null)
                        {
                            AcUcSearch.GetacUcSearchInstance().saveDiagnoseHis(examInfomation.ExamID, ((DateTime)examInfomation.ReportDateTime).ToString("yyyy-MM-dd HH:mm:ss"), IXSANIXDataCenter.Default.User, examInfomation.DiagResult);
                        }
                    }
                }
            }
        }

        private ExamInformation examInfomation;
        private string[] modifyResult;
        private bool IsPcecgDemo;
        private Thread BackUpladFileThread;
        /// <summary>
        /// Starts UploadFiles on a new thread named after the exam ID, which is the name
        /// StopBackgroundUpload(string) matches on. With no exam set, reading ExamID throws, the
        /// error is logged and false is returned.
        /// </summary>
        public bool StartAutoMatchBackgroundUpload()                     //启动和停止------------------------------
        {
            bool ret = true;
            try
            {
                ThreadStart threadStart = new ThreadStart(this.UploadFiles);
                BackUpladFileThread = new Thread(threadStart);
                BackUpladFileThread.Name = examInfomation.ExamID;
                BackUpladFileThread.Start();
                // The thread is added to ThreadList only after Start, so a very short upload can
                // finish and run its own Remove before this Add, leaving an entry for a dead
                // thread that StopBackgroundUpload later skips because IsAlive is false.
                lock (uploadListLock)
                {
                    ThreadList.Add(BackUpladFileThread);
                }
            }
            catch (System.Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Same as StartAutoMatchBackgroundUpload but runs UploadFile, the diagnosis path.
        /// </summary>
        public bool StartDiagBackgroundUpload()
        {
            bool ret = true;
            try
            {
                ThreadStart threadStart = new ThreadStart(this.UploadFile);
                BackUpladFileThread = new Thread(threadStart);
                BackUpladFileThread.Name = examInfomation.ExamID;
                BackUpladFileThread.Start();
                lock (uploadListLock)
                {
                    ThreadList.Add(BackUpladFileThread);
                }
            }
            catch (System.Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Aborts every live upload thread, then, still under the lock, gives each tracked exam a
        /// status ("1" for the auto-match list, "4" for the diagnosis list) and moves its files to
        /// the error folder. The aborted threads skip their own cleanup, so clearing all three
        /// lists here is what empties them.
        /// </summary>
        public static void StopBackgroundUpload()
        {
            lock (uploadListLock)
            {
                foreach (Thread th in ThreadList)
                {
                    if (th != null && th.IsAlive)
                    {
                        th.Abort();
                    }
                }
                foreach (ExamInformation examInfo in listAutoMatchUploadingFile)
                {
                    AcAutoMatch acAutoMatch = AcAutoMatch.GetAutoMatch();
                    acAutoMatch.UpdateStatusByExamID(examInfo.ExamID, "1");
                    MoveToErrorFolder(examInfo);
                }
                foreach (ExamInformation examInfo in listDiagUploadingFile)
                {
                    AcAutoMatch acAutoMatch = AcAutoMatch.GetAutoMatch();
                    acAutoMatch.UpdateStatusByExamID(examInfo.ExamID, "4");
                    MoveToErrorFolder(examInfo);
                }
                ThreadList.Clear();
                listAutoMatchUploadingFile.Clear();
                listDiagUploadingFile.Clear();
            }
        }

        /// <summary>
        /// Returns the file list of the first exam in the auto-match list with this ID, or null
        /// when no upload of that exam is tracked.
        /// </summary>
        public static List<string> GetLoaclUploadFileNames(string examID)
        {
            List<string> ret = null;
            lock (uploadListLock)
            {
                foreach (ExamInformation examInfo in listAutoMatchUploadingFile)
                {
                    if (examInfo.ExamID == examID)
                    {
                        ret = examInfo.ListFileNames;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Aborts only the first live thread with this name and removes it from ThreadList; the
        /// exam stays in the uploading lists and its files stay where they are. Removing inside the
        /// foreach is allowed only because break leaves the loop right after.
        /// </summary>
        public static void StopBackgroundUpload(string strThreadName)
        {
            lock (uploadListLock)
            {
                foreach (Thread th in ThreadList)
                {
                    if (th != null && th.IsAlive && th.Name == strThreadName)
                    {
                        th.Abort();
                        AcAutoMatch acAutoMatch = AcAutoMatch.GetAutoMatch();
                        // Removing while enumerating would make the next MoveNext throw; the break
                        // that follows prevents it.
                        ThreadList.Remove(th);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Auto-match upload body, run on its own thread. Success writes strResultStatus and
        /// updates the exam master record; a non-zero result or any unexpected exception sets
        /// status "1" and moves the files to the error folder; a WebException parks the files in
        /// ECGData for a later retry.
        /// </summary>
        private void UploadFiles()                                       //上传文件---------------------------------------------
        {
            AcAutoMatch autoMatch = AcAutoMatch.GetAutoMatch();
            try
            {
                string strFileNameInServer = string.Empty;
                // With no server folder given, the current date is used as "/YYYY/MM/DD", with the
                // month and day padded to two digits, so March 7 becomes "/…/03/07".
                if (!string.IsNullOrEmpty(this.strFileNameInServer))
                {
                    strFileNameInServer = this.strFileNameInServer;
                }
                else
                {
                    string year = DateTime.Now.Year.ToString("0000");
                    string month = DateTime.Now.Month.ToString("00");
                    string day = DateTime.Now.Day.ToString("00");
                    strFileNameInServer = "/" + year + "/" + month + "/" + day;
                }
                lock (uploadListLock)
                {
                    listAutoMatchUploadingFile.Add(examInfomation);
                }
                IAccessFile accessFile = AccessFileBase.GetInstance();
                // Zero means success; any other value is treated as a failed upload.
                int iUploadFilesResult = accessFile.UploadFiles(examInfomation.ListFileNames, strFileNameInServer);
                if (iUploadFilesResult == 0)
                {
                    autoMatch.UpdateStatusByExamID(examInfomation.ExamID, strResultStatus);

                    IXSANIX.Core.ElectronicSignature.AddElecSign.UpdateEXAM_MASTER(IXSANIX.Core.Data.IXSANIXDataCenter.Default.User, examInfomation.ListFileNames, examInfomation.ExamID);
                }
                else
                {
                    if (AutoMatchErrorEvent != null)
                    {
                        ErrorEventArgs e = new ErrorEventArgs(new Exception("UploadFiles return false!"));
                        AutoMatchErrorEvent(this, e);
                    }
                    autoMatch.UpdateStatusByExamID(examInfomation.ExamID, "1");
                    MoveToErrorFolder(examInfomation);
                }
            }
            catch (System.Net.WebException webException)
            {

                // Network failures park the files with status "2" whatever strResultStatus holds,
                // so ScanSaveFilePathECGData later applies "2" when the retry succeeds.
                MoveToSaveFilePathECGData(examInfomation, "2");
                ErrorProcessing.WriteErrorLog(webException.Message + "\r\n" + webException.StackTrace);
            }
            catch (ThreadAbortException)
            {
                // StopBackgroundUpload resets the exam and moves its files.
            }
            catch (System.Exception ex)
            {
                autoMatch.UpdateStatusByExamID(examInfomation.ExamID, "1");
                MoveToErrorFolder(examInfomation);
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
            }
            // Reached after success and after every handled failure except an abort; it removes
            // this exam and this thread from the shared lists.
            lock (uploadListLock)
            {
                listAutoMatchUploadingFile.Remove(examInfomation);
                ThreadList.Remove(BackUpladFileThread);
            }
        }

        /// <summary>
        /// 诊断上传文件
        /// </summary>
        private void UploadFile()                                       //上传文件---------------------------------------------
        {
            // The exam is added to the same list as auto-match uploads, so StopBackgroundUpload
            // resets it with status "1" rather than "4".
            lock (uploadListLock)
            {
                listAutoMatchUploadingFile.Add(examInfomation);
            }
            AccessFile.AccessFile access = new AccessFile.AccessFile();
            List<string> files = null;
            try
            {
                // Uploads under the exam ID; the server-side names come back through files, which
                // are not used further on this path.
                int iUploadFilesResult = access.UploadFiles(examInfomation.ExamID, examInfomation.ListFileNames, out files);
                if (iUploadFilesResult == 0)
                {
                    AcAutoMatch acAutoMatch = AcAutoMatch.GetAutoMatch();
                    acAutoMatch.UpdateStatusByExamID(examInfomation.ExamID, strResultStatus);
                    // Download and history writes happen only after a successful upload, and an
                    // exception from either falls into the general catch below, which moves the
                    // already uploaded local files to the error folder.
                    DownLoadToBraletia();
                    SaveModifyResult();
                }
                else
                {
                    if (AutoMatchErrorEvent != null)
                    {
                        ErrorEventArgs e = new ErrorEventArgs(new Exception("UploadFiles return false!"));
                        AutoMatchErrorEvent(this, e);
                    }
                    // Unlike the auto-match path, a non-zero result parks the files in ECGData for
                    // retry instead of the error folder.
                    MoveToSaveFilePathECGData(examInfomation, strResultStatus);
                }
            }
            catch (System.Net.WebException webException)
            {
                MoveToSaveFilePathECGData(examInfomation, strResultStatus);
                ErrorProcessing.WriteErrorLog(webException.Message + "\r\n" + webException.StackTrace);
            }
            catch (ThreadAbortException)
            {
                // StopBackgroundUpload resets the exam and moves its files.
            }
            catch (System.Exception ex)
            {
                MoveToErrorFolder(examInfomation);
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
            }
            lock (uploadListLock)
            {
                listAutoMatchUploadingFile.Remove(examInfomation);
                ThreadList.Remove(BackUpladFileThread);
            }
        }

        /// <summary>
        /// Retries every parked upload: each ".end" file lists file names, one per line, relative
        /// to the ECGData folder. The exam XML among them holds "ID&amp;status"; the ID is restored
        /// for the upload and the suffix written back if it fails, so the next scan can parse it
        /// again. One bad manifest is logged and skipped without stopping the rest.
        /// </summary>
        public void ScanSaveFilePathECGData()
        {
            AccessFileSetting accessFileSetting = new AccessFileSetting();
            string strSaveFileFolder = accessFileSetting.SaveFilePath + "\\ECGData\\";
            DirectoryInfo saveFileFolder = new DirectoryInfo(strSaveFileFolder);
            if (!saveFileFolder.Exists)
            {
                saveFileFolder.Create();
            }
            FileInfo[] listFiles = saveFileFolder.GetFiles("*.end");
            if (listFiles.Length == 0) return;
            foreach (FileInfo endFile in listFiles)
            {
                try
                {
                    ExamInformation examInfo = new ExamInformation();
                    List<string> listFileNames = new List<string>();
                    // Lines are read in the system default encoding and blank lines are dropped,
                    // so a trailing "\r\n" adds no empty entry.
                    string[] strFiles = System.IO.File.ReadAllLines(endFile.FullName, System.Text.Encoding.Default);

                    for (int i = 0; i < strFiles.Length; ++i)
                    {
                        if (!string.IsNullOrEmpty(strFiles[i].Trim()))
                        {
                            listFileNames.Add(strSaveFileFolder + strFiles[i].Trim());
                        }
                    }
                    // Find returns null when the manifest lists no XML file, and the load then
                    // fails into the outer catch.
                    examInfo.LoadXMLFile(listFileNames.Find(ExamInformation.IsXmlFile));
                    examInfo.ListFileNames = listFileNames;
                    // "E100&2" splits into ID "E100" and status "2". An ID with no '&' leaves only
                    // one part, so index 1 throws and the manifest is logged and skipped. An ID
                    // holding more than one '&' keeps only its first two parts.
                    string[] strExamIDResultStatus = examInfo.ExamID.Split('&');
                    string strExamID = strExamIDResultStatus[0];
                    string strResultStatus = strExamIDResultStatus[1];

                    examInfo.ExamID = strExamID;
                    // The XML is saved with the plain ID before uploading, so the server receives
                    // the ID without the suffix.
                    examInfo.SaveXMLFile();
                    AccessFile.AccessFile accessFile = new AccessFile.AccessFile();
                    List<string> listFileName = null;
                    int iUploadFilesResult = 0;
                    try
                    {
                        iUploadFilesResult = accessFile.UploadFiles(examInfo.ExamID, examInfo.ListFileNames, out listFileName);
                    }
                    catch
                    {
                        // Restores the suffix before rethrowing, so the outer catch only logs
                        // while the file stays retryable.
                        examInfo.ExamID = examInfo.ExamID + "&" + strResultStatus;
                        examInfo.SaveXMLFile();
                        throw;
                    }
                    if (iUploadFilesResult == 0)
                    {
                        AcAutoMatch acAutoMatch = AcAutoMatch.GetAutoMatch();
                        acAutoMatch.UpdateStatusByExamID(examInfo.ExamID, strResultStatus);
                       //insert into media table
                        DataTable media = AcUcSearch.GetacUcSearchInstance().GetExamIemData(" where exam_id='" + examInfo.ExamID.Replace("'", "''") + "' order by SERIAL_NO asc");
                        //检查时已经插入媒体表的，不要插入了
                        if (media == null || media.Rows.Count <= 0)
                        {
                            // DeviceID becomes the serial number when it converts to an integer;
                            // otherwise it stays 1.
                            int intSerialNo = 1;
                            try
                            {
                                intSerialNo = Convert.ToInt32(examInfo.DeviceID);
                            }
                            catch { }
                            // One GUID is shared by all media rows of this exam, and the rows use
                            // the server-side names returned by the upload.
                            string strGuid = AcCommon.GenGuid();
                            foreach (string file in listFileName)
                            {
                                acAutoMatch.InsertToMedia(examInfo.ExamID, intSerialNo, file, GetFileNameType(file), strGuid);
                            }
                        }

                        // Deleting "<name>.end" for every file removes each manifest the files
                        // were listed in; files sharing a base name, such as "E1.xml" and
                        // "E1.mwf", share "E1.end", and deleting it a second time is harmless
                        // because File.Delete does not throw for a missing file.
                        foreach (string file in examInfo.ListFileNames)
                        {
                            System.IO.File.Delete(file);
                            System.IO.File.Delete(Path.ChangeExtension(file, ".end"));
                        }
                    }
                    else
                    {
                        examInfo.ExamID = examInfo.ExamID + "&" + strResultStatus;
                        examInfo.SaveXMLFile();
                    }
                }
                catch (System.Exception ex)
                {
                    ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Moves the exam's files into a per-exam folder under the user data folder, deletes the
        /// exam's end file, and saves the XML with the new paths. The passed object is updated in
        /// place.
        /// </summary>
        public void MoveFileToUserDataFolder(ref ExamInformation examInfo)
        {
            string userDataFolder = IXSANIX.Core.Data.IXSANIXDataCenter.Default.UserDataFolder + "\\" + examInfo.ExamID + "\\";
            DirectoryInfo dirInfo = new DirectoryInfo(userDataFolder);
            if (!dirInfo.Exists)
            {
                dirInfo.Create();
            }
            List<string> listFileNames = new List<string>();
            foreach (string file in examInfo.ListFileNames)
            {
                // File.Move throws if a file of that name is already in the target folder, leaving
                // the earlier files moved and the list not yet updated.
                System.IO.File.Move(file, userDataFolder + Path.GetFileName(file));
                listFileNames.Add(userDataFolder + Path.GetFileName(file));
            }
            System.IO.File.Delete(examInfo.EndFileName);
            examInfo.ListFileNames = listFileNames;
            examInfo.SaveXMLFile();
        }

        /// <summary>
        /// The error folder is created when missing and files no longer present are skipped;
        /// File.Move throws when a file of that name is already there.
        /// </summary>
        private static void MoveToErrorFolder(ExamInformation examInfo)
        {
            Directory.CreateDirectory(errorFolder);
            foreach (string file in examInfo.ListFileNames)
            {
                if (!System.IO.File.Exists(file))
                {
                    continue;
                }
                System.IO.File.Move(file, errorFolder + Path.GetFileName(file));
            }
        }

        /// <summary>
        /// Parks files for a later retry: each file is moved into ECGData and its name appended as
        /// one line to "&lt;base name&gt;.end" there, creating that file when missing. The exam ID
        /// then gets "&amp;status" appended and the XML is saved, which is the format
        /// ScanSaveFilePathECGData expects.
        /// </summary>
        private static void MoveToSaveFilePathECGData(ExamInformation examInfo, string resultStatus)
        {
            AccessFileSetting accessFileSetting = new AccessFileSetting();
            string strSaveFileFolder = accessFileSetting.SaveFilePath + "\\ECGData\\";
            DirectoryInfo saveFileFolder = new DirectoryInfo(strSaveFileFolder);
            if (!saveFileFolder.Exists)
            {
                saveFileFolder.Create();
            }
            List<string> listFileNames = new List<string>();
            foreach (string file in examInfo.ListFileNames)
            {
                System.IO.File.Move(file, strSaveFileFolder + Path.GetFileName(file));
                // Files with the same base name go into one manifest: "E1.xml" and "E1.mwf" both
                // add a line to "E1.end".
                string endFileName = Path.ChangeExtension(Path.GetFileName(file), ".end");
                string endFullFileName = strSaveFileFolder + endFileName;
                string strAppendData = Path.GetFileName(file)+"\r\n";
                System.IO.File.AppendAllText(endFullFileName, strAppendData);
                listFileNames.Add(strSaveFileFolder + Path.GetFileName(file));
            }
            examInfo.ListFileNames = listFileNames;
            // Called twice on the same object, this would append a second suffix, as in "E1&2&2".
            examInfo.ExamID = examInfo.ExamID + "&" + resultStatus;
            examInfo.SaveXMLFile();
        }

        /// <summary>
        /// Maps a file extension to the media type code stored in the media table; the check is
        /// case-sensitive, so "A.XML" and any unknown extension give an empty string.
        /// </summary>
        private string GetFileNameType(string fileName)
        {
            string fileType = string.Empty;
            if (fileName.EndsWith(".xml"))
            {
                fileType = "XML";
            }
            else if (fileName.EndsWith(".mwf"))
            {
                // The ".mwf" extension maps to "MFR", not to a code spelled after the extension.
                fileType = "MFR";
            }
            else if (fileName.EndsWith(".pdf"))
            {
                fileType = "PDF";
            }
            else if (fileName.EndsWith(".atr"))
            {
                fileType = "ATR";
            }
            else if (fileName.EndsWith(".jpg"))
            {
                fileType = "JPG";
            }
            else if (fileName.EndsWith(".bmp"))
            {
                fileType = "BMP";
            }
            else if (fileName.EndsWith(".dat"))
            {
                fileType = "DAT";
            }
            return fileType;
        }
    }
    // class BackgroundUploadFile end
}
