/*
 * Runs a worklist query against a DICOM server and returns the matching patient records as an
 * ArrayList. GetPatients asks for every match, while AutoGetPatients caps the count from a
 * setting; both delegate to GetPatientsFromDicomServer. That method builds user.xml from model.xml
 * in the DicomXmlFile folder beside the running executable, writes the query keys into it, runs
 * the query, then reads results back from the same user.xml, so these steps must run in that
 * order. Failures come back as an empty list plus a localized text in msg, not as exceptions.
 */
using System;
using System.Collections;
using System.Data;
using System.Configuration;

using IXSANIX.Core.Error;


namespace IXSANIX.Core.UI
{
    /// <summary>
    /// DicomWorklist导出类文件
    /// </summary>
    public class DicomWorklistExport
    {
        /// <summary>
        /// 获取病人基本信息
        /// </summary>
        public ArrayList GetPatients(string[] strParas, uint opPort, out string msg)
        {
            msg = "";
            // A count of -1 makes GetPatientsFromDicomServer ask the result reader for the full
            // patient count.
            return GetPatientsFromDicomServer(strParas, opPort, out msg, -1);           
        }

        /// <summary>
        /// 获取病人基本信息
        /// </summary>
        public ArrayList AutoGetPatients(string[] strParas, uint opPort, out string msg)
        {
            msg = "";
            ArrayList arrPatList = new ArrayList();
            int maxcount = 0;
            // An empty or missing downloadmaxcount leaves maxcount at 0, so no query runs and an
            // empty list returns with msg still empty. A non-numeric value makes Convert.ToInt32
            // throw.
            if (!String.IsNullOrEmpty(IXSANIX.Core.UI.Setting.DicomWorkList.Default.downloadmaxcount))
            {
                maxcount = Convert.ToInt32(IXSANIX.Core.UI.Setting.DicomWorkList.Default.downloadmaxcount);
            }
            // For example, a setting of "50" queries and reads at most 50 records; "0" or "-5"
            // skips the server entirely.
            if (maxcount > 0)
            {
                return GetPatientsFromDicomServer(strParas, opPort, out msg, maxcount);
            }
            else
            {
                return new ArrayList();
            }
        }

        #region 从DicomServer获取病人基本信息
        /// <summary>
        /// strParas must hold at least 18 entries: index 0 and indices 1–2 go to the query call,
        /// while 3–11 and 14–17 become query keys. Indices 12 and 13 are never read here.
        /// </summary>
        public ArrayList GetPatientsFromDicomServer(string[] strParas, uint opPort, out string msg, int count)
        {
            msg = "";
            DicomWorkListDll dll = new DicomWorkListDll();
            string strModelXMlPath = GetModelXmlPath();
            string strUserXMlPath = GetUserXmlPath();
            // The result codes are compared against DicomResult.DICOM_RES_OK; any other value
            // stops the method before any key is set.
            int res = dll.CreateUserXMLviaModelXMLEx(strModelXMlPath, strUserXMlPath);
            if (res != (int)DicomResult.DICOM_RES_OK)
            {
                msg = GetDicomError(res);
                return new ArrayList();
            }
            if (res == (int)DicomResult.DICOM_RES_OK)
            {
                // Each key is written into user.xml, so user.xml must already exist before these
                // calls.
                dll.InitQueryKeyListEx(strUserXMlPath, "DCM_PatientID", strParas[3]);
                dll.InitQueryKeyListEx(strUserXMlPath, "DCM_PatientName", strParas[4]);
                dll.InitQueryKeyListEx(strUserXMlPath, "DCM_PatientSex", strParas[5]);
                dll.InitQueryKeyListEx(strUserXMlPath, "DCM_AccessionNumber", strParas[6]);
                dll.InitQueryKeyListEx(strUserXMlPath, "DCM_PatientBirthDate", strParas[7]);
                dll.InitQueryKeyListEx(strUserXMlPath, "DCM_ScheduledProcedureStepStartDate", strParas[8]);
                dll.InitQueryKeyListEx(strUserXMlPath, "DCM_Modality", strParas[9]);
                dll.InitQueryKeyListEx(strUserXMlPath, "DCM_PatientInstitutionResidence", strParas[10]);
                dll.InitQueryKeyListEx(strUserXMlPath, "DCM_Physician", strParas[11]);
                dll.InitQueryKeyListEx(strUserXMlPath, "DCM_AdmissionID", strParas[14]);
                dll.InitQueryKeyListEx(strUserXMlPath, "DCM_RequestedProcedureID", strParas[15]);
                dll.InitQueryKeyListEx(strUserXMlPath, "DCM_ScheduledStationAETitle", strParas[16]);
                dll.InitQueryKeyListEx(strUserXMlPath, "DCM_ScheduledProcedureStepLocation", strParas[17]);
            }
            res = dll.DoWorklistQueryEx(strUserXMlPath, strParas[0], opPort, strParas[1], strParas[2]);
            if (res != (int)DicomResult.DICOM_RES_OK)
            {
                msg = GetDicomError(res);
                return new ArrayList();
            }
            DicomResultReader resultDll = new DicomResultReader();
            // A negative count means no limit: the reader is first asked how many patients
            // user.xml holds.
            if (count < 0)
            {
                count = resultDll.GetPatientCount(strUserXMlPath);
            }
            ArrayList arrPatList = resultDll.GetPatients(strUserXMlPath, count);
            // An empty result is not treated as a query failure; the list is still returned, and
            // msg only suggests checking the patient ID.
            if (arrPatList.Count == 0)
            {
                string t1 = MultiLanguageLibrary.MultiLanguageSet.GetString("Retrive", "提取");
                string t2 = MultiLanguageLibrary.MultiLanguageSet.GetString("Failed001", "失败");
                string t3 = MultiLanguageLibrary.MultiLanguageSet.GetString("PleaseCheck", "请检查");
                string t4 = MultiLanguageLibrary.MultiLanguageSet.GetString("PatientID", "病人ID");
                msg = t1 + t2 + "," + t3 + t4;
            }
            return arrPatList;
        }

