/*
 * Implements the AcUcSearch base class by passing each call to one WsUcSearch client and returning
 * the client's result unchanged. All instances in a process share that client, which the first
 * constructor creates and stores in IXSANIXWebServiceConfig.DataUcSearch; the client reference is
 * the only state. No method catches exceptions, so any failure raised by the client reaches the
 * caller directly. A few overrides do more than forward: GetExamedTable rebuilds its search
 * condition as the host's own UnitedSearchCondition type, two save methods parse a date string
 * first, and several call a client method with a different name or in a different argument order.
 * Most list queries come in pairs, one returning a page of rows and one returning the count for
 * the same filters.
 */
namespace IXSANIX.Core.AccessData
{
    using IXSANIX.Core.AccessData.WsUcSearchHost;
    using System;
    using System.Data;
    using System.Web.Services;

    /// <summary>
    /// Each instance holds only the client reference, so instances behave the same and building
    /// many of them costs only a lookup of the shared slot.
    /// </summary>
    public class AcUcSearchBySqlServer : AcUcSearch
    {
        /// <summary>
        /// Set once in the constructor and never reassigned. Every forwarding method below
        /// dereferences it, and the constructor fills the shared slot when it is empty so that a
        /// client is present here.
        /// </summary>
        private WsUcSearch UcSearch;

        /// <summary>
        /// The first instance creates the client and stores it in
        /// IXSANIXWebServiceConfig.DataUcSearch. Later instances reuse it, so a Url, Timeout or
        /// credential set on it affects every instance in the process.
        /// </summary>
        public AcUcSearchBySqlServer()
        {
            // Only a construction that finds the slot empty creates a client. Later ones reuse
            // whatever is stored there, including a client that other code placed in the slot with
            // its own settings.
            if (IXSANIXWebServiceConfig.DataUcSearch == null)
            {
                // The client is created with its type's default settings; nothing here sets a Url
                // or a Timeout.
                IXSANIXWebServiceConfig.DataUcSearch = new WsUcSearch();
            }
            // Holds the shared client, not a copy. Replacing IXSANIXWebServiceConfig.DataUcSearch
            // later does not affect instances already built.
            this.UcSearch = IXSANIXWebServiceConfig.DataUcSearch;
        }

        /// <summary>
        /// The registered exam ID comes first and the examined exam ID second, the same order
        /// UpdateExamIDByExamID uses further down.
        /// </summary>
        public override int Assign(string registedExamID, string examedExamID)
        {
            return this.UcSearch.Assign(registedExamID, examedExamID);
        }

        /// <summary>
        /// The three arrays are handed on in the order received. This layer does not compare their
        /// lengths or check them for null; the client decides how they line up.
        /// </summary>
        public override int CancelRecords(string[] newExamId, string[] examId, string[] checkStatus)
        {
            return this.UcSearch.CancelRecords(newExamId, examId, checkStatus);
        }

        /// <summary>
        /// Status is the first argument and the ID the second, here and in CheckRecordStatus.
        /// UpdateConsultationStatus below takes the exam ID first.
        /// </summary>
        public override bool CheckExamRecordStatus(string status, string examId)
        {
            return this.UcSearch.CheckExamRecordStatus(status, examId);
        }

        public override bool CheckRecordStatus(string status, string appointId)
        {
            return this.UcSearch.CheckRecordStatus(status, appointId);
        }

        public override DataTable CheckSE_151511()
        {
            return null;
        }

        public override bool CollectionDataExist(string examId)
        {
            return this.UcSearch.CollectionDataExist(examId);
        }

        public override DataTable GetDictCode(string examId, string pid)
        {
            return this.UcSearch.GetDictCode(examId, pid);
        }

        /// <summary>
        /// Accepts a batch of exam IDs in a single call. The int the client returns is passed back
        /// without being interpreted.
        /// </summary>
        public override int DeleteCollectionData(string[] examId)
        {
            return this.UcSearch.DeleteCollectionData(examId);
        }

        /// <summary>
        /// The flag is passed through unchanged, so its meaning is set entirely by the client's
        /// DeleteExamInfoById.
        /// </summary>
        public override int DeleteExamInfoById(string[] examId, bool flag)
        {
            return this.UcSearch.DeleteExamInfoById(examId, flag);
        }

        public override int DeleteExamRecord(string[] patient_id)
        {
            return this.UcSearch.DeleteExamRecord(patient_id);
        }

        public override int DeleteItemDataByExamID(string examID)
        {
            return this.UcSearch.DeleteItemDataByExamID(examID);
        }

        public override int DeletePatientInfo(string patientId)
        {
            return this.UcSearch.DeletePatientInfo(patientId);
        }

        /// <summary>
        /// The client takes the ref arrexamId before the out Ishint, the reverse of this override's
        /// parameter order, so the call swaps them. Ishint receives whatever the client writes.
        /// Because arrexamId is passed by ref, the caller's variable can come back pointing to a
        /// different array than the one it passed in.
        /// </summary>
        public override int DeletePatientInfoById(bool flag, string[] patientId, string reason, string userId, out string Ishint, ref string[] arrexamId)
        {
            return this.UcSearch.DeletePatientInfoById(flag, patientId, reason, userId, ref arrexamId, out Ishint);
        }

