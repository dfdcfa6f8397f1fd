using System;
using System.Collections.Generic;

namespace SolroRio.ParameterDefine
{
    /// <summary>
    /// Person
    /// </summary>
    public class Person
    {   
        /// <summary>
        /// Default PatientID
        /// </summary>
        public string PatientID { get; set; }
        /// <summary>
        /// FamilyName(LastName)
        /// </summary>
        public string FamilyName { get; set; }
        /// <summary>
        /// MiddleName
        /// </summary>
        public string MiddleName { get; set; }
        /// <summary>
        /// GivenName(FirstName)
        /// </summary>
        public string GivenName { get; set; }
        /// <summary>
        /// Suffix
        /// </summary>
        public string Suffix { get; set; }
        /// <summary>
        /// Prefix
        /// </summary>
        public string Prefix { get; set; }
        /// <summary>
        /// Degree
        /// </summary>
        public string Degree { get; set; }
        /// <summary>
        /// NameTypeCode
        /// </summary>
        public string NameTypeCode { get; set; }

        /// <summary>
        /// Builds the display name from the three name parts in the order chosen by the
        /// FirstPosForName setting. Trim only removes the outer spaces, so a missing middle name
        /// leaves two spaces inside, e.g. "John  Smith".
        /// </summary>
        public string ShowName()
        {
            string ret = null;
            // Any setting value other than "GivenName" falls through to family-name-first order.
            if (PersonInforSetting.Default.FirstPosForName.Equals("GivenName"))
            {
                ret = string.Format("{0} {1} {2}", GivenName, MiddleName, FamilyName).Trim();
            }
            else
            {
                ret = string.Format("{0} {1} {2}", FamilyName, MiddleName, GivenName).Trim();
            }
            return ret;
        }

        /// <summary>
        /// Splits a single space-separated name into family, given and middle parts, the reverse of
        /// ShowName. Null or empty input leaves every name property unchanged.
        /// </summary>
        public void SetName(string nameIn)
        {
            if (string.IsNullOrEmpty(nameIn)) return;

            // Splitting on one space keeps empty entries, so doubled spaces count as extra parts
            // and shift which token ends up as first or last.
            string[] nameArray = nameIn.Split(' ');

            // String.Split never returns an empty array for a non-empty string, so this check does
            // not return in practice.
            if (nameArray.Length == 0) return;

            if (PersonInforSetting.Default.FirstPosForName.Equals("GivenName"))
            {
                // In given-name-first order the last token is the family name, e.g. "John Paul
                // Smith" gives Family "Smith", Given "John", Middle "Paul".
                FamilyName = nameArray[nameArray.Length - 1];
                if (nameArray.Length > 2)
                {
                    GivenName = nameArray[0];
                    // The middle name is whatever remains after removing the family and given
                    // text. Replace removes every occurrence, so a middle part equal to either of
                    // them is lost as well.
                    MiddleName = nameIn.Replace(FamilyName, "").Trim().Replace(GivenName, "").Trim();
                }
                else
                {
                    // With one or two tokens there is no middle name. A single token becomes the
                    // family name, and the given name becomes empty because the whole input is
                    // removed.
                    GivenName = nameIn.Replace(FamilyName, "").Trim();
                }
            }
            else
            {
                // In family-name-first order the first token is the family name and the last token
                // is the given name, e.g. "Smith Paul John" gives Family "Smith", Given "John",
                // Middle "Paul".
                FamilyName = nameArray[0];
                if (nameArray.Length > 2)
                {
                    GivenName = nameArray[nameArray.Length-1];
                    MiddleName = nameIn.Replace(FamilyName, "").Trim().Replace(GivenName, "").Trim();
                }
                else
                {
                    // MiddleName is not assigned in this branch, so any earlier value survives a
                    // two-part name.
                    GivenName = nameIn.Replace(FamilyName, "").Trim();
                }
            }
        }
    }
    