        /// <summary>
        /// 返回Dicom提取操作错误原因
        /// </summary>
        /// <param name="result">结果值</param>
        /// <returns>结果值文字表示</returns>
        private string GetDicomError(int result)
        {
            // Only these five codes are logged; any other non-OK code is not logged, yet the same
            // message is returned.
            switch (result)
            {
                case (int)DicomResult.DICOM_RES_ERROR_LOAD_XML:
                    ErrorProcessing.WriteInformationLog("Load xml failed!");
                    break;
                case (int)DicomResult.DICOM_RES_ERROR_EMPTY_XML:
                    ErrorProcessing.WriteInformationLog("XML file is empty!");
                    break;
                case (int)DicomResult.DICOM_RES_ERROR_ASC_FAILED:
                    ErrorProcessing.WriteInformationLog("ASC connected failed!");
                    break;
                case (int)DicomResult.DICOM_RES_ERROR_LINK_FAILED:
                    ErrorProcessing.WriteInformationLog("C-FIND error! Check the Dicom connnect!");
                    break;
                case (int)DicomResult.DICOM_RES_ERROR_NET_ERROR:
                    ErrorProcessing.WriteInformationLog("Net break error!");
                    break;
            }
            // The returned text does not depend on the code, so callers cannot tell failure kinds
            // apart from msg alone.
            string t1 = MultiLanguageLibrary.MultiLanguageSet.GetString("Retrive", "提取");
            string t2 = MultiLanguageLibrary.MultiLanguageSet.GetString("Failed001", "失败");
            string t3 = MultiLanguageLibrary.MultiLanguageSet.GetString("CheckDicomWorklistSetting", "请检查DicomWorklist设置");
            return t1 + t2 + "," + t3;
        }

        /// <summary>
        /// 获取model文件路径
        /// </summary>
        /// <returns>model完整路径</returns>
        private string GetModelXmlPath()
        {
            string strPath = GetDicomXmlFilePath();
            return strPath + "model.xml";
        }

        /// <summary>
        /// 获取user文件路径
        /// </summary>
        /// <returns>user完整路径</returns>
        private string GetUserXmlPath()
        {
            string strPath = GetDicomXmlFilePath();
            return strPath + "user.xml";
        }

        private string GetDicomXmlFilePath()
        {
            string strPath;
            // The folder comes from the process's main executable, not from this assembly's
            // location, so a different host process changes where the XML files are looked for.
            strPath = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            int nEnd = strPath.LastIndexOf('\\');
            // Remove(nEnd + 1) keeps the trailing backslash. For C:\App\ixsanix.exe this gives
            // C:\App\DicomXmlFile\, and model.xml or user.xml is appended directly.
            strPath = strPath.Remove(nEnd + 1) + @"DicomXmlFile\";
            return strPath;
        }
        #endregion
    }
}
