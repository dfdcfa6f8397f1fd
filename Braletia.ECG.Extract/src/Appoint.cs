/*
 * Carries one exam request and its exam and measurement fields between Common's conversion, XML
 * serialization and database code. Common.AddMaster writes only the properties that hold a value.
 * Common.GetMasterByExamId fills a subset back from a joined exam_master and patient_info row.
 * Several fields, such as Birth, Race, the blood pressure fields, Reporter and DiagResult, get no
 * column in AddMaster.
 */
using System;

namespace Braletia.ECG.Extract
{
    /// <summary>
    /// One exam request as the plug-in hands it to the workstation: GetAppoint serializes it to
    /// the &lt;Appoint&gt; XML, Common.AddMaster writes it to exam_master and patient_info. The
    /// numeric and date fields are nullable, so an unset value is left out of the insert.
    /// </summary>
    public class Appoint
    {
        /// <summary>
        /// Key for duplicate detection. Add and AddMaster both query exam_master by this value, and
        /// a null is searched as an empty string.
        /// </summary>
        public string AppointId { get; set; }
        public string PerformedBy { get; set; }
        public string ExamClass { get; set; }
        public string ExamItem { get; set; }
        public string PatientId { get; set; }
        public string Name { get; set; }
        public string Sex { get; set; }
        /// <summary>
        /// AddMaster has no branch for Birth. Add instead derives Age from a yyyyMMdd string in
        /// Custom1.
        /// </summary>
        public DateTime? Birth { get; set; }
        public string Unit { get; set; }
        public string Race { get; set; }
        public string MailingAddress { get; set; }
        public string ZipCode { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Add sets this from Custom1 through TimeToAge, which yields 0 when that text does not
        /// parse. AddMaster writes it into the SQL as a literal number, not as a parameter.
        /// </summary>
        public int? Age { get; set; }
        public string AgeUnit { get; set; }
        public int? BodyHeight { get; set; }
        public string BodyHeightUnit { get; set; }
        public int? BodyWeight { get; set; }
        public string BodyWeightUnit { get; set; }
        public int? SystolicPressure { get; set; }
        public int? DiastolicPressure { get; set; }
        public string PressureUnit { get; set; }
        public string ExamReason { get; set; }
        public string DoctorAdvice { get; set; }
        public string ClinSymp { get; set; }
        public string PhysSign { get; set; }
        public string RelevantLabTest { get; set; }
        public string RelevantDiag { get; set; }
        public string PatientSource { get; set; }
        public string VisitId { get; set; }
        public string WardNo { get; set; }
        public string SickbedNo { get; set; }
        public DateTime? ReqDateTime { get; set; }
        public string ReqDeptName { get; set; }
        public string ReqDept { get; set; }
        public string ReqPhysician { get; set; }
        public string ReqMemo { get; set; }
        public string ResultStatus { get; set; }
        /// <summary>
        /// Add reads this as the birth date in yyyyMMdd form and then replaces it with an empty
        /// string. CUSTOM_1 is therefore inserted empty rather than left out.
        /// </summary>
        public string Custom1 { get; set; }
        public string Custom2 { get; set; }
        public string MedicineHistory { get; set; }
        public string PatientStatement { get; set; }
        public string DiseaseHistory { get; set; }
        public string Priority { get; set; }
        public decimal? Fee { get; set; }
        public string CurrencyUnit { get; set; }

        /// <summary>
        /// Add assigns this from NewExamID: the date as yyyyMMdd followed by a five-digit daily
        /// counter. It is also the key GetMasterByExamId loads by.
        /// </summary>
        public string ExamId { get; set; }
        /// <summary>
        /// Only GetMasterByExamId fills this, from the exam's xml data path with .xml replaced by
        /// .jpg. It is never inserted.
        /// </summary>
        public string ReportPath { get; set; }
        public DateTime? ExamDateTime { get; set; }
        public DateTime? OrderDateTime { get; set; }
        public string Technician { get; set; }
        public string RegistUserId { get; set; }
        /// <summary>
        /// Kept as text, unlike the other date fields, and passed to the REGIST_DATE_TIME parameter
        /// as a string.
        /// </summary>
        public string RegistDateTime { get; set; }
        public string PrintStatus { get; set; }
        public string ReasonStatements { get; set; }
        public string QueueSerialNumber { get; set; }
        public string CallStatus { get; set; }
        public string ConsultationStatus { get; set; }
        public string UploadStatus { get; set; }
        public string ExportStatus { get; set; }
        public string ChangeStatus { get; set; }
        public string FilechangeStatus { get; set; }
        /// <summary>
        /// Maps to the DIAGSYNC_STATUS column in both AddMaster and GetMasterByExamId.
        /// </summary>
        public string DiagsyncSstatus { get; set; }
        public string FiledeliveryStatus { get; set; }
        public string Reporter { get; set; }
        public string FileGuid { get; set; }
        public string RecordGuid { get; set; }
        public string ConsultationPurpose { get; set; }
        public string ReqConsultationPhysician { get; set; }
        public DateTime? ReqConsultationDateTime { get; set; }
        public string PublicKey { get; set; }
        public string DigitalSignature { get; set; }
        public string MatchStyle { get; set; }
        public DateTime? MatchUploadDatetime { get; set; }
        public string DiagResult { get; set; }
        /// <summary>
        /// AddMaster appends the integer and decimal measurement fields from here down as literal
        /// text in the values list. An unset one drops its column from the insert entirely.
        /// </summary>
        public int? HeartRate { get; set; }
        public int? PDuration { get; set; }
        public int? PrInterval { get; set; }
        public int? QrsDuration { get; set; }
        public int? QtInterval { get; set; }
        public int? QtcInterval { get; set; }
        public int? PAxis { get; set; }
        public int? QrsAxis { get; set; }
        public int? TAxis { get; set; }
        public decimal? Sv1 { get; set; }
        public decimal? Sv2 { get; set; }
        public decimal? Rv5 { get; set; }
        public decimal? Rv6 { get; set; }
    }
}