        public override int DisableExamItem(string examID)
        {
            return this.UcSearch.DisableExamItem(examID);
        }

        public override DataTable GetAssignRegisted()
        {
            return this.UcSearch.GetAssignRegisted();
        }

        public override DataTable AllPatient(string[] deptNames)
        {
            return this.UcSearch.AllPatient(deptNames);
        }

        public override string GetCallStatus(string callCode)
        {
            return this.UcSearch.GetCallStatus(callCode);
        }

        /// <summary>
        /// Takes the same filters as the longer GetRegistedExamTable overload except for the paging
        /// pair. Null start or end times reach the client as null, because this layer adds no
        /// default range.
        /// </summary>
        public override DataTable GetCallInfo(string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex, string patientID, string patientName, string visitID, string reqDeptName, string selectDocotr, string sortOrder)
        {
            return this.UcSearch.GetCallInfo(deptNames, examClassNames, regDateTimeStart, regDateTimeEnd, sex, patientID, patientName, visitID, reqDeptName, selectDocotr, sortOrder);
        }

        public override DataTable GetCollectDataPath(string examId)
        {
            return UcSearch.GetCollectDataPath(examId);
        }

        /// <summary>
        /// Takes a ready-made condition string rather than separate fields and forwards it
        /// unchanged, so building it correctly is the caller's job. GetCollectionData takes the
        /// same kind of string.
        /// </summary>
        public override int GetCollectionCout(string sqlCondition)
        {
            return this.UcSearch.GetCollectionCout(sqlCondition);
        }

        public override DataTable GetCollectionData(string sqlCondition)
        {
            return this.UcSearch.GetCollectionData(sqlCondition);
        }

        public override DataTable GetCollectionType()
        {
            return this.UcSearch.GetCollectionType();
        }

        public override DataTable GetComparisonRecord(string patientId, string examId)
        {
            return this.UcSearch.GetComparisonRecord(patientId, examId);
        }

        /// <summary>
        /// Counts by doctor ID list and request time range. This "count by doctors" pattern recurs
        /// in GetCompletePrintCount, GetConsultationListCount2, GetExamedTableCount2 and
        /// RequestTableCount2.
        /// </summary>
        public override int GetCompleteExamTableCount(string[] doctorIDs, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd)
        {
            return this.UcSearch.GetCompleteExamTableCount(doctorIDs, reqDateTimeStart, reqDateTimeEnd);
        }

        public override int GetCompletePrintCount(string[] deptNames, string[] doctorIDs, DateTime? printDateTimeStart, DateTime? printqDateTimeEnd)
        {
            return this.UcSearch.GetCompletePrintCount(deptNames, doctorIDs, printDateTimeStart, printqDateTimeEnd);
        }

        /// <summary>
        /// The error string is passed by ref, so a value assigned by the client replaces the
        /// caller's. The returned string is a separate result from that error text.
        /// </summary>
        public override string GetConsultation(string ConsultationCode, ref string error)
        {
            return this.UcSearch.GetConsultation(ConsultationCode, ref error);
        }

        /// <summary>
        /// itemNumber and pageNumber choose the page. GetConsultationListCount takes the same
        /// filters without the paging pair and order, so passing identical filter values to both
        /// gives a row set and a total that agree.
        /// </summary>
        public override DataTable GetConsultationList(string userId, int itemNumber, int pageNumber, string order, string key, string value, string[] examClassNames, bool flag, string status, DateTime? dtStart, DateTime? dtEnd)
        {
            return this.UcSearch.GetConsultationList(userId, itemNumber, pageNumber, order, key, value, examClassNames, flag, status, dtStart, dtEnd);
        }

        public override int GetConsultationListCount(string userId, string key, string value, string[] examClassNames, bool flag, string status, DateTime? dtStart, DateTime? dtEnd)
        {
            return this.UcSearch.GetConsultationListCount(userId, key, value, examClassNames, flag, status, dtStart, dtEnd);
        }

        /// <summary>
        /// Unlike GetConsultationListCount, this count filters on doctor IDs and a single status
        /// string instead of user, key and value.
        /// </summary>
        public override int GetConsultationListCount2(string[] doctorIDs, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string strStatus)
        {
            return this.UcSearch.GetConsultationListCount2(doctorIDs, reqDateTimeStart, reqDateTimeEnd, strStatus);
        }

        public override string GetConsultationStatus(string examId)
        {
            return this.UcSearch.GetConsultationStatus(examId);
        }

        public override DataTable GetCountByType()
        {
            return this.UcSearch.GetCountByType();
        }

        public override bool GetDataByExamidAndStatus(string status, string examid)
        {
            return this.UcSearch.GetDataByExamidAndStatus(status, examid);
        }

