/*
 * Four settings classes hold every gateway setting as a string, each starting out as "" so that
 * reading an unset setting yields an empty string rather than null. Each class exposes one shared
 * instance through Default, and because all properties have public setters, whatever is written
 * into Default is what every later reader of Default sees. The classes hold no logic: they neither
 * parse nor check values, so turning a position such as PID-3-1 into a segment and field, or a
 * flag into a bool, is left to the code that reads them. Values that look numeric or boolean are
 * strings as well.
 */
namespace SolroRio
{
    /// <summary>
    /// Where the patient's values stand in HL7 messages (positions such as PID-3-1), and how names and phones are read.
    /// Loaded by HL7ModuleSysConfig from the group SolroRio.PersonInforSetting of HL7Config\GatewayLib.dll.config;
    /// a setting the file leaves out is empty.
    /// </summary>
    public sealed class PersonInforSetting
    {
        /// <summary>
        /// Created once, on first use of the class, and returned unchanged on each read; the
        /// property has no setter, so the instance cannot be swapped, only its values changed. The
        /// class still has the compiler's public parameterless constructor, so new
        /// PersonInforSetting() gives a separate object whose values all start at "" and are not
        /// shared with Default.
        /// </summary>
        public static PersonInforSetting Default { get; } = new PersonInforSetting();

        public string AccountNumber { get; set; } = "";
        public string AdmissionType { get; set; } = "";
        public string AdmitDataTime { get; set; } = "";
        public string Age { get; set; } = "";
        public string AgeUnit { get; set; } = "";
        public string AssayResult { get; set; } = "";
        /// <summary>
        /// The _Assigned and _Prior pairs (BedNo, Building, Department, Floor, PointOfCare, Region,
        /// Room) hold separate positions for the assigned and the prior location; setting one
        /// leaves its partner empty, and nothing here copies one into the other.
        /// </summary>
        public string BedNo_Assigned { get; set; } = "";
        public string BedNo_Prior { get; set; } = "";
        public string BloodType { get; set; } = "";
        public string Building_Assigned { get; set; } = "";
        public string Building_Prior { get; set; } = "";
        public string City { get; set; } = "";
        public string ClinicID { get; set; } = "";
        public string Country { get; set; } = "";
        public string CountyOrParishCode { get; set; } = "";
        public string Department_Assigned { get; set; } = "";
        public string Department_Prior { get; set; } = "";
        public string DoB { get; set; } = "";
        public string DruggeryHistory { get; set; } = "";
        public string Edc { get; set; } = "";
        public string Email { get; set; } = "";
        public string Fetationtimes { get; set; } = "";
        public string FirstPosForName { get; set; } = "";
        public string Floor_Assigned { get; set; } = "";
        public string Floor_Prior { get; set; } = "";
        public string Gesday { get; set; } = "";
        public string Gesweek { get; set; } = "";
        /// <summary>
        /// GetAgeFromDob is a setting like the others, a string and not a method; any choice it
        /// drives between the Age and DoB positions is made by the code that reads it.
        /// </summary>
        public string GetAgeFromDob { get; set; } = "";
        public string Height { get; set; } = "";
        public string HeightUnit { get; set; } = "";
        public string HospitalID { get; set; } = "";
        public string Labortime { get; set; } = "";
        public string MaritalStatus { get; set; } = "";
        public string MonitorID { get; set; } = "";
        public string MonitorInfo { get; set; } = "";
        /// <summary>
        /// OhterDiagnose and DruggeryHistory are the names code must use to reach these values; C#
        /// binds by exact name, so a differently spelled reference would not compile.
        /// </summary>
        public string OhterDiagnose { get; set; } = "";
        public string Pace { get; set; } = "";
        public string PatientClass { get; set; } = "";
        public string PatientHistory { get; set; } = "";
        public string PatientID { get; set; } = "";
        public string PatientOrigin { get; set; } = "";
        public string PatientStatus { get; set; } = "";
        public string PatientType { get; set; } = "";
        public string PayType { get; set; } = "";
        public string PhoneOfBusiness { get; set; } = "";
        public string PhoneOfHome { get; set; } = "";
        public string PhoneType { get; set; } = "";
        public string PointOfCare_Assigned { get; set; } = "";
        public string PointOfCare_Prior { get; set; } = "";
        public string PrimaryLanguage { get; set; } = "";
        public string Region_Assigned { get; set; } = "";
        public string Region_Prior { get; set; } = "";
        public string Remark { get; set; } = "";
        public string Room_Assigned { get; set; } = "";
        public string Room_Prior { get; set; } = "";
        public string SsnNumber { get; set; } = "";
        public string StateOrProvince { get; set; } = "";
        public string StreetAddress { get; set; } = "";
        public string Symptom { get; set; } = "";
        public string TemporaryDefine1 { get; set; } = "";
        public string TemporaryDefine2 { get; set; } = "";
        public string Weight { get; set; } = "";
        public string WeightUnit { get; set; } = "";
        public string ZipCode { get; set; } = "";
    }

