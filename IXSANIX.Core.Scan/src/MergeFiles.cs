/*
 * Reconciles a scanned exam's XML record, held in an ExamInformation object, with the exam master
 * data in the database. RenewExamInfo looks up database rows by the field that the match type
 * selects and requires exactly one row. Unless the match is straitForward or the exam class is
 * "8", it also checks exam class and item, then copies the row's values into the object through
 * UpdateLocalRecord; with noMatch it inserts a new master row through InsertNewRecord instead.
 * DefaultMerge saves the merged XML and writes it back to the database through
 * UpdateExamMasterTable, while UpdateDbToXml only saves the XML and UpdateXmlToDb only writes the
 * database. Failures show as null returns and in the shared resultCode field, which callers read
 * through ResultCode after a call.
 */
using System;
using System.Data;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Error;

namespace IXSANIX.Core.Scan
{
    /// <summary>
    /// The only per-instance state is resultCode plus the severity strings, so callers must read
    /// ResultCode from the same instance they called, right after the call.
    /// </summary>
    public class MergeFiles
    { 
        /// <summary>
        /// This holds the latest match or failure code. Only UpdateXmlToDb resets it before its
        /// update. For other calls, a successful call after a failed one leaves the old code in
        /// place unless a later step overwrites it.
        /// </summary>
        private AutoMatch.MATCH_CODE resultCode = AutoMatch.MATCH_CODE.OK;     

        private string SeverityNORMAL = "NORMAL";
        private string SeverityPOSTIVE = "POSTIVE";
        /// <summary>
        /// UpdateExamMasterTable compares SeverityCode with this exact, case-sensitive string and,
        /// on equality, sets Priority to "E" before writing the row.
        /// </summary>
        private string SeverityPOSTIVECRITICAL = "POSTIVECRITICAL"; // 嚴重陽性
        private string SeverityPOSTIVEDUBIOUS = "POSTIVEDUBIOUS";
        private string SeverityUNKNOWN = "UNKNOWN";

        /// <summary>
        /// 合併結果
        /// </summary>
        public AutoMatch.MATCH_CODE ResultCode
        {
            get { return this.resultCode; }
            // RenewExamInfo and DefaultMerge never reset the code to OK themselves, so a caller
            // can set it here to clear an earlier failure before a new call.
            set { this.resultCode = value; }
        }        

        /// <summary>
        /// 缺省合併入口函数
        /// </summary>
        /// <param name="examInfoOrg">XML檔案的目錄檔案對象</param>
        /// <param name="matchType">比對方式</param>
        /// <param name="bRecevingData"></param>
        /// <returns>合併後的XML檔案的目錄檔案對象</returns>
        public ExamInformation DefaultMerge(ExamInformation examInfoOrg, AutoMatch.MATCH_TYPE matchType, bool bRecevingData)
        {
            // 合併規則：
            // 1) XML檔案中有採檢單監測站的包括病人ID、就詘嚜D、醫囑號碼，但本地DB 中沒有的欄位。則產生一個新紀錄將ＸＭＬ檔的內容存入資料庫
            // 2) XML檔案中沒有採檢單監測站的包括病人ID、就詘嚜D、醫囑號碼，但本地DB 中有的欄位。則在XML檔增加DB中數值的對應欄位
            // 3) 本地DB與XML檔案中都有採檢單監測站的包括病人ID、就詘嚜D、醫囑號碼欄位。則更新本地DB中respective 欄位數值，除了檢查單ＩＤ，並得數值存回XML檔中

            ExamInformation examInfo = this.RenewExamInfo(examInfoOrg, matchType, false);

            // Null comes back for no single matching row, a class or item mismatch, a failed copy,
            // an empty ExamID in straitForward or examID mode, or a failed noMatch insert.
            // ResultCode names only the first three; the other cases leave it unchanged.
            // examInfoOrg must not be null, because this branch dereferences it.
            if (examInfo == null)
            {
                // When data is being received, an unmatched record's ExamID is cleared, so the XML
                // saved below carries no exam ID.
                if (bRecevingData == true)
                {
                    examInfoOrg.ExamID = null;
                }
                //新增掃描
                examInfoOrg.SaveXMLFile();
                // The unchanged original comes back instead of null, so a non-null return from
                // this method does not by itself mean a merge happened.
                return examInfoOrg;
            }

            // The XML is saved before the database update, so if that update throws, the file
            // already holds the merged values even though the method returns null.
            examInfo.SaveXMLFile();

            try
            {
                // On failure UpdateExamMasterTable sets ResultCode to updateDBFailed, logs the
                // error and rethrows; the catch below turns that into a null return.
                this.UpdateExamMasterTable(examInfo); 
            }
            catch 
            {
                // The exception goes no further; ResultCode updateDBFailed and the error log are
                // the only records of the failure.
                return null;
            }
            
            return examInfo;
        }

        /// <summary>
        /// Passes bRecevingData as false, so the ExamID of an unmatched record is kept in the saved
        /// XML.
        /// </summary>
        public ExamInformation DefaultMerge(ExamInformation examInfoOrg, AutoMatch.MATCH_TYPE matchType)
        {
            return DefaultMerge(examInfoOrg, matchType, false);
        }

