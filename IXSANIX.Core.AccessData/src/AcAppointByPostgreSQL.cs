/*
 * Serves appointment, diagnosis and exam-file queries by handing each call straight to a
 * database-side Appoint object built for the configured database type. One Appoint instance is
 * created per access object and reused for every query, so any state it holds lives as long as
 * this object.
 */
using System;
using System.Data;
using IXSANIX.Core.DbSql.FunctionModule;
using IXSANIX.Core.Data;
using DbType = IXSANIX.Core.Data.DbType;

namespace IXSANIX.Core.AccessData
{
    public class AcAppointByPostgreSQL : AcAppoint
    {
        public AcAppointByPostgreSQL()
        {
            // The dbType field initializer has already run when this body executes, so Appoint
            // receives the configured type even though the field is declared below.
            appoint = new Core.DbSql.FunctionModule.Appoint(dbType);
        }

        private Appoint appoint;
        private string dbType = DbType.GetDbType();

        public override DataTable GetAppointTable(string patientId, DateTime startDate, DateTime endDate,
            string patientName, string diviceId, string examClassName, string deptName, string technician, string visitId, string examId,
            string appointId, string reqDeptName, string count, string examItem)
        {
            return appoint.GetAppointTable(patientId, startDate, endDate, patientName, diviceId, examClassName,
           deptName, technician, visitId, examId, appointId, reqDeptName, count, examItem);
        }


        public override DataTable getAppointByAppointId(string appointID)
        {
            return appoint.GetAppointDataByAppointId(appointID);
        }

        public override DataTable GetDiagnosisInfo(string deviceId, ref int count)
        {
            return appoint.GetDiagnosisInfo(deviceId, ref count);
        }


        public override DataTable GetExamFileTable(string patientId)
        {
            return appoint.GetExamFileTable(patientId);
        }
    }
}
