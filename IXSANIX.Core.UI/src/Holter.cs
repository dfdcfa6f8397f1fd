/*
 * Connects a Holter ECG recorder and its recording files with the exam database. HolterDBRecord
 * queries a patient's registered exams through the data-access singletons and forwards deletions
 * and patient lookups. HolterIntegration finds a recorder and writes patient info to it. It also
 * scans folders for recordings and converts a recording into an .arc archive and .xml file in the
 * transfer folder. It then merges that XML into the database and writes a .end marker listing both
 * files. ReadRecord calls ReadRecordToLocal, which calls ReadSingleRecord, then
 * UpdateLocalRecordToDB, which calls WriteEndFile. Several methods share one PatientInfo.xml temp
 * path, so their calls must not overlap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.Scan;
using IXSANIX.Core.UI.Setting;
using MultiLanguageLibrary;
using IXSANIX.Core.Error;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Builds exam-record queries from the data-access singletons and filters the results in
    /// memory.
    /// </summary>
    internal class HolterDBRecord
    {
        /// <summary>
        ///  通过病人ID获取病人做过的检查记录，可查询指定的检查类型
        /// </summary>
        /// <param name="patientID">病人ID</param>
        /// <param name="examItem">检查类型</param>
        /// <returns>检查记录表</returns>
        public DataTable GetRegistedRecordsByPatientIDAndExamItem(string patientID, string examItem = null)
        {
            // The default sort is priority ascending, then newest order time, then highest exam
            // ID. It is replaced below only by a usable column sort from the list settings, and
            // priority always stays the first key.
            string order = " order by priority asc ,order_date_time desc ,exam_id desc";
            ListSort listSort = new ListSort();
            // A setting of just "asc", "desc" or blank has no column, so it is ignored. Any other
            // value must contain "asc" or "desc". For example, "exam_id desc" gives " order by
            // priority asc,exam_id desc".
            if (listSort.RegisterCellSort.Trim() != "desc" && listSort.RegisterCellSort.Trim() != "asc" && listSort.RegisterCellSort.Trim() != "")
            {
                if (listSort.RegisterCellSort.Contains("desc") || listSort.RegisterCellSort.Contains("asc"))
                {
                    order = " order by priority asc," + listSort.RegisterCellSort;
                }
            }

            // Gathers every department code so the search covers all departments. The array is
            // sized to the row count and filled in row order.
            DataTable deptListTable = AcRgExam.GetAcRgExam().GetDeptListTable();
            string[] deptCodes = new string[deptListTable.Rows.Count];
            int j = 0;
            foreach (DataRow row in deptListTable.Rows)
            {
                deptCodes[j++] = row["dept_code"].ToString();
            }
            string[] iStates = new string[] { "12", "13" };
            // The 1970 to year-3000 range keeps any order date inside the search window.
            DateTime dtBegin = new DateTime(1970, 1, 1, 0, 0, 0);
            DateTime dtEnd = new DateTime(3000, 12, 31, 0, 0, 0);

            // The search result is narrowed again below, so only rows whose patient_id equals the
            // argument exactly are returned. When examItem is given, exam_item_name must also
            // match it.
            DataTable table = AcUcSearch.GetacUcSearchInstance().GetRegistedExamTable(Properties.Settings.Default.RecordPerPage, 1, deptCodes, iStates, dtBegin, dtEnd, "", patientID, "", "", "", "", order);
            string rowFilter;
            if (examItem != null)
            {
                // Quotes are doubled so a value like a'b stays one literal. The in(...) list holds
                // a single value, so it acts as an equality test on exam_item_name.
                rowFilter = string.Format("exam_item_name in('{0}') AND patient_id = '{1}'", EscapeRowFilterValue(examItem), EscapeRowFilterValue(patientID));
            }
            else
            {
                rowFilter = string.Format("patient_id = '{0}'", EscapeRowFilterValue(patientID));
            }

            // Setting RowFilter changes only the view. ToTable copies the visible rows into a new
            // table, so the caller gets just the filtered rows.
            DataView dv = table.DefaultView;
            dv.RowFilter = rowFilter;
            return dv.ToTable();
        }

        /// <summary>
        /// Doubles each single quote, which is how a DataView filter escapes a quote inside a
        /// string literal. Null stays null, and string.Format then renders it as an empty string.
        /// </summary>
        private static string EscapeRowFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        public int DeleteExamByExamID(string[] examIDs)
        {
            // Forwards the IDs with false as the second argument and returns the int from
            // DeleteExamInfoById unchanged.
            return AcUcSearch.GetacUcSearchInstance().DeleteExamInfoById(examIDs, false);
        }
        /// <summary>
        /// 根据检查ID获取该检查的病人信息
        /// </summary>
        /// <param name="examID">检查ID</param>
        /// <returns>病人信息</returns>
        public PatientInformation GetPatientInfoByExamID(string examID)
        {
            // Each call creates a new Common and forwards true as the second argument of the
            // lookup.
            Common common = new Common();
            return common.GetPatientInfoByExamID(examID, true);
        }
        /// <summary>
        /// 根据病人ID获取病人基本信息
        /// </summary>
        /// <param name="patientID">病人ID</param>
        /// <returns>病人基本信息</returns>
        public PatientInformation GetPatientInfoByPatientID(string patientID)
        {
            Common common = new Common();
            return common.GetPatientInfoByPatientID(patientID, true);
        }
    }

    /// <summary>
    /// Carries the arguments for ScanMulRecord, which receives them as an object and casts them
    /// back.
    /// </summary>
    public class ScanParam
    {
        public string ScanPath { get; set; }

        /// <summary>
        /// Optional. When it is null, or when the scan runs on the label's own thread, no folder
        /// name is shown.
        /// </summary>
        public Label TipCtrl { get; set; }

        /// <summary>
        /// ScanMulRecord checks the token once per folder, outside its per-folder catch, so
        /// OperationCanceledException reaches the caller.
        /// </summary>
        public System.Threading.CancellationToken cancelToken { get; set; }
    }

    /// <summary>
    /// holter相关功能
    /// </summary>
    internal class HolterIntegration
    {
        #region 外部调用接口
        /// <summary>
        /// Appends the data-file name for the recording's format to the recorder path with a
        /// backslash. Each of the four listed formats has its own name, and any other format keeps
        /// the same name as E_FMT_BRALETIA_12.
        /// </summary>
        public static string GetHolterRecordPath(RECORD_INFO recInfo)
        {
            string strRecordFile = "SE8ECG4E.DAT";
            switch (recInfo.nRecordFormat)
            {
                case (int)RECORDFORMAT.E_FMT_OEMBI_3:
                    strRecordFile = "BI3ECG4E.DAT";
                    break;
                case (int)RECORDFORMAT.E_FMT_OEMBI_12:
                    strRecordFile = "BI8ECG4E.DAT";
                    break;
                case (int)RECORDFORMAT.E_FMT_BRALETIA_3:
                    strRecordFile = "SE3ECG4E.DAT";
                    break;
                case (int)RECORDFORMAT.E_FMT_BRALETIA_12:
                    strRecordFile = "SE8ECG4E.DAT";
                    break;
                default:
                    break;
            }
            return recInfo.arrRecordPath + "\\" + strRecordFile;
        }
        /// <summary>
        /// 登记病人信息到记录盒
        /// </summary>
        /// <param name="patientInfo">病人信息</param>
        /// <returns>动态心电记录盒路径</returns>
        public string RegistRecord(PatientInformation patientInfo)
        {
            // GetRecorderBoxPath already tells the user when no recorder is found, so null is
            // returned here without a second message.
            string strRecorderPath = GetRecorderBoxPath();
            if (strRecorderPath == null)
            {
                return null;
            }
            // RegPatient shows its own success or failure message. The path is returned only on
            // success, so callers can test for null.
            if (RegPatient(patientInfo, strRecorderPath))
            {
                return strRecorderPath;
            }
            return null;
        }
        //通过配置文件获取当前下载记录保存目录
        public static string GetRecordFileCopyFolder()
        {
            // An empty CopyPath falls back to a CopyData folder under the application base
            // directory. That directory ends in a separator, so plain concatenation forms the
            // path.
            Setting.UcReadMulRecord uc = Setting.UcReadMulRecord.Default;
            string currentPath = System.AppDomain.CurrentDomain.BaseDirectory;
            string copyFolder = uc.CopyPath;
            if (string.IsNullOrEmpty(copyFolder))
            {
                copyFolder = currentPath + "CopyData";
                if (!Directory.Exists(copyFolder))
                {
                    Directory.CreateDirectory(currentPath);
                }
            }
            return copyFolder;
        }
        //通过配置文件获取当前读取记录临时文件目录
        public static string GetRecordFileReadFolder()
        {
            // An empty ReadPath falls back to a ReadData folder under the application base
            // directory, in the same way as the copy folder.
            Setting.UcReadMulRecord uc = Setting.UcReadMulRecord.Default;
            string currentPath = System.AppDomain.CurrentDomain.BaseDirectory;
            string readFolder = uc.ReadPath;
            if (string.IsNullOrEmpty(readFolder))
            {
                readFolder = currentPath + "ReadData";
                if (!Directory.Exists(readFolder))
                {
                    Directory.CreateDirectory(currentPath);
                }
            }
            return readFolder;
        }

        /// <summary>
        /// Formats the current local time to the second, ordering the date parts by DateSetting.
        /// "1" puts the month first and "2" puts the day first. "0" or any other value puts the
        /// year first, as yyyyMMddHHmmss.
        /// </summary>
        private static string GetDataTimeNow()
        {
            IXSANIX.Core.Data.SystemSetting data = new SystemSetting();
            string dateNow = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            switch (data.DateSetting)
            {
                case "0":
                    dateNow = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                    break;
                case "1":
                    dateNow = System.DateTime.Now.ToString("MMddyyyyHHmmss");
                    break;
                case "2":
                    dateNow = System.DateTime.Now.ToString("ddMMyyyyHHmmss");
                    break;
                default:
                    break;
            }
            return dateNow;
        }

        //拷贝原始记录文件
        public static bool HandleCopingRecordFile(PatientInformation patInfo, string strRecFilePath)
        {
            // Copies only the top-level files of the recording folder into a new folder named from
            // the patient and the current time. Subfolders are not copied, and files with the same
            // name are overwritten. Success and failure each end in a dialog, and any exception
            // becomes false.
            try
            {
                string folder = GetRecordFileCopyFolder() + "\\" + GetFolderNameFromPatInfo(patInfo);

                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }

                DirectoryInfo RecFileDir = new DirectoryInfo(strRecFilePath);
                foreach (FileSystemInfo recFile in RecFileDir.GetFileSystemInfos())
                {
                    if (recFile is FileInfo)
                    {
                        File.Copy(recFile.FullName, folder + "\\" + recFile.Name, true);
                    }
                }
                IXSANIX.Core.Error.ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("SaveSuccess", "保存成功！"));
                return true;
            }
            catch (Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("UploadFailed", "数据保存失败！"), ex.ToString(), null);
                return false;
            }
        }
        //移动记录文件到目标目录
        public void HandleMovingRecordFile(string strDestPath, string strRecFilePath)
        {
            // Moves each top-level file into strDestPath under the same name. File.Move throws if
            // the target name already exists, and files moved before the failure stay moved. After
            // the move, empty folders under the source's parent are removed.
            try
            {
                DirectoryInfo RecFileDir = new DirectoryInfo(strRecFilePath);
                foreach (FileSystemInfo recFile in RecFileDir.GetFileSystemInfos())
                {
                    if (recFile is FileInfo)
                    {
                        File.Move(recFile.FullName, strDestPath + "\\" + recFile.Name);
                    }
                }
                //删掉源文件上级目录下的空文件夹
                DeletEmptyDirectory(RecFileDir.Parent.FullName);
            }
            catch (Exception e)
            {
                // Passes the exception on to the caller instead of handling it here.
                throw e;
            }
        }
        /// <summary>
        /// Tests every folder beneath strDir, not strDir itself, and deletes the ones that are
        /// empty. Each folder is tested once against the list taken at the start, so a folder
        /// emptied only by deleting its children may remain.
        /// </summary>
        private void DeletEmptyDirectory(string strDir)
        {
            DirectoryInfo d = new DirectoryInfo(strDir);

            foreach (DirectoryInfo d1 in d.GetDirectories("*.*", SearchOption.AllDirectories))
            {
                if (d1.GetFileSystemInfos().Count() == 0)
                {
                    d1.Delete();
                }
            }
        }

        /// <summary>
        /// Converts the recording into &lt;ExamID&gt;.arc and &lt;ExamID&gt;.xml in the system
        /// transfer folder, merges the XML into the database, and writes &lt;ExamID&gt;.end beside
        /// them. For example, exam E1 with folder T gives T\E1.arc, T\E1.xml and T\E1.end. bIsScan
        /// only decides whether the scan event is raised.
        /// </summary>
        public bool ReadRecord(PatientInformation patientInfo, RECORD_INFO recordInfo, IntPtr msgHandle, bool bIsScan)
        {
            SystemSetting systemSetting = new SystemSetting();

            string strArcFilePath = systemSetting.TranferFolder + "\\" + patientInfo.ExamID + ".arc";
            string strIxsanixXmlFilePath = systemSetting.TranferFolder + "\\" + patientInfo.ExamID + ".xml";
            if (ReadRecordToLocal(patientInfo, recordInfo, msgHandle, strIxsanixXmlFilePath, strArcFilePath))
            {
                return UpdateLocalRecordToDB(patientInfo, strIxsanixXmlFilePath, bIsScan, systemSetting.TranferFolder + "\\" + patientInfo.ExamID);
            }
            return false;
        }
        /// <summary>
        /// 读取holter记录保存到临时目录临时文件包括
        /// </summary>
        /// <param name="patientInfo">病人信息</param>
        /// <param name="recordInfo">holter记录盒信息</param>
        /// <param name="msgHandle">消息句柄</param>
        public bool ReadRecordToLocal(PatientInformation patientInfo, RECORD_INFO recordInfo, IntPtr msgHandle,string strIxsanixXmlFilePath,string strArcFilePath)
        {
            #region 超长Holter时选择数据长度
            // A recording longer than the limit for its channel count and sample rate needs a
            // shorter span. The offset difference is compared with a limit in seconds. The user
            // then picks a span in SelectHolterDataLength, and any result other than OK aborts the
            // import.
            int nMaxSec = GetRecordMaxLengthSec(patientInfo.ChannalNum, patientInfo.SampleRate);
            if (patientInfo.WaveStopOffset - patientInfo.WaveStartOffset > nMaxSec)
            {
                // The form receives the same patientInfo object that is later passed to
                // ReadSingleRecord.
                SelectHolterDataLength form = new SelectHolterDataLength(patientInfo, nMaxSec);
                form.StartPosition = FormStartPosition.CenterParent;
                form.BringToFront();
                if (DialogResult.OK != form.ShowDialog())
                {
                    return false;
                }
            }
            #endregion
            string strTranferFolder = GetRecordFileReadFolder() + "\\" + GetFolderNameFromPatInfo(patientInfo);

            return ReadSingleRecord(patientInfo, recordInfo, strIxsanixXmlFilePath, strArcFilePath, msgHandle);
        }
        /// <summary>
        /// 转换临时文件信息到数据中心
        /// </summary>
        public bool UpdateLocalRecordToDB(PatientInformation patientInfo, string  strIxsanixXmlFilePath,bool bIsScan,string strTranferFolder)
        {
            // A missing argument returns false before the shared receiving state is changed.
            if (patientInfo == null || string.IsNullOrEmpty(strIxsanixXmlFilePath)||string.IsNullOrEmpty(strTranferFolder))
            {
                return false;
            }
            // Marks this exam as received on the settings shared through IXSANIXDataCenter.Default
            // before the merge runs.
            IXSANIX.Core.Data.IXSANIXDataCenter.Default.ReceivingDataSetting.bReceived = true;
            IXSANIX.Core.Data.IXSANIXDataCenter.Default.ReceivingDataSetting.strExamID = patientInfo.ExamID;
            // The converted XML is loaded and its ExamID is set to the patient's. The exam then
            // goes through UpdateDbToXml with straitForward matching, and the returned object
            // replaces it.
            ExamInformation exam = new ExamInformation();
            exam.LoadXMLFile(strIxsanixXmlFilePath);
            exam.ExamID = patientInfo.ExamID;
            exam = new MergeFiles().UpdateDbToXml(exam, AutoMatch.MATCH_TYPE.straitForward);
            // The .end marker is written only after the merge has returned.
            WriteEndFile(strTranferFolder);
            if (bIsScan)
            {
                // Scan imports also raise BringScanEvent, with this instance as the sender.
                IXSANIX.Core.Data.BringScanEvent.Instance.BringEvent(this);
            }
            return true;
        }

        /// <summary>
        /// 由病人信息生成文件夹名
        /// </summary>
        /// <param name="patInfo">病人信息</param>
        private static string GetFolderNameFromPatInfo(PatientInformation patInfo)
        {
            // Joins patient ID, appointment ID, full name and timestamp with dashes, trims dashes
            // at both ends, and collapses doubled dashes. For example, P1 with no appointment and
            // name A B gives "P1--A B-<time>", then "P1-A B-<time>". Replace makes one pass, so
            // three dashes in a row become two.
            return string.Format("{0}-{1}-{2}-{3}", string.IsNullOrEmpty(patInfo.PatientID) ? "" : patInfo.PatientID, 
                string.IsNullOrEmpty(patInfo.AppointID) ? "" : patInfo.AppointID, 
                GetFullName(patInfo), 
                GetDataTimeNow()).Trim(new char[] { '-' }).Replace("--", "-");
        }

        /// <summary>
        /// When the name setting is on, PatientName is split on '^' and only the first two parts
        /// are kept; otherwise the whole name is used. For example, "A^B" gives "A B", "A^B^C"
        /// gives "A B", and null gives "".
        /// </summary>
        private static string GetFullName(PatientInformation patInfo)
        {
            Setting.FormPatientInfoSetting FormPatInfoSetting = new Setting.FormPatientInfoSetting();
            bool bFirstNameEnabled = FormPatInfoSetting.Name;

            string strFirstName="";
            string strLastName="";
            string strName="";
            if (bFirstNameEnabled)
            {
                if(patInfo.PatientName!=null)
                {
                    strName = patInfo.PatientName;
                    string[] tmp = strName.Split('^');
                    //分割界面的操作必须保留
                    if (tmp.Length > 1)
                    {
                        strFirstName = tmp[0];
                        strLastName = tmp[1];
                    }
                    else//姓和名必须要分开保存，否则病人编辑界面中名赋值会出错
                    {
                        strFirstName = strName;
                    }
                }
            }
            else
            {
               strFirstName = patInfo.PatientName;
            }
            return (strFirstName + " " + strLastName).Trim();
        }

        /// <summary>
        /// Looks up the longest allowed recording in hours and converts it to seconds. Twelve
        /// channels use the first table and any other count uses the second. A rate other than 128,
        /// 256, 512 or 1024 keeps the 24-hour default. For example, 12 channels at 256 gives 92 h,
        /// or 331200 s; 3 channels at 512 gives 128 h, or 460800 s.
        /// </summary>
        private int GetRecordMaxLengthSec(int nChannalNum, int nSampleRate)
        {
            int hours = 24;
            if (nChannalNum == 12)
            {
                switch (nSampleRate)
                {
                    case 128:
                        hours = 190;
                        break;
                    case 256:
                        hours = 92;
                        break;
                    case 512:
                        hours = 45;
                        break;
                    case 1024:
                        hours = 24;
                        break;
                }
            }
            else
            {
                switch (nSampleRate)
                {
                    case 128:
                        hours = 192;
                        break;
                    case 256:
                        hours = 168;
                        break;
                    case 512:
                        hours = 128;
                        break;
                    case 1024:
                        hours = 91;
                        break;
                }
            }
            // The result is in seconds.
            return hours * 60 * 60;
        }


        /// <summary>
        /// 扫描记录盒，获取记录基本信息
        /// </summary>
        /// <param name="patInfo">病人信息</param>
        /// <param name="recordInfo">记录盒信息</param>
        /// <returns>扫描记录盒是否成功</returns>
        public bool ScanRecord(ref PatientInformation patInfo, ref RECORD_INFO recordInfo)
        {
            // A nonzero result from CheckHolterRecord means a recorder was found, and the call
            // fills recorderBoxPath and recordFormat. Patient info is then written by the library
            // to a temp XML file and parsed. patInfo and recordInfo are replaced only when parsing
            // produced a result; otherwise the caller's values are left as they were.
            bool bSuccess = false;

            StringBuilder recorderBoxPath = new StringBuilder(260);
            int recordFormat;
            //检测记录并读取记录基本信息
            if (HolterRecordDll.CheckHolterRecord(recorderBoxPath, out recordFormat) != 0)
            {
                // This is the same temp file name used by RegPatient, ReadSingleRecord and
                // ScanMulRecord, so these operations must not run at the same time.
                string strPatientInfo = Path.GetTempPath() + "\\PatientInfo.xml";
                PatientInformation tmpPatInfo = null;
                if (HolterRecordDll.ReadPatientInfo(recorderBoxPath.ToString(), recordFormat, strPatientInfo) == 0)
                {
                    HolterRecordXml xml = new HolterRecordXml();
                    tmpPatInfo = xml.Read(strPatientInfo);
                    File.Delete(strPatientInfo);
                }
                else
                {
                    MessageBox.Show(MultiLanguageSet.GetString("FailToReadRecord", "读取记录失败。"),
                        MultiLanguageSet.GetString("Error", "错误"), MessageBoxButtons.OK);
                }
                if (tmpPatInfo != null)
                {
                    patInfo = tmpPatInfo;
                    recordInfo.nRecordFormat = recordFormat;
                    recordInfo.arrRecordPath = recorderBoxPath.ToString();
                    bSuccess = true;
                }
            }
            else
            {
                MessageBox.Show(MultiLanguageSet.GetString("CannotDetectRecorder", "未检测到记录盒。"),
                    MultiLanguageSet.GetString("Error", "错误"), MessageBoxButtons.OK);
            }

            return bSuccess;
        }

        /// <summary>
        /// Walks the folder tree breadth-first from ScanPath, checking each folder for recordings
        /// without recursing. Each recording whose patient info reads and parses becomes a
        /// SCANINFO. An exception in a folder is swallowed, and its subfolders are then not queued.
        /// Entries already added from that folder are kept.
        /// </summary>
        public List<SCANINFO> ScanMulRecord(Object param)
        {
            ScanParam strParam = (ScanParam)param;
            List<SCANINFO> scanInfoArr = new List<SCANINFO>();
            DirectoryInfo firstLevelDir = new DirectoryInfo(strParam.ScanPath);
            Queue<DirectoryInfo> dirQueue = new Queue<DirectoryInfo>();
            dirQueue.Enqueue(firstLevelDir);
            int serialNum = 0;

            while (dirQueue.Count != 0)
            {
                //是否有点击cancel按钮
                strParam.cancelToken.ThrowIfCancellationRequested();
                DirectoryInfo dir = dirQueue.Dequeue();
                try
                {
                    // The label is updated through Invoke, and only when the caller is off the
                    // label's thread.
                    if (strParam.TipCtrl != null && strParam.TipCtrl.InvokeRequired)
                    {
                        strParam.TipCtrl.Invoke(new Action<Control, string>( ChangeCtrlTextWhenScan), strParam.TipCtrl, dir.FullName);
                    }
                    List<RECORD_INFO> record_infos_found = HolterRecordDll.CheckHolterRecordsNotRecursive(dir.FullName);
                    foreach (RECORD_INFO recInfo in record_infos_found)
                    {
                        string strPatientInfo = Path.GetTempPath() + "\\PatientInfo.xml";
                        PatientInformation tmpPatInfo = null;

                        if (HolterRecordDll.ReadPatientInfo(recInfo.arrRecordPath, recInfo.nRecordFormat, strPatientInfo) == 0)
                        {
                            HolterRecordXml xml = new HolterRecordXml();
                            tmpPatInfo = xml.Read(strPatientInfo);
                            if (tmpPatInfo != null)
                            {
                                SCANINFO scaninfo;
                                scaninfo.patInfo = tmpPatInfo;
                                scaninfo.recInfo = recInfo;
                                // Only parsed recordings take a number, so serial numbers run 0,
                                // 1, 2 and so on without gaps across the whole scan.
                                scaninfo.nSerialNum = serialNum++;
                                scanInfoArr.Add(scaninfo);
                            }
                            // The temp file is deleted even when parsing returned null, before the
                            // next recording reuses the name.
                            File.Delete(strPatientInfo);
                        }
                    }
                    DirectoryInfo[] subDirs = dir.GetDirectories();
                    foreach (DirectoryInfo subDir in subDirs)
                    {
                        dirQueue.Enqueue(subDir);
                    }
                }
                catch
                {
                }
            }

            return scanInfoArr;
        }

        /// <summary>
        /// 改变扫描时状态信息文本信息
        /// </summary>
        /// <param name="ctrl">状态信息控件</param>
        /// <param name="strText">指定文本信息</param>
        private void ChangeCtrlTextWhenScan(Control ctrl, string strText)
        {
            if (ctrl != null)
            {
                ctrl.Text = strText;
            }
        }
        #endregion

        #region 一些具体的细节操作

        /// <summary>
        /// 获取记录盒路径
        /// </summary>
        public string GetRecorderBoxPath()
        {
            // Returns the path written by the native check, or null after telling the user that no
            // recorder was detected.
            StringBuilder recorderBoxPath = new StringBuilder(260);

            string strRecorderPath = null;
            if (HolterRecordDll.CheckHolterRecordBox(recorderBoxPath) != 0)
            {
                strRecorderPath = recorderBoxPath.ToString();
            }
            else
            {
                MessageBox.Show(MultiLanguageSet.GetString("CannotDetectRecorder", "未检测到记录盒。"),
                    MultiLanguageSet.GetString("Error", "错误"), MessageBoxButtons.OK);
            }
            return strRecorderPath;
        }
        /// <summary>
        /// 登记病人信息到记录盒
        /// </summary>
        /// <param name="patInfo">病人信息</param>
        /// <param name="strRecorderPath">记录盒路径</param>
        /// <returns>登记病人信息是否成功</returns>
        public bool RegPatient(PatientInformation patInfo, string strRecorderPath)
        {
            // 将病人信息写xml文件
            string strTmpPatInfoFile = Path.GetTempPath() + "\\PatientInfo.xml";
            // Patient info reaches the recorder in two steps: it is saved to the temp XML, then
            // the native RegPatientInfo receives that file with the recorder path. The finally
            // block deletes the temp file whatever the native call returns.
            HolterRecordXml patInfoXml = new HolterRecordXml();
            if (patInfoXml.Save(patInfo, strTmpPatInfoFile))
            {
                try
                {
                    // 将病人信息从xml文件拷贝到记录盒
                    HolterStatus nStatus = (HolterStatus)HolterRecordDll.RegPatientInfo(strRecorderPath, strTmpPatInfoFile);
                    // Only STATUS_OK and STATUS_ERROR_RECORDBOXPATH have their own messages. Any
                    // other status, and a failed XML save, fall through to the general
                    // registration-failed message.
                    if (nStatus == HolterStatus.STATUS_OK)
                    {
                        MessageBox.Show(MultiLanguageSet.GetString("RecorderRegistered", "记录盒已登记."),
                            MultiLanguageSet.GetString("Hint", "提示"), MessageBoxButtons.OK);
                        return true;
                    }
                    else if (nStatus == HolterStatus.STATUS_ERROR_RECORDBOXPATH)
                    {
                        MessageBox.Show(MultiLanguageSet.GetString("CannotDetectRecorder", "未检测到记录盒。"),
                            MultiLanguageSet.GetString("Error", "错误"), MessageBoxButtons.OK);
                        return false;
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // 删除病人信息文件
                    File.Delete(strTmpPatInfoFile);
                }
            }

            MessageBox.Show(MultiLanguageSet.GetString("FailToRegisterRecorder", "登记失败。"),
                MultiLanguageSet.GetString("Error", "错误"), MessageBoxButtons.OK);
            return false;
        }
        /// <summary>
        /// 读取一个记录
        /// </summary>
        /// <param name="patInfo">病人信息</param>
        /// <param name="recordInfo">记录信息</param>
        /// <param name="msgWnd">进度条美化窗体句柄</param>
        /// <returns>是否读取记录成功</returns>
        public bool ReadSingleRecord(PatientInformation patInfo, RECORD_INFO recordInfo, string strIxsanixXmlFilePath, string strArcFilePath, IntPtr msgWnd)
        {
            // 将病人信息写xml文件
            string strTmpPatInfoFile = Path.GetTempPath() + "\\PatientInfo.xml";
            // Saves the patient info to the temp XML, then the converter reads the recording and
            // writes both the archive and its XML. msgWnd is passed as its decimal text.
            HolterRecordXml patInfoXml = new HolterRecordXml();
            if (patInfoXml.Save(patInfo, strTmpPatInfoFile))
            {
                HolterStatus nStatus;
                try
                {
                    nStatus = (HolterStatus)HolterTransformerDll.ConvertRecordFileToIXSANIXAchieveFile(recordInfo.arrRecordPath, recordInfo.nRecordFormat, strTmpPatInfoFile, strArcFilePath,strIxsanixXmlFilePath, msgWnd.ToString());
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // The temp file is deleted before the status is checked, whether the
                    // conversion returned or threw.
                    File.Delete(strTmpPatInfoFile);
                }
                // On success, the SourceFileGUID that the converter wrote into the output XML is
                // copied into patInfo.FileGUID on the caller's object.
                if (nStatus == HolterStatus.STATUS_OK)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(strIxsanixXmlFilePath);
                    XmlNode sourceFileIdNode = doc.SelectSingleNode("root/ExamInfo/SourceFileGUID");
                    patInfo.FileGUID = sourceFileIdNode.InnerText;
                    return true;
                }
            }
            // A failed XML save or any non-OK status reports one failed record, since this method
            // reads only one.
            MessageBox.Show("1 " + MultiLanguageSet.GetString("NumberRecordFailToImport", "条记录导入错误"),
                MultiLanguageSet.GetString("Error", "错误"), MessageBoxButtons.OK);
            return false;
        }

        /// <summary>
        /// 写.end文件
        /// </summary>
        /// <param name="pathWithFileTitle">不含扩展名的文件路径</param>
        public void WriteEndFile(string pathWithFileTitle)
        {
            // Writes an ASCII marker listing the XML path, then the archive path, one per line.
            // FileMode.Create replaces any earlier marker. For example, T\E1 produces T\E1.end
            // containing T\E1.xml and T\E1.arc.
            StreamWriter writer = new StreamWriter(new FileStream(pathWithFileTitle + ".end", FileMode.Create), System.Text.Encoding.ASCII);
            writer.WriteLine(pathWithFileTitle + ".xml");
            writer.WriteLine(pathWithFileTitle + ".arc");
            writer.Close();
        }
        /// <summary>
        /// 导出动态心电文件
        /// </summary>
        /// <param name="srcArcFile">数据中心动态心电数据文件</param>
        /// <param name="srcXMLFile">数据中心动态心电配置文件</param>
        /// <param name="dstFile">目标文件名</param>
        /// <param name="outputType">导出文件类型</param>
        /// <param name="msgHandle">窗口句柄</param>
        /// <returns>成功返回0</returns>
        public uint ExportHolterFile(string srcArcFile, string srcXMLFile, string dstFile, string outputType, string msgHandle)
        {
            // Zero means success, as the converters return it. An unknown outputType converts
            // nothing and still returns 0.
            uint ret = 0;
            switch (outputType)
            {
                case "ARC":
                    ret = (uint)HolterTransformerDll.ConvertIXSANIXAchieveFileToAchieveFile(srcArcFile, srcXMLFile, dstFile, msgHandle);
                    break;
                case "ZARC":
                    // ZARC output takes two steps. The data-center files are first written as a
                    // plain archive to a timestamped intermediate file with "0" as the handle,
                    // then compressed into dstFile. The intermediate is deleted after compression,
                    // or left in place if the first step fails.
                    string tmpFile = DateTime.Now.ToString("yyyymmddHHmmssffff") + ".arc";
                    // Replacing ".zarc" with the timestamped ".arc" name puts the intermediate
                    // file beside the destination; the extension is matched regardless of case.
                    string tmpDstFile = Regex.Replace(dstFile, Regex.Escape(".zarc"), tmpFile, RegexOptions.IgnoreCase);
                    ret = (uint)HolterTransformerDll.ConvertIXSANIXAchieveFileToAchieveFile(srcArcFile, srcXMLFile, tmpDstFile, "0");
                    if (ret == 0)
                    {
                        ret = (uint)HolterTransformerDll.ConvertAchieveFileToCompressAchieveFile(tmpDstFile, dstFile, msgHandle);
                        File.Delete(tmpDstFile);
                    }
                    break;
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 导入动态心电文件
        /// </summary>
        /// <param name="srcFullFileName">源文件（绝对路径）</param>
        /// <param name="dstXmlFullFileName">ENS心电数据配置文件</param>
        /// <param name="dstArcFullFileName">ENS心电数据文件</param>
        /// <param name="msgHandle">窗口句柄</param>
        /// <returns>成功返回0</returns>
        public uint ImportHolterFile(string srcFullFileName, string dstXmlFullFileName, string dstArcFullFileName, string msgHandle)
        {
            // Picks the conversion by extension text found anywhere in the path, ignoring case. A
            // path containing ".arc" is converted directly. A path containing ".zarc" is first
            // decompressed to an intermediate archive. A path with neither returns 0 without any
            // conversion.
            uint ret = 0;
            if (srcFullFileName.IndexOf(".arc", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                ret = (uint)HolterTransformerDll.ConvertAchieveFileToIXSANIXAchieveFile(srcFullFileName, dstArcFullFileName, dstXmlFullFileName, msgHandle);
            }
            else if (srcFullFileName.IndexOf(".zarc", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                string tmpFile = DateTime.Now.ToString("yyyymmddHHmmssffff") + ".arc";
                // ".zarc" is replaced regardless of case, so a mixed-case extension such as
                // ".Zarc" also yields a separate temporary file.
                string tmpSrcFile = Regex.Replace(srcFullFileName, Regex.Escape(".zarc"), tmpFile, RegexOptions.IgnoreCase);
                // Decompression gets "0" instead of the window handle. The intermediate is deleted
                // after the second conversion, and only when decompression returned 0.
                ret = (uint)HolterTransformerDll.ConvertCompressAchieveFileToAchieveFile(srcFullFileName, tmpSrcFile, "0");
                if (ret == 0)
                {
                    ret = (uint)HolterTransformerDll.ConvertAchieveFileToIXSANIXAchieveFile(tmpSrcFile, dstArcFullFileName, dstXmlFullFileName, msgHandle);
                    File.Delete(tmpSrcFile);
                }
            }
            return ret;
        }


        /// <summary>
        /// The two _3 formats map to "12" and the two _12 formats map to "13"; any other format
        /// also gets "12".
        /// </summary>
        public static string GetHolterExamItem(RECORDFORMAT recordFormat)
        {
            switch (recordFormat)
            {
                case RECORDFORMAT.E_FMT_OEMBI_3:
                case RECORDFORMAT.E_FMT_BRALETIA_3:
                    return "12";
                case RECORDFORMAT.E_FMT_OEMBI_12:
                case RECORDFORMAT.E_FMT_BRALETIA_12:
                    return "13";
                default:
                    return "12";
            }
        }

        #endregion
    }
}