        /// <summary>
        /// 缺省合併入口函數
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <param name="identifier">查詢鍵，例如：查詢病歷號時為病歷號、查詢檢查號時為檢查號等</param>
        /// <param name="matchType">比對方式</param>
        /// <returns></returns>
        public ExamInformation DefaultMerge(string xmlPath, string identifier, AutoMatch.MATCH_TYPE matchType)
        {
            // The XML is loaded before the match type is checked, but only the examID type goes on
            // to match.
            ExamInformation examInfo = new ExamInformation();
            examInfo.LoadXMLFile(xmlPath);
            if (matchType == AutoMatch.MATCH_TYPE.examID)
            {
                // The identifier overwrites the XML's ExamID and the file is saved before
                // matching, so the file keeps the new identifier even if no database row matches.
                examInfo.ExamID = identifier;
                examInfo.SaveXMLFile();
            }
            else
            {
                // Any match type other than examID returns null without changing ResultCode.
                return null;
            }

            // Unlike the other overloads, this one neither saves the merged result nor writes it
            // to the database; the caller gets only the in-memory object, or null.
            return this.RenewExamInfo(examInfo, matchType, false);
            
        }

        /// <summary>
        /// 將XML中部份資料轉存到檢查單中！
        /// </summary>
        /// <param name="examInfo"></param>
        /// <returns></returns>
        public AutoMatch.MATCH_CODE UpdateXmlToDb(ExamInformation examInfo)
        {
            // 更新檢查單基本資料
            this.resultCode = AutoMatch.MATCH_CODE.OK;
            // If this throws, the exception reaches the caller after resultCode has been set to
            // updateDBFailed, so the return below is reached only on success.
            this.UpdateExamMasterTable(examInfo);

            // Because resultCode was reset to OK just above and is changed only when the update
            // throws, a normal return here is always OK.
            return this.resultCode;
        }

