using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using SolroRio;
using SolroRio.ParameterDefine;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// The join between the workstation and the HL7 gateway (HisIntegrate): the settings the
    /// callers read, what the gateway hands on (query results, appointments, admitted patients)
    /// and the reports sent after sampling.
    /// </summary>
    public static class HL7Common
    {
        public delegate void GetQueryHl7(QueryResult result);
        /// <summary>A query answer for the register dialog.</summary>
        public static event GetQueryHl7 GetResult;
        /// <summary>The register dialog whose HIS query is out: the answer fills it alone.</summary>
        public static RegisterDialog QueryDialog;

        public delegate void RefershResuqtDocList();
        /// <summary>New HIS data may hold new request doctors, wards and the like.</summary>
        public static event RefershResuqtDocList RefreshResuqtDoc;

        public delegate void RefreshUcSearchRegisterDept();
        /// <summary>HIS exams were registered, possibly in a new department.</summary>
        public static event RefreshUcSearchRegisterDept DoRefresh;

        /// <summary>
        /// True while a query is made for the appointment agent: its answers are then registered
        /// as appointments instead of going to the register dialog.
        /// </summary>
        public static bool bIxsanixAppoint = false;

        /// <summary>
        /// A gateway setting: from ECG Workstation.exe.config (EnableHL7Gateway and the settings
        /// SettingDialog writes there), else from HL7Config\GatewayLib.dll.config; "" when neither
        /// holds it.
        /// </summary>
        public static string getHL7Setting(string name)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string value = ReadSetting(Path.Combine(baseDir, "ECG Workstation.exe.config"), name);
            if (value == null)
            {
                value = ReadSetting(Path.Combine(Path.Combine(baseDir, "HL7Config"), "GatewayLib.dll.config"), name);
            }
            return value ?? "";
        }

        /// <summary>The value of &lt;setting name="name"&gt;&lt;value&gt; in a config file, or null.</summary>
        private static string ReadSetting(string file, string name)
        {
            try
            {
                if (!File.Exists(file))
                {
                    return null;
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                foreach (XmlElement setting in doc.GetElementsByTagName("setting"))
                {
                    if (setting.GetAttribute("name") == name)
                    {
                        return setting.InnerText.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog("getHL7Setting " + file + ": " + ex.Message);
            }
            return null;
        }

        /// <summary>The gateway's query answer.</summary>
        public static bool GetQueryResult(QueryResult result)
        {
            if (bIxsanixAppoint)
            {
                List<AppointInfor> appoints = new List<AppointInfor>();
                foreach (PatInfor patient in result.patientInfor)
                {
                    AppointInfor appoint = new AppointInfor();
                    appoint.patientInfor = patient;
                    appoints.Add(appoint);
                }
                HL7InforInsertExamMaster(appoints);
                return true;
            }
            if (GetResult != null)
            {
                GetResult(result);
            }
            return true;
        }

        /// <summary>An appointment sent by the HIS: it is registered as an appointed exam.</summary>
        public static bool InsertAppointList(AppointInfor appoint)
        {
            return HL7InforInsertExamMaster(new List<AppointInfor> { appoint });
        }

        /// <summary>A patient admitted by the HIS: registered as an appointed exam of that patient.</summary>
        public static bool GetPatientInfor(AdmitInfor admitInfor)
        {
            AppointInfor appoint = new AppointInfor();
            appoint.patientInfor = admitInfor.patientInfor;
            return InsertAppointList(appoint);
        }

        /// <summary>
        /// Registers each new or changed HIS appointment not yet registered (by its appointment
        /// ID) as an exam with status registered ("1"), the status the devices' appointment
        /// queries read; cancelled orders register nothing. False when one could not be stored.
        /// </summary>
        public static bool HL7InforInsertExamMaster(List<AppointInfor> appoints)
        {
            bool added = false, stored = true;
            foreach (AppointInfor appoint in appoints)
            {
                try
                {
                    if (appoint.OrderType == OrderType.Cancel || appoint.OrderType == OrderType.DisContinue)
                    {
                        ErrorProcessing.WriteInformationLog("HL7 order " + appoint.appointId + " cancelled: nothing registered");
                        continue;
                    }
                    if (!string.IsNullOrEmpty(appoint.appointId))
                    {
                        DataTable registered = AcUcExam.GetUcExamInstance().GetExamMasterTableByAppointID(appoint.appointId);
                        if (registered != null && registered.Rows.Count > 0)
                        {
                            continue;
                        }
                    }
                    stored &= Common.AddNewRecord(ToPatientInformation(appoint)) != null;
                    added = true;
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog("HL7InforInsertExamMaster " + appoint.appointId + ": " + ex.Message);
                    stored = false;
                }
            }
            if (added)
            {
                if (DoRefresh != null)
                {
                    DoRefresh();
                }
                if (RefreshResuqtDoc != null)
                {
                    RefreshResuqtDoc();
                }
            }
            return stored;
        }

        private static PatientInformation ToPatientInformation(AppointInfor appoint)
        {
            PatInfor patient = appoint.patientInfor ?? new PatInfor();
            PatientInformation p = new PatientInformation();
            p.AppointID = appoint.appointId;
            p.PatientID = patient.PatientID;
            if (string.IsNullOrEmpty(p.PatientID) && patient.PatientIDList != null && patient.PatientIDList.Count > 0)
            {
                p.PatientID = patient.PatientIDList[0].Id;
            }
            // Separate name fields are stored as "family^given", as the lists read them.
            p.PatientName = new Setting.FormPatientInfoSetting().Name
                ? patient.FamilyName + "^" + patient.GivenName
                : patient.FamilyName + patient.GivenName;
            p.PatientSex = patient.Gender == Gender.Male ? "M" : patient.Gender == Gender.Female ? "F" : "U";
            p.BirthDate = patient.DoB;
            p.Age = patient.Age.HasValue ? (int?)Convert.ToInt32(patient.Age.Value) : null;
            // The gateway's age is in years (from the birth date) unless it reads a unit; M, W and
            // D stay, as the register dialog keeps them.
            p.AgeUnit = !p.Age.HasValue ? null : patient.AgeUnit == "M" || patient.AgeUnit == "W" || patient.AgeUnit == "D" ? patient.AgeUnit : "Y";
            p.BodyHeight = patient.Height.HasValue ? patient.Height.Value.ToString() : null;
            p.BodyHeightUnit = patient.HeightUnit;
            p.BodyWeight = patient.Weight.HasValue ? patient.Weight.Value.ToString() : null;
            p.BodyWeightUnit = patient.WeightUnit;
            p.Race = patient.Race;
            // The patient class (PV1-2) gives the source as the register dialog maps it: O
            // outpatient "2", E emergency "4", else the patient origin "2", "3" or "4", else "1".
            string source = patient.PatientClass == PatientClass.Outpatient ? "2" : patient.PatientClass == PatientClass.Emergency ? "4" : patient.PatientOrigin;
            p.PatientSource = source == "2" || source == "3" || source == "4" ? source : "1";
            p.PhoneNumber = patient.Phone;
            if (patient.AssignedLocation != null)
            {
                p.WardNo = patient.AssignedLocation.Region;
                p.SickbedNo = patient.AssignedLocation.BedNo;
            }
            if (!string.IsNullOrEmpty(appoint.BedNo))
            {
                p.SickbedNo = appoint.BedNo;
            }
            if (!string.IsNullOrEmpty(appoint.ExamDept))
            {
                p.PerformedDept = ProcessPerformedDept(appoint.ExamDept);
                p.PerformedDeptName = appoint.ExamDept;
            }
            if (!string.IsNullOrEmpty(appoint.RequestDept))
            {
                AcServerConfigBaseSetting setting = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting();
                p.RequestDeptCode = setting.GetReqDeptCodeByName(appoint.RequestDept);
                if (string.IsNullOrEmpty(p.RequestDeptCode))
                {
                    setting.InsertReqDept(appoint.RequestDept);
                    p.RequestDeptCode = setting.GetReqDeptCodeByName(appoint.RequestDept);
                }
                p.RequestDeptName = appoint.RequestDept;
            }
            if (appoint.AppointDoctor != null)
            {
                p.RequestPhysician = appoint.AppointDoctor.FamilyName + appoint.AppointDoctor.GivenName;
            }
            p.ExamClass = string.IsNullOrEmpty(appoint.ExamType) ? "1" : appoint.ExamType;
            p.ExamItem = string.IsNullOrEmpty(appoint.ExamItem) ? "1" : appoint.ExamItem;
            p.ExamReason = appoint.AppointReason;
            p.ReqMEMO = appoint.Comment;
            p.OrderDatetime = appoint.ExamTime;
            p.RequestDateTime = DateTime.Now;
            p.ResultStatus = "1";
            return p;
        }

        /// <summary>
        /// The code of an examination department given by name; a department the workstation does
        /// not know yet is added (FormExamImport does the same for imported exams).
        /// </summary>
        public static string ProcessPerformedDept(string deptName)
        {
            return FormExamImport.ProcessDeptName(deptName);
        }

        /// <summary>Sends the report file of an exam (ORU^R01) to the HIS.</summary>
        public static void SendHL7Report(ExamInformation exam, string fileName)
        {
            SendFile(exam, fileName, TransportType.PDFReport);
        }

        /// <summary>Sends the waveform (FDA-XML file) of an exam to the HIS.</summary>
        public static void SendHL7Wave(ExamInformation exam, string fileName)
        {
            SendFile(exam, fileName, TransportType.DataReport);
        }

        private static void SendFile(ExamInformation exam, string fileName, TransportType transport)
        {
            if (!File.Exists(fileName))
            {
                ErrorProcessing.WriteErrorLog("HL7 report of " + exam.ExamID + ": no file " + fileName);
                return;
            }
            ReportInfor report = new ReportInfor();
            report.transportType = transport;
            report.PatientInfor.PatientID = exam.PatientID;
            report.PatientInfor.FamilyName = exam.PatientName;
            report.PatientInfor.DoB = exam.BirthDate;
            report.PatientInfor.Gender = exam.PatientSex == "M" ? Gender.Male : exam.PatientSex == "F" ? Gender.Female : Gender.Unknown;
            report.ReportRequest.PlacerID = exam.AppointID;
            report.ReportRequest.FillerID = exam.ExamID;
            report.ReportRequest.ExamTime = exam.ExamDateTime;
            report.ReportRequest.DiagnosisResult = exam.DiagResult;
            report.ReportRequest.ExamDept = exam.PerformedDept;
            report.ReportRequest.Reporter.PatientID = exam.Reporter;
            report.ReportRequest.Reporter.FamilyName = exam.ReporterName;
            ReportResult result = new ReportResult();
            result.CharacterType = "ED";
            result.ParameterName.Id = Path.GetExtension(fileName).TrimStart('.').ToUpper();
            result.ValueList.Add(Convert.ToBase64String(File.ReadAllBytes(fileName)));
            report.ResultList.Add(result);
            if (!HisIntegrate.GetInstance().SendReport(report))
            {
                ErrorProcessing.WriteErrorLog("HL7 report of " + exam.ExamID + " not sent");
            }
        }
    }
}