        /// <summary>
        /// A parameterless lookup fetch. Like the others in this class it calls the client every
        /// time, because nothing here caches the result.
        /// </summary>
        public override DataTable GetDeptListTable()
        {
            return this.UcSearch.GetDeptListTable();
        }

        public override DataTable GetDeptNoByExamID(string examId)
        {
            return this.UcSearch.GetDeptNoByExamID(examId);
        }

        /// <summary>
        /// Same argument as GetDeptNoByExamID but calls the client's separate _Collection method,
        /// so the two can return different tables for the same exam ID.
        /// </summary>
        public override DataTable GetDeptNoByExamID_Collection(string examId)
        {
            return this.UcSearch.GetDeptNoByExamID_Collection(examId);
        }

        public override DataTable GetDeviceListTable()
        {
            return this.UcSearch.GetDeviceListTable();
        }

        public override string GetDigitalSignature(string examId)
        {
            return this.UcSearch.GetDigitalSignature(examId);
        }

        public override DataTable GetDiagnose(string patientId)
        {
            return this.UcSearch.GetDiagnose(patientId);
        }

        public override DataTable GetDiagnoses()
        {
            return this.UcSearch.GetDiagnoses();
        }

        public override DataTable GetExamClassListTable()
        {
            return this.UcSearch.GetExamClassListTable();
        }

        /// <summary>
        /// Copies each property of the caller's IXSANIX.Core.Data.UnitedSearchCondition onto a new
        /// instance of the WsUcSearchHost class with the same name, because the client's
        /// GetExamedTable takes that host type. The two are distinct classes, which is why both
        /// names are fully qualified. The copy is done by explicit assignment, so a property added
        /// to either class is not carried over until a line for it is added below. A null
        /// searchCondition throws NullReferenceException at the first property read.
        /// </summary>
        public override DataTable GetExamedTable(IXSANIX.Core.Data.UnitedSearchCondition searchCondition, string selectDoctor, out int totalCount)
        {
            WsUcSearchHost.UnitedSearchCondition search = new WsUcSearchHost.UnitedSearchCondition();
            search.IsSearchData = searchCondition.IsSearchData;
            search.AgeFrom = searchCondition.AgeFrom;
            search.AgeTo = searchCondition.AgeTo;
            search.AgeUnit = searchCondition.AgeUnit;
            search.AppointID = searchCondition.AppointID;
            // CurPageNumber, set here, and RecordPerPage, set further down, carry the paging for
            // this search inside the condition object instead of as separate arguments.
            search.CurPageNumber = searchCondition.CurPageNumber;
            search.DiagEndDateTime = searchCondition.DiagEndDateTime;
            search.Diagnose = searchCondition.Diagnose;
            search.DiagPhysician = searchCondition.DiagPhysician;
            search.DiagResult = searchCondition.DiagResult;
            search.DiagStartDateTime = searchCondition.DiagStartDateTime;
            search.ExamClass = searchCondition.ExamClass;
            search.ExamDept = searchCondition.ExamDept;
            // The singular and plural department fields are both copied, so the client receives
            // whichever of the two the caller set.
            search.ExamDepts = searchCondition.ExamDepts;
            search.ExamEndDateTime = searchCondition.ExamEndDateTime;
            search.ExamId = searchCondition.ExamId;
            search.ExamPhysician = searchCondition.ExamPhysician;
            search.ExamStartDateTime = searchCondition.ExamStartDateTime;
            search.ExamStatus = searchCondition.ExamStatus;
            search.ExportStatus = searchCondition.ExportStatus;
            search.FileDeliveryStatus = searchCondition.FileDeliveryStatus;
            // The Min/Max pairs from here to TAxisMin are copied one bound at a time; a pair whose
            // bounds are swapped reaches the client as is.
            search.HeartRateMax = searchCondition.HeartRateMax;
            search.HeartRateMin = searchCondition.HeartRateMin;
            search.ListBoxDevice = searchCondition.ListBoxDevice;
            search.PatientID = searchCondition.PatientID;
            search.PatientName = searchCondition.PatientName;
            search.PatientSource = searchCondition.PatientSource;
            search.PAxisMax = searchCondition.PAxisMax;
            search.PAxisMin = searchCondition.PAxisMin;
            search.PDurationMax = searchCondition.PDurationMax;
            search.PDurationMin = searchCondition.PDurationMin;
            search.PRIntervalMax = searchCondition.PRIntervalMax;
            search.PRIntervalMin = searchCondition.PRIntervalMin;
            search.PrintStatus = searchCondition.PrintStatus;
            search.QRSAxisMax = searchCondition.QRSAxisMax;
            search.QRSAxisMin = searchCondition.QRSAxisMin;
            search.QRSDurationMax = searchCondition.QRSDurationMax;
            search.QRSDurationMin = searchCondition.QRSDurationMin;
            search.QTcIntervalMax = searchCondition.QTcIntervalMax;
            search.QTcIntervalMin = searchCondition.QTcIntervalMin;
            search.QTIntervalMax = searchCondition.QTIntervalMax;
            search.QTIntervalMin = searchCondition.QTIntervalMin;
            search.RecordPerPage = searchCondition.RecordPerPage;
            search.RegistEndDateTime = searchCondition.RegistEndDateTime;
            search.RegistStartDateTime = searchCondition.RegistStartDateTime;
            search.ReqDept = searchCondition.ReqDept;
            search.ReqDepts = searchCondition.ReqDepts;
            search.ReqEndDateTime = searchCondition.ReqEndDateTime;
            search.ReqPhysician = searchCondition.ReqPhysician;
            search.ReqStartDateTime = searchCondition.ReqStartDateTime;
            search.Severity = searchCondition.Severity;
            search.Sex = searchCondition.Sex;
            search.SortOrder = searchCondition.SortOrder;
            search.TAxisMax = searchCondition.TAxisMax;
            search.TAxisMin = searchCondition.TAxisMin;
            search.UploadStatus = searchCondition.UploadStatus;
            search.VisitID = searchCondition.VisitID;
            search.SickBedNo = searchCondition.SickBedNo;
            // totalCount is filled by the client in the same call that returns the page, so this
            // search needs no separate count method.
            return this.UcSearch.GetExamedTable(search, selectDoctor, out totalCount);
        }