        /// <summary>
        /// 將DB中部份資料轉存到XML中
        /// </summary>
        /// <param name="examInfoOrg"></param>
        /// <param name="matchType"></param>
        /// <returns></returns>
        public ExamInformation UpdateDbToXml(ExamInformation examInfoOrg, AutoMatch.MATCH_TYPE matchType)
        {
            try
            {
                //參數 bForceDbToXml二個值： ture、false
                ExamInformation examInfo = this.RenewExamInfo(examInfoOrg, matchType, true);
                // Passing true makes empty database columns clear the matching XML fields, so the
                // XML ends up mirroring the database row rather than merging with it.
                if (examInfo != null)
                {
                    // The XML is saved only when a single row matched; on null nothing is written
                    // and ResultCode holds the reason, if one was set.
                    examInfo.SaveXMLFile();
                }

                return examInfo;
            }
            catch (Exception ex)
            {
                // Any exception, including one from a noMatch insert, is logged and turned into
                // null; ResultCode is not changed here.
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// 比對檢查單
        /// </summary>
        /// <param name="examInfoOrg"></param>
        /// <param name="matchType"></param>
        /// <param name="forceDbToXml"></param>
        /// <returns></returns>
        public ExamInformation RenewExamInfo(ExamInformation examInfoOrg, AutoMatch.MATCH_TYPE matchType, bool forceDbToXml)
        {
            // A null input returns null without touching ResultCode.
            if (examInfoOrg == null)
            {
                return null;
            }
            // dataCenter is not used for the lookup; it is only passed through to
            // UpdateLocalRecord.
            IXSANIXDataCenter dataCenter = IXSANIXDataCenter.Default;
            AcAutoMatch logic = AcAutoMatch.GetAutoMatch();
            DataTable tbInfo;
            DataRow rowInfo;
            // examInfo refers to the caller's object, so every field that UpdateLocalRecord copies
            // also changes examInfoOrg, even when a later step fails and null is returned.
            ExamInformation examInfo = examInfoOrg;

            // noMatch skips every lookup and class check and inserts a new master row, returning
            // the object with the server-issued ExamID, or null.
            if (matchType == AutoMatch.MATCH_TYPE.noMatch)
            {
                // [不比對設定]的新增檢查單，插入新紀錄
                return MergeFiles.InsertNewRecord(examInfo);
            }

            // 有比對設定
            switch (matchType)
            {
                // straitForward reads the exam master table by ExamID, while the other five types
                // use the GetRegistedBy queries keyed on the field named by the type.
                case AutoMatch.MATCH_TYPE.straitForward:
                case AutoMatch.MATCH_TYPE.examID:
                case AutoMatch.MATCH_TYPE.patientID:
                case AutoMatch.MATCH_TYPE.patientName:
                case AutoMatch.MATCH_TYPE.visitID:
                case AutoMatch.MATCH_TYPE.appointID:
                    // ==========================檢查單歷史查詢單一欄位比對=============================
                    if (matchType == AutoMatch.MATCH_TYPE.straitForward)
                    {
                        // An empty ExamID cannot be looked up, so null is returned and ResultCode
                        // is left unchanged.
                        if (string.IsNullOrEmpty(examInfo.ExamID))
                        {
                            return null;
                        }
                        tbInfo = logic.GetExamMasterTableByExamID(examInfo.ExamID);
                    }
                    // ==========================檢查單送檢單端連結歷史查詢單一欄位比對=============================
                    else if (matchType == AutoMatch.MATCH_TYPE.examID)
                    {
                        if (string.IsNullOrEmpty(examInfo.ExamID))
                        {
                            return null;
                        }
                        tbInfo = logic.GetRegistedByExamID(examInfo.ExamID);
                    }
                    // ==========================病歷號比對=============================
                    else if (matchType == AutoMatch.MATCH_TYPE.patientID)
                    {
                        // PatientID, PatientName, VisitID and AppointID are not checked for empty
                        // values; whatever they hold, including null, is passed straight to the
                        // query.
                        tbInfo = logic.GetRegistedByPatientID(examInfo.PatientID);
                    }
                    // ==========================病患姓名比對=============================
                    else if (matchType == AutoMatch.MATCH_TYPE.patientName)
                    {
                        tbInfo = logic.GetRegistedByPatientName(examInfo.PatientName);
                    }
                    // ==========================就詘嚜D比對=============================
                    else if (matchType == AutoMatch.MATCH_TYPE.visitID)
                    {
                        // Visit matching uses the _NoSource lookup, which is keyed on the visit ID
                        // alone.
                        tbInfo = logic.GetRegistedByVisitID_NoSource(examInfo.VisitID);
                    }
                    // ==========================醫囑嚜D比對=============================
                    else
                    {
                        tbInfo = logic.GetRegistedByAppointID(examInfo.AppointID);
                    }

                    // Exactly one row is required. For example, 0 rows sets noRecords and 3 rows
                    // sets multiRecords, and both return null without copying any field.
                    if (tbInfo.Rows.Count == 1)
                    {
                        // Class and item checks are skipped for straitForward lookups and when the
                        // XML's untrimmed exam class is exactly "8".
                        if ((matchType != AutoMatch.MATCH_TYPE.straitForward) && (examInfo.ExamClass != "8"))
                        {
                            rowInfo = tbInfo.Rows[0];
                            // The XML value is trimmed but the database value is not. An XML class
                            // " 2 " matches a database "2", but a database "2 " never matches. A
                            // null or empty XML class always fails with classNotMatch.
                            if (string.IsNullOrEmpty(examInfo.ExamClass) || examInfo.ExamClass.Trim() != rowInfo["exam_class"].ToString())
                            {
                                resultCode = AutoMatch.MATCH_CODE.classNotMatch;
                                return null;
                            }

                            // The item is checked only after the class passes, under the same
                            // trimming rule, and a mismatch yields itemNotMatch.
                            if (string.IsNullOrEmpty(examInfo.ExamItem) || examInfo.ExamItem.Trim() != rowInfo["exam_item"].ToString())
                            {
                                resultCode = AutoMatch.MATCH_CODE.itemNotMatch;
                                return null;
                            }
                        }


                        // resultCode is passed by value. A failure inside UpdateLocalRecord is
                        // logged there and returns null, which sets this instance's ResultCode here.
                        ExamInformation mergedInfo = MergeFiles.UpdateLocalRecord(forceDbToXml, dataCenter, tbInfo, examInfo, resultCode);
                        if (mergedInfo == null) resultCode = AutoMatch.MATCH_CODE.updateExamInfoFailded;
                        return mergedInfo;
                    }
                    else
                    {
                        if (tbInfo.Rows.Count < 1) resultCode = AutoMatch.MATCH_CODE.noRecords;

                        if (tbInfo.Rows.Count > 1) resultCode = AutoMatch.MATCH_CODE.multiRecords;

                        return null;
                    }
                // Any match type not listed above returns null without setting ResultCode.
                default:
                    return null;
            }
        }
       
        /// <summary>
        /// 更新檢查單
        /// </summary>
        /// <param name="tbInfo"></param>
        /// <param name="examInfo"></param>
        /// <param name="resultCode"></param>
        /// <returns></returns>
        public static ExamInformation UpdateLocalRecord(bool forceDbToXml, IXSANIXDataCenter dataCenter, DataTable tbInfo, ExamInformation examInfo, AutoMatch.MATCH_CODE resultCode)
        {
            // Copies one database row into examInfo field by field. A non-empty column overwrites
            // the XML value. An empty or DBNull column, which ToString turns into "", clears the
            // field only when forceDbToXml is true and otherwise keeps the XML value. Any
            // exception stops the copy partway, logs it and returns null, leaving fields copied so
            // far on examInfo.
            try
            {

                // Only the first row is read; RenewExamInfo calls this only after confirming the
                // table has exactly one row.
                DataRow rowInfo = tbInfo.Rows[0];
                string tempCustom1;
                // custom_1, custom_2, phone_number, mailing_address and pacemake are read only if
                // the column exists, while the other columns are read directly. A missing column
                // of that second kind makes the DataRow indexer throw, which the outer catch turns
                // into null.
                if (tbInfo.Columns.Contains("custom_1"))
                {
                    tempCustom1 = rowInfo["custom_1"].ToString();
                    if (!string.IsNullOrEmpty(tempCustom1))
                    {
                        examInfo.Custom1Content = tempCustom1;
                    }
                    else if (forceDbToXml)
                    {
                        examInfo.Custom1Content = null;
                    }
                }

                string tempCustom2;
                if (tbInfo.Columns.Contains("custom_2"))
                {
                    tempCustom2 = rowInfo["custom_2"].ToString();
                    if (!string.IsNullOrEmpty(tempCustom2))
                    {
                        examInfo.Custom2Content = tempCustom2;
                    }
                    else if (forceDbToXml)
                    {
                        examInfo.Custom2Content = null;
                    }
                }

                string tempAppointID = rowInfo["appoint_id"].ToString();
                if (!string.IsNullOrEmpty(tempAppointID))
                {
                    examInfo.AppointID = tempAppointID;
                }
                else if (forceDbToXml)
                {
                    examInfo.AppointID = null;
                }

                string tempPhoneNumber;
                if (tbInfo.Columns.Contains("phone_number"))
                {
                    tempPhoneNumber = rowInfo["phone_number"].ToString();
                    if (!string.IsNullOrEmpty(tempPhoneNumber))
                    {
                        examInfo.PhoneNumber = tempPhoneNumber;
                    }
                    else if (forceDbToXml)
                    {
                        examInfo.PhoneNumber = null;
                    }
                }

                string tempMailingAddress;
                if (tbInfo.Columns.Contains("mailing_address"))
                {
                    tempMailingAddress = rowInfo["mailing_address"].ToString();
                    if (!string.IsNullOrEmpty(tempMailingAddress))
                    {
                        examInfo.PatientMailingAddress = tempMailingAddress;
                    }
                    else if (forceDbToXml)
                    {
                        examInfo.PatientMailingAddress = null;
                    }
                }

                string tempExamID = rowInfo["exam_id"].ToString();
                // ExamID is overwritten unconditionally, even with an empty string, so the
                // database's exam ID always replaces the XML's.
                examInfo.ExamID = tempExamID;

                string tempPerformedDept = rowInfo["performed_by"].ToString();
                if (!string.IsNullOrEmpty(tempPerformedDept))
                {
                    examInfo.PerformedDept = tempPerformedDept;
                }
                else if (forceDbToXml)
                {
                    examInfo.PerformedDept = null;
                }

                string tempExamClass = rowInfo["exam_class"].ToString();
                if (!string.IsNullOrEmpty(tempExamClass))
                {
                    examInfo.ExamClass = tempExamClass;
                }
                else if (forceDbToXml)
                {
                    examInfo.ExamClass = null;
                }

                string tempExamItem = rowInfo["exam_item"].ToString();
                if (!string.IsNullOrEmpty(tempExamItem))
                {
                    examInfo.ExamItem = tempExamItem;
                }
                else if (forceDbToXml)
                {
                    examInfo.ExamItem = null;
                }

                // 病人基本資料
                string tempPatientID = rowInfo["patient_id"].ToString();
                if (!string.IsNullOrEmpty(tempPatientID))
                {
                    examInfo.PatientID = tempPatientID;
                }
                else if (forceDbToXml)
                {
                    examInfo.PatientID = null;
                }

                // Only the patient name is trimmed. A name of only spaces becomes "" and is then
                // treated as empty: the XML keeps its name, or it is cleared when forcing.
                string tempPatientName = rowInfo["patient_name"].ToString().Trim();
                if (!string.IsNullOrEmpty(tempPatientName))
                {
                    examInfo.PatientName = tempPatientName;
                }
                else if (forceDbToXml)
                {
                    examInfo.PatientName = null;
                }

                string tempSex = rowInfo["sex"].ToString();
                if (!string.IsNullOrEmpty(tempSex))
                {
                    examInfo.PatientSex = tempSex;
                }
                else if (forceDbToXml)
                {
                    examInfo.PatientSex = null;
                }

                string tempBirthDate = rowInfo["date_of_birth"].ToString();
                if (!string.IsNullOrEmpty(tempBirthDate))
                {
                    // Convert.ToDateTime parses with the current culture; text it cannot parse
                    // throws FormatException, which ends the whole copy through the outer catch.
                    examInfo.BirthDate = Convert.ToDateTime(tempBirthDate);
                }
                else if (forceDbToXml)
                {
                    examInfo.BirthDate = null;
                }

                string tempRace = rowInfo["race"].ToString();
                if (!string.IsNullOrEmpty(tempRace))
                {
                    examInfo.Race = tempRace;
                }
                else if (forceDbToXml)
                {
                    examInfo.Race = null;
                }

                string tempAge = rowInfo["age"].ToString();
                if (!string.IsNullOrEmpty(tempAge))
                {
                    // Convert.ToInt32 accepts only whole-number text, so a stored "12.5" throws
                    // FormatException and the copy fails as a whole.
                    examInfo.Age = Convert.ToInt32(tempAge);
                }
                else if (forceDbToXml)
                {
                    examInfo.Age = null;
                }

                string tempAgeUnit = rowInfo["age_unit"].ToString();
                // The unit is copied only when age is also present. For age "" and unit "Y", the
                // XML unit is kept, or it is set to null when forcing.
                if (!string.IsNullOrEmpty(tempAgeUnit) && !string.IsNullOrEmpty(tempAge))
                {
                    examInfo.AgeUnit = tempAgeUnit;
                }
                else if (forceDbToXml)
                {
                    examInfo.AgeUnit = null;
                }

                string tempBodyHeight = rowInfo["body_height"].ToString();
                if (!string.IsNullOrEmpty(tempBodyHeight))
                {
                    // Height, weight and both pressures follow the same whole-number rule as age.
                    examInfo.BodyHeight = Convert.ToInt32(tempBodyHeight);
                }
                else if (forceDbToXml)
                {
                    examInfo.BodyHeight = null;
                }

                string tempBodyHeightUnit = rowInfo["body_height_unit"].ToString();
                if (!string.IsNullOrEmpty(tempBodyHeightUnit))
                {
                    examInfo.BodyHeightUnit = tempBodyHeightUnit;
                }
                else if (forceDbToXml)
                {
                    examInfo.BodyHeightUnit = null;
                }

                string tempBodyWeight = rowInfo["body_weight"].ToString();
                if (!string.IsNullOrEmpty(tempBodyWeight))
                {
                    examInfo.BodyWeight = Convert.ToInt32(tempBodyWeight);
                }
                else if (forceDbToXml)
                {
                    examInfo.BodyWeight = null;
                }

                string tempBodyWeightUnit = rowInfo["body_weight_unit"].ToString();
                if (!string.IsNullOrEmpty(tempBodyWeightUnit))
                {
                    examInfo.BodyWeightUnit = tempBodyWeightUnit;
                }
                else if (forceDbToXml)
                {
                    examInfo.BodyWeightUnit = null;
                }

                string tempSystolicPressure = rowInfo["systolic_pressure"].ToString();
                if (!string.IsNullOrEmpty(tempSystolicPressure))
                {
                    examInfo.SystolicPressure = Convert.ToInt32(tempSystolicPressure);
                }
                else if (forceDbToXml)
                {
                    examInfo.SystolicPressure = null;
                }

                string tempDiastolicPressure = rowInfo["diastolic_pressure"].ToString();
                if (!string.IsNullOrEmpty(tempDiastolicPressure))
                {
                    examInfo.DiastolicPressure = Convert.ToInt32(tempDiastolicPressure);
                }
                else if (forceDbToXml)
                {
                    examInfo.DiastolicPressure = null;
                }

                string tempPressureUnit = rowInfo["pressure_unit"].ToString();
                if (!string.IsNullOrEmpty(tempPressureUnit))
                {
                    examInfo.PressureUnit = tempPressureUnit;
                }
                else if (forceDbToXml)
                {
                    examInfo.PressureUnit = null;
                }

                    // Ward and sickbed columns are read without an existence check, so both must
                    // be present in every table passed in.
                    string tempWardNo = rowInfo["ward_no"].ToString();
                    if (!string.IsNullOrEmpty(tempWardNo))
                    {
                        examInfo.WardNo = tempWardNo;
                    }
                    else if (forceDbToXml)
                    {
                        examInfo.WardNo = null;
                    }

                    string tempSickbedNo = rowInfo["sickbed_no"].ToString();
                    if (!string.IsNullOrEmpty(tempSickbedNo))
                    {
                        examInfo.SickbedNo = tempSickbedNo;
                    }
                    else if (forceDbToXml)
                    {
                        examInfo.SickbedNo = null;
                    }

                string tempPatientSource = rowInfo["patient_source"].ToString();
                if (!string.IsNullOrEmpty(tempPatientSource))
                {
                    examInfo.PatientSource = tempPatientSource;
                }
                else if (forceDbToXml)
                {
                    examInfo.PatientSource = null;
                }

                string tempVisitID = rowInfo["visit_id"].ToString();
                if (!string.IsNullOrEmpty(tempVisitID))
                {
                    examInfo.VisitID = tempVisitID;
                }
                else if (forceDbToXml)
                {
                    examInfo.VisitID = null;
                }

                string tempRequestDateTime = rowInfo["req_date_time"].ToString();
                if (!string.IsNullOrEmpty(tempRequestDateTime))
                {
                    examInfo.RequestDateTime = Convert.ToDateTime(tempRequestDateTime);
                }
                else if (forceDbToXml)
                {
                    examInfo.RequestDateTime = null;
                }

                string tempRequestDept = rowInfo["req_dept_name"].ToString();
                if (!string.IsNullOrEmpty(tempRequestDept))
                {
                    examInfo.RequestDept = tempRequestDept;
                }
                else if (forceDbToXml)
                {
                    examInfo.RequestDept = null;
                }

                string tempRequestPhysician = rowInfo["req_physician"].ToString();
                if (!string.IsNullOrEmpty(tempRequestPhysician))
                {
                    examInfo.RequestPhysician = tempRequestPhysician;
                }
                else if (forceDbToXml)
                {
                    examInfo.RequestPhysician = null;
                }

                string tempEquipment = rowInfo["device_id"].ToString();
                if (!string.IsNullOrEmpty(tempEquipment))
                {
                    // Unlike the other fields, the device ID is filled from the database only when
                    // the XML has none, so an existing XML device ID wins. When forcing, an empty
                    // database value still clears it.
                    if (string.IsNullOrEmpty(examInfo.DeviceID))
                    {
                        examInfo.DeviceID = tempEquipment;
                    }
                }
                else if (forceDbToXml)
                {
                    examInfo.DeviceID = null;
                }

                string tempExamDateTime = rowInfo["exam_date_time"].ToString();
                if (!string.IsNullOrEmpty(tempExamDateTime))
                {
                    examInfo.ExamDateTime = Convert.ToDateTime(tempExamDateTime);
                }
                else if (forceDbToXml)
                {
                    examInfo.ExamDateTime = null;
                }

                string tempTechnician = rowInfo["technician"].ToString();
                if (!string.IsNullOrEmpty(tempTechnician))
                {
                    try
                    {
                        // The technician ID is set before the name lookup, so a lookup that throws
                        // still leaves the ID and sets the name to an empty string.
                        examInfo.Technician = tempTechnician;

                        string name = AcUserManagement.GetInstance().GetUserName(tempTechnician);

                        // An empty name from the lookup leaves the XML's existing TechnicianName
                        // in place.
                        if (!String.IsNullOrEmpty(name))
                        {
                            examInfo.TechnicianName = name;
                        }
                    }
                    catch
                    {
                        examInfo.TechnicianName = String.Empty;
                    }
                }
                else if (forceDbToXml)
                {
                    examInfo.Technician = null;
                    examInfo.TechnicianName = null;
                }
                else if (!string.IsNullOrEmpty(examInfo.TechnicianName))
                {
                    // With no technician in the database and no forcing, the ID is derived from
                    // the XML's technician name, so the two stay paired when the record is written
                    // back.
                    string id = AcUserManagement.GetInstance().GetUserID(examInfo.TechnicianName);

                    examInfo.Technician = id;
                }



                string tempReportDateTime = rowInfo["report_date_time"].ToString();
                if (!string.IsNullOrEmpty(tempReportDateTime))
                {
                    examInfo.ReportDateTime = Convert.ToDateTime(tempReportDateTime);
                }
                else if (forceDbToXml)
                {
                    examInfo.ReportDateTime = null;
                }

                string tempReportPhysician = rowInfo["reporter"].ToString();
                if (!string.IsNullOrEmpty(tempReportPhysician))
                {
                    // 報告醫師顯示姓名

                    AcUserManagement master = AcUserManagement.GetInstance(); 
                    // Unlike the technician branch, the reporter name is assigned even when the
                    // lookup returns empty, and a lookup exception is not caught here; it reaches
                    // the outer catch and fails the copy.
                    string name = master.GetUserName(tempReportPhysician);

                    examInfo.ReporterName = name;

                    examInfo.Reporter = tempReportPhysician;

                }
                else if (forceDbToXml)
                {
                    examInfo.Reporter = null;
                    examInfo.ReporterName = null;
                }
                else if (!string.IsNullOrEmpty(examInfo.ReporterName))
                {
                    // Same reverse lookup as for the technician: the reporter's display name in
                    // the XML supplies the ID when the database has none.
                    string id = AcUserManagement.GetInstance().GetUserID(examInfo.ReporterName);
                    examInfo.Reporter = id;
                }

                string tempDrugUsage = rowInfo["medicine_history"].ToString();
                if (!string.IsNullOrEmpty(tempDrugUsage))
                {
                    examInfo.DrugUsage = tempDrugUsage;
                }
                else if (forceDbToXml)
                {
                    examInfo.DrugUsage = null;
                }

                string tempPatientStatement = rowInfo["patient_statement"].ToString();
                if (!string.IsNullOrEmpty(tempPatientStatement))
                {
                    examInfo.PatientStatement = tempPatientStatement;
                }
                else if (forceDbToXml)
                {
                    examInfo.PatientStatement = null;
                }

                string tempMedicalRecord = rowInfo["disease_history"].ToString();
                if (!string.IsNullOrEmpty(tempMedicalRecord))
                {
                    examInfo.Anamnesis = tempMedicalRecord;
                }
                else if (forceDbToXml)
                {
                    examInfo.Anamnesis = null;
                }

                string tempConfirmCode = rowInfo["severity"].ToString();
                if (!string.IsNullOrEmpty(tempConfirmCode))
                {
                    examInfo.SeverityCode = tempConfirmCode;
                }
                else if (forceDbToXml)
                {
                    examInfo.SeverityCode = null;
                }

                string tempDoctorInstruct = rowInfo["doctor_advice"].ToString();
                if (!string.IsNullOrEmpty(tempDoctorInstruct))
                {
                    examInfo.DoctorInstruct = tempDoctorInstruct;
                }
                else if (forceDbToXml)
                {
                    examInfo.DoctorInstruct = null;
                }

                string tempPriority = rowInfo["priority"].ToString();
                if (!string.IsNullOrEmpty(tempPriority))
                {
                    examInfo.Priority = tempPriority;
                }
                else if (forceDbToXml)
                {
                    examInfo.Priority = null;
                }

                string tempReportSummary = rowInfo["diag_result"].ToString();
                if (!string.IsNullOrEmpty(tempReportSummary))
                {
                    //应程序問题取數據時资料庫中\r收到\n 打洞
                    if (!tempReportSummary.Contains("\r"))
                        tempReportSummary = tempReportSummary.Replace("\n", System.Environment.NewLine);
                    else
                    {
                        // Every \r is removed first and then each \n is expanded, so "a\r\nb"
                        // becomes "a\nb" and then a, NewLine, b, and CRLF pairs are not doubled. A
                        // lone \r with no \n is simply dropped.
                        tempReportSummary = tempReportSummary.Replace("\r", string.Empty);
                        tempReportSummary = tempReportSummary.Replace("\n", System.Environment.NewLine);
                    }
                    
                        examInfo.DiagResult = tempReportSummary;
                }
                else if (forceDbToXml)
                {
                    examInfo.DiagResult = null;
                }

                string tempClinDiag = rowInfo["clin_diag"].ToString();
                if (!string.IsNullOrEmpty(tempClinDiag))
                {
                    examInfo.ClinDiag = tempClinDiag;
                }
                else if (forceDbToXml)
                {
                    examInfo.ClinDiag = null;
                }

                string tempExamReason = rowInfo["exam_reason"].ToString();
                if (!string.IsNullOrEmpty(tempExamReason))
                {
                    examInfo.ExamReason = tempExamReason;
                }
                else if (forceDbToXml)
                {
                    examInfo.ExamReason = null;
                }

                string tempPacemake;
                if (tbInfo.Columns.Contains("pacemake"))
                {
                    tempPacemake = rowInfo["pacemake"].ToString();
                    if (!string.IsNullOrEmpty(tempPacemake))
                    {
                        examInfo.Pacemake = tempPacemake;
                    }
                    else if (forceDbToXml)
                    {
                        examInfo.Pacemake = null;
                    }
                }
                // The custom titles come from system settings, not from the row. They are set only
                // when non-empty and are never cleared, even with forceDbToXml.
                string tempCustom1Title = AcSystemSetting.GetInstance().GetCustomTitleData("1");
                if (!string.IsNullOrEmpty(tempCustom1Title))
                {
                    examInfo.Custom1Title = tempCustom1Title;
                }
                string tempCustom2Title = AcSystemSetting.GetInstance().GetCustomTitleData("2");
                if (!string.IsNullOrEmpty(tempCustom2Title))
                {
                    examInfo.Custom2Title = tempCustom2Title;
                }

                // 心電圖的檢查時間與報告時間設為目前時間
                if (examInfo.ExamClass == "8")
                {
                    // This runs after the database times were copied, so for class "8" both times
                    // become the current time whatever the row held.
                    examInfo.ExamDateTime = DateTime.Now;
                    examInfo.ReportDateTime = DateTime.Now;
                }
            }
            catch (Exception ex)
            {
                resultCode = AutoMatch.MATCH_CODE.updateExamInfoFailded;
                ErrorProcessing.WriteErrorLog("UpdateLocalRecord:" + ex.Message + ex.StackTrace);
                // Fields copied before the failure remain on examInfo, which is the caller's
                // object.
                return null;
            }

            // The same object that was passed in is returned, now carrying the database values.
            return examInfo;
        }

        /// <summary>
        /// 新增檢查單
        /// </summary>
        /// <param name="examInfo"></param>
        /// <returns></returns>
        public static ExamInformation InsertNewRecord(ExamInformation examInfo)
        {
            // 保證影像類別不為空
            if (examInfo.ExamClass == null)
            {
                // Only null is replaced with a default; an empty string passes through unchanged,
                // here and for the defaults below.
                examInfo.ExamClass = "1";
            }
            // 保證就診科別不為空
            if (examInfo.PerformedDept == null)
            {
                // The department is derived from the device ID when one exists. This runs before
                // DeviceID is defaulted, so a null device gives department "1" and then device
                // "1".
                if (examInfo.DeviceID != null)
                {
                    AcServerConfigBaseSetting logicSetting = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting();
                    examInfo.PerformedDept = logicSetting.GetPerformedDeptCodeByDeviceID(examInfo.DeviceID);
                }
                else
                {
                    examInfo.PerformedDept = "1";
                }
            }

            // 保證檢查項目不為空
            if (examInfo.ExamItem == null)
            {
                examInfo.ExamItem = "1";
            }

            //保證病患來源不為空
            if (examInfo.PatientSource == null)
            {
                examInfo.PatientSource = "2";
            }

            if (examInfo.VisitID == null)
            {
                // VisitID becomes an empty string rather than a default code.
                examInfo.VisitID = "";
            }

            // 保證摸態不為空
            if (examInfo.DeviceID == null)
            {
                examInfo.DeviceID = "1";
            }

            // Nothing in this method catches exceptions, so a failing insert reaches the caller of
            // RenewExamInfo; UpdateDbToXml logs it, while DefaultMerge lets it propagate.
            AcRgExam logic = AcRgExam.GetAcRgExam();

            // Arguments are positional and must stay in exactly the order that InsertExamMasterRow
            // declares; the many "" and null values fill parameters that this merge leaves blank.
            string newExamId = logic.InsertExamMasterRow(examInfo.ExamID, 
                examInfo.AppointID != null ? examInfo.AppointID : "", examInfo.PerformedDept, examInfo.ExamClass, examInfo.ExamItem, 
                examInfo.PatientID, examInfo.PatientName, examInfo.PatientSex, examInfo.BirthDate, examInfo.Race, "", 
                examInfo.PatientMailingAddress, "", examInfo.PatientPhoneNumber, examInfo.Age, examInfo.AgeUnit, examInfo.BodyHeight, 
                examInfo.BodyHeightUnit, examInfo.BodyWeight, examInfo.BodyWeightUnit, examInfo.SystolicPressure, examInfo.DiastolicPressure, 
                examInfo.PressureUnit, "", "", "", "","", examInfo.PatientSource, examInfo.VisitID, examInfo.WardNo, examInfo.SickbedNo, 
                (decimal)examInfo.Fee, 
                examInfo.CurrencyUnit, examInfo.RequestDateTime, examInfo.RequestDept, examInfo.RequestPhysician, "", examInfo.DeviceID, "", 
                "1", examInfo.Custom1Content, examInfo.Custom2Content, examInfo.DrugUsage, examInfo.PatientStatement, "", 
                IXSANIXDataCenter.Default.User, "", null, "NONCONSULT", DateTime.Now, examInfo.Pacemake, examInfo.SourceFileGUID, 
                IXSANIXDataCenter.Default.User, "",
                "", "", "", "", "", "",
               "", "", "", "", "",
               "", "", "", "", "", "", "", "", "", "", "",
               "", "");

            // 將伺服器端產生的檢查單號ExamID返回給XML
            examInfo.ExamID = newExamId;
            // ExamID is assigned before this check, so when the insert yields no ID, the caller's
            // object is left with a null or empty ExamID.
            if (!String.IsNullOrEmpty(newExamId))
            {
                return examInfo;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 將XML中檢查單的基本資料存入的資料庫
        /// </summary>
        /// <param name="examInfo">xml檔內容信息</param>
        private void UpdateExamMasterTable(ExamInformation examInfo)
        {
            // Sends every ExamInformation field that the master row update takes, keyed by ExamID.
            // DefaultMerge and UpdateXmlToDb both call this.
            try
            {
                // 報告內容中有出現嚴重陽性，將將此報告隔離
                if (examInfo.SeverityCode == this.SeverityPOSTIVECRITICAL)
                {
                    // The priority change is made on examInfo itself. In DefaultMerge the XML has
                    // already been saved by then, so "E" reaches the database and the in-memory
                    // object but not that saved file.
                    examInfo.Priority = "E";
                }

                AcRgExam logic = AcRgExam.GetAcRgExam();
                // An empty device ID is sent as "1" but is not written back to examInfo.
                logic.UpdateExamInfoByExamID(examInfo.AppointID, 
                   examInfo.ExamID, examInfo.PatientID, examInfo.VisitID, examInfo.PatientName, 
                   string.IsNullOrEmpty(examInfo.DeviceID) ? "1" : examInfo.DeviceID, 
                    examInfo.ExamDateTime, examInfo.Age, examInfo.AgeUnit, examInfo.BodyHeight, examInfo.BodyHeightUnit, 
                    examInfo.BodyWeight, examInfo.BodyWeightUnit, examInfo.SystolicPressure, examInfo.DiastolicPressure, examInfo.PressureUnit,
                    examInfo.BirthDate, examInfo.DrugUsage, examInfo.PatientStatement, examInfo.Anamnesis, examInfo.PerformedDept, 
                    examInfo.ExamClass, examInfo.ExamItem, examInfo.PatientSex,
                    examInfo.Race, examInfo.PatientSource, examInfo.WardNo, examInfo.SickbedNo, 
                    examInfo.RequestDateTime, examInfo.RequestDept, examInfo.RequestPhysician, examInfo.Technician, examInfo.ReportDateTime, 
                    examInfo.Reporter, examInfo.SeverityCode, examInfo.DiagResult,
                    examInfo.SourceFileGUID, 
              examInfo.HeartRate, examInfo.PInt, examInfo.PRInt, examInfo.QRSInt, examInfo.QTInt, examInfo.QTCInt, examInfo.PAxis,
              examInfo.QRSAxis, examInfo.TAxis, examInfo.SV1, examInfo.SV2, examInfo.RV5, examInfo.RV6, examInfo.Pacemake,
              examInfo.DoctorInstruct, examInfo.Priority, examInfo.ExamReason, examInfo.ClinDiag,
              examInfo.Custom1Content, examInfo.Custom2Content, examInfo.PatientPhoneNumber, examInfo.PatientMailingAddress);
            }
            catch (Exception ex)
            {
                // The code is set before rethrowing, so callers that catch the exception can still
                // read updateDBFailed from ResultCode.
                this.resultCode = AutoMatch.MATCH_CODE.updateDBFailed;
                ErrorProcessing.WriteErrorLog("UpdateExamMasterTable: " + ex.Message + ex.StackTrace);

                // The exception is rethrown so that DefaultMerge can return null and UpdateXmlToDb
                // can pass the failure on to its caller.
                throw ex; 
            }           
        }
    }
}