    /// <summary>
    /// Where the values of a report stand in the ORU message (positions such as OBX-5).
    /// Loaded by HL7ModuleSysConfig from the group SolroRio.ReportSetting of HL7Config\GatewayLib.dll.config;
    /// a setting the file leaves out is empty.
    /// </summary>
    public sealed class ReportSetting
    {
        /// <summary>
        /// Same shared-instance rule as PersonInforSetting.Default: one object per class, created
        /// on first use, whose values anyone holding it can change.
        /// </summary>
        public static ReportSetting Default { get; } = new ReportSetting();

        public string AbnormalTest { get; set; } = "";
        public string AccessChecks { get; set; } = "";
        public string BarcodeNo { get; set; } = "";
        public string CheckPhy { get; set; } = "";
        public string CheckTime { get; set; } = "";
        public string ClinicalInfo { get; set; } = "";
        public string DeviceID { get; set; } = "";
        public string DiagnosisResult { get; set; } = "";
        /// <summary>
        /// EndExameTime and StartExameTime are two independent positions; nothing here checks that
        /// both are set or that they belong to the same segment.
        /// </summary>
        public string EndExameTime { get; set; } = "";
        public string ExamBed { get; set; } = "";
        public string ExamDoctor { get; set; } = "";
        public string ExamInstrument { get; set; } = "";
        public string ExamTime { get; set; } = "";
        public string ExceptionFlags { get; set; } = "";
        public string FillerID { get; set; } = "";
        public string ObsDateTime { get; set; } = "";
        public string ObservationSub_Id { get; set; } = "";
        public string ObservationValue { get; set; } = "";
        public string ObserverID { get; set; } = "";
        /// <summary>
        /// ParamName_ and Units_ each come as ID, Text and CodeSystem, one position for each part
        /// of an HL7 coded value; any part left unset is simply "", with no fallback to another
        /// part.
        /// </summary>
        public string ParamName_CodeSystem { get; set; } = "";
        public string ParamName_ID { get; set; } = "";
        public string ParamName_Text { get; set; } = "";
        public string PlacerID { get; set; } = "";
        public string ProviderID { get; set; } = "";
        public string ReasonForStudy { get; set; } = "";
        public string ReferencesRange { get; set; } = "";
        public string Reporter { get; set; } = "";
        public string RequestDept { get; set; } = "";
        public string ResultStatus { get; set; } = "";
        public string SampleStatus { get; set; } = "";
        public string SendingDep { get; set; } = "";
        public string SendingPhy { get; set; } = "";
        public string SpecimenCode { get; set; } = "";
        public string SpecimenType { get; set; } = "";
        public string StartExameTime { get; set; } = "";
        public string Technician { get; set; } = "";
        public string Units_CodeSystem { get; set; } = "";
        public string Units_ID { get; set; } = "";
        public string Units_Text { get; set; } = "";
    }