        /// <summary>
        /// This overload calls the client's GetExamedTableByMore, not the GetExamedTable used by
        /// the condition-object overload. C# picks between the two overloads from the caller's
        /// arguments.
        /// </summary>
        public override DataTable GetExamedTable(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, DateTime? examDateTimeStart, DateTime? examDateTimeEnd, string sex, string Diagnose)
        {
            return this.UcSearch.GetExamedTableByMore(itemNumber, pageNumber, deptNames, examClassNames, examDateTimeStart, examDateTimeEnd, sex, Diagnose);
        }

        /// <summary>
        /// Matches the filters of the paged overload above in the same positions. Only the names of
        /// the time bounds differ, so the exam time range given there and the request time range
        /// given here go to the same argument slots.
        /// </summary>
        public override int GetExamedTableCount(string[] deptNames, string[] examClassNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string sex, string diagnose)
        {
            return this.UcSearch.GetExamedTableCount(deptNames, examClassNames, reqDateTimeStart, reqDateTimeEnd, sex, diagnose);
        }

        public override int GetExamedTableCount2(string[] deptNames, string[] doctorIDs, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd)
        {
            return this.UcSearch.GetExamedTableCount2(deptNames, doctorIDs, reqDateTimeStart, reqDateTimeEnd);
        }

        public override DataTable GetExamedTableByExamID(string examID)
        {
            return this.UcSearch.GetExamedTableByExamID(examID);
        }

        public override DataTable GetExamIdByPatientId(string patientId)
        {
            return this.UcSearch.GetExamIdByPatientId(patientId);
        }

        public override DataTable GetExamIemData(string search)
        {
            return this.UcSearch.GetExamIemData(search);
        }

        /// <summary>
        /// Calls the same client method as GetExamIdByPatientId, so for the same ID the two
        /// overrides return the same result.
        /// </summary>
        public override DataTable GetExamIdByPId(string pId)
        {
            return this.UcSearch.GetExamIdByPatientId(pId);
        }

        /// <summary>
        /// GetExamInfoCount takes these same filters without itemNumber, pageNumber and order. Pair
        /// the two with identical filter values so the pager total matches the rows.
        /// </summary>
        public override DataTable GetExamInfo(int itemNumber, int pageNumber, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames, DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept)
        {
            return this.UcSearch.GetExamInfo(itemNumber, pageNumber, order, flag, key, value, deptNames, examClassNames, dtSearch, reqDateTimeStart, reqDateTimeEnd, selectDoctor, reqDept);
        }

        /// <summary>
        /// Counterpart of GetExamInfoAdvanced. The filters are the same and in the same order,
        /// without paging and order.
        /// </summary>
        public override int GetExamInfoAdvanceSearchCount(string diagnose, string name, string[] devices, string[] examClassNames, DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt, DataTable rangeMin, DataTable rangeMax)
        {
            return this.UcSearch.GetExamInfoAdvanceSearchCount(diagnose, name, devices, examClassNames, dtSearch, examDt, diagnoseDt, rangeMin, rangeMax);
        }

        public override DataTable GetExamInfoByExamId(string examId)
        {
            return this.UcSearch.GetExamInfoByExamId(examId);
        }

        public override DataTable GetExamInfoByGUID(string fileGUID)
        {
            return this.UcSearch.GetExamInfoByGUID(fileGUID);
        }

        public override DataTable GetPatientInfoAndExamTable()
        {
            return this.UcSearch.GetPatientInfoAndExamTable();
        }

        public override DataTable GetExamInfoById(string examId)
        {
            return this.UcSearch.GetExamInfoById(examId);
        }

        public override int GetExamInfoCount(bool flag, string key, string value, string[] deptNames, string[] examClassNames, DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept)
        {
            return this.UcSearch.GetExamInfoCount(flag, key, value, deptNames, examClassNames, dtSearch, reqDateTimeStart, reqDateTimeEnd, selectDoctor, reqDept);
        }

