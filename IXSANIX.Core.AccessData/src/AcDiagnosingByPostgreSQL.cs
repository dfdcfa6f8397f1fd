/*
 * A local-database implementation of AcDiagnosing in which each override forwards to a DbSql class
 * built with the configured database type. One FunctionModule Diagnosing instance is made in the
 * constructor and reused by most members. The others build a fresh helper on each call: UcSearch,
 * UcStatistic, ExamMaster, or the Dictionary namespace's Diagnosing, which is a different class
 * from the field's type.
 */
using System;
using System.Data;
using IXSANIX.Core.DbSql.FunctionModule;

namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// Diagnosing data access on the local database through the DbSql classes.
    /// </summary>
    public class AcDiagnosingByPostgreSQL : AcDiagnosing
    {
        /// <summary>
        /// Field initializers run before the constructor body, so dbType is already set when the
        /// constructor builds the shared helper.
        /// </summary>
        private string dbType = IXSANIX.Core.Data.DbType.GetDbType();
        private Diagnosing diagnosing;

        public AcDiagnosingByPostgreSQL()
        {
            diagnosing = new Diagnosing(dbType);
        }

        public override bool IsInDiagnosing(String EXAM_ID, String USER_ID, string guid)
        {
            return diagnosing.IsInDiagnosing(EXAM_ID, USER_ID, guid);
        }

        public override DataTable GetDiagnoseResult(string guid)
        {
            return new UcSearch(dbType).GetDiagnoseResult(guid);
        }

        public override int updateRecordStatus(String examid, String status)
        {
            // This is fully qualified because the using directive brings FunctionModule.Diagnosing
            // into scope under the same simple name.
            return new IXSANIX.Core.DbSql.Dictionary.Diagnosing(dbType).updateRecordStatus(examid, status);
        }

        public override int InsertToIN_DIAGNOSING(string EXAM_ID, string USER_ID, string guid)
        {
            return diagnosing.InsertToIN_DIAGNOSING(EXAM_ID, USER_ID, guid);
        }

        public override int DeleteByExamID(string EXAM_ID)
        {
            return diagnosing.DeleteByExamID(EXAM_ID);
        }

        public override string GetResultStatusByExamId(string examid)
        {
            return diagnosing.GetResultStatusByExamId(examid);
        }

        public override int UpdateExportStatus(string examId)
        {
            return new IXSANIX.Core.DbSql.Dictionary.ExamMaster(dbType).UpdateExportStatus(examId);
        }

        public override int UpdateModifyStatus(string status, string examId)
        {
            return new UcSearch(dbType).UpdateModifyStatus(status, examId);
        }

        /// <summary>
        /// Writes the exam's result status.
        /// </summary>
        public override int SaveDiagnosingItem(string examID, string status)
        {
            // This makes the same call as updateRecordStatus, so both overrides write the status
            // the same way.
            return new IXSANIX.Core.DbSql.Dictionary.Diagnosing(dbType).updateRecordStatus(examID, status);
        }

        public override int SavePrintedFlag(string examID)
        {
            diagnosing.SavePrintedFlag(examID);
            // Returns 0 whatever the inner call did, so callers cannot learn from this value
            // whether the flag was written.
            return 0;
        }

        /// <summary>
        /// user_id and user_name of every user (the lists' doctor choice reads the first two columns).
        /// </summary>
        public override DataTable GetAllUsers()
        {
            return new UcStatistic(dbType).GetUserTable();
        }

        public override Int32 GetDiagnosisLevelByExamId(string examID)
        {
            return diagnosing.GetDiagnosisLevelByExamId(examID);
        }
    }
}