    /// <summary>
    /// PatInfor
    /// </summary>
    public class PatInfor:Person
    {
        /// <summary>
        /// PatientIdentifierList
        /// </summary>
        public List<PatientIdentifier> PatientIDList { get; set; }
        /// <summary>
        /// PatientType
        /// </summary>
        public string PatientType { get; set; }
        /// <summary>
        /// Alias
        /// </summary>
        public Person Alias { get; set; }
        /// <summary>
        /// PatientClass
        /// </summary>
        public PatientClass PatientClass { get; set; }
        /// <summary>
        /// AdmissionType
        /// </summary>
        public string AdmissionType { get; set; }
        /// <summary>
        /// Race
        /// </summary>
        public string Race { get; set; }
        /// <summary>
        /// Religion
        /// </summary>
        public string Religion { get; set; }
        /// <summary>
        /// Mother’s Maiden Name
        /// </summary>
        public Person MotherSMaidenName { get; set; }
        /// <summary>
        /// Gender
        /// </summary>
        public Gender Gender { get; set; }
        /// <summary>
        /// Birthdate(Time of Birth)
        /// </summary>
        public DateTime? DoB { get; set; }
        /// <summary>
        /// Age
        /// </summary>
        public float? Age { get; set; }
        /// <summary>
        /// AgeUnit
        /// </summary>
        public string AgeUnit { get; set; }
        /// <summary>
        /// Height
        /// </summary>
        public float? Height { get; set; }
        /// <summary>
        /// HeightUnit
        /// </summary>
        public string HeightUnit { get; set; }
        /// <summary>
        /// Weight
        /// </summary>
        public float? Weight { get; set; }
        /// <summary>
        /// WeightUnit
        /// </summary>
        public string WeightUnit { get; set; }
        /// <summary>
        /// Blood
        /// </summary>
        public BloodType blood { get; set; }
        /// <summary>
        /// PrimaryLanguage
        /// </summary>
        public string PrimaryLanguage { get; set; }
        /// <summary>
        /// MaritalStatus
        /// </summary>
        public string MaritalStatus { get; set; }
        /// <summary>
        /// Phone
        /// </summary>
        public string Phone
        {
            get
            {
                // The PhoneType setting picks the number: "home" or "business" returns that field,
                // an empty setting prefers home and falls back to business, and any other value
                // returns null.
                switch (PersonInforSetting.Default.PhoneType)
                {
                    case "home":
                        return PhoneOfHome;
                    case "business":
                        return PhoneOfBusiness;
                    case "":
                        return string.IsNullOrEmpty(PhoneOfHome) ? PhoneOfBusiness : PhoneOfHome;
                    default:
                        return null;
                }
            }
            set
            {
                // Every setting other than "home", including empty, writes to the business number.
                // So with an empty setting, a value that was set may not come back from the getter
                // if a home number is present.
                if (PersonInforSetting.Default.PhoneType.Equals("home"))
                    PhoneOfHome = value;
                else
                    PhoneOfBusiness = value;
            }
        }

        public string PhoneOfHome { get; set; }

        public string PhoneOfBusiness { get; set; }
        /// <summary>
        /// Address
        /// </summary>
        public PatientAddress Address { get; set; }

        public PatientLocation AssignedLocation { get; set; }
        /// <summary>
        /// PriorLocation
        /// </summary>
        public PatientLocation PriorLocation { get; set; }
        /// <summary>
        /// Email
        /// </summary>
        public string Email { get; set; }

        public string AccountNumber { get; set; }
        /// <summary>
        /// SocialSecurityNumber(SSNNumber)
        /// </summary>
        public string SSNNumber { get; set; }
        /// <summary>
        /// PatientStatus
        /// </summary>
        public string PatientStatus { get; set; }
        /// <summary>
        /// PatientOrigin
        /// </summary>
        public string PatientOrigin { get; set; }
        /// <summary>
        /// Pace
        /// </summary>
        public PACED Pace { get; set; }
        /// <summary>
        /// AdmitDataTime
        /// </summary>
        public DateTime? AdmitDataTime { get; set; }
        /// <summary>
        /// InhospId
        /// </summary>
        public string InhospId { get; set; }
        /// <summary>
        /// ClinicId
        /// </summary>
        public string ClinicId { get; set; }
        /// <summary>
        /// PatientHistory
        /// </summary>
        public string PatientHistory { get; set; }
        /// <summary>
        /// DruggeryHistory
        /// </summary>
        public string DruggeryHistory { get; set; }
        /// <summary>
        /// Symptom
        /// </summary>
        public string Symptom { get; set; }
        /// <summary>
        /// Fetationtimes
        /// </summary>
        public int? Fetationtimes { get; set; }
        /// <summary>
        /// Labortimes
        /// </summary>
        public int? Labortimes { get; set; }
        /// <summary>
        /// GesWeek
        /// </summary>
        public int? GesWeek { get; set; }
        /// <summary>
        /// GesDay
        /// </summary>
        public int? GesDay { get; set; }
        /// <summary>
        /// Edc
        /// </summary>
        public DateTime? Edc { get; set; }
        /// <summary>
        /// AssayResult
        /// </summary>
        public string AssayResult { get; set; }
        /// <summary>
        /// OhterDiagnose
        /// </summary>
        public string OhterDiagnose { get; set; }
        /// <summary>
        /// PayType
        /// </summary>
        public string PayType { get; set; }
        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }
        /// <summary>
        /// AttendDoctor
        /// </summary>
        public Person AttendDoctor { get; set; }
        /// <summary>
        /// ReferDoctor
        /// </summary>
        public Person ReferDoctor { get; set; }
        /// <summary>
        /// AdmitDoctor
        /// </summary>
        public Person AdmitDoctor { get; set; }
        /// <summary>
        /// LastUpdateTime
        /// </summary>
        public DateTime? LastUpdateTime { get; set; }
        /// <summary>
        /// TemporaryDefine1
        /// </summary>
        public string TemporaryDefine1 { get; set; }
        /// <summary>
        /// TemporaryDefine2
        /// </summary>
        public string TemporaryDefine2 { get; set; }