        /// <summary>
        /// diagnose comes before name here, and rangeMin before rangeMax. GetPatientInfoAdvanced
        /// uses the opposite order for both pairs, so callers switching between the two must
        /// reorder their arguments.
        /// </summary>
        public override DataTable GetExamInfoAdvanced(int itemNumber, int pageNumber, string order, string diagnose, string name, string[] devices, string[] examClassNames, DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt, DataTable rangeMin, DataTable rangeMax)
        {
            return this.UcSearch.GetExamInfoAdvanced(itemNumber, pageNumber, order, diagnose, name, devices, examClassNames, dtSearch, examDt, diagnoseDt, rangeMin, rangeMax);
        }

        public override DataTable GetExamInfoByPatientId(string patientId)
        {
            return this.UcSearch.GetExamInfoByPatientId(patientId);
        }

        /// <summary>
        /// Its name differs from GetExamInfoByPatientId only in the case of the final letter, so C#
        /// treats the two as separate methods. This one takes a patient ID plus the filters of
        /// GetExamInfo without paging.
        /// </summary>
        public override DataTable GetExamInfoByPatientID(string patientId, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames, DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept)
        {
            return this.UcSearch.GetExamInfoByPatientID(patientId, order, flag, key, value, deptNames, examClassNames, dtSearch, reqDateTimeStart, reqDateTimeEnd, selectDoctor, reqDept);
        }

        /// <summary>
        /// Unlike most time arguments in this class, examDateTime is not nullable, so callers must
        /// always supply a concrete time.
        /// </summary>
        public override DataTable GetExamInfoByPatientIdAndExamDate(string patientId, DateTime examDateTime)
        {
            return this.UcSearch.GetExamInfoByPatientIdAndExamDate(patientId, examDateTime);
        }

        public override DataTable GetExamResultStatusTable()
        {
            return this.UcSearch.GetExamResultStatusTable();
        }

        public override string GetExamStatusByName(string statusName)
        {
            return this.UcSearch.GetExamStatusByName(statusName);
        }

        public override DataTable GetExportStatusTable()
        {
            return this.UcSearch.GetExportStatusTable();
        }

        public override string GetGuidByExamID(string examid)
        {
            return "";
        }

        public override DataTable GetHistoryDataByPatient_ID(string patientID)
        {
            return this.UcSearch.GetHistoryDataByPatient_ID(patientID);
        }

        public override DataTable GetRegistedExamTableFromNet(string patientID, string[] reqDeptNames, string[] examDeptNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd)
        {
            return UcSearch.GetRegistedExamTableFromNet(patientID, reqDeptNames, examDeptNames, regDateTimeStart, regDateTimeEnd);
        }

        /// <summary>
        /// GetPatientInfoExamCount takes these filters without paging and order, in the same
        /// pattern as GetExamInfo and GetExamInfoCount.
        /// </summary>
        public override DataTable GetPatientInfo(int itemNumber, int pageNumber, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames, DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept)
        {
            return this.UcSearch.GetPatientInfo(itemNumber, pageNumber, order, flag, key, value, deptNames, examClassNames, dtSearch, reqDateTimeStart, reqDateTimeEnd, selectDoctor, reqDept);
        }

        /// <summary>
        /// Takes name before diagnose and rangeMax before rangeMin, and places the two date arrays
        /// last. The arguments go to the client in exactly this order, so swapping them at the call
        /// site swaps the filters.
        /// </summary>
        public override DataTable GetPatientInfoAdvanced(int itemNumber, int pageNumber, string order, string name, string diagnose, string[] devices, string[] examClassNames, DataTable dtSearch, DataTable rangeMax, DataTable rangeMin, DateTime?[] examDt, DateTime?[] diagnoseDt)
        {
            return this.UcSearch.GetPatientInfoAdvanced(itemNumber, pageNumber, order, name, diagnose, devices, examClassNames, dtSearch, rangeMax, rangeMin, examDt, diagnoseDt);
        }

        /// <summary>
        /// value comes before key here and in PatientInfo, the reverse of GetExamInfoCount and the
        /// other key/value methods. Both are forwarded in the order received.
        /// </summary>
        public override int GetPatientInfoCount(string sex, string order, bool flag, string value, string key)
        {
            return this.UcSearch.GetPatientInfoCount(sex, order, flag, value, key);
        }

        public override int GetPatientInfoExamCount(bool flag, string key, string value, string[] deptNames, string[] examClassNames, DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept)
        {
            return this.UcSearch.GetPatientInfoExamCount(flag, key, value, deptNames, examClassNames, dtSearch, reqDateTimeStart, reqDateTimeEnd, selectDoctor, reqDept);
        }

