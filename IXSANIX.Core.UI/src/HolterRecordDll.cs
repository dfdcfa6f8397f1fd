/*
 * Finds Holter ECG recordings through native HolterRecordDll entry points and moves patient and
 * exam data between PatientInformation objects and an XML file. HolterRecordDll wraps the native
 * scans. Its list-returning methods first ask the native side for a record count and size an
 * unmanaged buffer from it. The native side then fills that buffer with RECORD_INFO structs, which
 * are copied into a managed list. HolterRecordXml writes a root element with PatientInfo and
 * ExamInfo sections in Save, and Read parses the same layout back, converting sex codes, birth
 * date text and a Unix-second hook-up time in each direction. The two classes share no state.
 */
using IXSANIX.Core.Data;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Static bindings to HolterRecordDll.dll, all cdecl with strings marshalled as ANSI LPStr,
    /// plus two managed wrappers that turn the pointer-and-count native scans into
    /// List&lt;RECORD_INFO&gt;. It holds no instance state, and each call goes straight to the
    /// native library.
    /// </summary>
    class HolterRecordDll
    {
        /// <summary>
        /// 文件路径路长度
        /// </summary>
        public const int PATH_SIZE = 260;

        #region 扫描Holter心电记录格式

        /// <summary> 
        /// 扫描Holter心电记录格式
        /// </summary> 
        /// <param name="arrRecordPath">目标路径</param>
        /// <param name="nRecordFormat">格式值</param>
        /// <returns>返回是否能扫描到记录文件</returns>
        [DllImport("HolterRecordDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CheckHolterRecord([MarshalAs(UnmanagedType.LPStr)] StringBuilder arrRecordPath, out int nRecordFormat);

        #endregion

        #region 扫描指定路径下的所有Holter记录

        /// <summary> 
        /// 扫描指定路径下的所有Holter记录
        /// </summary> 
        /// <param name="arrRecordPath">目标路径</param>
        /// <returns>返回扫描到的Holter记录总数</returns>
        [DllImport("HolterRecordDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CheckHolterRecordsCount([MarshalAs(UnmanagedType.LPStr)] string arrRecordPath);

        /// <summary> 
        /// 扫描指定路径的非递归查找Holter记录数
        /// </summary> 
        /// <param name="arrRecordPath">目标路径</param>
        [DllImport("HolterRecordDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CheckHolterRecordsCountNotRecursive([MarshalAs(UnmanagedType.LPStr)] string arrRecordPath);

        /// <summary> 
        /// 扫描指定路径下的所有Holter记录
        /// </summary> 
        /// <param name="arrRecordPath">目标路径</param>
        /// <returns>返回扫描到的Holter记录数</returns>
        [DllImport("HolterRecordDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CheckHolterRecords([MarshalAs(UnmanagedType.LPStr)] string arrRecordPath, IntPtr pRecord, int nRecordInfoCount);

        /// <summary> 
        /// 扫描指定路径的非递归查找Holter记录数
        /// </summary> 
        /// <param name="arrRecordPath">目标路径</param>
        [DllImport("HolterRecordDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int CheckHolterRecordsNotRecursive([MarshalAs(UnmanagedType.LPStr)] string arrRecordPath, IntPtr pRecord, int nRecordInfoCount);

        /// <summary>
        /// 扫描指定路径下的所有Holter记录
        /// </summary>
        /// <param name="arrRecordPath">目标路径</param>
        /// <returns>返回扫描到的Holter记录列表</returns>
        public static List<RECORD_INFO> CheckHolterRecords(string arrRecordPath)
        {
            // Result list; it stays empty when the scan finds nothing.
            List<RECORD_INFO> lstRecordInfo = new List<RECORD_INFO>();
            // First pass: asks the native side only how many records the recursive scan sees, so
            // the buffer below can be sized.
            int nRecordInfoCount = CheckHolterRecordsCount(arrRecordPath);
            // One contiguous unmanaged block holding the counted RECORD_INFO structs back to back;
            // for example, 3 records of 500 bytes each take 1500 bytes.
            IntPtr pRecord = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(RECORD_INFO)) * nRecordInfoCount);
            // Second pass: the native side fills the buffer, given its capacity in records, and
            // the count it returns, not the first one, bounds the copy loop.
            nRecordInfoCount = CheckHolterRecords(arrRecordPath, pRecord, nRecordInfoCount);
            for (int i = 0; i < nRecordInfoCount; i++)
            {
                // Each struct sits at byte offset i times the struct size, so with 500-byte
                // structs the third record (i = 2) starts 1000 bytes in; PtrToStructure copies it
                // into a managed value.
                RECORD_INFO att = (RECORD_INFO)Marshal.PtrToStructure(pRecord + i * Marshal.SizeOf(typeof(RECORD_INFO)), typeof(RECORD_INFO));
                lstRecordInfo.Add(att);
            }
            // Released only after every struct has been copied out, because the list holds managed
            // copies and no longer needs the unmanaged memory.
            Marshal.FreeHGlobal(pRecord);
            return lstRecordInfo;
        }

        /// <summary>
        /// 扫描指定路径非递归查找Holter记录
        /// </summary>
        /// <param name="arrRecordPath">目标路径</param>
        /// <returns>返回扫描到的Holter记录列表</returns>
        public static List<RECORD_INFO> CheckHolterRecordsNotRecursive(string arrRecordPath)
        {
            List<RECORD_INFO> lstRecordInfo = new List<RECORD_INFO>();
            // Same count-then-fill pattern as the recursive wrapper, but both native calls use the
            // non-recursive scan variants.
            int nRecordInfoCount = CheckHolterRecordsCountNotRecursive(arrRecordPath);
            // A count of zero or below skips allocation and native filling entirely and yields an
            // empty list.
            if (nRecordInfoCount > 0)
            {
                IntPtr pRecord = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(RECORD_INFO)) * nRecordInfoCount);
                // The returned count, not the earlier one, decides how many structs are read back.
                nRecordInfoCount = CheckHolterRecordsNotRecursive(arrRecordPath, pRecord, nRecordInfoCount);
                for (int i = 0; i < nRecordInfoCount; i++)
                {
                    RECORD_INFO att = (RECORD_INFO)Marshal.PtrToStructure(pRecord + i * Marshal.SizeOf(typeof(RECORD_INFO)), typeof(RECORD_INFO));
                    lstRecordInfo.Add(att);
                }
                Marshal.FreeHGlobal(pRecord);
            }
            return lstRecordInfo;
        }

        #endregion

        #region 检测存储器中是否有心电记录

        /// <summary>
        /// 检测存储器中是否有心电记录
        /// </summary>
        /// <param name="arrRecordPath">扫描心电记录的存储器路径</param>
        /// <returns>返回1说明存储器中有记录文件，否则返回0；</returns>
        [DllImport("HolterRecordDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CheckHolterRecordBox([MarshalAs(UnmanagedType.LPStr)] StringBuilder arrRecordPath);

        #endregion

        #region 存取心电记录中的病人基本信息

        /// <summary> 
        /// 将病人信息注册到Holter心电记录中
        /// </summary> 
        /// <param name="arrRecordPath">Holter心电记录路径</param>
        /// <param name="strXMLFilePath">XML文件路径</param>
        /// <returns>-1：创建信息文件失败；1：注册成功</returns>
        [DllImport("HolterRecordDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int RegPatientInfo([MarshalAs(UnmanagedType.LPStr)] string arrRecordPath, [MarshalAs(UnmanagedType.LPStr)] string strXMLFilePath);

        /// <summary> 
        /// 读取Holter心电记录中的病人信息
        /// </summary> 
        /// <param name="arrRecordPath">Holter心电记录路径</param>
        /// <param name="nRecordType">检测得到的Holter记录格式</param>
        /// <param name="strXMLFilePath">需要保存的xml文件路径</param>
        /// <returns>1：读取成功；-1：记录文件不存在；-2：信息文件不存在或者信息文件无效</returns>
        [DllImport("HolterRecordDll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int ReadPatientInfo([MarshalAs(UnmanagedType.LPStr)] string arrRecordPath, int nRecordType, [MarshalAs(UnmanagedType.LPStr)] string strXMLFilePath);

        #endregion

    }

    /// <summary>
    /// Reads and writes the patient and exam XML layout. Save builds root/PatientInfo and
    /// root/ExamInfo, with a nested Pace element, and Read loads a file and maps the same element
    /// paths back onto a PatientInformation. Read yields null when the file cannot be loaded or any
    /// parsing step throws.
    /// </summary>
    class HolterRecordXml
    {
        #region 从XML文件读取病人基本信息

        /// <summary> 
        /// 读取XML文件
        /// </summary> 
        /// <param name="strXmlFilePath">XML文件路径</param>
        /// <returns>返回病人信息结构体</returns>
        public PatientInformation Read(string strXmlFilePath)
        {
            // Load failures of any kind arrive here as null rather than as an exception.
            System.Xml.XmlDocument doc = GetXmlDocument(strXmlFilePath);
            if (doc == null)
            {
                return null;
            }
            return ParseXmlDoc(doc);
        }

        /// <summary> 
        /// 创建并获取XML文档对象
        /// </summary> 
        /// <param name="strXmlFilePath">XML文件路径</param>
        /// <returns>返回XML文档对象</returns>
        private System.Xml.XmlDocument GetXmlDocument(string strXmlFilePath)
        {
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched while loading.
                doc.XmlResolver = null;
                doc.Load(strXmlFilePath);
                return doc;
            }
            catch (System.Exception e)
            {
                // A missing file, a bad path and malformed XML all end up here; the error itself
                // is discarded, and Read returns null.
                return null;
            }
        }

        /// <summary> 
        /// 获取病人基本信息
        /// </summary> 
        /// <param name="doc">XML文档对象</param>
        /// <returns>成功返回病人信息对象，失败返回null</returns>
        private PatientInformation ParseXmlDoc(System.Xml.XmlDocument doc)
        {
            // Stays null unless every step in the try block completes. Any exception is logged,
            // and the caller receives null instead of a partly filled object.
            PatientInformation patientInfo = null;
            try
            {
                PatientInformation pInfo = new PatientInformation();

                pInfo.PatientID = GetXmlNodeText(doc, @"root/PatientInfo/PatientID");
                pInfo.PatientName = GetXmlNodeText(doc, @"root/PatientInfo/Name");
                pInfo.PatientSex = GetXmlNodeText(doc, @"root/PatientInfo/Sex");
                // Sex is stored as a number: 0 becomes M, 1 becomes F and anything else becomes O,
                // mirroring Save (M to 0, F to 1, other to 2). A missing or non-numeric Sex node
                // throws and fails the whole parse.
                int nPatientSex = int.Parse(GetXmlNodeText(doc, @"root/PatientInfo/Sex"));
                switch (nPatientSex)
                {
                    case 0:
                        pInfo.PatientSex = "M";
                        break;
                    case 1:
                        pInfo.PatientSex = "F";
                        break;
                    default:
                        pInfo.PatientSex = "O";
                        break;
                }
                // Expects year-month-day text split on dashes; for example, 1980-05-07 gives 1980,
                // 5 and 7. A missing BirthDate node makes Split throw outside the inner try, which
                // fails the whole parse.
                string[] strBirthDate = GetXmlNodeText(doc, @"root/PatientInfo/BirthDate").Split('-');
                try
                {
                    // Invalid parts are swallowed, so BirthDate stays empty. The placeholder
                    // 0000-00-00 that Save writes for an unknown birth date lands here, because
                    // year 0 is out of range for DateTime.
                    pInfo.BirthDate = new DateTime(int.Parse(strBirthDate[0]), int.Parse(strBirthDate[1]), int.Parse(strBirthDate[2]));
                }
                catch
                {
                }
                pInfo.PhoneNumber = GetXmlNodeText(doc, @"root/PatientInfo/PatientPhoneNumber");
                pInfo.MailingAddress = GetXmlNodeText(doc, @"root/PatientInfo/PatientMailingAddress");
                pInfo.BodyWeight = GetXmlNodeText(doc, @"root/PatientInfo/PatientWeight");
                pInfo.BodyWeightUnit = GetXmlNodeText(doc, @"root/PatientInfo/PatientWeightUnit");
                pInfo.BodyHeight = GetXmlNodeText(doc, @"root/PatientInfo/PatientHeight");
                pInfo.BodyHeightUnit = GetXmlNodeText(doc, @"root/PatientInfo/PatientHeightUnit");

                // Age is read only when no birth date was parsed, so a valid birth date leaves Age
                // and AgeUnit untouched even if the file carries them.
                if (!pInfo.BirthDate.HasValue)
                {
                    string patAge = GetXmlNodeText(doc, @"root/ExamInfo/Age");
                    pInfo.Age = int.Parse(patAge);
                    string ageUnue = GetXmlNodeText(doc, @"root/ExamInfo/AgeUnit");
                    // An unknown or missing unit falls back to Y, while a missing or non-numeric
                    // Age has already thrown above.
                    if (IsAgeUnit(ageUnue))
                    {
                        pInfo.AgeUnit = ageUnue;
                    }
                    else
                    {
                        pInfo.AgeUnit = "Y";
                    }
                }

                pInfo.VisitID = GetXmlNodeText(doc, @"root/ExamInfo/VisitID");
                pInfo.SickbedNo = GetXmlNodeText(doc, @"root/ExamInfo/BedNumber");
                pInfo.RecorderNumber = GetXmlNodeText(doc, @"root/ExamInfo/RecorderNumber");
                pInfo.DrugUsage = GetXmlNodeText(doc, @"root/ExamInfo/DragUsage");
                pInfo.DiagnosticianName = GetXmlNodeText(doc, @"root/ExamInfo/Diagnostician");
                pInfo.ClinDiag = GetXmlNodeText(doc, @"root/ExamInfo/DiagnosticMessage");
                DateTime startTime1970 = new DateTime(1970, 1, 1);
                // HookUpTime is whole seconds since the Unix epoch, multiplied by ten million to
                // get ticks and added to the epoch. The epoch is built without a kind, so the
                // seconds count on the local wall clock with no time-zone shift; for example,
                // 86400 gives the day after the epoch at 00:00 local.
                pInfo.ExamDateTime = new DateTime((long)(long.Parse(GetXmlNodeText(doc, @"root/ExamInfo/HookUpTime")) * 10000000) + startTime1970.Ticks, DateTimeKind.Local);
                pInfo.WaveStartOffset = int.Parse(GetXmlNodeText(doc, @"root/ExamInfo/WaveBeginOffset"));
                pInfo.WaveStopOffset = int.Parse(GetXmlNodeText(doc, @"root/ExamInfo/WaveEndOffset"));
                pInfo.ChannalNum = int.Parse(GetXmlNodeText(doc, @"root/ExamInfo/ChannelCount"));
                pInfo.SampleRate = int.Parse(GetXmlNodeText(doc, @"root/ExamInfo/SampleRate"));

                #region 起搏信息

                string hasPaceQRS = GetXmlNodeText(doc, @"root/ExamInfo/Pace/HasPaceQRS");
                // TRUE in any letter case becomes "1"; any other text, including FALSE or null for
                // a missing node, is stored as it is, which lets Save write TRUE again only for
                // "1".
                pInfo.Pacemake = string.Equals(hasPaceQRS, "TRUE", StringComparison.OrdinalIgnoreCase) ? "1" : hasPaceQRS;
                string p1 = GetXmlNodeText(doc, @"root/ExamInfo/Pace/PaceNBG1");
                string p2 = GetXmlNodeText(doc, @"root/ExamInfo/Pace/PaceNBG2");
                string p3 = GetXmlNodeText(doc, @"root/ExamInfo/Pace/PaceNBG3");
                string p4 = GetXmlNodeText(doc, @"root/ExamInfo/Pace/PaceNBG4");
                string p5 = GetXmlNodeText(doc, @"root/ExamInfo/Pace/PaceNBG5");

                // The five PaceNBG values are parsed only when present, so missing or empty nodes
                // keep whatever PatientInformation already holds; a non-numeric value still throws
                // and fails the parse.
                if (!string.IsNullOrEmpty(p1))
                {
                    pInfo.PaceNBG1 = int.Parse(p1);
                }

                if (!string.IsNullOrEmpty(p2))
                {
                    pInfo.PaceNBG2 = int.Parse(p2);
                }

                if (!string.IsNullOrEmpty(p3))
                {
                    pInfo.PaceNBG3 = int.Parse(p3);
                }

                if (!string.IsNullOrEmpty(p4))
                {
                    pInfo.PaceNBG4 = int.Parse(p4);
                }

                if (!string.IsNullOrEmpty(p5))
                {
                    pInfo.PaceNBG5 = int.Parse(p5);
                }
                #endregion
                string analysisMode = GetXmlNodeText(doc, @"root/ExamInfo/IsMultCHAnalyze");
                if (!string.IsNullOrEmpty(analysisMode))
                {
                    // bool.Parse ignores letter case, so the TRUE and FALSE written by Save
                    // round-trip; other text such as 1 throws and fails the parse.
                    pInfo.IsMultCHAnalyze = bool.Parse(analysisMode);
                }

                pInfo.ExamReason = GetXmlNodeText(doc, @"root/ExamInfo/ProcedureDesc");
                pInfo.AppointID = GetXmlNodeText(doc, @"root/ExamInfo/AccessionNum");
                pInfo.RequestDeptName = GetXmlNodeText(doc, @"root/ExamInfo/AccessionDepartment");
                pInfo.TechnicianName = GetXmlNodeText(doc, @"root/ExamInfo/Technician");
                pInfo.DiseaseHistory = GetXmlNodeText(doc, @"root/ExamInfo/DiseaseHistory");
                pInfo.FileGUID = GetXmlNodeText(doc, @"root/ExamInfo/GUID");
                patientInfo = pInfo;
            }
            catch (Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.Message);
            }
            return patientInfo;
        }

        /// <summary> 
        /// 判断字符串是否是合法的年龄单位
        /// </summary> 
        /// <param name="strAgeUnit">字符串</param>
        /// <returns>TRUE合法，FALSE不合法</returns>
        private bool IsAgeUnit(string strAgeUnit)
        {
            // Exact, case-sensitive match, so a lowercase y or a value with spaces is rejected.
            if (strAgeUnit == "Y" || strAgeUnit == "M" || strAgeUnit == "D" || strAgeUnit == "W" || strAgeUnit == "H")
            {
                return true;
            }
            return false;
        }

        /// <summary> 
        /// 获取xml节点或属性的内容
        /// </summary> 
        /// <param name="doc">XML文档对象</param>
        /// <param name="strNodePath">节点或属性</param>
        /// <returns>成功返回节点或属性；失败返回null</returns>
        private string GetXmlNodeText(System.Xml.XmlDocument doc, string strNodePath)
        {
            try
            {
                // The XPath is evaluated from the document node, so paths start at the root
                // element. A missing node makes SelectSingleNode return null, and the resulting
                // NullReferenceException is turned into a null result.
                return doc.SelectSingleNode(strNodePath).InnerText;
            }
            catch
            {
                return null;
            }
        }
        #endregion

        #region 保存病人基本信息到XML文件

        /// <summary> 
        /// 保存病人基本信息到XML文件
        /// </summary>
        /// <param name="patInfo">病人信息</param>  
        /// <param name="strXmlFilePath">XML文件路径</param>
        public bool Save(PatientInformation patInfo, string strXmlFilePath)
        {
            // Builds the whole document in memory and writes it only at the end. Exceptions from
            // building or from doc.Save reach the caller, so true is returned only after the write
            // has completed.
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlDeclaration xmldecl;
            xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", null);

            System.Xml.XmlNode root = doc.CreateElement("root");
            doc.AppendChild(root);
            // The declaration must come before the root element, so it is inserted in front of it
            // after the root has been appended.
            doc.InsertBefore(xmldecl, root);

            #region 增加PatientInfo节点

            System.Xml.XmlNode xmlNodePatientInfo;
            xmlNodePatientInfo = doc.CreateElement("PatientInfo");
            root.AppendChild(xmlNodePatientInfo);

            AppendNode(doc, xmlNodePatientInfo, "PatientID", patInfo.PatientID);
            AppendNode(doc, xmlNodePatientInfo, "Name", patInfo.PatientName);

            string strPatSex;
            // Inverse of the mapping in ParseXmlDoc: M goes to 0, F goes to 1, and every other
            // value, including null, goes to 2.
            switch (patInfo.PatientSex)
            {
                case "M":
                    strPatSex = "0";
                    break;
                case "F":
                    strPatSex = "1";
                    break;
                default:
                    strPatSex = "2";
                    break;
            }
            AppendNode(doc, xmlNodePatientInfo, "Sex", strPatSex);
            if (patInfo.BirthDate.HasValue)
            {
                AppendNode(doc, xmlNodePatientInfo, "BirthDate", string.Format("{0:0000}-{1:00}-{2:00}",
                    patInfo.BirthDate.Value.Year, patInfo.BirthDate.Value.Month, patInfo.BirthDate.Value.Day));
            }
            else
            {
                // Placeholder for an unknown birth date; ParseXmlDoc cannot turn it into a date,
                // so reading it falls back to Age.
                AppendNode(doc, xmlNodePatientInfo, "BirthDate", "0000-00-00");
            }
            AppendNode(doc, xmlNodePatientInfo, "PatientPhoneNumber", patInfo.PhoneNumber);
            AppendNode(doc, xmlNodePatientInfo, "PatientMailingAddress", patInfo.MailingAddress);
            // A null weight or height is written as an empty element.
            if (patInfo.BodyWeight == null)
            {
                AppendNode(doc, xmlNodePatientInfo, "PatientWeight", "");
            }
            else
            {
                AppendNode(doc, xmlNodePatientInfo, "PatientWeight", patInfo.BodyWeight);
            }
            AppendNode(doc, xmlNodePatientInfo, "PatientWeightUnit", patInfo.BodyWeightUnit);
            if (patInfo.BodyHeight == null)
            {
                AppendNode(doc, xmlNodePatientInfo, "PatientHeight", "");
            }
            else
            {
                AppendNode(doc, xmlNodePatientInfo, "PatientHeight", patInfo.BodyHeight);
            }
            AppendNode(doc, xmlNodePatientInfo, "PatientHeightUnit", patInfo.BodyHeightUnit);

            #endregion

            #region 增加ExamInfo节点

            System.Xml.XmlNode xmlNodeExamInfo;
            xmlNodeExamInfo = doc.CreateElement("ExamInfo");
            root.AppendChild(xmlNodeExamInfo);

            // Without an age, 0 with unit Y is written, and ParseXmlDoc reads it back only when no
            // birth date is stored.
            if (!patInfo.Age.HasValue)
            {
                AppendNode(doc, xmlNodeExamInfo, "Age", "0");
                AppendNode(doc, xmlNodeExamInfo, "AgeUnit", "Y");
            }
            else
            {
                AppendNode(doc, xmlNodeExamInfo, "Age", patInfo.Age.ToString());
                AppendNode(doc, xmlNodeExamInfo, "AgeUnit", patInfo.AgeUnit);
            }
            AppendNode(doc, xmlNodeExamInfo, "VisitID", patInfo.VisitID);
            AppendNode(doc, xmlNodeExamInfo, "BedNumber", patInfo.SickbedNo);
            AppendNode(doc, xmlNodeExamInfo, "RecorderNumber", patInfo.RecorderNumber);
            AppendNode(doc, xmlNodeExamInfo, "DragUsage", patInfo.DrugUsage);
            AppendNode(doc, xmlNodeExamInfo, "Diagnostician", patInfo.DiagnosticianName);
            AppendNode(doc, xmlNodeExamInfo, "DiagnosticMessage", patInfo.ClinDiag);
            DateTime startTime1970 = new DateTime(1970, 1, 1);
            string strHookupTime;
            if (patInfo.ExamDateTime.HasValue)
            {
                // Ticks since the epoch divided by ten million gives whole seconds, truncating any
                // fraction; for example, a time 90.7 seconds after the epoch is written as 90. The
                // value's DateTimeKind is not considered.
                strHookupTime = string.Format("{0}", (patInfo.ExamDateTime.Value.Ticks - startTime1970.Ticks) / 10000000);
            }
            else
            {
                // A fixed default hook-up time is used when ExamDateTime is empty, converted with
                // the same seconds formula.
                DateTime dt = new DateTime(2000, 12, 30);
                strHookupTime = string.Format("{0}", (dt.Ticks - startTime1970.Ticks) / 10000000);
            }
            AppendNode(doc, xmlNodeExamInfo, "HookUpTime", strHookupTime);
            AppendNode(doc, xmlNodeExamInfo, "WaveBeginOffset", patInfo.WaveStartOffset.ToString());
            AppendNode(doc, xmlNodeExamInfo, "WaveEndOffset", patInfo.WaveStopOffset.ToString());
            AppendNode(doc, xmlNodeExamInfo, "ChannelCount", patInfo.ChannalNum.ToString());
            AppendNode(doc, xmlNodeExamInfo, "SampleRate", patInfo.SampleRate.ToString());

            #region 起搏节点

            System.Xml.XmlNode xmlNodePace;
            xmlNodePace = doc.CreateElement("Pace");
            xmlNodeExamInfo.AppendChild(xmlNodePace);

            // Writes TRUE only when Pacemake is exactly "1". On read, a TRUE HasPaceQRS is mapped
            // back to "1", so a second Save keeps the flag.
            AppendNode(doc, xmlNodePace, "HasPaceQRS", patInfo.Pacemake == "1" ? "TRUE" : "FALSE");
            AppendNode(doc, xmlNodePace, "PaceNBG1", patInfo.PaceNBG1.ToString());
            AppendNode(doc, xmlNodePace, "PaceNBG2", patInfo.PaceNBG2.ToString());
            AppendNode(doc, xmlNodePace, "PaceNBG3", patInfo.PaceNBG3.ToString());
            AppendNode(doc, xmlNodePace, "PaceNBG4", patInfo.PaceNBG4.ToString());
            AppendNode(doc, xmlNodePace, "PaceNBG5", patInfo.PaceNBG5.ToString());

            #endregion

            // NoiseDetect, IsChildMode and AINoiseAnlysis are written here, but ParseXmlDoc does
            // not read them, so they do not survive a Save and Read round trip; AINoiseAnlysis is
            // always FALSE.
            AppendNode(doc, xmlNodeExamInfo, "NoiseDetect", patInfo.NoiseDetect.ToString());
            AppendNode(doc, xmlNodeExamInfo, "IsChildMode", patInfo.IsChildMode ? "TRUE" : "FALSE");
            AppendNode(doc, xmlNodeExamInfo, "IsMultCHAnalyze", patInfo.IsMultCHAnalyze ? "TRUE" : "FALSE");
            AppendNode(doc, xmlNodeExamInfo, "AINoiseAnlysis", "FALSE");
            AppendNode(doc, xmlNodeExamInfo, "ProcedureDesc", patInfo.ExamReason);
            AppendNode(doc, xmlNodeExamInfo, "AccessionNum", patInfo.AppointID);
            AppendNode(doc, xmlNodeExamInfo, "AccessionDepartment", patInfo.RequestDeptName);
            AppendNode(doc, xmlNodeExamInfo, "Technician", patInfo.TechnicianName);
            AppendNode(doc, xmlNodeExamInfo, "DiseaseHistory", patInfo.DiseaseHistory);
            AppendNode(doc, xmlNodeExamInfo, "GUID", patInfo.FileGUID);

            #endregion

            doc.Save(strXmlFilePath);

            return true;
        }

        /// <summary> 
        /// 在父节点下添加子节点
        /// </summary> 
        /// <param name="doc">节点集合父类XmlDocument</param>
        /// <param name="parent">父节点</param>
        /// <param name="tag">子节点名称</param>
        /// <param name="text">子结点内容</param>
        private void AppendNode(System.Xml.XmlDocument doc, System.Xml.XmlNode parent, string tag, string text)
        {
            // Creates the element without a namespace and appends it as the last child, so
            // elements appear in the order of the calls.
            System.Xml.XmlNode node = doc.CreateElement(tag);
            node.InnerText = text;
            parent.AppendChild(node);
        }
        #endregion
    }
}
