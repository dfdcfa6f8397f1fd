/*
 * Converts a stored exam recording into an analysis folder, launches the external
 * IXSANIXHolter.exe viewer on it, and then writes the viewer's results back to the database and
 * file store. ExecuteHolterExe, reached through ShowHolter or CreateHolterDicom, runs the
 * conversion, builds the XML command-line parameter with GenerateXMLPara, and starts the process.
 * It also records the exam ID and the XML and ARC paths in static fields. CompleteDiagnose,
 * CompletePrint, ConclusionChanged and CloseUpload then act on that remembered exam, so they must
 * follow a successful launch. CompleteDiagnose and CloseUpload only proceed while a ".end" file
 * sits beside the ARC file, and UploadFile deletes that marker after a successful upload. All
 * state is static, so only one exam session is tracked at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;

using IXSANIX.Core.Data;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Error;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.UI.Setting;

using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Static helper that owns a single Holter viewer session at a time; every member shares the
    /// static fields below.
    /// </summary>
    public class HolterAnalysisCommon
    {
        /// <summary>
        /// Template for the single "-r" argument given to the viewer, filled by string.Format with
        /// 41 values for {0} to {40}; the text starts and ends with a literal double quote
        /// character, and adding a placeholder means adding an argument in GenerateXMLPara in the
        /// same position.
        /// </summary>
        private static string m_strXMLParaTemplate = "\"<?xml version=\"1.0\" encoding=\"UTF-8\" ?>" +
                                                  "<root>" +
                                                   "<Parameter>" +
                                                    "<WindowHandle>{0}</WindowHandle>" +
                                                    "<LCID>{1}</LCID>" +
                                                    "<InterfaceType>{2}</InterfaceType>" +
                                                    "<ECGInputFilePath>{3}</ECGInputFilePath>" +
                                                    "<ECGOutputFilePath>" +
                                                    "<ARCFilePath>{4}</ARCFilePath>" +
                                                    "<XMLFilePath>{5}</XMLFilePath>" +
                                                    "</ECGOutputFilePath>" +
                                                    "<ReportType>{6}</ReportType>" +
                                                    "<ReportFilePath>{7}</ReportFilePath>" +
                                                    "<UserName>{8}</UserName>" +
                                                    "<UserSignImgPath>{9}</UserSignImgPath>" +
                                                    "<DiagSignImgPath>{10}</DiagSignImgPath>" +
                                                    "<DiagDigitalSign>{11}</DiagDigitalSign>" +
                                                    "<IsCheckBrithday>{12}</IsCheckBrithday>" +
                                                    "<StandardAccess>{13}</StandardAccess>" +
                                                    "<SaultMapAccess>{14}</SaultMapAccess>" +
                                                    "<TWAAccess>{15}</TWAAccess>" +
                                                    "<HQVLPAccess>{16}</HQVLPAccess>" +
                                                    "<HRTAccess>{17}</HRTAccess>" +
                                                    "<OSAAccess>{18}</OSAAccess>" +
                                                    "<VCGAccess>{19}</VCGAccess>" +
                                                    "<DateStyle>{20}</DateStyle>" +
                                                    "<TimeStyle>{21}</TimeStyle>" +
                                                   "</Parameter>" +
                                                   "<GDT>" +
                                                    "<IsGDTOpen>{22}</IsGDTOpen>" +
                                                    "<GDTFilePath>{23}</GDTFilePath>" +
                                                    "<GDTOutputFileName>{24}</GDTOutputFileName>" +
                                                    "<GDTSuffix>{25}</GDTSuffix>" +
                                                    "<AbbreECG>{26}</AbbreECG>" +
                                                    "<AbbreEDP>{27}</AbbreEDP>" +
                                                    "<OutputFormat>{28}</OutputFormat>" +
                                                   "</GDT>" +
                                                   "<SoftWareName>{29}</SoftWareName>" +
                                                   "<SoftWareVersion>{30}</SoftWareVersion>" +
                                                   "<Auhtority>" +
                                                    "<EnableDiagnose>{31}</EnableDiagnose>" +
                                                    "<EnablePrint>{32}</EnablePrint>" +
                                                   "</Auhtority>" +
                                                   "<HospitalName>{33}</HospitalName>" +
                                                   "<DICOM>" +
                                                    "<DicomOutputPath>{34}</DicomOutputPath>" +
                                                    "<IsDICOMOutputWhenDiagnose>{35}</IsDICOMOutputWhenDiagnose>" +
                                                   "</DICOM>" +
                                                   "<HospitalLogoPath>{36}</HospitalLogoPath>" +
                                                    "<NotchFilter>{37}</NotchFilter>" +
                                                    "<IsDemo>{38}</IsDemo>" +
                                                    "<JustCreateDicomButNotShow>{39}</JustCreateDicomButNotShow>" +
                                                    "<IsFirstLastNameSeparate>{40}</IsFirstLastNameSeparate>" +
                                                  "</root>\"";

        /// <summary>
        /// Selects DICOM-only mode; set by ShowHolter (false) and CreateHolterDicom (true) and read
        /// by GenerateXMLPara, ExecuteHolterExe and CloseUpload, so a direct ExecuteHolterExe call
        /// uses whichever value was set last.
        /// </summary>
        private static bool bJustCreateDicomButNotShow = false;

        /// <summary>
        /// Paths and exam ID of the last successful conversion; the completion and upload methods
        /// read these rather than taking parameters.
        /// </summary>
        private static string m_strXMLPath = string.Empty;
        private static string m_strARCPath = string.Empty;
        private static string m_strExamID = string.Empty;
        /// <summary>
        /// DICOM file path written into the parameter XML and later copied to Common.StoreDicomPath
        /// by CompleteDiagnose.
        /// </summary>
        private static string m_strDICOMOutputPath = string.Empty;
        /// <summary>
        /// Last started viewer process, kept for IsHolterRunning and CloseHolter; it is replaced on
        /// each launch.
        /// </summary>
        private static Process m_objHolterProcess = null;
        /// <summary>
        /// Set by CompleteDiagnose so that the next UploadFile sets the record status to "R" once,
        /// then cleared.
        /// </summary>
        private static bool bNeedChangePriorityToNormal = false;
        /// <summary>
        /// Progress window whose handle is passed to the conversion DLL; null when none is shown,
        /// in which case "0" is passed.
        /// </summary>
        private static MarqueProgressBar progressBar = null;

        /// <summary>
        /// Optional owner for the progress window; when null, ShowProgress shows it without an
        /// owner.
        /// </summary>
        public static Form ProgressParentWindow { set; get; }

        public static bool IsHolterRunning
        {
            get
            {
                // WaitForExit(1) waits at most one millisecond and returns true once the process
                // has ended, so this is true only for a started process that has not exited yet.
                return (m_objHolterProcess != null) && (!m_objHolterProcess.WaitForExit(1));
            }
        }


        /// <summary>
        /// Collects settings, rights, GDT, hospital and DICOM values and formats them into
        /// m_strXMLParaTemplate; it also sets m_strDICOMOutputPath and Common.EnableDiagnose as
        /// side effects.
        /// </summary>
        private static string GenerateXMLPara(IXSANIX.Core.Scan.ExamInformation objExamInfo, string strARCFilePath, string strXMLFilePath, string strAnalysisFileDirectoryName, bool bJustCreate, string strDestDICOMFilePath)
        {
            Setting.FormPatientInfoSetting patientInfoSetting = new Setting.FormPatientInfoSetting();
            string strIsCheckBrithday = patientInfoSetting.Birthday ? "TRUE" : "FALSE";

            //读取时间日期格式
            SystemSetting systemSetting = new SystemSetting();
            string strDateStyle = systemSetting.DateSetting;
            string strTimeStyle = systemSetting.TimeSetting;
            // One "FALSE" value fills all seven access slots, {13} through {19}.
            string strIsShowAccess = "FALSE";

            //读取自动生成PDF设置
            string strReportType = "NONE";
            string strReportFilePath = string.Empty;
            SystemSetting outputSetting = new SystemSetting();
            FileTransformerOutput output = new FileTransformerOutput();

            // ReportType stays "NONE" unless PDF output on diagnose is "1", but the report path
            // below is still built and passed.
            if (outputSetting.IsPDFOutputWhenDiagnose == "1")
            {
                strReportType = Common.ReportType(outputSetting.OutputType);
            }

            // Example: with FileOutputPath "D:\Out", the path becomes "D:\Out\PDF\" plus the file
            // name from GetFileName plus ".pdf".
            strReportFilePath = outputSetting.FileOutputPath + "\\PDF\\" + output.GetFileName(objExamInfo.ExamID) + ".pdf";

            UserAndSignInfo oUserAndSignInfo = new UserAndSignInfo(objExamInfo);
            string strUserName = oUserAndSignInfo.GetUserName();
            string strUserSignImgPath = oUserAndSignInfo.GetDiagSignImgPath();
            string strDigitalSign = objExamInfo.ReporterName;

            //当前用户不处于报告状态不允许诊断
            if (RightManage.MidDiagnose == (int)RightState.NotChecked)
            {
                RightManage.MidDiagnose = IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, (IXSANIXDataCenter.RightDetail.Diagnose)) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            }
            if (RightManage.MidDiagnose == (int)RightState.Avaliable)
            {
                Common.EnableDiagnose = true;
            }
            else
            {
                Common.EnableDiagnose = false;
            }

            string strReportImgPath = oUserAndSignInfo.GetUserSignImgPath(Common.EnableDiagnose);

            GDT oGDT = new GDT();

            // In normal mode the DICOM path is derived under FileOutputPath\DICOM, and that folder
            // is created if it is missing. In DICOM-only mode the caller's destination path is
            // used as it stands.
            if (!bJustCreateDicomButNotShow)
            {
                FileTransformerOutput output1 = new FileTransformerOutput();

                string strDICOMPath = outputSetting.FileOutputPath + "\\DICOM";
                if (!Directory.Exists(strDICOMPath))
                {
                    Directory.CreateDirectory(strDICOMPath);
                }

                m_strDICOMOutputPath = outputSetting.FileOutputPath + "\\DICOM\\" + output1.GetFileName(objExamInfo.ExamID) + ".DCM";
            }
            else
            {
                m_strDICOMOutputPath = strDestDICOMFilePath;
            }

            bool bShowDICOM = false;  //是否支持DICOM输出

            // The viewer is told to output DICOM only when both DICOM-on-diagnose and
            // DicomReportType are "1".
            if ((outputSetting.IsDICOMOutputWhenDiagnose == "1") && (outputSetting.DicomReportType == "1"))
            {
                bShowDICOM = true;
            }
            else
            {
                bShowDICOM = false;
            }


            SystemSetting mySystemSetting = new SystemSetting();

            PcecgXml pcecgXml = new PcecgXml();

            Setting.FormPatientInfoSetting patientInfoSetting1 = new Setting.FormPatientInfoSetting();

            string strLocalLanguage = MultiLanguageLibrary.CurrentCultureSetting.GetInstance().LCID.ToString();

            // The main form handle becomes {0}, and the analysis folder becomes the input path
            // {3}; "SE-1515" and "3" are passed as fixed values for {29} and {37}.
            string strXMLPara = string.Format(m_strXMLParaTemplate, UcSearch.MainForm.Handle.ToInt32().ToString()
                    , strLocalLanguage, "SHOWECGDATA", strAnalysisFileDirectoryName
                    , strARCFilePath, strXMLFilePath, strReportType, strReportFilePath
                    , strUserName, strReportImgPath, strUserSignImgPath, strDigitalSign
                    , strIsCheckBrithday, strIsShowAccess, strIsShowAccess, strIsShowAccess, strIsShowAccess, strIsShowAccess, strIsShowAccess, strIsShowAccess
                    , strDateStyle, strTimeStyle
                    , oGDT.StartGDT ? "TRUE" : "FALSE", oGDT.GdtPath, oGDT.OutFileName, oGDT.postfix, oGDT.EcgName, oGDT.EdpName, mySystemSetting.ReadGDTCodeType, "SE-1515"
                    , Common.SoftwareVersion, RightManage.MidDiagnose == (int)RightState.Avaliable ? "TRUE" : "FALSE", RightManage.PrintReport == (int)RightState.Avaliable ? "TRUE" : "FALSE"
                    , pcecgXml.HospitalName
                    , m_strDICOMOutputPath, (bShowDICOM) ? "TRUE" : "FALSE"
                    , pcecgXml.HospitalLogoPath
                    , "3"
                    , Common.IsPcecgDemo ? "TRUE" : "FALSE"
                    , bJustCreate ? "TRUE" : "FALSE"
                    , patientInfoSetting1.Name ? "TRUE" : "FALSE"
                );

            return strXMLPara;
        }

        /// <summary>
        /// Opens the exam interactively; this returns as soon as the viewer process starts.
        /// </summary>
        public static void ShowHolter(string strExamId, string strARCFilePath, string strXMLFilePath)
        {
            bJustCreateDicomButNotShow = false;
            ExecuteHolterExe(strExamId, strARCFilePath, strXMLFilePath);
        }

        /// <summary>
        /// Produces the DICOM file without leaving the viewer open; ExecuteHolterExe blocks for up
        /// to 20 seconds in this mode.
        /// </summary>
        public static void CreateHolterDicom(string strExamId, string strARCFilePath, string strXMLFilePath, string strDestDICOMFilePath)
        {
            bJustCreateDicomButNotShow = true;
            ExecuteHolterExe(strExamId, strARCFilePath, strXMLFilePath, strDestDICOMFilePath);
        }

        /// <summary>
        /// Refreshes the XML from the database, converts the ARC file into the analysis folder,
        /// then starts the viewer. Conversion failure shows an error and leaves the static exam
        /// fields unchanged.
        /// </summary>
        public static void ExecuteHolterExe(string strExamId, string strARCFilePath, string strXMLFilePath, string strDestDICOMFilePath = "")
        {
            MergeFiles mergeFiles = new MergeFiles();
            IXSANIX.Core.Scan.ExamInformation examInformation = new IXSANIX.Core.Scan.ExamInformation();

            examInformation.LoadXMLFile(strXMLFilePath);
            // The database-to-XML refresh is skipped in demo mode and when the collection page is
            // shown. Otherwise a null merge result aborts before any conversion takes place.
            if (!Common.IsPcecgDemo && !Common.IsShowCollectionPage)
            {
                examInformation = mergeFiles.UpdateDbToXml(examInformation, AutoMatch.MATCH_TYPE.straitForward);
                if (examInformation != null)
                {
                    examInformation.SaveXMLFile();
                }
                else
                {
                    ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("UpdateInfoFail", "加载XML失败"));
                    return;
                }
            }
            // Example: ARC "C:\Exam\a.arc" gives "C:\Exam\recTemp"; CreateDirectory does nothing
            // if the folder already exists.
            string strAnalysisFileDirectoryName = Path.GetDirectoryName(strARCFilePath) + "\\recTemp";
            Directory.CreateDirectory(strAnalysisFileDirectoryName);

            // The progress window handle travels as text; call ShowProgress before this if the
            // conversion should report progress.
            string phandle = null == progressBar ? "0" : progressBar.Handle.ToString();
            int iRet = HolterTransformerDll.ConvertIXSANIXAchieveFileToAnalysisFile(strARCFilePath, strXMLFilePath, strAnalysisFileDirectoryName, phandle);
            // Only a return value of 0 counts as success; any other value shows the conversion
            // error.
            if (0 == iRet)
            {
                // These must be stored before the launch because CompleteDiagnose, CompletePrint
                // and CloseUpload later read them to know which exam to update.
                m_strXMLPath = strXMLFilePath;
                m_strARCPath = strARCFilePath;
                m_strExamID = strExamId;

                if (!string.IsNullOrEmpty(strExamId) && !Common.IsPcecgDemo && !Common.IsShowCollectionPage)
                {
                    AcSystemSetting.GetInstance().InsertOperateRecord(strExamId, IXSANIXDataCenter.Default.User, "", "EXAM_READING_HISTORY");
                }

                // Cleared on each launch so a status change pending from an earlier exam does not
                // carry into this one.
                bNeedChangePriorityToNormal = false;

                string strParam = "-r " + GenerateXMLPara(examInformation, strARCFilePath, strXMLFilePath, strAnalysisFileDirectoryName, bJustCreateDicomButNotShow, strDestDICOMFilePath);
                Process process = new Process();
                ProcessStartInfo processStart = new ProcessStartInfo("IXSANIXHolter.exe", strParam);
                process.StartInfo = processStart;
                process.Start();
                m_objHolterProcess = process;

                // In DICOM-only mode the call waits up to 20 s, kills a viewer that is still
                // running, and ignores Kill failures such as a process that exits between the
                // check and the kill.
                if (bJustCreateDicomButNotShow)
                {
                    m_objHolterProcess.WaitForExit(20000);
                    if (!m_objHolterProcess.WaitForExit(1))
                    {
                        try
                        {
                            m_objHolterProcess.Kill();
                        }
                        catch
                        { }
                    }

                    // Removes the converted files but not subfolders, so the recTemp folder itself
                    // remains for the next conversion.
                    DirectoryInfo dirInfo = new DirectoryInfo(strAnalysisFileDirectoryName);
                    // 列出目录中的所有文件项
                    foreach (FileSystemInfo fileInfo in dirInfo.GetFileSystemInfos())
                    {
                        // 如果不是文件夹
                        if (!(fileInfo is DirectoryInfo))
                        {
                            File.Delete(fileInfo.FullName);
                        }
                    }
                }
            }
            else
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("FileTranfomerError", "文件转换失败"));
            }
        }

        /// <summary>
        /// Creates a new progress window on each call and keeps it in progressBar, whose handle
        /// ExecuteHolterExe passes to the converter.
        /// </summary>
        public static void ShowProgress(string strPatientName)
        {
            progressBar = new MarqueProgressBar();
            progressBar.SetWindowTitle(strPatientName);
            if (ProgressParentWindow != null)
            {
                progressBar.Show(ProgressParentWindow);
            }
            else
            {
                progressBar.Show();
            }

            progressBar.BringToFront();
            progressBar.TopLevel = true;
            progressBar.Refresh();
        }

        public static void HideProgress()
        {
            // Disposes and nulls the window so the next conversion passes "0" instead of a handle
            // to a destroyed window.
            if (progressBar != null)
            {
                progressBar.Dispose();
                progressBar = null;
            }
        }

        // 诊断完成操作
        public static void CompleteDiagnose()
        {
            // The ".end" file beside the ARC file gates saving; it is absent in demo mode or once
            // a successful upload has removed it.
            if (Common.IsPcecgDemo || !IsEndFileExist(m_strARCPath))
                return;

            // Stamps the reporter and report time into the XML file first; the reload below then
            // sees those values.
            UpdateXML();

            // Asks UploadFile to set the record status to "R" as part of this save.
            bNeedChangePriorityToNormal = true;

            IXSANIX.Core.Scan.ExamInformation xmlExamInfo = new IXSANIX.Core.Scan.ExamInformation();
            xmlExamInfo.LoadXMLFile(m_strXMLPath);

            //保存诊断历史记录表
            string diagReporter = xmlExamInfo.Reporter;
            // Falls back to the current user and the current time when the XML has no reporter or
            // report time, so the history row always gets both.
            if (string.IsNullOrEmpty(diagReporter))
            {
                diagReporter = IXSANIXDataCenter.Default.User;
            }
            DateTime? diagReportDateTime = xmlExamInfo.ReportDateTime;
            if (!diagReportDateTime.HasValue)
            {
                diagReportDateTime = DateTime.Now;
            }

            AcUcSearch.GetacUcSearchInstance().saveDiagnoseHis(m_strExamID, diagReportDateTime.Value.ToString("yyyy-MM-dd HH:mm:ss"), diagReporter, xmlExamInfo.DiagResult);

            SystemSetting mySystemSetting = new SystemSetting();
            DicomWorkList dicomWorkList = new DicomWorkList();
            // The DICOM file is queued for storage only when both DICOM settings are "1" and the
            // work list enables diagnose storage; UploadFile sends the file and then clears the
            // path.
            if ((mySystemSetting.IsDICOMOutputWhenDiagnose == "1") && (mySystemSetting.DicomReportType == "1") && dicomWorkList.diagnoseStore)
            {
                Common.StoreDicomPath = m_strDICOMOutputPath;
            }
            else
            {
                Common.StoreDicomPath = "";
            }
            if (!UploadFile(xmlExamInfo))
            {
                ErrorProcessing.ProcessError(MultiLanguageSet.GetString("UploadFailed", "  数据保存失败！"), "Exam No.:" + m_strExamID + "  \r\n" + m_strXMLPath + "  \r\n" + m_strARCPath);
            }

            else
            {
                // With background upload mode "1" no diagnosing status is saved here. Otherwise
                // the status is "2", or "3" when the user holds the diagnose right for the
                // performed department, and "3" also inserts a message whose priority defaults to
                // "R".
                if (IXSANIXDataCenter.Default.SystemSetting.BackgroundUploadMode != "1")
                {
                    string statusStr = "2";
                    if (IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, xmlExamInfo.PerformedDept, IXSANIXDataCenter.RightDetail.Diagnose))
                    {
                        statusStr = "3";
                    }
                    AcDiagnosing.GetAcDiagnosing().SaveDiagnosingItem(m_strExamID, statusStr);

                    if (statusStr == "3")
                    {
                        int msgType = 3;
                        AcInstantMessage.getAcInstantMessageInstance().InsertDiagnosisMessage(m_strExamID, xmlExamInfo.Priority == null ? "R" : xmlExamInfo.Priority, msgType);
                    }
                }
            }

            // Search views are refreshed whether or not the upload succeeded.
            UcSearchRetrieve.InvokingEvent();
            UcSearchRegister.InvokingEvent();
        }

        //当诊断重写时
        public static void ConclusionChanged()
        {
            // 把诊断状态修改为诊断结束
            AcRgExam.GetAcRgExam().UpdateExamInfoStatus(m_strExamID, true);
        }

        // 打印完成后 操作
        public static void CompletePrint()
        {
            // Marks the current exam as printed, sets status "R" when ChangeStatus is "0", and
            // logs print history outside demo mode. Any exception is written to the error log and
            // not rethrown.
            try
            {
                AcDiagnosing.GetAcDiagnosing().SavePrintedFlag(m_strExamID);

                SystemSetting oSystemSetting = new SystemSetting();
                if (oSystemSetting.ChangeStatus == "0")
                {
                    AcUcSearch.GetacUcSearchInstance().UpdateRecordStatus("R", m_strExamID);
                }

                if (!Common.IsPcecgDemo)
                {
                    AcSystemSetting.GetInstance().InsertOperateRecord(m_strExamID, IXSANIXDataCenter.Default.User, "", "EXAM_PRINT_HISTORY");
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.GetType().FullName + ex.Message + ex.StackTrace);
                return;
            }
        }


        // 诊断关闭 操作
        public static void CloseUpload()
        {
            // Skipped in demo mode, in DICOM-only mode, and when no ".end" file exists, so a
            // session that was already uploaded is not saved twice.
            if (Common.IsPcecgDemo ||
                 bJustCreateDicomButNotShow ||
                 !IsEndFileExist(m_strARCPath)
                 )
                return;

            IXSANIX.Core.Scan.ExamInformation xmlExamInfo = new IXSANIX.Core.Scan.ExamInformation();
            xmlExamInfo.LoadXMLFile(m_strXMLPath);

            AcUcServerConfig oAcUcServerConfig = AcUcServerConfig.GetInstance();
            // Reporter and technician names are turned into user IDs from the trimmed name. A
            // missing user is created, and its role is deleted then inserted, with 2 for the
            // reporter and 1 for the technician; the IDs are set on the in-memory exam before
            // UpdateXmlToDb.
            if (!string.IsNullOrEmpty(xmlExamInfo.ReporterName))
            {
                string userID = PatientInformation.GenerateUserID(xmlExamInfo.ReporterName.Trim());
                xmlExamInfo.Reporter = userID;

                if (oAcUcServerConfig.GetUserTableByUserID(userID).Rows.Count == 0)
                {
                    TextBoxCrypto textboxCrypto = new TextBoxCrypto();
                    byte[] strNullBytes = new byte[0];
                    oAcUcServerConfig.InsertUser(userID, textboxCrypto.TextEncrypt, xmlExamInfo.ReporterName, xmlExamInfo.PerformedDept, "0", DateTime.Now, strNullBytes);
                    oAcUcServerConfig.DeleteRoleOfUser(userID, 2);
                    oAcUcServerConfig.InsertRoleOfUser(userID, 2);
                }
            }
            if (!string.IsNullOrEmpty(xmlExamInfo.TechnicianName))
            {
                string userID = PatientInformation.GenerateUserID(xmlExamInfo.TechnicianName.Trim());
                xmlExamInfo.Technician = userID;

                if (oAcUcServerConfig.GetUserTableByUserID(userID).Rows.Count == 0)
                {
                    TextBoxCrypto textboxCrypto = new TextBoxCrypto();
                    byte[] strNullBytes = new byte[0];
                    oAcUcServerConfig.InsertUser(userID, textboxCrypto.TextEncrypt, xmlExamInfo.TechnicianName, xmlExamInfo.PerformedDept, "0", DateTime.Now, strNullBytes);
                    oAcUcServerConfig.DeleteRoleOfUser(userID, 1);
                    oAcUcServerConfig.InsertRoleOfUser(userID, 1);
                }
            }

            if (!string.IsNullOrEmpty(xmlExamInfo.RequestDept))
            {
                AcServerConfigBaseSetting.GetAcServerConfigBaseSetting().InsertReqDept(xmlExamInfo.RequestDept);
            }

            MergeFiles mergeFiles = new MergeFiles();
            // A failed merge only shows an error; the upload below still runs.
            AutoMatch.MATCH_CODE result = mergeFiles.UpdateXmlToDb(xmlExamInfo);

            if (result != AutoMatch.MATCH_CODE.OK)
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("UpdateInfoFail", "更新数据库信息失败！"));
            }

            // The upload result decides below whether the exam folder may be removed.
            bool bUploaded = UploadFile(xmlExamInfo);

            // Views refresh before the folder is removed, whether or not the upload succeeded.
            UcSearchRetrieve.InvokingEvent();

            UcSearchRetrieve.InvokingRefreshPatientDataEvent();
            UcSearchRegister.InvokingEvent();

            // Deletes the whole folder that holds the XML, recursively, after a successful upload.
            // Failures are ignored.
            try
            {
                FileInfo xmlf = new FileInfo(m_strXMLPath);
                DirectoryInfo di = xmlf.Directory;
                // The whole folder holding the XML, including the ARC and any reports, is kept
                // unless the upload reported success.
                if (bUploaded && di.Exists)
                {
                    di.Delete(true);
                }
            }
            catch { }

        }

        public static void CloseHolter()
        {
            // Kills only a viewer that has not yet exited; with no process started, nothing
            // happens.
            if (IsHolterRunning)
            {
                m_objHolterProcess.Kill();
            }
        }


        /// <summary>
        /// Writes the exam results into the exam master record, optionally sends the queued DICOM
        /// file, then uploads the XML, ARC and saved report files. It returns true only when the
        /// local file upload returns 0, so for any database type other than "Local" it returns
        /// false.
        /// </summary>
        private static bool UploadFile(IXSANIX.Core.Scan.ExamInformation examInfo)
        {
            bool bRet = false;

            try
            {
                if (examInfo != null)
                {
                    AcUcSearch acUcSearch = AcUcSearch.GetacUcSearchInstance();
                    // For a printed exam with ChangeStatus "0", status "R" is set here and the
                    // pending flag is cleared, so the block below does not set it a second time.
                    if (examInfo.PrintStatus == "PRINTED")
                    {
                        acUcSearch.UpdatePrintStatus(m_strExamID);
                        SystemSetting oSystemSetting = new SystemSetting();
                        if (oSystemSetting.ChangeStatus == "0")
                        {
                            acUcSearch.UpdateRecordStatus("R", m_strExamID);

                            bNeedChangePriorityToNormal = false;
                        }
                    }

                    if (bNeedChangePriorityToNormal)
                    {
                        acUcSearch.UpdateRecordStatus("R", m_strExamID);

                        bNeedChangePriorityToNormal = false;
                    }

                    // A null conclusion becomes an empty string before it goes into the parameter
                    // table.
                    if (examInfo.DiagConclusion == null)
                    {
                        examInfo.DiagConclusion = "";
                    }

                    //诊断医生 声明日期时间 诊断状态
                    AcDiagnosing.GetAcDiagnosing().UpdateModifyStatus("CHANGED", m_strExamID);

                    // Each row is a parameter name and its value for XmlToExam_master; a result of
                    // 0 or less aborts the upload and returns false.
                    DataTable tb = Common.GetDataTable();
                    string temp = "";
                    // The ":" in a custom .NET format is the culture's time separator, so a
                    // culture using "." would give "HH.mm.ss"; the Replace turns it back into
                    // "HH:mm:ss". A missing time becomes a null value, not an empty string.
                    if (examInfo.ReportDateTime != null)
                        temp = ((DateTime)examInfo.ReportDateTime).ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':');
                    tb.Rows.Add("@report_date_time", temp == "" ? null : temp);
                    tb.Rows.Add("@reporter", examInfo.Reporter);
                    tb.Rows.Add("@severity", examInfo.SeverityCode);
                    tb.Rows.Add("@diag_result", examInfo.DiagResult);
                    tb.Rows.Add("@diag_conclusion", examInfo.DiagConclusion);
                    tb.Rows.Add("@heart_rate", examInfo.HeartRate);
                    tb.Rows.Add("@p_duration", examInfo.PInt);
                    tb.Rows.Add("@pr_interval", examInfo.PRInt);
                    tb.Rows.Add("@qrs_duration", examInfo.QRSInt);
                    tb.Rows.Add("@qt_interval", examInfo.QTInt);
                    tb.Rows.Add("@qtc_interval", examInfo.QTCInt);
                    tb.Rows.Add("@p_axis", examInfo.PAxis);
                    tb.Rows.Add("@qrs_axis", examInfo.QRSAxis);
                    tb.Rows.Add("@t_axis", examInfo.TAxis);
                    tb.Rows.Add("@reason_statements", examInfo.Reason_statements);
                    tb.Rows.Add("@consultation_status", "NONCONSULT");
                    tb.Rows.Add("@diagsync_status", "UNSYNCHRONIZED");
                    tb.Rows.Add("@sv1", examInfo.SV1);
                    tb.Rows.Add("@sv2", examInfo.SV2);
                    tb.Rows.Add("@rv5", examInfo.RV5);
                    tb.Rows.Add("@rv6", examInfo.RV6);
                    tb.Rows.Add("@exam_id", m_strExamID);
                    tb.Rows.Add("@pacemake", examInfo.Pacemake);

                    if (acUcSearch.XmlToExam_master(false, m_strExamID, DateTime.Now, examInfo.Reporter,
                                                    examInfo.DiagResult, tb) <= 0)
                    {
                        ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("UpdateInfoFail", "  更新数据库信息失败！"));
                        return false;
                    }

                    // A missing DICOM file shows an error but does not stop the upload, and the
                    // path stays set in that case.
                    if ((!String.IsNullOrEmpty(Common.StoreDicomPath)))
                    {
                        if (File.Exists(Common.StoreDicomPath))
                        {
                            Common.StoreDicom(Common.StoreDicomPath, 2);
                            Common.StoreDicomPath = "";
                        }
                        else
                        {
                            ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SendDicomFail", "  发送DICOM文件失败！"));
                        }
                    }

                    // Uploaded files are the XML, the ARC, and every pdf, jpg and bmp in the ARC
                    // file's folder.
                    DirectoryInfo directoryInfo = new DirectoryInfo(Path.GetDirectoryName(m_strARCPath));
                    List<string> fileNames = new List<string>();
                    fileNames.AddRange(new string[] { m_strXMLPath, m_strARCPath });
                    AddSavedReportPath(directoryInfo, ref fileNames);

                    List<string> UploadedFilePaths = null;
                    if (IXSANIX.Core.Data.DbType.GetDbType() == "Local")
                    {
                        bRet = new AccessFile.AccessFile().UploadFiles(m_strExamID,
                            fileNames, out UploadedFilePaths) == 0;

                        // Removing the ".end" marker after success makes later CompleteDiagnose
                        // and CloseUpload calls return early for this exam.
                        if (bRet)
                        {
                            DeleteEndFile(m_strARCPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any exception the error is logged and the ".end" marker is removed when the
                // ARC still exists. The method returns whatever bRet held, which is false unless
                // the upload had already succeeded.
                ErrorProcessing.WriteErrorLog(ex.ToString());
                if (!string.IsNullOrEmpty(m_strARCPath))
                {
                    if (File.Exists(m_strARCPath))
                    {
                        DeleteEndFile(m_strARCPath);
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// Removes the ".end" marker for the given ARC path; empty paths, paths with no '.' and
        /// delete failures are ignored.
        /// </summary>
        private static void DeleteEndFile(string strARCFilePath)
        {
            if (string.IsNullOrEmpty(strARCFilePath)
              || !strARCFilePath.Contains('.'))
            {
                return;
            }

            string strEndFilePath = GetEndFilePath(strARCFilePath);

            if (string.IsNullOrEmpty(strEndFilePath))
            {
                return;
            }

            if (File.Exists(strEndFilePath))
            { 
                try
                {
                    File.Delete(strEndFilePath);
                }
                catch { }
            }
        }

        /// <summary>
        /// Replaces everything from the last '.' in the whole path with ".end", so "C:\Exam\a.arc"
        /// gives "C:\Exam\a.end". It returns null for an empty path or a path with no '.'.
        /// </summary>
        private static string GetEndFilePath(string strARCFilePath)
        {
            if (string.IsNullOrEmpty(strARCFilePath)
             || !strARCFilePath.Contains('.'))
            {
                return null;
            }
            string strEndFilePath = strARCFilePath.Substring(0, strARCFilePath.LastIndexOf('.')) + ".end";
            return strEndFilePath;
        }

        /// <summary>
        /// False when no marker path can be derived or when the file is missing.
        /// </summary>
        private static bool IsEndFileExist(string strARCFilePath)
        {
            string strEndFilePath = GetEndFilePath(strARCFilePath);
            if (string.IsNullOrEmpty(strEndFilePath))
            {
                return false;
            }

            return File.Exists(strEndFilePath);
        }

        /// <summary>
        /// Appends the full paths of pdf, jpg and bmp files in the top folder only, in that order;
        /// an empty folder adds nothing.
        /// </summary>
        private static void AddSavedReportPath(DirectoryInfo dir, ref List<string> fileNames)
        {
            FileInfo[] pdfSavedReport = dir.GetFiles("*.pdf");
            if (pdfSavedReport.Length != 0)
            {
                foreach (FileInfo pdfFile in pdfSavedReport)
                {
                    fileNames.Add(pdfFile.FullName);
                }
            }

            FileInfo[] jpgSavedReport = dir.GetFiles("*.jpg");
            if (jpgSavedReport.Length != 0)
            {
                foreach (FileInfo jpgFile in jpgSavedReport)
                {
                    fileNames.Add(jpgFile.FullName);
                }
            }

            FileInfo[] bmpSavedReport = dir.GetFiles("*.bmp");
            if (bmpSavedReport.Length != 0)
            {
                foreach (FileInfo bmpFile in bmpSavedReport)
                {
                    fileNames.Add(bmpFile.FullName);
                }
            }
        }


        /// <summary>
        /// Updates reporter, report time and age unit in the XML file at m_strXMLPath and saves it
        /// back, so CompleteDiagnose must not reload before this runs.
        /// </summary>
        private static void UpdateXML()
        {
            IXSANIX.Core.Scan.ExamInformation xmlExamInfo = new IXSANIX.Core.Scan.ExamInformation();
            xmlExamInfo.LoadXMLFile(m_strXMLPath);

            // For user "ECG" the reporter already in the XML is kept; any other user becomes the
            // reporter through UserAndSignInfo.
            if (IXSANIXDataCenter.Default.User == "ECG")
            {
                if (!string.IsNullOrEmpty(xmlExamInfo.Reporter))
                {//当无诊断权限时，使用报告医生作为诊断医生
                    xmlExamInfo.Reporter = xmlExamInfo.Reporter;
                    xmlExamInfo.ReporterName = xmlExamInfo.ReporterName;
                }
            }
            else
            {
                UserAndSignInfo oUserAndSignInfo = new UserAndSignInfo(xmlExamInfo);
                xmlExamInfo.ReporterName = oUserAndSignInfo.GetUserName();
                xmlExamInfo.Reporter = oUserAndSignInfo.GetUserID();
            }
            xmlExamInfo.ReportDateTime = DateTime.Now;

            // When Age renders as empty text, the unit is set to "Y".
            if (String.IsNullOrEmpty(xmlExamInfo.Age.ToString()))
            {
                xmlExamInfo.AgeUnit = "Y";
            }

            xmlExamInfo.SaveXMLFile();
        }
    }
}
