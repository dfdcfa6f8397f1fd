/*
 * Converts a stored DAT110 recording and its companion XML into SCP, DICOM (plain or with an
 * embedded PDF report), FDA-style XML or a rewritten DAT, by calling native converter entry
 * points, and builds export file names from patient and exam columns chosen in settings. The
 * export methods look up the recording's media info, download the DAT and XML to temporary files
 * named by GetFileName, and pick an output path for each requested type. They then call
 * ConvertFromDAT110, which dispatches to the P/Invoke wrappers, and finally delete the temporary
 * files. The constructor turns the five configured name parts into column names once and stores
 * them in fileNameSetting, which every GetFileName call then reads. The systemSetting field is
 * read at call time for the date format, the ID column choice and the DICOM report mode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using System.Data;
using IXSANIX.Core.Error;
using System.Runtime.InteropServices;
using System.IO;
using IXSANIX.Core.CommonSettings;
using MultiLanguageLibrary;
using IXSANIX.Core.Skin;
using IXSANIX.Core.Scan;

namespace IXSANIX.Core.UI
{
    public class FileTransformerOutput
    {
        /// <summary>
        /// Created when the type is first used, so its constructor reads the naming settings then.
        /// The column mapping in fileNameSetting stays fixed for the life of this shared instance.
        /// </summary>
        private static FileTransformerOutput defaultInstance = new FileTransformerOutput();
        /// <summary>
        /// Shared settings object. It is read by getColumnName (IDTypeFromECG), GetFileName
        /// (DateSetting) and the export loops (DicomReportType), so the constructor assigns it
        /// before it calls getColumnName.
        /// </summary>
        private SystemSetting systemSetting; //from监听配置[对象]
        /// <summary>
        /// Serves both as the outputType label for a DAT rewrite in ConvertFromDAT110 and as the
        /// media type passed to GetMediaInfo when locating the stored recording.
        /// </summary>
        private const string NewDataFileType = "DAT";   //新数据压缩格式配置

        /// <summary>
        /// All five native imports use Cdecl and marshal each path as a platform-width string. Each
        /// returns a uint status where 0 means success. The last argument is the encrypted text
        /// that the public wrappers build.
        /// </summary>
        [DllImport("Transformer.dll", EntryPoint = "ConvertSCPFromDAT110", CallingConvention = CallingConvention.Cdecl)]
        static extern uint ConvertSCPFromDAT110Native(
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpDestSCPFileName,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpSrcDAT110FileName,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpSrcXmlFileName,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpAdjustmentInfo,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string strEncryptText);

        [DllImport("Transformer.dll", EntryPoint = "ConvertDicomFromDAT110", CallingConvention = CallingConvention.Cdecl)]
        static extern uint ConvertDicomFromDAT110Native(
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpDestDicomFileName,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpSrcDAT110FileName,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpSrcXmlFileName,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpAdjustmentInfo,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string strEncryptText);

        /// <summary>
        /// Unlike the other converters, this one takes the PDF path second, ahead of the source DAT
        /// path.
        /// </summary>
        [DllImport("Transformer.dll", EntryPoint = "ConvertEncapsulatedPDFDicomFromDAT110", CallingConvention = CallingConvention.Cdecl)]
        static extern uint ConvertEncapsulatedPDFDicomFromDAT110Native(
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpDestDicomFileName,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpEncapsulatedPDFFileName,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpSrcDAT110FileName,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpSrcXmlFileName,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpAdjustmentInfo,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string strEncryptText);

        [DllImport("Transformer.dll", EntryPoint = "ConvertXmlFDAFromDAT110", CallingConvention = CallingConvention.Cdecl)]
        static extern uint ConvertXmlFDAFromDAT110Native(
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpDestXmlFDAFileName,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpSrcDAT110FileName,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpSrcXmlFileName,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpAdjustmentInfo,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string strEncryptText);

        /// <summary>
        /// The argument order differs from the converters: source DAT, source XML, then the
        /// destination DAT.
        /// </summary>
        [DllImport("Transformer.dll", EntryPoint = "UpdateXMLToDAT110", CallingConvention = CallingConvention.Cdecl)]
        static extern uint UpdateXMLToDAT110Native(
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpDAT110SrcFileName,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpXmlSrcFileName,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpDAT110DestFileName, 
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string lpAdjustmentInfo,
            [In, Out, MarshalAs(UnmanagedType.LPTStr)]string strEncryptText);

        /// <summary>
        /// 文件命名规则各项对应的列名
        /// </summary>
        private string[] fileNameSetting=new string[5];
        
        public FileTransformerOutput()
        {
            try
            {
                // A failure to build the settings object is logged with a localized message and is
                // not rethrown.
                systemSetting = new SystemSetting();
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(MultiLanguageSet.GetString("NotExistIni", "ini格式配置文件不存在！") + System.Environment.NewLine + ex.Message);
            }
            
            // Slots A to E keep their order, and that order becomes the order of parts in the
            // built file name. For example, FileNameA "2" and FileNameB "1" give patient_name
            // followed by exam_date_time.
            fileNameSetting[0] =getColumnName(systemSetting.FileNameA);
            fileNameSetting[1] =getColumnName(systemSetting.FileNameB);
            fileNameSetting[2] =getColumnName(systemSetting.FileNameC);
            fileNameSetting[3] =getColumnName(systemSetting.FileNameD);
            fileNameSetting[4] =getColumnName(systemSetting.FileNameE);
        }

        #region  DatConvert
        #region  Transformer.dll接口
   
        /// <summary>
        /// Shared instance for callers that do not construct their own; it is built once with the
        /// settings present at type initialization.
        /// </summary>
        public static FileTransformerOutput Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// 将110Dat转换为SCP文件
        /// </summary>
        /// <param name="lpDestSCPFileName">输出SCP文件的全路径</param>
        /// <param name="lpSrcDAT110FileName">输入110Dat文件的全路径</param>
        /// <param name="lpSrcXmlFileName">输入Dat文件配置的xml文件名全路径</param>
        /// <param name="lpAdjustmentInfo">目前无用</param>
        /// <returns>
        /// 0  成功
        /// 20600 数据长度超限
        /// </returns>
        public static uint PInvokeConvertSCPFromDAT110(string lpDestSCPFileName, string lpSrcDAT110FileName, string lpSrcXmlFileName, string lpAdjustmentInfo)
        {
            // A fresh encrypted identity string is produced on every call and passed as the extra
            // native argument. Callers of the wrappers only supply paths and the adjustment info.
            string encryptText = RsaEncryptUtil.PublicKeyEncrypt(RsaEncryptUtil.GetRSAIdentityMessage());
            return ConvertSCPFromDAT110Native(lpDestSCPFileName, lpSrcDAT110FileName, lpSrcXmlFileName, lpAdjustmentInfo, encryptText);
        }


        /// <summary>
        /// 将110Dat转换为DICOM文件
        /// </summary>
        /// <param name="lpDestDicomFileName">输出DICOM文件的全路径</param>
        /// <param name="lpSrcDAT110FileName">输入110Dat文件的全路径</param>
        /// <param name="lpSrcXmlFileName">输入Dat文件配置的xml文件名全路径</param>
        /// <param name="lpAdjustmentInfo">目前无用</param>
        /// <returns>
        /// 0  成功
        /// </returns>
        public static uint PInvokeConvertDicomFromDAT110(string lpDestDicomFileName, string lpSrcDAT110FileName, string lpSrcXmlFileName, string lpAdjustmentInfo)
        {
            string encryptText = RsaEncryptUtil.PublicKeyEncrypt(RsaEncryptUtil.GetRSAIdentityMessage());
            return ConvertDicomFromDAT110Native(lpDestDicomFileName, lpSrcDAT110FileName, lpSrcXmlFileName, lpAdjustmentInfo, encryptText);
        }


        /// <summary>
        /// 将110Dat转换为内含PDF的DICOM文件
        /// </summary>
        /// <param name="lpDestDicomFileName">输出DICOM文件的全路径</param>
        /// <param name="lpEncapsulatedPDFFileName">PDF文件全路径</param>
        /// <param name="lpSrcDAT110FileName">输入110Dat文件的全路径</param>
        /// <param name="lpSrcXmlFileName">输入Dat文件配置的xml文件名全路径</param>
        /// <param name="lpAdjustmentInfo">目前无用</param>
        /// <returns>
        /// 0  成功
        /// </returns>
        public static uint PInvokeConvertEncapsulatedPDFDicomFromDAT110(string lpDestDicomFileName, string lpEncapsulatedPDFFileName, string lpSrcDAT110FileName, string lpSrcXmlFileName, string lpAdjustmentInfo)
        {
            string encryptText = RsaEncryptUtil.PublicKeyEncrypt(RsaEncryptUtil.GetRSAIdentityMessage());
            return ConvertEncapsulatedPDFDicomFromDAT110Native(lpDestDicomFileName, 
                lpEncapsulatedPDFFileName, lpSrcDAT110FileName, lpSrcXmlFileName, lpAdjustmentInfo, encryptText);
        }

        /// <summary>
        /// 将110Dat转换为FDA格式的XML
        /// </summary>
        /// <param name="lpDestXmlFDAFileName">输出XML文件的全路径</param>
        /// <param name="lpSrcDAT110FileName">输入110Dat文件的全路径</param>
        /// <param name="lpSrcXmlFileName">输入Dat文件配置的xml文件名全路径</param>
        /// <param name="lpAdjustmentInfo">目前无用</param>
        /// <returns>
        /// 0  成功
        /// </returns>
        public static uint PInvokeConvertXmlFDAFromDAT110(string lpDestXmlFDAFileName, string lpSrcDAT110FileName, string lpSrcXmlFileName, string lpAdjustmentInfo)
        {
            string encryptText = RsaEncryptUtil.PublicKeyEncrypt(RsaEncryptUtil.GetRSAIdentityMessage());
            return ConvertXmlFDAFromDAT110Native(lpDestXmlFDAFileName, lpSrcDAT110FileName, lpSrcXmlFileName, lpAdjustmentInfo, encryptText);
        }

        /// <summary>
        /// 将dat和xml转成dat110
        /// </summary>
        /// <param name="lpDAT110SrcFileName">110Dat文件的全路径</param>
        /// <param name="lpXmlSrcFileName">Xml文件全路径</param>
        /// <param name="lpDAT110DestFileName">输出Dat文件的全路径</param>
        /// <param name="lpAdjustmentInfo">目前无用</param>
        /// <returns>
        /// 0  成功
        /// </returns>
        public static uint PInvokeUpdateXMLToDAT110(string lpDAT110SrcFileName, string lpXmlSrcFileName, string lpDAT110DestFileName, string lpAdjustmentInfo)
        {
            string encryptText = RsaEncryptUtil.PublicKeyEncrypt(RsaEncryptUtil.GetRSAIdentityMessage());
            return UpdateXMLToDAT110Native(lpDAT110SrcFileName, lpXmlSrcFileName, lpDAT110DestFileName, lpAdjustmentInfo, encryptText);
        }
        #endregion
        //DAT文件导出
        public uint ConvertFromDAT110(string localDatFileName, string localXmlFilename, string outputType, string newFileName,string examID)
        {
            uint retVal = 0;
            switch (outputType)
            {
                case "SCP":
                    // Adjustment info is passed as null for every export type.
                    retVal = PInvokeConvertSCPFromDAT110(newFileName, localDatFileName, localXmlFilename, null);
                    
                    // 20600 is the documented data-length-exceeded code. It shows a localized
                    // dialog and returns the code unchanged, so the caller still sees a nonzero
                    // result. Other nonzero SCP codes fall through and are returned without a
                    // dialog.
                    if (retVal == 20600)
                    {
                        ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("NoExport", "数据长度超限，无法导出"), "");
                        return retVal;
                    }
                    break;
                case "DICOM":
                    // DICOM is delegated so that the report-type setting can choose between a
                    // plain DICOM and one that embeds the exam's PDF.
                    retVal = RealConvertDicomFormDAT110(localDatFileName, localXmlFilename, outputType, newFileName, examID);
                    break;
                case "FDA-XML":
                    retVal = PInvokeConvertXmlFDAFromDAT110(newFileName, localDatFileName, localXmlFilename, null);
                    break;
                case NewDataFileType:
                    // Only the DAT rewrite is guarded. Any exception becomes 255, which callers
                    // treat as failure because they compare against 0; exceptions in the other
                    // cases propagate.
                    try
                    {
                        retVal = PInvokeUpdateXMLToDAT110(localDatFileName, localXmlFilename, newFileName, null);
                    }
                    catch
                    {
                        retVal = 255;
                    }
                    break;
            }
            // An outputType that matches no case leaves retVal at 0, which callers count as a
            // success.
            return retVal;
        }
        /// <summary>
        /// 导出DICOM，设置为封装PDF时使用该检查的PDF报告
        /// </summary>
        /// <param name="localDatFileName"></param>
        /// <param name="localXmlFilename"></param>
        /// <param name="outputType"></param>
        /// <param name="newFileName"></param>
        /// <param name="examID"></param>
        /// <returns></returns>
        private uint RealConvertDicomFormDAT110(string localDatFileName, string localXmlFilename, string outputType, string newFileName,string examID)
        {
            uint retVal = 0;
            // Reads a new settings object on each call instead of the systemSetting field. A
            // DicomReportType of "1" selects the PDF-embedding path.
            SystemSetting sysSetting = new SystemSetting();
            if (sysSetting.DicomReportType == "1")
            {   //包含PDF
               string pdfFileName = GetPDFFileName(examID);
               // The PDF path comes from GetPDFFileName, so it uses the same base name as the
               // exports. If that file is absent, 255 is returned and the native converter is not
               // called.
               if (string.IsNullOrEmpty(pdfFileName) || !System.IO.File.Exists(pdfFileName))
               {
                   retVal = 255;
               }
               else
               {
                   retVal = PInvokeConvertEncapsulatedPDFDicomFromDAT110(newFileName, pdfFileName, localDatFileName, localXmlFilename, null);
               }
            }
            else
            {
                retVal = PInvokeConvertDicomFromDAT110(newFileName, localDatFileName, localXmlFilename, null);
            }
            return retVal;
        }

        /// <summary>
        /// Builds a hyphen-joined name from up to five columns of the exam's patient and exam view.
        /// It returns an empty string unless the query yields exactly one row.
        /// </summary>
        public string GetFileName(string examID)
        {
            string filename = "";
            // A slot stays null when its setting is empty, or when its column is missing and is
            // not a name part. string.Join turns a null slot into an empty part.
            string[] temp = new string[5];//最大5项
            DataTable viewPatientinfoExamMaster = AcUcSearch.GetacUcSearchInstance().GetViewPatientinfoExammasterByExamId(examID);
            if (viewPatientinfoExamMaster != null)
            {
                // sex_name is refilled from the sex flag on every row before the lookup, so the sex
                // part always follows the current flag-to-name mapping.
                for (int i = 0; i < viewPatientinfoExamMaster.Rows.Count; i++)
                {
                    viewPatientinfoExamMaster.Rows[i]["sex_name"] = Common.GetSexName(viewPatientinfoExamMaster.Rows[i]["sex"].ToString());
                }
            }
            // Any row count other than one (none or duplicates) leaves filename empty, so the
            // caller gets "".
            if (viewPatientinfoExamMaster != null && viewPatientinfoExamMaster.Rows.Count == 1)
            {
                DataRow stRow = viewPatientinfoExamMaster.Rows[0];
                for (int index = 0; index < fileNameSetting.Length; index++)
                {
                    // Only settings whose column exists in the result table read a value directly.
                    // Otherwise the first and last name fall back to splitting patient_name below.
                    if (!string.IsNullOrEmpty(fileNameSetting[index])
                        && viewPatientinfoExamMaster.Columns.Contains(fileNameSetting[index]))
                    {
                        //日期转换
                        if (fileNameSetting[index] == "exam_date_time")
                        {
                            // A value that does not convert to a date leaves an empty slot instead
                            // of failing the whole name.
                            DateTime? dt = Common.ConvertToDateTime(stRow[fileNameSetting[index]]);
                            if (!dt.HasValue)
                            {
                                temp[index] = "";
                                continue;
                            }
                            // DateSetting picks the field order, and time always follows as HHmmss
                            // after a hyphen. "1" gives month-day-year, "2" gives day-month-year,
                            // and "0" or any other value gives year-month-day.
                            switch (systemSetting.DateSetting)
                            {
                                case "0":
                                    temp[index] = dt.Value.ToString("yyyyMMdd-HHmmss");
                                    break;
                                case "1":
                                    temp[index] = dt.Value.ToString("MMddyyyy-HHmmss");
                                    break;
                                case "2":
                                    temp[index] = dt.Value.ToString("ddMMyyyy-HHmmss");
                                    break;
                                default:
                                    temp[index] = dt.Value.ToString("yyyyMMdd-HHmmss");
                                    break;
                            }
                        }
                        else if (fileNameSetting[index] == "age")
                        {
                            // An empty age becomes "0" and an empty unit becomes "Y" before the
                            // unit is mapped to its display name. So age "45" with a blank unit
                            // yields "45" followed by the name GetAgeUnitName returns for "Y".
                            string tmpAge=stRow["age"].ToString().Trim();
                            if (string.IsNullOrEmpty(tmpAge))
                            {
                                tmpAge = "0";
                            }
                            string tmpUnit = stRow["age_unit"].ToString().Trim();
                            if (string.IsNullOrEmpty(tmpUnit)) {
                                tmpUnit = "Y";
                            }
                            tmpUnit= Common.GetAgeUnitName(tmpUnit);

                            temp[index] =tmpAge+tmpUnit;
                        }
                        else
                        {
                            temp[index] = stRow[fileNameSetting[index]].ToString();
                        }
                    }
                    //解决命名规则字段为空时的问题
                    else if (fileNameSetting[index] == "first_name" || fileNameSetting[index] == "last_name")
                    {
                        string _firstName = string.Empty;
                        string _lastName = string.Empty;
                        string name = stRow["patient_name"].ToString();
                        string[] nameArray;
                        
                        if (name.Contains("^"))
                        {
                            nameArray = name.Split('^');
                        }
                        else {
                            nameArray = name.Split(' ');
                        }

                        if (nameArray!=null&&nameArray.Length > 1)
                        {
                            _firstName = nameArray[1].ToString();
                            _lastName = nameArray[0].ToString();
                        }

                        // A name with a single part has no first name, so first_name becomes empty
                        // and last_name takes the whole name.
                        if (nameArray != null && nameArray.Length == 1)
                        {
                            if (fileNameSetting[index] == "first_name")
                            {
                                temp[index] = "";
                            }
                            else { 
                                temp[index] = nameArray[0];   
                            }
                        }
                        else if (fileNameSetting[index] == "first_name")
                        {
                            temp[index] = _firstName;
                        }
                        else if (fileNameSetting[index] == "last_name")
                        {
                            temp[index] = _lastName;
                        }
                    }
                }

                // Empty slots leave extra hyphens. The join is trimmed, "--" is collapsed in one
                // pass, and the result is trimmed again. For example, {"P1","","NAME","",""} joins
                // to "P1--NAME--", trims to "P1--NAME" and ends as "P1-NAME".
                filename = string.Join("-", temp).Trim('-');
                filename = filename.Replace("--", "-").Trim('-');
            }
            // Any remaining '^' is removed, so a name part "X^Y" ends up as "XY" in the file name.
            return  filename.Replace("^","");
        }
		
		/// <summary>
		/// Makes the name unique within a batch by appending "-1", "-2" and so on to the base name
		/// until it is not in fileNames. It then records the name in the list so later calls see
		/// it. For example, with "P1-NAME" and "P1-NAME-1" already listed, the result is
		/// "P1-NAME-2".
		/// </summary>
		public string GetFileName(string examID,ref List<string> fileNames)
        {
            string filename = GetFileName(examID); 
            int count = 0;
			string newFilename = filename;
            // The suffix is always added to the original base name, so counters do not stack into
            // forms like "-1-2".
            while (Exists(newFilename, fileNames))
            {
                count++;
                newFilename = filename + "-" + count.ToString();
            }
            filename = newFilename;
            fileNames.Add(filename);
            return filename;
        }
        /// <summary>
        /// 获取“文件名”设置项对应的列名
        /// </summary>
        /// <param name="index"></param>
        private string getColumnName(string index)
        {
            string column = "";
            switch (index)
            {
                //0-7，见清单xml设置
                case "0":
                    // Code "0" follows the ID type setting. "1", "4" and "5" pick exam, visit and
                    // appointment IDs, and "0", "99" and every other value fall back to
                    // patient_id.
                    switch (systemSetting.IDTypeFromECG)
                    {
                        case "0":
                            column = "patient_id";
                            break;
                        case "1":
                            column = "exam_id";
                            break;
                        case "4":
                            column = "visit_id";
                            break;
                        case "5":
                            column = "appoint_id";
                            break;
                        case "99":
                            column = "patient_id";
                            break;
                        default:
                            column = "patient_id";
                            break;
                    }
                    break;
                case "1":
                    column = "exam_date_time";
                    break;
                case "2":
                    column = "patient_name";
                    break;
                case "3":
                    column = "age";
                    break;
                case "4":
                    column = "sex_name";
                    break;
                case "5":
                    column = "first_name";
                    break;
                case "6":
                    column = "last_name";
                    break;
                case "7":
                    column = "appoint_id";
                    break;
                default:
                    break;
            }
            return column;
        }
        /// <summary>
        ///  判断文件名是否已在列表中
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileNames"></param>
        /// <returns></returns>
        private bool Exists(string fileName, List<string> fileNames)
        {
            // A null list counts as no match. The comparison is an exact, case-sensitive string
            // equality.
            if (fileNames == null)
                return false;
            foreach (string file in fileNames)
            {
                if (file == fileName)
                {
                    return true;
                }
            }
            return false;
        }
        #region may not used
        /// <summary>
        /// Exports an already-local DAT to every type enabled in the after-sample settings, writing
        /// directly into FileOutputPath. It asks before overwriting, returns the number of
        /// successful conversions, and returns 0 at once when no type is enabled.
        /// </summary>
        public int Export(string examID, string localDatFileName)
        {
            List<string> outputTypes = new List<string>();
            string folder = string.Empty;
            SystemSetting sysSetting = new SystemSetting();
            if (sysSetting.IsDICOMOutputAfterSample == "1")
            {
                outputTypes.Add("DICOM");
            }
            if (sysSetting.IsSCPOutputAfterSample == "1")
            {
                outputTypes.Add("SCP");
            }
            if (sysSetting.IsFDAXMLOutputAfterSample == "1")
            {
                outputTypes.Add("FDA-XML");
            }
            if (outputTypes.Count > 0)
            {
                folder = sysSetting.FileOutputPath;
            }
            else
            {
                return 0;
            }
            // Base path without an extension; each type adds its own extension below.
            string fileName = folder + "\\" + GetFileName(examID);
            int retValue = 0;
            bool overideAll = false;
            for (int i = 0; i < outputTypes.Count; i++)
            {
                string newfileName = string.Empty;
                // FDA-XML maps to ".XML" and DICOM to ".DCM". Any other type, in practice SCP,
                // uses its own name as the extension.
                if (outputTypes[i] == "FDA-XML")
                {
                    newfileName = fileName + ".XML";
                }
                else if (outputTypes[i] == "DICOM")
                {
                    newfileName = fileName + ".DCM";
                }
                else
                {
                    newfileName = fileName + "." + outputTypes[i];
                }
                // Once "All" is chosen, later existing files are overwritten without asking. "Yes"
                // converts only this one, "Cancel" stops the remaining types, and any other answer
                // skips just this type.
                if (!overideAll && File.Exists(newfileName))
                {
                    //重复导出文件时提示是否覆盖
                    string command = MultiLanguageSet.GetString("FileExistIsOverWrite", "文件{0}已存在，要覆盖吗?");
                    string info = MultiLanguageSet.GetString("ExportPrompting", "导出提示");
                    IXSANIXDialogResult result = FormDialog.ShowIXSANIXDialog(string.Format(command, newfileName), info);
                    if (result == IXSANIXDialogResult.Yes)
                    {

                    }
                    else if (result == IXSANIXDialogResult.All)
                    {
                        overideAll = true;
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
                // The XML path is derived by replacing ".dat" or ".DAT" with ".xml" wherever it
                // appears in the path. Only a zero return counts toward the result.
                if (ConvertFromDAT110(localDatFileName, localDatFileName.Replace(".dat", ".xml").Replace(".DAT", ".xml"), outputTypes[i], newfileName, examID) == 0)
                {
                    retValue++;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Builds the output type list from the three after-sample flags and delegates to the batch
        /// Export for this single exam.
        /// </summary>
        public int ExportAfterSample(string examID,bool bIsPDFUpdated)
        {
            List<string> outputTypes = new List<string>();
            string folder = string.Empty;
            SystemSetting sysSetting = new SystemSetting();

            if (outputTypes.Count > 0)
            {
                folder = sysSetting.FileOutputPath;
            }
            if (sysSetting.IsDICOMOutputAfterSample == "1")
            {
                outputTypes.Add("DICOM");
            }
            if (sysSetting.IsSCPOutputAfterSample == "1")
            {
                outputTypes.Add("SCP");
            }
            if (sysSetting.IsFDAXMLOutputAfterSample == "1")
            {
                outputTypes.Add("FDA-XML");
            }
            return Export(new string[] { examID }, folder, outputTypes, bIsPDFUpdated);
        }

        /// <summary>
        /// For each exam, it finds the stored DAT, downloads the DAT and XML to temporary files in
        /// folder, and converts them to every requested type under folder\&lt;type&gt;. It then
        /// deletes the temporary files. The return value counts successful conversions across all
        /// exams and types, and a null or empty exam or type list returns 0.
        /// </summary>
        public int Export(string[] examIDs, string folder, List<string> outputTypes, bool bIsPDFUpdated)
        {
            if (examIDs == null || examIDs.Length == 0) return 0;
            if (outputTypes == null || outputTypes.Count == 0) return 0;
            #region 目录处理
            // An empty folder falls back to the configured output path, and then to an Export
            // folder under the application startup directory.
            if (String.IsNullOrEmpty(folder))
            {
                SystemSetting sysSetting = new SystemSetting();
                folder = sysSetting.FileOutputPath;
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Application.StartupPath + "\\Export";
                }
            }
            #endregion
            // A subfolder is created for every requested type before any exam is processed, even
            // for types that end up writing nothing.
            for (int j = 0; j < outputTypes.Count; j++)
            {
                if (!Directory.Exists(folder + "\\" + outputTypes[j]))
                {
                    Directory.CreateDirectory(folder + "\\" + outputTypes[j]);
                }
            }
            AcFtpDownload acFtpDw = AcFtpDownload.GetInstance();
            IAccessFile accessFile = AccessFileBase.GetInstance();
            int retValue=0;
            bool hasBadMID = false;//部分检查项目的ECG报告不可以导出为SCP
            // A single viewer control is shared by all exams and is disposed after the loop. It is
            // used only to regenerate PDF reports before DICOM conversion.
            FormViewerOCX myOcx = new FormViewerOCX();
            for (int i = 0; i < examIDs.Length; i++)
            {
                
                // Only the first media row for the exam is used.
                DataTable dataMedia = acFtpDw.GetMediaInfo(examIDs[i], NewDataFileType, "download");
                if (dataMedia!=null && dataMedia.Rows.Count > 0)
                {
                    DataRow dr = dataMedia.Rows[0];
                    string localPath = dr["PATH"].ToString();
                    string tempMID = dr["exam_item"].ToString();
                    // An exam with no exam_item value is skipped before anything is downloaded.
                    if (tempMID == "")
                    {
                        continue;
                    }
                    string filenameformat = GetFileName(examIDs[i]);
                    // The ".DAT" suffix is required so that the later ".DAT" to ".xml" replacement
                    // gives the matching "<name>.temp.xml" path.
                    string tmpDownFileName = folder + "\\" + filenameformat + ".temp.DAT";
                    // A download failure skips the exam without any dialog and without adding to
                    // the result.
                    if(accessFile.DownloadFile(tmpDownFileName, localPath) != 0){
                        continue;
                    }
                    if (accessFile.DownloadFile(tmpDownFileName.Replace(".dat", ".xml").Replace(".DAT", ".xml"), localPath.Replace(".dat", ".xml").Replace(".DAT", ".xml")) != 0)
                    {
                        continue;
                    }
                    for (int j = 0; j < outputTypes.Count; j++)
                    {
                        bool isDCM = false;
                        string fileName = string.Empty;
                        if (outputTypes[j] == "FDA-XML")
                        {
                            fileName = folder + "\\" + outputTypes[j] + "\\" + filenameformat + ".XML";
                        }
                        else if (outputTypes[j] == "DICOM")
                        {
                            fileName = folder + "\\" + outputTypes[j] + "\\" + filenameformat + ".DCM";
                            isDCM = true;
                        }
                        else if (outputTypes[j] == "SCP")
                        {
                            // SCP is refused for the listed exam item codes. The flag defers a
                            // single error dialog until all exams are done, and the other types
                            // for the same exam still run.
                            if (tempMID == "6" || tempMID == "12" || tempMID == "13" || tempMID == "10" || tempMID == "21" || tempMID == "22" || tempMID == "23" || tempMID == "24" || tempMID == "25")//6,12,13,10,21,22,23,24,25
                            {
                                fileName = "";
                                hasBadMID = true;
                                continue;
                            }
                            else
                            {
                                fileName = folder + "\\" + outputTypes[j] + "\\" + filenameformat + "." + outputTypes[j];
                            }
                        }
                        if(fileName!=""){
                            // For an embedded-PDF DICOM, the report is regenerated from the
                            // temporary DAT and its XML details when the PDF is missing or the
                            // caller says it is not up to date. That way
                            // RealConvertDicomFormDAT110 finds a current PDF. This branch uses the
                            // systemSetting field rather than fresh settings.
                            if (isDCM == true && systemSetting.DicomReportType == "1")   //DICOM_choice
                            {
                                string pdfFileName = GetPDFFileName(examIDs[i]);
                                if (!string.IsNullOrEmpty(pdfFileName))
                                {
                                    if (!File.Exists(pdfFileName) || !bIsPDFUpdated)
                                    {
                                        ExamInformation exam = new ExamInformation();
                                        string xmlFileName = tmpDownFileName.Replace(".dat", ".xml").Replace(".DAT", ".xml");
                                        exam.LoadXMLFile(xmlFileName);
                                        myOcx.SaveFile(exam.ExamClass,tempMID, examIDs[i], tmpDownFileName, exam.Reporter, "1");
                                    }
                                }
                            }
                            // On success, a DICOM output is also handed to Common.StoreDicom with
                            // the code 3 shown here. A failure shows a per-type dialog and is not
                            // counted.
                            if (ConvertFromDAT110(tmpDownFileName, tmpDownFileName.Replace(".dat", ".xml").Replace(".DAT", ".xml"), outputTypes[j], fileName, examIDs[i]) == 0)
                            {
                                if (outputTypes[j] == "DICOM")
                                {
                                    Common.StoreDicom(fileName,3);
                                }
                                retValue++;
                            }
                            else
                            {
                                string errmsg = MultiLanguageSet.GetString("SaveFail", " 文件保存失败");
                                ErrorProcessing.ShowInfoDialog(outputTypes[j] + " " + errmsg, "");
                            }
                        }
                    }
                    if (tmpDownFileName != "")
                    {
                        // The temporary DAT is deleted after every type for this exam has run, and
                        // the temporary XML is deleted only if it exists.
                        File.Delete(tmpDownFileName);
                        if (File.Exists(tmpDownFileName.Replace(".dat", ".xml").Replace(".DAT", ".xml")))
                        {
                            File.Delete(tmpDownFileName.Replace(".dat", ".xml").Replace(".DAT", ".xml"));
                        }
                    }
                }
            }
            myOcx.Dispose();
            if(hasBadMID)
            {
                // Shown once after the whole batch if any exam was refused SCP output.
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("NoneSupportedExamItem", " 不支持此检查项目"), "");
            }
            return retValue;
        }

        /// <summary>
        /// Runs only when HL7 sample storing, the HL7 gateway setting and Common.IsHL7 are all
        /// enabled. It downloads the exam's DAT and XML, loads the exam details, and sends either a
        /// report path or a freshly generated FDA XML through HL7. Any exception is logged with its
        /// stack trace and is not rethrown.
        /// </summary>
        public void RestoreHL7(string examid)
        {
            try
            {
                if (Properties.Settings.Default.hl7sampleStore && HL7Common.getHL7Setting("EnableHL7Gateway") == "True" && Common.IsHL7)
                {
                    AcFtpDownload acFtpDw = AcFtpDownload.GetInstance();
                    IAccessFile accessFile = AccessFileBase.GetInstance();
                    DataTable dataMedia = acFtpDw.GetMediaInfo(examid, NewDataFileType, "download");
                    if (dataMedia != null && dataMedia.Rows.Count > 0)
                    {
                        DataRow dr = dataMedia.Rows[0];
                        string localPath = dr["PATH"].ToString();
                        string tempMID=dr["exam_item"].ToString();
                        if(tempMID!=""){
                            string folder = new SystemSetting().FileOutputPath;
                            if (string.IsNullOrEmpty(folder))
                            {
                                // Same fallback folder as the exports use, so the temporary files
                                // and the FDA output below land in one tree.
                                folder = Application.StartupPath + "\\Export";
                            }
                            string filenameformat = GetFileName(examid);
                            string tmpDownFileName = folder + "\\" + filenameformat + ".temp.DAT";
                            string tmpDownXmlFilename = tmpDownFileName.Replace(".dat", ".xml").Replace(".DAT", ".xml");
                            if (accessFile.DownloadFile(tmpDownFileName, localPath) == 0 && 
                                accessFile.DownloadFile(tmpDownXmlFilename, localPath.Replace(".dat", ".xml").Replace(".DAT", ".xml")) == 0)
                            {
                                string fileName=string.Empty;
                                
                                //获取ECG（Xml数据文件）
                                ExamInformation sn = new ExamInformation();
                                // The XML holds the exam details (ID, class, reporter and file
                                // name) that the name builder and HL7 senders use below.
                                sn.LoadXMLFile(tmpDownXmlFilename);

                                if (sn != null)
                                {
                                    SystemSetting sysSetting = new SystemSetting();
                                    FileTransformerOutput fileOuput = new FileTransformerOutput();
                                    // The name is built from the exam ID read from the XML by a
                                    // newly constructed instance, which reads the current naming
                                    // settings.
                                    string newFileName = fileOuput.GetFileName(sn.ExamID);

                                    // The report path is FileOutputPath\<report type
                                    // folder>\<name>.<report type>, with both folder and extension
                                    // taken from Common.ReportType for the configured output type.
                                    string storePath = sysSetting.FileOutputPath + "\\" + Common.ReportType(sysSetting.OutputType);
                                    if(HL7Common.getHL7Setting("ReportMessage")=="ORU_R01")
                                    {
                                        fileName = storePath + "\\" + newFileName + "." + Common.ReportType(sysSetting.OutputType);
                                        HL7Common.SendHL7Report(sn, fileName);
                                    }
                                    else
                                    {
                                        string[] exIDs = { sn.ExamID };
                                        string[] tmpFiles = new string[2];
                                        // The DAT path is derived from the XML path that
                                        // ExamInformation recorded. An empty folder makes
                                        // ExportScp_DICOM_FDAXML use the same fallback folder
                                        // chosen above.
                                        tmpFiles[0] = sn.XmlFileName.Replace(".xml", ".dat");
                                        tmpFiles[1] = sn.XmlFileName;
                                        List<string> outputTypes = new List<string>();
                                        outputTypes.Add("FDA-XML");
                                        ExportScp_DICOM_FDAXML(tmpFiles, "", outputTypes, exIDs, false);
                                        // Points at the FDA-XML file just written under the shared
                                        // folder, using the same base name.
                                        string filepath = folder + "\\FDA-XML\\" + newFileName + ".xml";


                                        HL7Common.SendHL7Wave(sn,filepath);
                                    }
                                }
                                // Cleanup runs only after both downloads succeeded, since it sits
                                // inside that branch.
                                if (tmpDownFileName != "")
                                {
                                    File.Delete(tmpDownFileName);
                                    if (File.Exists(tmpDownXmlFilename))
                                    {
                                        File.Delete(tmpDownXmlFilename);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged only, so HL7 sending never interrupts the caller.
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 重复采集导出
        /// </summary>
        /// <param name="files">Dat文件和Xml文件</param>
        /// <param name="folder">输出目录</param>
        /// <param name="outputTypes">输出类型</param>
        /// <param name="examIDs">检查号</param>
        /// <param name="bIsPDFUpdated">PDF是否已更新</param>
        /// <returns></returns>
        public int ExportScp_DICOM_FDAXML(string[] files, string folder, List<string> outputTypes, string[] examIDs, bool bIsPDFUpdated)
        {
            if (files == null || files.Length == 0) return 0;
            if (outputTypes == null || outputTypes.Count == 0) return 0;

            #region 目录处理
            // Uses the same folder fallback as the batch Export: the configured output path first,
            // then an Export folder under the startup directory.
            if (String.IsNullOrEmpty(folder))
            {
                SystemSetting sysSetting = new SystemSetting();
                folder = sysSetting.FileOutputPath;
                if (string.IsNullOrEmpty(folder))
                {
                    folder = Application.StartupPath + "\\Export";
                }
            }
            #endregion
            for (int j = 0; j < outputTypes.Count; j++)
            {
                if (!Directory.Exists(folder + "\\" + outputTypes[j]))
                {
                    Directory.CreateDirectory(folder + "\\" + outputTypes[j]);
                }
            }
            AcFtpDownload acFtpDw = AcFtpDownload.GetInstance();
            int retValue = 0;
            bool hasBadMID = false;

            FormViewerOCX myOcx = new FormViewerOCX();
            for (int i = 0; i < examIDs.Length; i++)
            {
                DataTable dataMedia = acFtpDw.GetMediaInfo(examIDs[0], NewDataFileType, "download");
                // An exam with no media row or an empty exam_item is skipped, so it adds nothing
                // to the count.
                if (dataMedia == null || dataMedia.Rows.Count == 0)
                {
                    continue;
                }
                DataRow dr = dataMedia.Rows[0];
                string tempMID = dr["exam_item"].ToString();
                if (tempMID == "")
                {
                    continue;
                }

                // The base name is rebuilt for each exam, so each output type for that exam shares
                // it.
                string filenameformat = GetFileName(examIDs[i]);

                for (int j = 0; j < outputTypes.Count; j++)
                {
                    bool isDCM = false;
                    string fileName = string.Empty;
                    if (outputTypes[j] == "FDA-XML")
                    {
                        fileName = folder + "\\" + outputTypes[j] + "\\" + filenameformat + ".XML";
                    }
                    else if (outputTypes[j] == "DICOM")
                    {
                        fileName = folder + "\\" + outputTypes[j] + "\\" + filenameformat + ".DCM";
                        isDCM = true;
                    }
                    else if (outputTypes[j] == "SCP")
                    {
                        // A refused SCP leaves fileName empty, so the conversion below is skipped,
                        // and only the flag records it.
                        if (tempMID == "6" || tempMID == "12" || tempMID == "13" || tempMID == "10" || tempMID == "21" || tempMID == "22" || tempMID == "23" || tempMID == "24" || tempMID == "25")//6,12,13,10,21,22,23,24,25
                        {
                            fileName = "";
                            hasBadMID = true;
                        }
                        else
                        {
                            fileName = folder + "\\" + outputTypes[j] + "\\" + filenameformat + "." + outputTypes[j];
                        }
                    }
                    if(fileName!=""){
                        if (isDCM == true && systemSetting.DicomReportType == "1")   //DICOM_choice
                        {
                            string pdfFileName = GetPDFFileName(examIDs[i]);
                            if (!string.IsNullOrEmpty(pdfFileName))
                            {
                                if (!File.Exists(pdfFileName) || !bIsPDFUpdated)
                                {
                                    ExamInformation exam = new ExamInformation();
                                    // The PDF is regenerated from the supplied XML and DAT, not
                                    // from downloaded copies.
                                    exam.LoadXMLFile(files[1]);
                                    myOcx.SaveFile(exam.ExamClass, tempMID, examIDs[i], files[0], exam.Reporter, "1");
                                }
                            }
                        }
                        // The supplied files are passed unchanged. Only a zero status counts, and
                        // any other status shows a localized failure dialog for that type.
                        if (ConvertFromDAT110(files[0], files[1], outputTypes[j], fileName, examIDs[i]) == 0)
                        {
                            if (outputTypes[j] == "DICOM")
                            {
                                Common.StoreDicomPath = fileName;
                            }
                            retValue++;
                        }
                        else
                        {
                            string errmsg = MultiLanguageSet.GetString("SaveFail", " 文件保存失败");
                            ErrorProcessing.ShowInfoDialog(outputTypes[j] + " " + errmsg, "");
                        }
                    }
                }
            }
            myOcx.Dispose();
            if(hasBadMID)
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("NoneSupportedExamItem", " 不支持此检查项目"), "");
            }
            return retValue;
        }

        /// <summary>
        /// Builds FileOutputPath\&lt;ReportType("1")&gt;\&lt;GetFileName&gt;.pdf. Because it shares
        /// the naming rules with the exports, the PDF and the DICOM for an exam get the same base
        /// name.
        /// </summary>
        public string GetPDFFileName(string examID)
        {
            SystemSetting sysSetting = new SystemSetting();
            return sysSetting.FileOutputPath + "\\" +  Common.ReportType("1")+ "\\" + GetFileName( examID) + ".pdf";
        }

        /// <summary>
        /// Makes sure the output folder exists, takes patient_id from the first row returned for
        /// the exam, and passes "&lt;folder&gt;\&lt;patient_id&gt;-SR.dcm" to Common.StoreDicom
        /// with code 3.
        /// </summary>
        public void UploadECGSRAfterSample(string examID)
        {
            string folder = string.Empty;
            SystemSetting sysSetting = new SystemSetting();
            folder = sysSetting.FileOutputPath;
            if (string.IsNullOrEmpty(folder))
            {
                folder = Application.StartupPath + "\\Export";
            }
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            AcRgExam dAcRgExam = AcRgExam.GetAcRgExam();
            // Expects at least one row for the exam; an empty table makes Rows[0] throw.
            string PatientID = dAcRgExam.GetDataByExamId(examID).Rows[0]["patient_id"].ToString();
            Common.StoreDicom(folder +  "\\"+ PatientID + "-SR.dcm", 3);
        }
        #endregion
        #endregion
    }
}
