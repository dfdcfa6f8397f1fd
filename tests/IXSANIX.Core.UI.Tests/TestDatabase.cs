using System;
using System.IO;
using System.Linq;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.DbSql;
using Xunit;

// The forms share one database, its exam-number serial and the user settings: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXSANIX.Core.UI.Tests
{
    /// <summary>
    /// The Local database of the UI tests: a fresh ixsanix_ui_test built once from the program's
    /// database scripts, and exams stored in it as the registration stores them.
    /// </summary>
    public static class TestDatabase
    {
        static TestDatabase()
        {
            string conn = IXSANIX.Core.Data.DbType.GetConnectionStr();
            DbCommon db = new DbCommon("Local");
            string server = conn.Replace("Database=ixsanix_ui_test", "Database=postgres");
            db.ExecuteSqlTran("DROP DATABASE IF EXISTS ixsanix_ui_test WITH (FORCE)", server);
            db.ExecuteSqlTran("CREATE DATABASE ixsanix_ui_test", server);
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "database");
            string data = Directory.GetFiles(folder).First(f => Path.GetFileName(f).Contains("DBData") && f.Contains("en-US"));
            foreach (string script in new[] { Path.Combine(folder, "InitDB.sql"), data })
            {
                if (!db.ExecuteSqlTran(File.ReadAllText(script), conn))
                    throw new InvalidOperationException(script + " failed");
            }
        }

        /// <summary>
        /// Stores an exam of the item in the department, examined at the given time (requested by
        /// the department and doctor, on the device); returns its ID.
        /// </summary>
        public static string AddExam(string deptCode, string examItem, DateTime examDateTime, string reqDept = "", string reqDoctor = "", string deviceId = "1")
        {
            string patientId = "P" + Guid.NewGuid().ToString("N").Substring(0, 12);
            return AcRgExam.GetAcRgExam().InsertExamMasterRow(
                "", "", deptCode, "1", examItem, patientId, "Test Patient", "M", new DateTime(1970, 1, 2), "", "", "", "", "",
                56, "Y", 170, "cm", 70, "kg", 120, 80, "mmHg", "", "", "", "", "", "OUT", "V1", "", "",
                0m, "", DateTime.Now, reqDept, reqDoctor, "", deviceId, "", "2", "", "", "", "", "", "admin", "", "", "",
                DateTime.Now, "", "", "admin", "", "", "", "R", "", "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "", "", examDateTime.ToString("yyyy-MM-dd HH:mm:ss"), "", "", "");
        }
    }
}