    /// <summary>
    /// Where the values of an appointment stand in SIU (…_SIU) and ORM (…_ORM) messages.
    /// Loaded by HL7ModuleSysConfig from the group SolroRio.AppointSetting of HL7Config\GatewayLib.dll.config;
    /// a setting the file leaves out is empty.
    /// </summary>
    public sealed class AppointSetting
    {
        /// <summary>
        /// Same shared-instance rule as the other Default properties.
        /// </summary>
        public static AppointSetting Default { get; } = new AppointSetting();

        /// <summary>
        /// Every appointment item has an _ORM and an _SIU position, kept separately for the two
        /// message kinds, so changing one leaves the other as it was; AppointType is the only item
        /// with just an _SIU position, so no ORM position for it exists in this class.
        /// </summary>
        public string AppointDoctor_ORM { get; set; } = "";
        public string AppointDoctor_SIU { get; set; } = "";
        public string AppointID_ORM { get; set; } = "";
        public string AppointID_SIU { get; set; } = "";
        public string AppointReason_ORM { get; set; } = "";
        public string AppointReason_SIU { get; set; } = "";
        public string AppointType_SIU { get; set; } = "";
        public string BedNo_ORM { get; set; } = "";
        public string BedNo_SIU { get; set; } = "";
        public string BloodPressure_ORM { get; set; } = "";
        public string BloodPressure_SIU { get; set; } = "";
        public string Charge_ORM { get; set; } = "";
        public string Charge_SIU { get; set; } = "";
        public string Comment_ORM { get; set; } = "";
        public string Comment_SIU { get; set; } = "";
        public string Define1_ORM { get; set; } = "";
        public string Define1_SIU { get; set; } = "";
        public string Define2_ORM { get; set; } = "";
        public string Define2_SIU { get; set; } = "";
        public string DiagnoseDoctor_ORM { get; set; } = "";
        public string DiagnoseDoctor_SIU { get; set; } = "";
        public string EffectiveDate_ORM { get; set; } = "";
        public string EffectiveDate_SIU { get; set; } = "";
        public string ExamDept_ORM { get; set; } = "";
        public string ExamDept_SIU { get; set; } = "";
        public string ExamDevice_ORM { get; set; } = "";
        public string ExamDevice_SIU { get; set; } = "";
        public string ExamDoctor_ORM { get; set; } = "";
        public string ExamDoctor_SIU { get; set; } = "";
        public string ExamDuration_ORM { get; set; } = "";
        public string ExamDuration_SIU { get; set; } = "";
        public string ExamDurationUnit_ORM { get; set; } = "";
        public string ExamDurationUnit_SIU { get; set; } = "";
        public string ExamItem_ORM { get; set; } = "";
        public string ExamItem_SIU { get; set; } = "";
        public string ExamTime_ORM { get; set; } = "";
        public string ExamTime_SIU { get; set; } = "";
        public string ExamType_ORM { get; set; } = "";
        public string ExamType_SIU { get; set; } = "";
        public string ExpirationDate_ORM { get; set; } = "";
        public string ExpirationDate_SIU { get; set; } = "";
        public string Floor_ORM { get; set; } = "";
        public string Floor_SIU { get; set; } = "";
        public string RequestDept_ORM { get; set; } = "";
        public string RequestDept_SIU { get; set; } = "";
        public string RoomNo_ORM { get; set; } = "";
        public string RoomNo_SIU { get; set; } = "";
        public string Technician_ORM { get; set; } = "";
        public string Technician_SIU { get; set; } = "";
        public string Testament_ORM { get; set; } = "";
        public string Testament_SIU { get; set; } = "";
    }

    /// <summary>
    /// The gateway's network, message and encoding settings.
    /// Loaded by HL7ModuleSysConfig from the group SolroRio.SystemSettings of HL7Config\GatewayLib.dll.config;
    /// a setting the file leaves out is empty.
    /// </summary>
    public sealed class SystemSettings
    {
        /// <summary>
        /// Same shared-instance rule as the other Default properties; as this class holds the
        /// network settings, a change made through Default is seen by every reader of Default from
        /// then on.
        /// </summary>
        public static SystemSettings Default { get; } = new SystemSettings();