        /// <summary>
        /// Counterpart of GetPatientInfoExamDataByMore. It has the same first nine arguments, and
        /// the data method adds order at the end.
        /// </summary>
        public override int GetPatientInfoExamCountByMore(string diagnose, string name, string[] devices, string[] examClassNames, DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt, DataTable rangeMin, DataTable rangeMax)
        {
            return this.UcSearch.GetPatientInfoExamCountByMore(diagnose, name, devices, examClassNames, dtSearch, examDt, diagnoseDt, rangeMin, rangeMax);
        }

        public override DataTable GetPatientInfoExamDataByMore(string diagnose, string name, string[] devices, string[] examClassNames, DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt, DataTable rangeMin, DataTable rangeMax, string order)
        {
           return this.UcSearch.GetPatientInfoExamDataByMore(diagnose, name,devices,examClassNames, dtSearch, examDt, diagnoseDt, rangeMin, rangeMax, order);
        }

        public override DataTable GetPatientSourceTable()
        {
            return this.UcSearch.GetPatientSourceTable();
        }

        public override DataTable GetPrintStatusTable()
        {
            return this.UcSearch.GetPrintStatusTable();
        }

        /// <summary>
        /// The seven-argument overload goes to the client's GetRegistedExamTable. The
        /// thirteen-argument overload below calls GetRegistedExamTableMore instead.
        /// </summary>
        public override DataTable GetRegistedExamTable(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex)
        {
            return UcSearch.GetRegistedExamTable(itemNumber, pageNumber, deptNames, examClassNames, regDateTimeStart, regDateTimeEnd, sex);
        }

        public override DataTable GetRegistedExamTable(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex, string patientID, string patientName, string visitID, string reqDeptName, string selectDocotr, string sortOrder)
        {
            return UcSearch.GetRegistedExamTableMore(itemNumber, pageNumber, deptNames, examClassNames, regDateTimeStart, regDateTimeEnd, sex, patientID, patientName, visitID, reqDeptName, selectDocotr, sortOrder);
        }

        /// <summary>
        /// Matches the thirteen-argument GetRegistedExamTable overload without itemNumber,
        /// pageNumber and sortOrder.
        /// </summary>
        public override int GetRegistedExamTableCount(string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex, string patientID, string patientName, string visitID, string reqDeptName, string selectDocotr)
        {
            return this.UcSearch.GetRegistedExamTableCount(deptNames, examClassNames, regDateTimeStart, regDateTimeEnd, sex, patientID, patientName, visitID, reqDeptName, selectDocotr);
        }

        public override int GetRegistedExamTableCount2(string[] deptNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd)
        {
            return this.UcSearch.GetRegistedExamTableCount2(deptNames, reqDateTimeStart, reqDateTimeEnd);
        }

        public override DataTable GetRegistedTableByExamID(string examID)
        {
            return this.UcSearch.GetRegistedTableByExamID(examID);
        }

        /// <summary>
        /// RequestTableCount takes the same filters without the paging pair and order.
        /// </summary>
        public override DataTable GetRequestTable(int itemNumber, int pageNumber, bool flag, string key, string value, string[] deptNames, string[] examClassNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string sex, string order)
        {
            return this.UcSearch.GetRequestTable(itemNumber, pageNumber, flag, key, value, deptNames, examClassNames, reqDateTimeStart, reqDateTimeEnd, sex, order);
        }

        public override int RequestTableCount(bool flag, string key, string value, string[] deptNames, string[] examClassNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string sex)
        {
            return this.UcSearch.RequestTableCount(flag, key, value, deptNames, examClassNames, reqDateTimeStart, reqDateTimeEnd, sex);
        }

        public override int RequestTableCount2(string[] deptNames, string[] doctorIDs, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd)
        {
            return this.UcSearch.RequestTableCount2(deptNames, doctorIDs, reqDateTimeStart, reqDateTimeEnd);
        }

        /// <summary>
        /// GetRetrieveTableCount takes every argument here except itemNumber and pageNumber, in the
        /// same order. Ages are strings and are passed through without parsing.
        /// </summary>
        public override DataTable GetRetrieveTable(int itemNumber, int pageNumber, string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, DateTime? examDateTimeStart, DateTime? examDateTimeEnd, DateTime? regiDateTimeStart, DateTime? regiDateTimeEnd, DateTime? diagDateTimeStart, DateTime? diagDateTimeEnd)
        {
            return this.UcSearch.GetRetrieveTable(itemNumber, pageNumber, deviceNames, examClassNames, examStatusNames, appointID, examID, patientID, visitID, patientName, sexName, ageUnit, patientSource, examDept, reqDeptName, reqPhysician, technician, reporter, startAge, endAge, severity, diagResult, reqDateTimeStart, reqDateTimeEnd, examDateTimeStart, examDateTimeEnd, regiDateTimeStart, regiDateTimeEnd, diagDateTimeStart, diagDateTimeEnd);
        }

