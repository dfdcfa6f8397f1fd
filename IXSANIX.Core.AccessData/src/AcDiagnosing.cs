/*
 * Picks a diagnosing data-access implementation from the configured database type and declares the
 * operations each implementation must supply. Callers get an instance from GetAcDiagnosing:
 * "Network" gives the SQL Server class, "Local" the PostgreSQL class, anything else null.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using IXSANIX.Core.Data;
using IXSANIX.Core.DbSql;

namespace IXSANIX.Core.AccessData
{
    public abstract class AcDiagnosing
    {
        public static AcDiagnosing GetAcDiagnosing()
        {
            AcDiagnosing retValue = null;
            string dbType = IXSANIX.Core.Data.DbType.GetDbType();
            // Matching is exact, case-sensitive string equality, so a value such as "network"
            // falls through to the null branch.
            if (dbType == "Network")
            {
                retValue = new AcDiagnosingBySQLServer();
            }
            else if (dbType == "Local")
            {
                retValue = new AcDiagnosingByPostgreSQL();
            }
            else
            {
                // Callers must check for null before calling any member.
                return null;
            }
            return retValue;
        }

        #region Diagnosing methods
        abstract public bool IsInDiagnosing(String EXAM_ID, String USER_ID, string guid);
        abstract public DataTable GetDiagnoseResult(string guid);
        abstract public int updateRecordStatus(String examid, String status); 
        abstract public int InsertToIN_DIAGNOSING(string EXAM_ID, string USER_ID, string guid);
        abstract public int DeleteByExamID(string EXAM_ID);
        abstract public string GetResultStatusByExamId(string examid);
        abstract public int UpdateExportStatus(string examId);
        /// <summary>
        /// Status comes before examId here; the SQL Server subclass swaps them into examId, status
        /// when calling its service.
        /// </summary>
        abstract public int UpdateModifyStatus(string status, string examId);
        abstract public int SaveDiagnosingItem(string examID, string status);
        abstract public int SavePrintedFlag(string examID);
        abstract public DataTable GetAllUsers();
        abstract public Int32 GetDiagnosisLevelByExamId(string examID);
        #endregion
    }
}