        /// <summary>
        /// Message kinds come in groups of Message, Net and Version settings (Alarm, CancelPatient,
        /// NewPatient, OrderManagement, ProcedureScheduled, RealTimeData, Report); the query group
        /// is QueryMessage with QueryPatientNet and QueryPatientVersion, ModifyPatient has only Net
        /// and Version, and NotifyPatient only a Message.
        /// </summary>
        public string AlarmMessage { get; set; } = "";
        public string AlarmNet { get; set; } = "";
        public string AlarmVersion { get; set; } = "";
        public string CancelPatientMessage { get; set; } = "";
        public string CancelPatientNet { get; set; } = "";
        public string CancelPatientVersion { get; set; } = "";
        public string Encoding { get; set; } = "";
        public string GatewayFacility { get; set; } = "";
        public string GatewayID { get; set; } = "";
        /// <summary>
        /// GatewayPort and QueryTimeOut are strings; an unset one is "", which int.Parse rejects
        /// with a FormatException, so any reader converting them has to allow for the empty case.
        /// </summary>
        public string GatewayPort { get; set; } = "";
        public string GatewayTimeZone { get; set; } = "";
        public string HisFacility { get; set; } = "";
        public string HisID { get; set; } = "";
        /// <summary>
        /// httpUrl starts in lower case, unlike its neighbours; C# names are case-sensitive, so
        /// references must use that exact casing.
        /// </summary>
        public string httpUrl { get; set; } = "";
        public string InboundHisInfor { get; set; } = "";
        /// <summary>
        /// IsAutoAck, IsAutoConnectHis, WebServiceOpen and XmlUseMllp are held as text; bool.Parse
        /// accepts "True" or "False" in any case, but throws a FormatException on "", the value of
        /// a flag left unset.
        /// </summary>
        public string IsAutoAck { get; set; } = "";
        public string IsAutoConnectHis { get; set; } = "";
        public string ModifyPatientNet { get; set; } = "";
        public string ModifyPatientVersion { get; set; } = "";
        public string NewPatientMessage { get; set; } = "";
        public string NewPatientNet { get; set; } = "";
        public string NewPatientVersion { get; set; } = "";
        public string NotifyPatientMessage { get; set; } = "";
        public string OrderManagementMessage { get; set; } = "";
        public string OrderManagementNet { get; set; } = "";
        public string OrderManagementVersion { get; set; } = "";
        public string OutboundHisInfor { get; set; } = "";
        public string ParserType { get; set; } = "";
        public string ProcedureScheduledMessage { get; set; } = "";
        public string ProcedureScheduledNet { get; set; } = "";
        /// <summary>
        /// The version of the ProcedureScheduled group is named ProcedureScheduleVersion, without
        /// the d that its Message and Net partners carry.
        /// </summary>
        public string ProcedureScheduleVersion { get; set; } = "";
        public string ProcessingID { get; set; } = "";
        public string QueryMessage { get; set; } = "";
        public string QueryPatientNet { get; set; } = "";
        public string QueryPatientVersion { get; set; } = "";
        public string QueryTimeOut { get; set; } = "";
        public string RealTimeDataMessage { get; set; } = "";
        public string RealTimeDataNet { get; set; } = "";
        public string RealTimeDataVersion { get; set; } = "";
        public string ReportMessage { get; set; } = "";
        public string ReportNet { get; set; } = "";
        /// <summary>
        /// Only the report group has a NetType setting next to its Net setting; no other message
        /// kind has one.
        /// </summary>
        public string ReportNetType { get; set; } = "";
        public string ReportVersion { get; set; } = "";
        public string WebServiceOpen { get; set; } = "";
        public string XmlUseMllp { get; set; } = "";
    }
}