        public override int GetRetrieveTableCount(string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, DateTime? examDateTimeStart, DateTime? examDateTimeEnd, DateTime? regiDateTimeStart, DateTime? regiDateTimeEnd, DateTime? diagDateTimeStart, DateTime? diagDateTimeEnd)
        {
            return this.UcSearch.GetRetrieveTableCount(deviceNames, examClassNames, examStatusNames, appointID, examID, patientID, visitID, patientName, sexName, ageUnit, patientSource, examDept, reqDeptName, reqPhysician, technician, reporter, startAge, endAge, severity, diagResult, reqDateTimeStart, reqDateTimeEnd, examDateTimeStart, examDateTimeEnd, regiDateTimeStart, regiDateTimeEnd, diagDateTimeStart, diagDateTimeEnd);
        }

        public override int GetRetrieveTableCount2(IXSANIX.Core.Data.UnitedSearchCondition condition)
        {
            return 0;
        }

        public override DataTable GetSeverityTable()
        {
            return this.UcSearch.GetSeverityTable();
        }

        public override DataTable GetSexTable()
        {
            return this.UcSearch.GetSexTable();
        }

        public override DataTable GetUploadDataInfo(string examId)
        {
            return UcSearch.GetUploadDataInfo(examId);
        }

        public override DataTable GetUploadStatusTable()
        {
            return this.UcSearch.GetUploadStatusTable();
        }

        public override DataTable GetViewPatientinfoExammasterByExamId(string examId)
        {
            return this.UcSearch.GetViewPatientinfoExammasterByExamId(examId);
        }

        public override int InsertCollectionData(DataTable collectionData, bool IsExist, bool other)
        {
            return UcSearch.InsertCollectionData(collectionData, IsExist, other);
        }

        public override int MergeExamInfoAndPatientInfo(string guid, DataTable dtParam)
        {
            return this.UcSearch.MergeExamInfoAndPatientInfo(guid, dtParam);
        }

        public override int MergeRecords(string[] examId, bool checkRecordExist, DataTable dtParam, string[] listPatientId, bool flag)
        {
            return this.UcSearch.MergeRecords(examId, checkRecordExist, dtParam, listPatientId, flag);
        }

        /// <summary>
        /// isdemo is a string, not a bool, and it is forwarded unchanged as the last argument.
        /// </summary>
        public override DataTable PatientInfo(int itemNumber, int pageNumber, string sex, string order, bool flag, string value, string key, string isdemo)
        {
            return this.UcSearch.PatientInfo(itemNumber, pageNumber, sex, order, flag, value, key, isdemo);
        }

        public override DataTable PatientInfoAdvancedSearch(int itemNumber, int pageNumber, string sex, string order, string name, string patientId)
        {
            return this.UcSearch.PatientInfoAdvancedSearch(itemNumber, pageNumber, sex, order, name, patientId);
        }

        public override bool PatientInfoExists(string patientId)
        {
            return this.UcSearch.PatientInfoExists(patientId);
        }

        public override bool PatientInfoExistsInExamMaster(string patientId)
        {
            return false;
        }

        public override int RecordMerge(bool flag, string[] examid)
        {
            return this.UcSearch.RecordMerge(flag, examid);
        }

        /// <summary>
        /// Returns the client's DataTable rather than a bool, unlike PatientInfoExists, so the
        /// caller has to inspect the rows.
        /// </summary>
        public override DataTable ExamRecordExists(string guid)
        {
            return this.UcSearch.ExamRecordExists(guid);
        }

        /// <summary>
        /// Convert.ToDateTime parses ReportDt using the current culture before the call. A null
        /// ReportDt becomes DateTime.MinValue, while an empty or unparseable string throws
        /// FormatException before the client is reached.
        /// </summary>
        public override int saveDiagnoseHis(string examid, string ReportDt, string doctor, string result)
        {
            return this.UcSearch.saveDiagnoseHis(examid, Convert.ToDateTime(ReportDt), doctor, result);
        }

        /// <summary>
        /// Only ReportDt is converted to DateTime. date_stamp stays a string, and the byte array
        /// and certificate ID are forwarded unchanged.
        /// </summary>
        public override int saveDiagnose_Electronic_Signature(string examid, string ReportDt, string doctor, string result, string result_signature, byte[] electronic_stamp, string UserCertId, string date_stamp)
        {
            return this.UcSearch.saveDiagnose_Electronic_Signature(examid, Convert.ToDateTime(ReportDt), doctor, result, result_signature, electronic_stamp, UserCertId, date_stamp);
        }

        public override int SaveCollectDataPath(string exam_id, string media, string[] path, string[] data_type)
        {
            return UcSearch.SaveCollectDataPath(exam_id, media, path, data_type);
        }

        /// <summary>
        /// The client takes the user ID array first and the exam ID second, the reverse of this
        /// override's parameters, so the call swaps them.
        /// </summary>
        public override int SaveConsultationDoctor(string examId, string[] userId, string reason, string status, string reqDoctor)
        {
            return this.UcSearch.SaveConsultationDoctor(userId, examId, reason, status, reqDoctor);
        }

        public override DataTable ShowPatientInfo(string patientId, string examId)
        {
            return this.UcSearch.ShowPatientInfo(patientId, examId);
        }

