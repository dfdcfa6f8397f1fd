/*
 * Declares the appointment data-access contract: an appointment table filtered by patient, date
 * range, device, department, staff and exam fields; lookup by appointment id; diagnosis info per
 * device; and exam files per patient. It also holds a factory that picks the concrete subclass
 * from the configured database type.
 */
using System;
using System.Data;
using IXSANIX.Core.Data;
using DbType = IXSANIX.Core.Data.DbType;

namespace IXSANIX.Core.AccessData
{
    public abstract class AcAppoint
    {
        /// <summary>
        /// 表格显示
        /// </summary>
        public abstract DataTable GetAppointTable(string patientId, DateTime startDate, DateTime endDate, string patientName
           , string diviceId, string examClassName,string deptName
           , string technician, string visitId
          , string examId, string appointId,string reqDeptName, string count, string examItem);
        public abstract DataTable getAppointByAppointId(string appointID);
        /// <summary>
        /// 诊疗表
        /// </summary>
        public abstract DataTable GetDiagnosisInfo(string deviceId, ref int count);
        /// <summary>
        /// 获取影像预约文件信息
        /// </summary>
        public abstract DataTable GetExamFileTable(string patientId);
        #region singleton
        /// <summary>
        /// Compares DbType.GetDbType() by case-sensitive string equality. "Network" yields
        /// AcAppointBySQLServer, "Local" yields AcAppointByPostgreSQL, and any other value or null
        /// yields null, so callers must check the result. A new object is built on every call.
        /// </summary>
        public static AcAppoint GetAcAppoint()
        {
            AcAppoint acAppoint= null;
            string type = DbType.GetDbType();
            if(type == "Network")
            {
                acAppoint = new AcAppointBySQLServer();
            }
            else if(type == "Local")
            {
                acAppoint = new AcAppointByPostgreSQL();
            }
            else
            {
                return null;
            }
            return acAppoint;
        }
        #endregion
    }
}