        /// <summary>
        /// Creates every nested object and list, so callers can fill sub-fields without null
        /// checks. The enums start at their Unknown or NONE members.
        /// </summary>
        public PatInfor()
        {
            AttendDoctor = new Person();
            ReferDoctor = new Person();
            AdmitDoctor = new Person();
            MotherSMaidenName = new Person();
            Alias = new Person();
            Address = new PatientAddress();
            AssignedLocation = new PatientLocation();
            PriorLocation = new PatientLocation();
            PatientIDList = new List<PatientIdentifier>();
            PatientClass = PatientClass.Unknown;
            blood = BloodType.U;
            Gender = Gender.Unknown;
            Pace = PACED.NONE;
        }
    }

    /// <summary>
    /// MergePatient
    /// </summary>
    public class MrgPatInfor
    {
        /// <summary>
        /// PatientIdentifierList
        /// </summary>
        public List<PatientIdentifier> PatientIDList { get; set; }
        /// <summary>
        /// Patient alternate identifier List
        /// </summary>
        public List<PatientIdentifier> AlterPatientIDList { get; set; }
        /// <summary>
        /// AccountNumber
        /// </summary>
        public string AccountNumber { get; set; }
        /// <summary>
        /// PatientID
        /// </summary>
        public string PatientID { get; set; }
        /// <summary>
        /// VisitNumber
        /// </summary>
        public string VisitNumber { get; set; }
        /// <summary>
        /// AlternateVisitID
        /// </summary>
        public string AlternateVisitID { get; set; }
        /// <summary>
        /// PatientName
        /// </summary>
        public Person PatientName { get; set; }
        /// <summary>
        /// Creates both identifier lists and the name holder so the fields can be filled directly.
        /// </summary>
        public MrgPatInfor()
        {
            PatientIDList = new List<PatientIdentifier>();
            AlterPatientIDList = new List<PatientIdentifier>();
            PatientName = new Person();
        }

    }

    /// <summary>
    /// QueryResult
    /// </summary>
    public class QueryResult
    {
        /// <summary>
        /// patientInfors
        /// </summary>
        public List<PatInfor> patientInfor;
        /// <summary>
        /// messageData
        /// </summary>
        public HL7BaseInfo messageData;
        /// <summary>
        /// queryId
        /// </summary>
        public string queryId;
        public QueryResult()
        {
            patientInfor = new List<PatInfor>();
        }
    }

    /// <summary>
    /// ReportInfor
    /// </summary>
    public class ReportInfor
    {
        /// <summary>
        /// ReportType
        /// </summary>
        public ReportType reportType;
        /// <summary>
        /// TransportType
        /// </summary>
        public TransportType transportType;
        /// <summary>
        /// Patient data information
        /// </summary>
        public PatInfor PatientInfor;
        /// <summary>
        /// Device data information
        /// </summary>
        public DeviceData DeviceInfor;
        /// <summary>
        /// Message Header
        /// </summary>
        public HL7BaseInfo MessageData;
        /// <summary>
        /// Report Request Information
        /// </summary>
        public ReportRequest ReportRequest;
        /// <summary>
        /// Report Result
        /// </summary>
        public List<ReportResult> ResultList;

        /// <summary>
        /// By default a report is an archive sent as a data report, with all nested parts already
        /// created.
        /// </summary>
        public ReportInfor()
        {
            PatientInfor = new PatInfor();
            DeviceInfor = new DeviceData();
            ResultList = new List<ReportResult>();
            reportType = ReportType.Archive;
            transportType = TransportType.DataReport;
            MessageData = new HL7BaseInfo();
            ReportRequest = new ReportRequest();
        }
    }

    public class ReportRequest
    {

        /// <summary>
        /// PlacerID
        /// </summary>
        public string PlacerID;
        /// <summary>
        /// FillerID
        /// </summary>
        public string FillerID;
        /// <summary>
        /// ServiceID
        /// </summary>
        public ObservationID ServiceID;
        /// <summary>
        /// StartExameTime
        /// </summary>
        public DateTime? StartExameTime;
        /// <summary>
        /// ExamTime
        /// </summary>
        public DateTime? ExamTime;
        /// <summary>
        /// EndExameTime
        /// </summary>
        public DateTime? EndExameTime;
        /// <summary>
        /// ClinicalInfo
        /// </summary>
        public string ClinicalInfo;
        /// <summary>
        /// SpecimenCode
        /// </summary>
        public string SpecimenCode;
        /// <summary>
        /// SpecimenType
        /// </summary>
        public string SpecimenType;
        /// <summary>
        /// Providers id
        /// </summary>
        public string ProviderID;
        /// <summary>
        /// SpecimenRecvDateTime
        /// </summary>
        public DateTime? SpecimenRecvDateTime;
        /// <summary>
        /// Sending Physician
        /// </summary>
        public Person SendingPhy;
        /// <summary>
        /// Sending Department
        /// </summary>
        public string SendingDep;
        /// <summary>
        /// BarcodeNo
        /// </summary>
        public string BarcodeNo;
        /// <summary>
        /// ExamDoctor
        /// </summary>
        public string ExamDoctor;
        /// <summary>
        /// CheckPhy
        /// </summary>
        public string CheckPhy;
        /// <summary>
        /// DeviceID
        /// </summary>
        public string DeviceID;
        /// <summary>
        /// SampleStatus
        /// </summary>
        public string SampleStatus;
        /// <summary>
        /// RequestDept
        /// </summary>
        public string RequestDept;
        /// <summary>
        /// ExamDept
        /// </summary>
        public string ExamDept;
        /// <summary>
        /// Reporter
        /// </summary>
        public Person Reporter;
        /// <summary>
        /// Technician
        /// </summary>
        public Person Technician;
        /// <summary>
        /// ReasonForStudy
        /// </summary>
        public string ReasonForStudy;
        /// <summary>
        /// ExamBed
        /// </summary>
        public string ExamBed;
        /// <summary>
        /// DiagnosisResult
        /// </summary>
        public string DiagnosisResult;
        /// <summary>
        /// ExamInstrument
        /// </summary>
        public string ExamInstrument;


        /// <summary>
        /// Creates the nested person and observation holders. The string and date fields start as
        /// null.
        /// </summary>
        public ReportRequest()
        {
            ServiceID = new ObservationID();
            Technician = new Person();
            SendingPhy = new Person();
            Reporter = new Person();
        }
    }
    /// <summary>
    /// ReportResult
    /// </summary>
    public class ReportResult
    {

        /// <summary>
        /// OrdinalNumber
        /// </summary>
        public string OrdinalNumber;
        /// <summary>
        /// CharacterType
        /// </summary>
        public string CharacterType;
        /// <summary>
        /// ParameterName
        /// </summary>
        public ObservationID ParameterName;
        /// <summary>
        /// ObservationSubID
        /// </summary>
        public string ObservationSubID;
        /// <summary>
        /// Result list
        /// </summary>
        public List<string> ValueList;
        /// <summary>
        /// Units
        /// </summary>
        public ObservationID Units;
        /// <summary>
        /// UpperLimit
        /// </summary>
        public string UpperLimit;
        /// <summary>
        /// LowerLimit
        /// </summary>
        public string LowerLimit;
        /// <summary>
        /// ExceptionFlags
        /// </summary>
        public string ExceptionFlags;
        /// <summary>
        /// NatureOfAbnormal
        /// </summary>
        public string NatureOfAbnormal;
        /// <summary>
        /// ResultStatus
        /// </summary>
        public string ResultStatus;
        /// <summary>
        /// DefineAccessChecks
        /// </summary>
        public string DefineAccessChecks;
        /// <summary>
        /// ObsDateTime
        /// </summary>
        public DateTime? ObsDateTime;
        /// <summary>
        /// ObserverID
        /// </summary>
        public string ObserverID;

        /// <summary>
        /// Creates the name, value list and unit holders. Values go into ValueList, one entry per
        /// result value.
        /// </summary>
        public ReportResult()
        {
            ParameterName = new ObservationID();
            ValueList = new List<string>();
            Units = new ObservationID();
        }
    }

    /// <summary>
    /// ObsDataInfo
    /// </summary>
    public class ObsDataInfo
    {
        /// <summary>
        /// HeadInfo
        /// </summary>
        public HeadInfo HeadInfo;
        /// <summary>
        /// PatientInfo
        /// </summary>
        public PatInfor PatientInfo;
        /// <summary>
        /// DeviceInfo
        /// </summary>
        public DeviceData DeviceInfo;
        /// <summary>
        /// ObsInfo
        /// </summary>
        public ObservationInfor ObsInfo;
        /// <summary>
        /// ObsResultList
        /// </summary>
        public List<ObservationResult> ObsResultList;

        /// <summary>
        /// Creates every part of an observation message so a parser can assign to it right away.
        /// </summary>
        public ObsDataInfo()
        {
            HeadInfo = new HeadInfo();
            PatientInfo = new PatInfor();
            DeviceInfo = new DeviceData();
            ObsInfo = new ObservationInfor();
            ObsResultList = new List<ObservationResult>();
        }
    }
}