        /// <summary>
        /// Status comes first and the ID second, as in UpdateRecordStatus and UpdateQueueStatus.
        /// </summary>
        public override int UpdateAppointRecordStatus(string status, string appointId)
        {
            return this.UcSearch.UpdateAppointRecordStatus(status, appointId);
        }

        /// <summary>
        /// Returns the client's string result. Here the content comes first and the exam ID last.
        /// </summary>
        public override string UpdateConsultation(string Consultation, string ExamId)
        {
            return this.UcSearch.UpdateConsultation(Consultation, ExamId);
        }

        /// <summary>
        /// The exam ID comes first and the status second, the opposite of UpdateRecordStatus and
        /// UpdateAppointRecordStatus, so passing arguments by position across these methods is
        /// error-prone.
        /// </summary>
        public override int UpdateConsultationStatus(string examId, string status)
        {
            return this.UcSearch.UpdateConsultationStatus(examId, status);
        }

        public override int UpdateExamIDByExamID(string registedExamID, string examedExamID)
        {
            return UcSearch.UpdateExamIDByExamID(registedExamID, examedExamID);
        }

        /// <summary>
        /// The decimal fee is forwarded as is; this layer applies no rounding or scaling.
        /// </summary>
        public override int UpdateExamMaster_ExamItem(string examId, string item, decimal fee)
        {
            return this.UcSearch.UpdateExamMaster_ExamItem(examId, item, fee);
        }

        public override int UpdatePrintStatus(string examId)
        {
            return this.UcSearch.UpdatePrintStatus(examId);
        }

        /// <summary>
        /// Returns the client's bool, unlike the int results of most update methods here.
        /// </summary>
        public override bool UpdateQueue(string serial, DateTime dt, string examid)
        {
            return UcSearch.UpdateQueue(serial, dt, examid);
        }

        public override bool UpdateQueueStatus(string status, string examid)
        {
            return UcSearch.UpdateQueueStatus(status, examid);
        }

        public override int UpdateRecordStatus(string status, string examId)
        {
            return this.UcSearch.UpdateRecordStatus(status, examId);
        }

        /// <summary>
        /// Passes the reporter and report time straight through. The exam step records the
        /// technician and exam time instead.
        /// </summary>
        public override int UpdateResultStatusToDiagnosed(string examID, string reporter, DateTime reportTime)
        {
            return this.UcSearch.UpdateResultStatusToDiagnosed(examID, reporter, reportTime);
        }

        public override int UpdateResultStatusToExamed(string examID, string technician, DateTime examTime, string diagnoseResult)
        {
            return this.UcSearch.UpdateResultStatusToExamed(examID, technician, examTime, diagnoseResult);
        }

        /// <summary>
        /// Carries both the exam-step fields (technician, examTime) and the diagnosis-step fields
        /// (reporter, reportTime) in one call, instead of calling UpdateResultStatusToExamed and
        /// UpdateResultStatusToDiagnosed in turn.
        /// </summary>
        public override int UpdateResultStatusToDiagnosedAssign(string examID, string technician, DateTime examTime, string reporter, DateTime reportTime, string diagnoseResult)
        {
            return this.UcSearch.UpdateResultStatusToDiagnosedAssign(examID, technician, examTime, reporter, reportTime, diagnoseResult);
        }
        /// <summary>
        /// Takes only the exam ID; no person or time goes with this status change.
        /// </summary>
        public override int UpdateResultStatusToRegister(string examID)
        {
            return this.UcSearch.UpdateResultStatusToRegister(examID);
        }

        public override int UpdateUploadStatus(string examId)
        {
            return this.UcSearch.UpdateUploadStatus(examId);
        }

        /// <summary>
        /// ReportDt is already a DateTime here, unlike saveDiagnoseHis, which parses a string.
        /// dtValue is forwarded last.
        /// </summary>
        public override int XmlToExam_master(bool flag, string examid, DateTime ReportDt, string doctor, string result, DataTable dtValue)
        {
            return this.UcSearch.XmlToExam_master(flag, examid, ReportDt, doctor, result, dtValue);
        }

        /// <summary>
        /// Same as XmlToExam_master plus the signature string, stamp bytes, certificate ID and date
        /// stamp, placed before dtValue in the same order as in saveDiagnose_Electronic_Signature.
        /// </summary>
        public override int XmlToExam_masterforSignature(bool flag, string examid, DateTime ReportDt, string doctor, string result, string result_signature, byte[] electronic_stamp, string UserCertId, string date_stamp, DataTable dtValue)
        {
            return this.UcSearch.XmlToExam_masterforSignature(flag, examid, ReportDt, doctor, result, result_signature, electronic_stamp, UserCertId, date_stamp, dtValue);
        }

        /// <summary>
        /// Another parameterless lookup fetch. Like GetPrintStatusTable and GetUploadStatusTable,
        /// it is requested from the client on every call.
        /// </summary>
        public override DataTable GetFiledelivery_status_dict()
        {
            return this.UcSearch.GetFiledelivery_status_dict();
        }
    }
}
