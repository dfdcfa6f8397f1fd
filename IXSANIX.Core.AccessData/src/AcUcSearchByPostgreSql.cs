/*
 * Adapts the abstract AcUcSearch contract to concrete data-access objects chosen by a database
 * type string given at construction. Most overrides hand their arguments unchanged to one shared
 * UcSearch instance built in the constructor and return its result as is. The rest build a fresh
 * dictionary or exam-record object from the stored database type on every call, so this class
 * caches nothing between those calls. Only a few methods do work of their own: two list getters
 * strip columns from the returned tables, two save methods parse a date string, CheckSE_151511
 * turns any exception into null, and GetRetrieveTableCount2 unpacks a condition object into
 * positional arguments.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.DbSql.FunctionModule;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.AccessData
{
    public class AcUcSearchByPostgreSql : AcUcSearch
    {
        /// <summary>
        /// One instance, built once in the constructor, serves every forwarding method for the life
        /// of this object, so any state UcSearch keeps is shared across all of them.
        /// </summary>
        private UcSearch UcSearch;
        /// <summary>
        /// Database type handed to each dictionary or exam-record object created per call; the
        /// constructor overwrites the initializer before any method can run.
        /// </summary>
        string Dbtype = "";
        /// <summary>
        /// Both fields take the same dbType, so the UcSearch path and the per-call dictionary path
        /// are built for the same kind of database. No check is made on dbType here; a null or
        /// unexpected value is passed on as given.
        /// </summary>
        public AcUcSearchByPostgreSql(string dbType)
        {
            UcSearch = new UcSearch(dbType);
            Dbtype = dbType;
        }

        /// <summary>
        /// flag and examid go through untouched; what flag selects and what the returned int counts
        /// are decided by UcSearch.RecordMerge.
        /// </summary>
        public override int RecordMerge(bool flag, string[] examid)
        {
            return UcSearch.RecordMerge(flag, examid); 
        }

        /// <summary>
        /// itemNumber and pageNumber are not validated here, so the paging rules are those of
        /// UcSearch; this short overload has no sort order or patient filters.
        /// </summary>
        public override DataTable GetRegistedExamTable(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex)
        {
            return UcSearch.GetRegistedExamTable(itemNumber, pageNumber, deptNames, examClassNames, regDateTimeStart, regDateTimeEnd, sex);
        }

        /// <summary>
        /// The table and both flags are passed on as received; nothing in this class copies or
        /// alters collectionData first.
        /// </summary>
        public override int InsertCollectionData(DataTable collectionData, bool IsExist, bool isOther)
        {
            return UcSearch.InsertCollectionData(collectionData, IsExist, isOther);
        }

        /// <summary>
        /// Apart from the paging pair and sortOrder, this overload takes exactly the filters of
        /// GetRegistedExamTableCount in the same order, so a caller can fetch one page and the
        /// matching total with identical arguments.
        /// </summary>
        public override DataTable GetRegistedExamTable(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex, string patientID, string patientName, string visitID, string reqDeptName, string selectDocotr, string sortOrder)
        {
            return UcSearch.GetRegistedExamTable(itemNumber, pageNumber, deptNames, examClassNames, regDateTimeStart, regDateTimeEnd, sex, patientID, patientName, visitID, reqDeptName, selectDocotr, sortOrder);
        }

        /// <summary>
        /// Unlike the other registered-exam queries, this one filters by request and exam
        /// departments as two separate arrays and takes no paging arguments.
        /// </summary>
        public override DataTable GetRegistedExamTableFromNet(string patientID, string[] reqDeptNames, string[] examDeptNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd)
        {
            return UcSearch.GetRegistedExamTableFromNet(patientID, reqDeptNames, examDeptNames, regDateTimeStart, regDateTimeEnd);
        }

        public override System.Data.DataTable GetAssignRegisted()
        {
            return UcSearch.GetAssignRegisted();
        }

        /// <summary>
        /// Count partner of the extended GetRegistedExamTable overload; its filters must be kept in
        /// step with that call or the total will not match the pages.
        /// </summary>
        public override int GetRegistedExamTableCount(string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex, string patientID, string patientName, string visitID, string reqDeptName, string selectDocotr)
        {
            return UcSearch.GetRegistedExamTableCount(deptNames, examClassNames, regDateTimeStart, regDateTimeEnd, sex, patientID, patientName, visitID, reqDeptName, selectDocotr);
        }

        public override DataTable GetRegistedTableByExamID(string examID)
        {
            return UcSearch.GetRegistedTableByExamID(examID);
        }

        public override DataTable GetHistoryDataByPatient_ID(string patientID)
        {
            return UcSearch.GetHistoryDataByPatient_ID(patientID);
        }

        /// <summary>
        /// Bypasses UcSearch and asks a new ExamResultStatusDict built for Dbtype, so each call
        /// reads the dictionary layer directly.
        /// </summary>
        public override string GetExamStatusByName(string statusName)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamResultStatusDict(Dbtype).GetExamStatusByName(statusName);
        }

        /// <summary>
        /// Here key comes before value, while PatientInfo and GetPatientInfoCount take value before
        /// key; since both are strings, a swapped pair compiles and just filters on the wrong
        /// thing.
        /// </summary>
        public override DataTable GetRequestTable(int itemNmber, int pageNumber, bool flag, string key, string value, string[] deptNames, string[] examClassNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string sex, string order)
        {
            return UcSearch.GetRequestTable(itemNmber, pageNumber, flag, key, value, deptNames, examClassNames, reqDateTimeStart, reqDateTimeEnd, sex, order);
        }

        /// <summary>
        /// Parameters are positional: the date pair here is the exam date range, and Diagnose is
        /// the last filter.
        /// </summary>
        public override DataTable GetExamedTable(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, DateTime? examDateTimeStart, DateTime? examDateTimeEnd, string sex, string Diagnose)
        {
            return UcSearch.GetExamedTable(itemNumber, pageNumber, deptNames, examClassNames, examDateTimeStart, examDateTimeEnd, sex, Diagnose);
        }

        /// <summary>
        /// C# requires totalCount to be assigned before a normal return, so UcSearch fills it and
        /// one call yields both the page and the overall total.
        /// </summary>
        public override DataTable GetExamedTable(IXSANIX.Core.Data.UnitedSearchCondition searchCondition, string selectDoctor, out int totalCount)
        {
            return UcSearch.GetExamedTable(searchCondition, selectDoctor, out totalCount);
        }

        public override DataTable GetExamedTableByExamID(string examID)
        {
            return UcSearch.GetExamedTableByExamID(examID);
        }

        public override DataTable GetCollectDataPath(string examId)
        {
            return UcSearch.GetCollectDataPath(examId);
        }

        public override DataTable GetPatientInfoAndExamTable()
        {
            return UcSearch.GetPatientInfoAndExamTable();
        }

        /// <summary>
        /// From deviceNames onward the parameter list matches GetRetrieveTableCount one for one.
        /// Most filters are strings, so swapping two neighbours such as startAge and endAge still
        /// compiles.
        /// </summary>
        public override DataTable GetRetrieveTable(int itemNumber, int pageNumber, string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, DateTime? examDateTimeStart, DateTime? examDateTimeEnd, DateTime? regiDateTimeStart, DateTime? regiDateTimeEnd, DateTime? diagDateTimeStart, DateTime? diagDateTimeEnd)
        {
            return UcSearch.GetRetrieveTable(itemNumber, pageNumber, deviceNames, examClassNames, examStatusNames, appointID, examID, patientID, visitID, patientName, sexName, ageUnit, patientSource, examDept, reqDeptName, reqPhysician, technician, reporter, startAge, endAge, severity, diagResult, reqDateTimeStart, reqDateTimeEnd, examDateTimeStart, examDateTimeEnd, regiDateTimeStart, regiDateTimeEnd, diagDateTimeStart, diagDateTimeEnd);
        }

        /// <summary>
        /// Differs from GetExamInfoByPatientId below only by letter case; C# treats them as two
        /// names. This one applies the full filter set, the other takes just the id.
        /// </summary>
        public override System.Data.DataTable GetExamInfoByPatientID(string patientId, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Data.DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept)
        {
            return UcSearch.GetExamInfoByPatientID(patientId, order, flag, key, value, deptNames, examClassNames, dtSearch, reqDateTimeStart, reqDateTimeEnd, selectDoctor, reqDept);
        }

        /// <summary>
        /// Single-argument lookup; GetExamIdByPId returns this same call.
        /// </summary>
        public override System.Data.DataTable GetExamInfoByPatientId(string patientId)
        {
            return UcSearch.GetExamInfoByPatientId(patientId);
        }

        /// <summary>
        /// Its filters after the paging pair and order match GetPatientInfoExamCount, which gives
        /// the total for the same search.
        /// </summary>
        public override System.Data.DataTable GetPatientInfo(int itemNumber, int pageNumber, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Data.DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept)
        {
            return UcSearch.GetPatientInfo(itemNumber, pageNumber, order, flag, key, value, deptNames, examClassNames, dtSearch, reqDateTimeStart, reqDateTimeEnd, selectDoctor, reqDept);
        }

        /// <summary>
        /// path and data_type arrive as separate arrays; how their elements are paired and what the
        /// return value counts are decided by UcSearch.SaveCollectDataPath.
        /// </summary>
        public override int SaveCollectDataPath(string exam_id, string media, string[] path, string[] data_type)
        {
            return UcSearch.SaveCollectDataPath(exam_id, media, path, data_type);
        }

        /// <summary>
        /// Count partner of GetPatientInfo; same filters in the same order without itemNumber,
        /// pageNumber and order.
        /// </summary>
        public override int GetPatientInfoExamCount(bool flag, string key, string value, string[] deptNames, string[] examClassNames, System.Data.DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept)
        {
            return UcSearch.GetPatientInfoExamCount(flag, key, value, deptNames, examClassNames, dtSearch, reqDateTimeStart, reqDateTimeEnd, selectDoctor, reqDept);
        }

        /// <summary>
        /// value precedes key here, as in GetPatientInfoCount; isdemo is accepted only by this list
        /// method, not by the count.
        /// </summary>
        public override DataTable PatientInfo(int itemNumber, int pageNumber, string sex, string order, bool flag, string value, string key, string isdemo)
        {
            return UcSearch.PatientInfo(itemNumber, pageNumber, sex, order, flag, value, key, isdemo);
        }

        /// <summary>
        /// Separate search by name and patient id with paging and sort, forwarded unchanged.
        /// </summary>
        public override DataTable PatientInfoAdvancedSearch(int itemNumber, int pageNumber, string sex, string order, string name, string patientId)
        {
           return UcSearch.PatientInfoAdvancedSearch(itemNumber, pageNumber, sex, order,  name,  patientId);
        }

        /// <summary>
        /// Takes order although a count does not return rows; it is forwarded with the rest of the
        /// arguments.
        /// </summary>
        public override int GetPatientInfoCount(string sex, string order, bool flag, string value, string key)
        {
            return UcSearch.GetPatientInfoCount(sex, order, flag, value, key);
        }

        /// <summary>
        /// Same arguments as GetPatientInfoExamDataByMore except order, so the two give rows and
        /// total for one search.
        /// </summary>
        public override int GetPatientInfoExamCountByMore(string diagnose, string name, string[] devices, string[] examClassNames, DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt, DataTable rangeMin, DataTable rangeMax)
        {
            return UcSearch.GetPatientInfoExamCountByMore(diagnose, name, devices, examClassNames, dtSearch, examDt, diagnoseDt, rangeMin, rangeMax);
        }

        /// <summary>
        /// Position by position this matches GetExamedTable's filters; the date pair named
        /// reqDateTime here fills the slots GetExamedTable names examDateTime.
        /// </summary>
        public override int GetExamedTableCount(string[] deptNames, string[] examClassNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string sex, string diagnose)
        {
            return UcSearch.GetExamedTableCount(deptNames, examClassNames, reqDateTimeStart, reqDateTimeEnd, sex, diagnose);
        }

        public override System.Data.DataTable GetViewPatientinfoExammasterByExamId(string examId)
        {
            return UcSearch.GetViewPatientinfoExammasterByExamId(examId);
        }

        /// <summary>
        /// Total for GetRetrieveTable with the same filter arguments in the same order.
        /// </summary>
        public override int GetRetrieveTableCount(string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, DateTime? examDateTimeStart, DateTime? examDateTimeEnd, DateTime? regiDateTimeStart, DateTime? regiDateTimeEnd, DateTime? diagDateTimeStart, DateTime? diagDateTimeEnd)
        {
            return UcSearch.GetRetrieveTableCount(deviceNames, examClassNames, examStatusNames, appointID, examID, patientID, visitID, patientName, sexName, ageUnit, patientSource, examDept, reqDeptName, reqPhysician, technician, reporter, startAge, endAge, severity, diagResult, reqDateTimeStart, reqDateTimeEnd, examDateTimeStart, examDateTimeEnd, regiDateTimeStart, regiDateTimeEnd, diagDateTimeStart, diagDateTimeEnd);
        }

        /// <summary>
        /// Every property of condition is read before the call, so a null condition throws
        /// NullReferenceException here.
        /// </summary>
        public override int GetRetrieveTableCount2(IXSANIX.Core.Data.UnitedSearchCondition condition)
        {
            // The arguments are positional and must keep this order. ExamPhysician fills the slot
            // that GetRetrieveTableCount names technician, and DiagPhysician fills the reporter
            // slot. AgeFrom and AgeTo fill startAge and endAge. DiagEndDateTime closes the
            // diagnosis date range. Diagnose is one extra trailing argument that the long overload
            // does not take.
            return UcSearch.GetRetrieveTableCount2(condition.ListBoxDevice, condition.ExamClass, condition.ExamStatus, condition.AppointID, condition.ExamId, condition.PatientID, condition.VisitID, condition.PatientName, condition.Sex, condition.AgeUnit, condition.PatientSource, condition.ExamDept, condition.ReqDept, condition.ReqPhysician, condition.ExamPhysician, condition.DiagPhysician, condition.AgeFrom, condition.AgeTo, condition.Severity, condition.DiagResult, condition.ReqStartDateTime, condition.ReqEndDateTime, condition.ExamStartDateTime, condition.ExamEndDateTime, condition.RegistStartDateTime, condition.RegistEndDateTime, condition.DiagStartDateTime, condition.DiagEndDateTime,condition.Diagnose);
        }

        /// <summary>
        /// Department list from a new DeptDict for Dbtype, with housekeeping columns taken out
        /// before it is returned.
        /// </summary>
        public override DataTable GetDeptListTable()
        {
            System.Data.DataTable data = new IXSANIX.Core.DbSql.Dictionary.DeptDict(Dbtype).GetData();

            // DataColumnCollection.Remove throws when the column is missing, so each removal is
            // guarded and any of the three may be absent. Example: a table with serial_no,
            // item_status and one other column comes back with only that other column. The columns
            // are removed from the table DeptDict returned, not from a copy.
            if (data.Columns.Contains("serial_no"))
            {
                data.Columns.Remove("serial_no");
            }

            if (data.Columns.Contains("outp_or_inp"))
            {
                data.Columns.Remove("outp_or_inp");
            }

            if (data.Columns.Contains("item_status"))
            {
                data.Columns.Remove("item_status");
            }
           
            return data;
        }

        /// <summary>
        /// Makes the same call as GetExamInfoByPatientId, so both give the same table;
        /// GetExamIdByPatientId further down goes to a different UcSearch method.
        /// </summary>
        public override System.Data.DataTable GetExamIdByPId(string patientId)
        {
            return UcSearch.GetExamInfoByPatientId(patientId);
        }

        /// <summary>
        /// Same guarded stripping as the department list, except outp_or_inp is left in place if
        /// present.
        /// </summary>
        public override DataTable GetExamClassListTable()
        {
            System.Data.DataTable data = new IXSANIX.Core.DbSql.Dictionary.ExamClassDict(Dbtype).GetData();

            // Guarded for the same reason as in GetDeptListTable: Remove throws on a missing
            // column.
            if (data.Columns.Contains("serial_no"))
            {
                data.Columns.Remove("serial_no");
            }

            if (data.Columns.Contains("item_status"))
            {
                data.Columns.Remove("item_status");
            }

            return data;
        }

        /// <summary>
        /// Dictionary table returned as GetData builds it, with no columns removed.
        /// </summary>
        public override DataTable GetPatientSourceTable()
        {
            return new IXSANIX.Core.DbSql.Dictionary.PaitentSourceDict(Dbtype).GetData();
        }

        public override DataTable GetExamResultStatusTable()
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamResultStatusDict(Dbtype).GetExamResultStatusTable();
        }

        /// <summary>
        /// Device list comes from EcgDevicesDict and is returned without changes.
        /// </summary>
        public override DataTable GetDeviceListTable()
        {
            return new IXSANIX.Core.DbSql.Dictionary.EcgDevicesDict(Dbtype).GetData();
        }

        /// <summary>
        /// Deletes through a new PatientInfo dictionary object by a single id;
        /// DeletePatientInfoById below goes through UcSearch with an array, a reason and a user id.
        /// </summary>
        public override int DeletePatientInfo(string patientId)
        {
            return new IXSANIX.Core.DbSql.Dictionary.PatientInfo(Dbtype).DeletePatientInfo(patientId);
        }

        public override System.Data.DataTable GetPrintStatusTable()
        {
            return new IXSANIX.Core.DbSql.Dictionary.PrintStatus(Dbtype).GetPrintStatusTable();
        }

        /// <summary>
        /// Array of ids and flag are forwarded; whether flag changes the delete is decided in
        /// UcSearch.
        /// </summary>
        public override int DeleteExamInfoById(string[] examId, bool flag)
        {
            return UcSearch.DeleteExamInfoById(examId, flag);
        }

        public override System.Data.DataTable GetUploadStatusTable()
        {
            return new IXSANIX.Core.DbSql.Dictionary.UploadStatus(Dbtype).GetUploadStatusTable();
        }

        public override System.Data.DataTable GetExportStatusTable()
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExportStatus(Dbtype).GetExportStatusTable();
        }

        public override System.Data.DataTable GetSexTable()
        {
            return new IXSANIX.Core.DbSql.Dictionary.SexDict(Dbtype).GetSexTable();
        }

        /// <summary>
        /// Three arrays are passed side by side; their lengths are not compared here.
        /// </summary>
        public override int CancelRecords(string[] newExamId, string[] examId, string[] checkStatus)
        {
            return UcSearch.CancelRecords(newExamId, examId, checkStatus);
        }

        /// <summary>
        /// Takes ReportDt as a DateTime, unlike saveDiagnoseHis, which parses a string.
        /// </summary>
        public override int XmlToExam_master(bool flag, string examid, DateTime ReportDt, string doctor, string result, DataTable dtValue)
        {
            return UcSearch.XmlToExam_master(flag, examid, ReportDt, doctor, result, dtValue);
        }

        /// <summary>
        /// Signature variant of XmlToExam_master; the stamp bytes and certificate id go to UcSearch
        /// untouched.
        /// </summary>
        public override int XmlToExam_masterforSignature(bool flag, string examid, DateTime ReportDt, string doctor, string result, string result_signature, byte[] electronic_stamp, string UserCertId, string date_stamp, DataTable dtValue)
        {
            return UcSearch.XmlToExam_masterforSignature(flag, examid, ReportDt, doctor, result, result_signature, electronic_stamp, UserCertId, date_stamp, dtValue);
        }

        public override System.Data.DataTable GetComparisonRecord(string patientId, string examId)
        {
            return UcSearch.GetComparisonRecord(patientId, examId);
        }

        /// <summary>
        /// UcSearch must assign Ishint, and because arrexamId is passed by ref, if UcSearch
        /// replaces the array the caller's variable then refers to the new one.
        /// </summary>
        public override int DeletePatientInfoById(bool flag, string[] patientId, string reason, string userId, out string Ishint, ref string[] arrexamId)
        {
            return UcSearch.DeletePatientInfoById(flag, patientId, reason, userId, out Ishint, ref arrexamId);
        }

        public override DataTable GetSeverityTable()
        {
            return new IXSANIX.Core.DbSql.Dictionary.SeverityDict(Dbtype).GetData();
        }

        /// <summary>
        /// Each exam status change builds its own ExamMaster for Dbtype; this class links no two of
        /// these calls, so a sequence such as examed then diagnosed runs as separate operations.
        /// </summary>
        public override int DisableExamItem(string examID)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamMaster(Dbtype).DisableExamItem(examID);
        }

        public override int UpdateResultStatusToRegister(string examID)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamMaster(Dbtype).UpdateResultStatusToRegister(examID);
        }

        public override int UpdateResultStatusToExamed(string examID, string technician, DateTime examTime, string diagnoseResult)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamMaster(Dbtype).UpdateResultStatusToExamed(examID, technician, examTime, diagnoseResult);
        }


        /// <summary>
        /// Answers with a bool from a new ExamMaster rather than a table.
        /// </summary>
        public override bool GetDataByExamidAndStatus(string status, string examid)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamMaster(Dbtype).GetDataByExamidAndStatus(status, examid);
        }

    
        /// <summary>
        /// Returns a string from ExamMaster, not a row count like the other ExamMaster updates.
        /// </summary>
        public override string UpdateConsultation(string Consultation, string ExamId)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamMaster(Dbtype).UpdateConsultation(Consultation, ExamId);
        }

        public override DataTable GetExamInfoByExamId(string examId)
        {
            return UcSearch.GetExamInfoByExamId(examId);
        }

        public override DataTable GetExamInfoByGUID(string fileGUID)
        {
            return UcSearch.GetExamInfoByGUID(fileGUID);
        }

        public override DataTable GetExamInfoByPatientIdAndExamDate(string patientId, DateTime examDateTime)
        {
            return UcSearch.GetExamInfoByPatientIdAndExamDate(patientId, examDateTime);
        }

        /// <summary>
        /// Same per-call ExamMaster pattern; reporter and reportTime are passed through.
        /// </summary>
        public override int UpdateResultStatusToDiagnosed(string examID, string reporter, DateTime reportTime)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamMaster(Dbtype).UpdateResultStatusToDiagnosed(examID, reporter, reportTime);
        }

        public override DataTable GetDiagnose(string examId)
        {
            return UcSearch.GetDiagnose(examId);
        }

        /// <summary>
        /// The report time arrives as text and is parsed before UcSearch is called.
        /// </summary>
        public override int saveDiagnoseHis(string examid, string ReportDt, string doctor, string result)
        {
            // Convert.ToDateTime parses with the current culture: text it cannot read throws
            // FormatException before anything is saved, and a null string becomes
            // DateTime.MinValue.
            return UcSearch.saveDiagnoseHis(examid, Convert.ToDateTime(ReportDt), doctor, result);
        }

        /// <summary>
        /// Same string-to-DateTime step as saveDiagnoseHis, with the same culture and error
        /// behaviour; the signature fields follow unchanged.
        /// </summary>
        public override int saveDiagnose_Electronic_Signature(string examid, string ReportDt, string doctor, string result, string result_signature, byte[] electronic_stamp, string UserCertId, string date_Stamp)
        {
            return UcSearch.saveDiagnose_Electronic_Signature(examid, Convert.ToDateTime(ReportDt), doctor, result, result_signature, electronic_stamp, UserCertId, date_Stamp);
        }

        /// <summary>
        /// Plain existence test; PatientInfoExistsInExamMaster is a separate UcSearch call checking
        /// exam records.
        /// </summary>
        public override bool PatientInfoExists(string patientId)
        {
            return UcSearch.PatientInfoExists(patientId);
        }

        /// <summary>
        /// All five arguments go through in order; whether listPatientId must line up with examId
        /// is left to UcSearch.
        /// </summary>
        public override int MergeRecords(string[] examId, bool checkRecordExist, DataTable dtParam, string[] listPatientId, bool flag)
        {
            return UcSearch.MergeRecords(examId, checkRecordExist, dtParam, listPatientId, flag);
        }

        /// <summary>
        /// Queue update through a new ExamMaster; the bool result comes straight from it.
        /// </summary>
        public override bool UpdateQueue(string serial, DateTime dt, string examid)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamMaster(Dbtype).UpdateQueue(serial, dt, examid);
        }

        /// <summary>
        /// Sets technician, reporter and both times in one ExamMaster call rather than via the two
        /// separate status updates.
        /// </summary>
        public override int UpdateResultStatusToDiagnosedAssign(string examID, string technician, DateTime examTime, string reporter, DateTime reportTime, string diagnoseResult)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamMaster(Dbtype).UpdateResultStatusToDiagnosedAssign(examID, technician, examTime, reporter, reportTime, diagnoseResult);
        }

        public override bool UpdateQueueStatus(string status, string examid)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamMaster(Dbtype).UpdateQueueStatus( status, examid);
        }

        /// <summary>
        /// Takes patient ids, despite the name, and forwards them to UcSearch.
        /// </summary>
        public override int DeleteExamRecord(string[] patient_id)
        {
            return UcSearch.DeleteExamRecord(patient_id);
        }

        /// <summary>
        /// Item data lives in ExamMasterItemData, reached through a new object for Dbtype on each
        /// call.
        /// </summary>
        public override int DeleteItemDataByExamID(string examID)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamMasterItemData(Dbtype).DeleteItemDataByExamID(examID);
        }

        /// <summary>
        /// Moves item data from one exam id to another; Assign further down takes the same pair of
        /// ids but goes through UcSearch.
        /// </summary>
        public override int UpdateExamIDByExamID(string registedExamID, string examedExamID)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamMasterItemData(Dbtype).UpdateExamIDByExamID(registedExamID,examedExamID);
        }

        public override System.Data.DataTable GetExamIemData(string search)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamMasterItemData(Dbtype).GetExamIemData(search);
        }

        /// <summary>
        /// Uses a GetData overload that takes a code and returns a string, unlike the
        /// table-returning GetData of the other dictionaries.
        /// </summary>
        public override string GetCallStatus(string callCode)
        {
            return new IXSANIX.Core.DbSql.Dictionary.CallStatusDict(Dbtype).GetData(callCode);
        }

        /// <summary>
        /// Reads the whole table from ConsualtationStatusDict, the same class GetConsultation uses
        /// for a single code.
        /// </summary>
        public override DataTable GetDiagnoses()
        {
            return new IXSANIX.Core.DbSql.Dictionary.ConsualtationStatusDict(Dbtype).GetData();
        }

        public override bool PatientInfoExistsInExamMaster(string patientId)
        {
            return UcSearch.PatientInfoExistsInExamMaster(patientId);
        }

        /// <summary>
        /// error is passed by ref, so whatever ConsualtationStatusDict writes into it reaches the
        /// caller.
        /// </summary>
        public override string GetConsultation(string ConsultationCode, ref string error)
        {
                return new IXSANIX.Core.DbSql.Dictionary.ConsualtationStatusDict(Dbtype).GetConsultation(ConsultationCode,ref error);
        }

        /// <summary>
        /// Takes rangeMax before rangeMin, while GetExamInfoAdvanced and the advanced count methods
        /// take rangeMin first; each is forwarded in the order received.
        /// </summary>
        public override System.Data.DataTable GetPatientInfoAdvanced(int itemNumber, int pageNumber, string order, string name, string diagnose, string[] devices, string[] examClassNames, DataTable dtSearch, DataTable rangeMax, DataTable rangeMin, DateTime?[] examDt, DateTime?[] diagnoseDt)
        {
            return UcSearch.GetPatientInfoAdvanced(itemNumber, pageNumber, order, name, diagnose, devices, examClassNames, dtSearch, rangeMax, rangeMin, examDt, diagnoseDt);
        }

        /// <summary>
        /// Its filter list after order matches GetExamInfoCount, the total for this search.
        /// </summary>
        public override System.Data.DataTable GetExamInfo(int itemNumber, int pageNumber, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames, DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept)
        {
            return UcSearch.GetExamInfo(itemNumber, pageNumber, order, flag, key, value, deptNames, examClassNames, dtSearch, reqDateTimeStart, reqDateTimeEnd, selectDoctor, reqDept);
        }

        public override int GetExamInfoCount(bool flag, string key, string value, string[] deptNames, string[] examClassNames, DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept)
        {
            return UcSearch.GetExamInfoCount(flag, key, value, deptNames, examClassNames, dtSearch, reqDateTimeStart, reqDateTimeEnd, selectDoctor, reqDept);
        }

        /// <summary>
        /// Count partner of GetExamInfoAdvanced; same arguments without paging and order.
        /// </summary>
        public override int GetExamInfoAdvanceSearchCount(string diagnose, string name, string[] devices, string[] examClassNames, System.Data.DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt, DataTable rangeMin, DataTable rangeMax)
        {
            return UcSearch.GetExamInfoAdvanceSearchCount(diagnose, name, devices, examClassNames, dtSearch, examDt, diagnoseDt, rangeMin, rangeMax);
        }

        public override System.Data.DataTable GetExamInfoAdvanced(int itemNumber, int pageNumber, string order, string diagnose, string name, string[] devices, string[] examClassNames, DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt, DataTable rangeMin, DataTable rangeMax)
        {
            return UcSearch.GetExamInfoAdvanced(itemNumber, pageNumber, order, diagnose, name, devices, examClassNames, dtSearch, examDt, diagnoseDt, rangeMin, rangeMax);
        }

        public override System.Data.DataTable GetUploadDataInfo(string examId)
        {
            return UcSearch.GetUploadDataInfo(examId);
        }

        public override int UpdateUploadStatus(string examId)
        {
            return UcSearch.UpdateUploadStatus(examId);
        }

        public override int UpdatePrintStatus(string examId)
        {
            return UcSearch.UpdatePrintStatus(examId);
        }

        /// <summary>
        /// Despite the name, returns a table for the guid rather than a bool.
        /// </summary>
        public override DataTable ExamRecordExists(string guid)
        {
            return UcSearch.ExamRecordExists(guid);
        }

        public override string GetGuidByExamID(string examid)
        {
            return UcSearch.GetGuidByExamID(examid);
        }

        public override int UpdateConsultationStatus(string examId, string status)
        {
            return UcSearch.UpdateConsultationStatus(examId, status);
        }

        /// <summary>
        /// userId is an array, so several doctors are saved in one call; status and reqDoctor
        /// travel with them.
        /// </summary>
        public override int SaveConsultationDoctor(string examId, string[] userId, string reason, string status, string reqDoctor)
        {
            return UcSearch.SaveConsultationDoctor(examId, userId, reason, status, reqDoctor);
        }

        public override DataTable ShowPatientInfo(string patientId, string examId)
        {
            return UcSearch.ShowPatientInfo(patientId, examId);
        }

        /// <summary>
        /// Status comes first, then the exam id; UpdateAppointRecordStatus below keeps the same
        /// order for appointment ids.
        /// </summary>
        public override int UpdateRecordStatus(string status, string examId)
        {
            return UcSearch.UpdateRecordStatus(status, examId);
        }

        public override int UpdateAppointRecordStatus(string status, string appointId)
        {
            return UcSearch.UpdateAppointRecordStatus(status, appointId);
        }

        /// <summary>
        /// Checks an appointment id; CheckExamRecordStatus does the same for an exam id.
        /// </summary>
        public override bool CheckRecordStatus(string status, string appointId)
        {
            return UcSearch.CheckRecordStatus(status, appointId);
        }

        public override bool CheckExamRecordStatus(string status, string examId)
        {
            return UcSearch.CheckExamRecordStatus(status, examId);
        }

        /// <summary>
        /// Its filters, minus paging and order, match GetConsultationListCount in the same order.
        /// </summary>
        public override DataTable GetConsultationList(string userId, int itemNumber, int pageNumber, string order, string key, string value, string[] examClassNames, bool flag, string status, DateTime? dtStart, DateTime? dtEnd)
        {
            return UcSearch.GetConsultationList(userId,itemNumber,pageNumber,order,key,value,examClassNames,flag,status,dtStart,dtEnd);
        }

        public override int GetConsultationListCount(string userId, string key, string value, string[] examClassNames, bool flag, string status, DateTime? dtStart, DateTime? dtEnd)
        {
            return UcSearch.GetConsultationListCount(userId,key,value,examClassNames,flag,status,dtStart,dtEnd);
        }

        /// <summary>
        /// Total for GetRequestTable with the same filters, without paging and order.
        /// </summary>
        public override int RequestTableCount(bool flag, string key, string value, string[] deptNames, string[] examClassNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string sex)
        {
            return UcSearch.RequestTableCount(flag, key, value, deptNames, examClassNames, reqDateTimeStart, reqDateTimeEnd, sex);
        }

        public override DataTable AllPatient(string[] deptNames)
        {
            return UcSearch.AllPatient(deptNames);
        }

        public override int MergeExamInfoAndPatientInfo(string guid, DataTable dtParam)
        {
            return UcSearch.MergeExamInfoAndPatientInfo(guid, dtParam);
        }

        public override string GetDigitalSignature(string examId)
        {
            return UcSearch.GetDigitalSignature(examId);
            
        }

        /// <summary>
        /// The counts ending in 2 take only department, doctor and date filters, unlike their
        /// fuller namesakes.
        /// </summary>
        public override int GetRegistedExamTableCount2(string[] deptNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd)
        {
            return UcSearch.GetRegistedExamTableCount2(deptNames, reqDateTimeStart, reqDateTimeEnd); 
        }

        public override int GetExamedTableCount2(string[] deptNames, string[] doctorIDs, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd)
        {
            return UcSearch.GetExamedTableCount2(deptNames, doctorIDs, reqDateTimeStart, reqDateTimeEnd);
        }

        public override int RequestTableCount2(string[] deptNames, string[] doctorIDs, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd)
        {
            return UcSearch.RequestTableCount2(deptNames, doctorIDs, reqDateTimeStart, reqDateTimeEnd);
        }

        public override int GetConsultationListCount2(string[] doctorIDs, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string strStatus)
        {
            return UcSearch.GetConsultationListCount2(doctorIDs, reqDateTimeStart, reqDateTimeEnd, strStatus);
        }

        /// <summary>
        /// Any exception from UcSearch is caught and replaced by null, so callers must test for
        /// null, and a null result carries no cause.
        /// </summary>
        public override DataTable CheckSE_151511()
        {
            try
            {
                return UcSearch.CheckSE_151511();
            }
            catch
            {
                return null;
            }
             
        }

        /// <summary>
        /// Filters by doctors and a date range only; no department argument.
        /// </summary>
        public override int GetCompleteExamTableCount(string[] doctorIDs, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd)
        {
            return UcSearch.GetCompleteExamTableCount(doctorIDs, reqDateTimeStart, reqDateTimeEnd);
        }

        public override DataTable GetExamIdByPatientId(string pId)
        {
            return UcSearch.GetExamIdByPatientId(pId);
        }

        public override string GetConsultationStatus(string examId)
        {
            return UcSearch.GetConsultationStatus(examId);
        }

        public override int Assign(string registedExamID, string examedExamID)
        {
            return UcSearch.Assign(registedExamID, examedExamID);
        }

        /// <summary>
        /// sqlCondition is forwarded as text with no change; GetCollectionCout takes the same
        /// string for the matching count.
        /// </summary>
        public override DataTable GetCollectionData(string sqlCondition)
        {
            return UcSearch.GetCollectionData(sqlCondition);
        }

        public override DataTable GetCollectionType()
        {
            return UcSearch.GetCollectionType();
        }

        public override int GetCollectionCout(string sqlCondition)
        {
            return UcSearch.GetCollectionCout(sqlCondition);
        }
        public override DataTable GetCountByType()
        {
            return UcSearch.GetCountByType();
        }

        public override DataTable GetDeptNoByExamID(string examId)
        {
            return UcSearch.GetDeptNoByExamID(examId);
        }

        /// <summary>
        /// Separate UcSearch query from GetDeptNoByExamID, used for collection records.
        /// </summary>
        public override DataTable GetDeptNoByExamID_Collection(string examId)
        {
            return UcSearch.GetDeptNoByExamID_Collection(examId);
        }

        /// <summary>
        /// Status table from a new FiledeliveryStatusDict for Dbtype.
        /// </summary>
        public override System.Data.DataTable GetFiledelivery_status_dict()
        {
            return new IXSANIX.Core.DbSql.Dictionary.FiledeliveryStatusDict(Dbtype).GetFiledelivery_status_dict();
        }

        public override DataTable GetExamInfoById(string examId)
        {
            return UcSearch.GetExamInfoById(examId);
        }

        /// <summary>
        /// Deletes by an array of exam ids; CollectionDataExist tests one id.
        /// </summary>
        public override int DeleteCollectionData(string[] examId)
        {
            return UcSearch.DeleteCollectionData(examId);
        }

        public override bool CollectionDataExist(string examId)
        {
            return UcSearch.CollectionDataExist(examId);
        }
        /// <summary>
        /// Print count filtered by departments, doctors and a print date range.
        /// </summary>
        public override int GetCompletePrintCount(string[] deptNames, string[] doctorIDs, DateTime? printDateTimeStart, DateTime? printqDateTimeEnd)
        {
            return UcSearch.GetCompletePrintCount(deptNames, doctorIDs, printDateTimeStart, printqDateTimeEnd);
        }

        /// <summary>
        /// Same filters as GetPatientInfoExamCountByMore plus a trailing order.
        /// </summary>
        public override DataTable GetPatientInfoExamDataByMore(string diagnose, string name, string[] devices, string[] examClassNames, DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt, DataTable rangeMin, DataTable rangeMax, string order)
        {
            return UcSearch.GetPatientInfoExamDataByMore(diagnose, name, devices, examClassNames, dtSearch, examDt, diagnoseDt, rangeMin, rangeMax, order);
        }

        /// <summary>
        /// Takes the exam id and a patient id and reads through a new ExamMaster.
        /// </summary>
        public override DataTable GetDictCode(string examId, string pid)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamMaster(Dbtype).GetDictCode(examId,pid);
        }


        /// <summary>
        /// fee is a decimal and goes through with the exam id and item unchanged.
        /// </summary>
        public override int UpdateExamMaster_ExamItem(string examId, string item, decimal fee)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamMaster(Dbtype).UpdateExamMaster_ExamItem(examId, item, fee);
        }

        /// <summary>
        /// Same filters as the extended GetRegistedExamTable overload, in the same order, but with
        /// no paging pair.
        /// </summary>
        public override System.Data.DataTable GetCallInfo(string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex, string patientID, string patientName, string visitID, string reqDeptName, string selectDocotr, string sortOrder)
        {
            return UcSearch.GetCallInfo(deptNames, examClassNames, regDateTimeStart, regDateTimeEnd, sex, patientID, patientName, visitID, reqDeptName, selectDocotr, sortOrder);
        }
    }
}
