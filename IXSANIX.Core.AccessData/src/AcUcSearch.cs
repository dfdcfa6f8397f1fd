/*
 * Declares an abstract data-access contract whose members return DataTables, counts, flags and
 * strings, and picks the concrete subclass that implements it at runtime. Callers get an instance
 * from one of two static factory overloads. The parameterless one reads a type string from
 * DbType.GetDbType; the other takes the string from the caller. Both map "Network" to the SQL
 * Server subclass and "Local" to the PostgreSql subclass, and return null for anything else. All
 * other members are abstract and the base class holds no fields, so every query lives in the
 * subclasses and nothing is shared between instances.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Runtime.Remoting;
using IXSANIX.Core.DbSql;
using IXSANIX.Core.Data;

//----添加引用


namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// AcUcSearch搜索抽象类
    /// </summary>
    public abstract class AcUcSearch
    {
        #region ■■■■■■■■■数据库结构无关的方法■■■■■■■■■
        /// <summary>
		/// 获取访问数据层的单例实现
		/// </summary>
        /// <returns>AcUcSearch 数据层单例实现 </returns>
        public static AcUcSearch GetacUcSearchInstance()
        {
            AcUcSearch instance = null;

            // Both comparisons below use C# string equality, which is exact and case-sensitive:
            // "network" or "Local " falls through to the null branch.
            string dbType = IXSANIX.Core.Data.DbType.GetDbType();

            if (dbType == "Network")                           //如果是网络数据库
            {
                instance = new AcUcSearchBySqlServer();
            }
            else if (dbType == "Local")     //如果是以PostgreSql为数据库
            {
                // Unlike the SQL Server branch, the PostgreSql constructor receives the type
                // string, which on this path is always "Local".
                instance = new AcUcSearchByPostgreSql(dbType);
            }
            else
            {
                // An unrecognised or null type string yields null rather than an exception, so
                // every caller must check the result before using it.
                return null;
            }

            return instance;
        }

        /// <summary>
        /// This overload uses the same mapping but skips the DbType lookup, so the caller chooses
        /// the backend directly. A null argument fails both comparisons and returns null.
        /// </summary>
        public static AcUcSearch GetacUcSearchInstance(string dbType)
        {
            AcUcSearch instance = null;

            if (dbType == "Network")                           //如果是网络数据库
            {
                instance = new AcUcSearchBySqlServer();
            }
            else if (dbType == "Local")     //如果是以PostgreSql为数据库
            {
                instance = new AcUcSearchByPostgreSql(dbType);
            }
            else
            {
                return null;
            }

            return instance;
        }
        #endregion

        #region ■■■■■■■■■数据库结构无关的抽象方法■■■■■■■■■

        /// <summary>
        /// Every member from here on is abstract. A new subclass must implement all of them before
        /// it compiles, and both factory branches depend on their subclasses doing so.
        /// </summary>
        public abstract int UpdateExamMaster_ExamItem(string examId, string item, decimal fee);

        public abstract int RecordMerge(bool flag, string[] examid);

        public abstract DataTable CheckSE_151511();

        public abstract DataTable GetDictCode(string examId, string pid);

        /// <summary>
        /// The filter parameters match GetPatientInfoExamCountByMore in the same order; the count
        /// method drops only the trailing order argument.
        /// </summary>
        public abstract DataTable GetPatientInfoExamDataByMore(string diagnose, string name, string[] devices, string[] examClassNames, DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt, DataTable rangeMin, DataTable rangeMax, string order);

        public abstract DataTable GetExamIemData(string search);

        /// <summary>
        /// This overload and the longer one below share their first seven parameters. The longer
        /// one adds patient, visit, requesting-department and doctor filters plus sortOrder, and
        /// GetRegistedExamTableCount takes exactly those filters without paging or sortOrder.
        /// </summary>
        public abstract DataTable GetRegistedExamTable(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex);

        public abstract int SaveCollectDataPath(string exam_id, string media, string[] path, string[] data_type);

        public abstract DataTable GetCallInfo(string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex, string patientID, string patientName, string visitID, string reqDeptName, string selectDocotr, string sortOrder);

        public abstract DataTable GetExamInfoById(string examId);

        public abstract int DeleteCollectionData(string[] examId);

        public abstract bool CollectionDataExist(string examId);

        public abstract string GetConsultationStatus(string examId);

        public abstract DataTable GetCountByType();

        public abstract DataTable GetFiledelivery_status_dict();

        public abstract string GetDigitalSignature(string examId);

        public abstract int GetCollectionCout(string sqlCondition);

        /// <summary>
        /// The arguments are the filters of GetRequestTable in the same order (flag, key, value,
        /// then the lists, dates and sex), minus itemNumber, pageNumber and order.
        /// </summary>
        public abstract int RequestTableCount(bool flag, string key, string value, string[] deptNames, string[] examClassNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string sex);

        public abstract DataTable AllPatient(string[] deptNames);

        /// <summary>
        /// GetConsultationListCount takes the same arguments without itemNumber, pageNumber and
        /// order, so both methods can be called with one set of filter values.
        /// </summary>
        public abstract DataTable GetConsultationList(string userId, int itemNumber, int pageNumber, string order, string key, string value, string[] examClassNames, bool flag, string status, DateTime? dtStart, DateTime? dtEnd);

        public abstract DataTable GetRegistedExamTableFromNet(string patientID, string[] reqDeptNames, string[] examDeptNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd);

        public abstract int UpdateConsultationStatus(string examId, string status);

        public abstract DataTable ShowPatientInfo(string patientId, string examId);

        public abstract int UpdateAppointRecordStatus(string status, string appointId);

        /// <summary>
        /// The parameter selectDocotr is spelled this way in the signature, and implementations and
        /// named-argument callers must use that spelling.
        /// </summary>
        public abstract DataTable GetRegistedExamTable(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex, string patientID, string patientName, string visitID, string reqDeptName, string selectDocotr, string sortOrder);

        public abstract DataTable GetAssignRegisted();

        public abstract DataTable GetExamInfoByPatientId(string patientId);

        public abstract DataTable GetDeptNoByExamID(string examId);

        /// <summary>
        /// The same columns as GetDeptNoByExamID for an exam of the collection.
        /// </summary>
        public abstract DataTable GetDeptNoByExamID_Collection(string examId);

        public abstract DataTable GetPatientInfoAndExamTable();

        public abstract DataTable GetComparisonRecord(string patientId, string examId);

        public abstract int UpdateRecordStatus(string status, string examId);

        public abstract string GetGuidByExamID(string examid);

        public abstract DataTable GetCollectionData(string sqlCondition);

        public abstract bool PatientInfoExistsInExamMaster(string patientId);

        public abstract int DeleteExamInfoById(string[] examId, bool flag);

        /// <summary>
        /// Here value precedes key, the reverse of RequestTableCount and GetRequestTable.
        /// Positional callers must swap them accordingly. GetPatientInfoCount repeats sex, order,
        /// flag, value, key in this order but takes no isdemo.
        /// </summary>
        public abstract DataTable PatientInfo(int itemNumber, int pageNumber, string sex, string order, bool flag, string value, string key, string isdemo);

        public abstract DataTable GetDiagnose(string patientId);

        /// <summary>
        /// The parameter order matches GetPatientInfoExamDataByMore and
        /// GetExamInfoAdvanceSearchCount; GetPatientInfoAdvanced orders the same kinds of filters
        /// differently.
        /// </summary>
        public abstract int GetPatientInfoExamCountByMore(string diagnose, string name, string[] devices, string[] examClassNames, DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt, DataTable rangeMin, DataTable rangeMax);

        public abstract int CancelRecords(string[] newExamId, string[] examId, string[] checkStatus);

        public abstract DataTable GetCollectDataPath(string examId);

        public abstract int SaveConsultationDoctor(string examId, string[] userId, string reason, string status, string reqDoctor);

        public abstract int DeleteExamRecord(string[] patient_id);

        public abstract DataTable ExamRecordExists(string guid);

        public abstract bool CheckExamRecordStatus(string status, string examId);

        public abstract int MergeExamInfoAndPatientInfo(string guid, DataTable dtParam);

        public abstract DataTable GetRequestTable(int itemNumber, int pageNumber, bool flag, string key, string value, string[] deptNames, string[] examClassNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string sex, string order);

        public abstract int GetPatientInfoCount(string sex, string order, bool flag, string value, string key);

        public abstract DataTable GetExamInfoByExamId(string examId);

        public abstract DataTable GetUploadDataInfo(string examId);

        public abstract bool CheckRecordStatus(string status, string appointId);

        public abstract DataTable GetExamInfoByGUID(string fileGUID);

        public abstract DataTable GetExamInfoByPatientIdAndExamDate(string patientId, DateTime examDateTime);

        public abstract DataTable GetExamClassListTable();

        public abstract DataTable GetViewPatientinfoExammasterByExamId(string examId);

        public abstract int GetConsultationListCount(string userId, string key, string value, string[] examClassNames, bool flag, string status, DateTime? dtStart, DateTime? dtEnd);

        public abstract DataTable GetPatientSourceTable();

        /// <summary>
        /// The parameters equal GetPatientInfo's without itemNumber, pageNumber and order.
        /// GetExamInfoCount mirrors GetExamInfo the same way, and all four end with selectDoctor
        /// and the reqDept array.
        /// </summary>
        public abstract int GetPatientInfoExamCount(bool flag, string key, string value, string[] deptNames, string[] examClassNames, DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept);

        public abstract int MergeRecords(string[] examId, bool checkRecordExist, DataTable dtParam, string[] listPatientId, bool flag);

        public abstract DataTable GetPatientInfo(int itemNumber, int pageNumber, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames, DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept);

        public abstract DataTable GetExamInfo(int itemNumber, int pageNumber, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames, DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept);

        public abstract int UpdateUploadStatus(string examId);

        public abstract int UpdatePrintStatus(string examId);

        public abstract int GetExamInfoCount(bool flag, string key, string value, string[] deptNames, string[] examClassNames, DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept);

        /// <summary>
        /// GetPatientInfoAdvanced, below, takes the same filter kinds in a different order: name
        /// before diagnose, rangeMax before rangeMin, and the two date arrays last. Arguments
        /// passed positionally cannot be copied between the two calls unchanged.
        /// </summary>
        public abstract DataTable GetExamInfoAdvanced(int itemNumber, int pageNumber, string order, string diagnose, string name, string[] devices, string[] examClassNames, DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt, DataTable rangeMin, DataTable rangeMax);

        public abstract DataTable GetExamResultStatusTable();

        public abstract DataTable GetExamIdByPId(string pId);

        /// <summary>
        /// Compare with GetExamInfoAdvanced: with positional arguments, swapping name and diagnose
        /// or rangeMin and rangeMax here compiles without error, because each pair shares a type.
        /// </summary>
        public abstract DataTable GetPatientInfoAdvanced(int itemNumber, int pageNumber, string order, string name, string diagnose, string[] devices, string[] examClassNames, DataTable dtSearch, DataTable rangeMax, DataTable rangeMin, DateTime?[] examDt, DateTime?[] diagnoseDt);

        public abstract bool PatientInfoExists(string patientId);

        public abstract DataTable GetCollectionType();

        public abstract DataTable GetExamIdByPatientId(string patientId);

        public abstract DataTable GetDeviceListTable();

        public abstract bool UpdateQueue(string serial, DateTime dt, string examid);

        public abstract DataTable GetDiagnoses();

        public abstract int DeletePatientInfo(string patientId);

        public abstract DataTable GetSexTable();

        public abstract DataTable GetPrintStatusTable();

        public abstract DataTable PatientInfoAdvancedSearch(int itemNumber, int pageNumber, string sex, string order, string name, string patientId);

        public abstract DataTable GetUploadStatusTable();

        public abstract DataTable GetExportStatusTable();

        public abstract DataTable GetSeverityTable();

        /// <summary>
        /// The arguments follow GetExamInfoAdvanced's filter order, without itemNumber, pageNumber
        /// and order.
        /// </summary>
        public abstract int GetExamInfoAdvanceSearchCount(string diagnose, string name, string[] devices, string[] examClassNames, DataTable dtSearch, DateTime?[] examDt, DateTime?[] diagnoseDt, DataTable rangeMin, DataTable rangeMax);

        /// <summary>
        /// Ishint is an out parameter, so every implementation must assign it on each return path.
        /// arrexamId is passed by ref, so an implementation may replace the caller's array, and the
        /// caller must initialise it before the call.
        /// </summary>
        public abstract int DeletePatientInfoById(bool flag, string[] patientId, string reason, string userId, out string Ishint, ref string[] arrexamId);

        public abstract int DisableExamItem(string examID);

        public abstract int UpdateResultStatusToDiagnosedAssign(string examID, string technician, DateTime examTime, string reporter, DateTime reportTime, string diagnoseResult);

        public abstract int DeleteItemDataByExamID(string examID);

        /// <summary>
        /// error is passed by ref, so the caller must assign it before calling, and any value the
        /// implementation writes replaces the caller's variable.
        /// </summary>
        public abstract string GetConsultation(string ConsultationCode, ref string error);

        public abstract DataTable GetDeptListTable();

        public abstract bool GetDataByExamidAndStatus(string status, string examid);

        /// <summary>
        /// The positions match GetExamedTable's first overload minus paging, although the date
        /// parameters are named reqDateTimeStart/End here and examDateTimeStart/End there.
        /// </summary>
        public abstract int GetExamedTableCount(string[] deptNames, string[] examClassNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string sex, string diagnose);

        /// <summary>
        /// These are the same filters, in the same order, as GetRetrieveTable without itemNumber
        /// and pageNumber. startAge and endAge are strings, so ages arrive as text and any
        /// conversion is left to the implementation.
        /// </summary>
        public abstract int GetRetrieveTableCount(string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, DateTime? examDateTimeStart, DateTime? examDateTimeEnd, DateTime? regiDateTimeStart, DateTime? regiDateTimeEnd, DateTime? diagDateTimeStart, DateTime? diagDateTimeEnd);

        /// <summary>
        /// This takes its filters as one UnitedSearchCondition instead of the long positional list
        /// of GetRetrieveTableCount.
        /// </summary>
        public abstract int GetRetrieveTableCount2(UnitedSearchCondition condition);

        public abstract DataTable GetRegistedTableByExamID(string examID);

        public abstract DataTable GetHistoryDataByPatient_ID(string patientID);

        public abstract int UpdateExamIDByExamID(string registedExamID, string examedExamID);

        public abstract string GetExamStatusByName(string statusName);

        public abstract int UpdateResultStatusToRegister(string examID);

        public abstract int UpdateResultStatusToExamed(string examID, string technician, DateTime examTime, string diagnoseResult);

        public abstract int UpdateResultStatusToDiagnosed(string examID, string reporter, DateTime reportTime);

        public abstract DataTable GetExamedTable(int itemNumber, int pageNumber, string[] deptNames, string[] examClassNames, DateTime? examDateTimeStart, DateTime? examDateTimeEnd, string sex, string Diagnose);

        /// <summary>
        /// This overload returns the rows and the total in one call through the out parameter,
        /// which every implementation must assign; selectDoctor is passed separately from the
        /// condition object.
        /// </summary>
        public abstract DataTable GetExamedTable(UnitedSearchCondition searchCondition, string selectDoctor, out int totalCount);

        public abstract DataTable GetExamedTableByExamID(string examID);

        /// <summary>
        /// Any filter added here must also be added to GetRetrieveTableCount in the same position,
        /// because the two lists are otherwise identical apart from paging.
        /// </summary>
        public abstract DataTable GetRetrieveTable(int itemNumber, int pageNumber, string[] deviceNames, string[] examClassNames, string[] examStatusNames, string appointID, string examID, string patientID, string visitID, string patientName, string sexName, string ageUnit, string patientSource, string examDept, string reqDeptName, string reqPhysician, string technician, string reporter, string startAge, string endAge, string severity, string diagResult, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, DateTime? examDateTimeStart, DateTime? examDateTimeEnd, DateTime? regiDateTimeStart, DateTime? regiDateTimeEnd, DateTime? diagDateTimeStart, DateTime? diagDateTimeEnd);

        public abstract DataTable GetExamInfoByPatientID(string patientId, string order, bool flag, string key, string value, string[] deptNames, string[] examClassNames, DataTable dtSearch, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string selectDoctor, string[] reqDept);

        /// <summary>
        /// This takes the long GetRegistedExamTable overload's filters without itemNumber,
        /// pageNumber and sortOrder, including the same selectDocotr spelling.
        /// </summary>
        public abstract int GetRegistedExamTableCount(string[] deptNames, string[] examClassNames, DateTime? regDateTimeStart, DateTime? regDateTimeEnd, string sex, string patientID, string patientName, string visitID, string reqDeptName, string selectDocotr);

        public abstract bool UpdateQueueStatus(string status, string examid);

        /// <summary>
        /// ReportDt is a string here and in saveDiagnose_Electronic_Signature, but a DateTime in
        /// the two XmlToExam_master methods, so callers convert differently depending on which one
        /// they use.
        /// </summary>
        public abstract int saveDiagnoseHis(string examid, string ReportDt, string doctor, string result);

        /// <summary>
        /// This extends saveDiagnoseHis's four arguments with signature data: a signature string,
        /// the stamp as raw bytes, a certificate id and a stamp date passed as a string.
        /// </summary>
        public abstract int saveDiagnose_Electronic_Signature(string examid, string ReportDt, string doctor, string result, string result_signature, byte[] electronic_stamp, string UserCertId, string date_Stamp);

        public abstract int XmlToExam_master(bool flag, string examid, DateTime ReportDt, string doctor, string result, DataTable dtValue);

        /// <summary>
        /// This is XmlToExam_master's argument list with the four signature values inserted between
        /// result and dtValue.
        /// </summary>
        public abstract int XmlToExam_masterforSignature(bool flag, string examid, DateTime ReportDt, string doctor, string result, string result_signature, byte[] electronic_stamp, string UserCertId, string date_Stamp, DataTable dtValue);

        /// <summary>
        /// This and the three count methods below take a doctorIDs array and a date range instead
        /// of paging and free-text filters; GetConsultationListCount2 also adds a status string.
        /// </summary>
        public abstract int GetRegistedExamTableCount2(string[] deptNames, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd);

        public abstract int GetExamedTableCount2(string[] deptNames, string[] doctorIDs, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd);

        public abstract int RequestTableCount2(string[] deptNames, string[] doctorIDs, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd);

        public abstract int GetConsultationListCount2(string[] doctorIDs, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd, string strStatus);

        public abstract int GetCompleteExamTableCount(string[] doctorIDs, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd);

        public abstract int InsertCollectionData(DataTable collectionData, bool IsExist, bool isOther);

        public abstract int Assign(string registedExamID, string examedExamID);

        /// <summary>
        /// The end-date parameter is named printqDateTimeEnd, so named-argument callers must use
        /// that spelling.
        /// </summary>
        public abstract int GetCompletePrintCount(string[] deptNames, string[] doctorIDs, DateTime? printDateTimeStart, DateTime? printqDateTimeEnd);

        public abstract string GetCallStatus(string callCode);

        /// <summary>
        /// This returns a string, unlike the other update methods here, which return int or bool.
        /// </summary>
        public abstract string UpdateConsultation(string Consultation, string ExamId);

        #endregion
    }
}
