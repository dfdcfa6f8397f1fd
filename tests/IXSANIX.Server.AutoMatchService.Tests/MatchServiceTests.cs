/*
 * End-to-end test that starts the automatic matching service as a separate Mono process, drops a
 * recording into the transfer folder, and watches the database and folders for the result. xUnit
 * runs the constructor before each test; it drops and rebuilds the service test database from the
 * scripts in the output folder and creates the store folder. Run starts an external program in the
 * test folder and fails if it has not exited within 30 seconds. WaitFor polls a condition every
 * 250 ms until a deadline. The test inserts an exam, starts the service, reads its process ID from
 * the lock file, writes the recording, waits for the status and the moved files, then stops the
 * service with SIGTERM.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.DbSql;
using IXSANIX.Core.SQLHelper;
using Xunit;

namespace IXSANIX.Server.AutoMatchService.Tests
{
    /// <summary>
    /// The service as README starts it: mono-service with a lock file, in the folder that holds the
    /// service with the program's SystemSetting.xml and AccessFileSetting.xml (transfer folder, scan
    /// every 5 s, match by patient ID, files kept in a local folder) and a DbType.xml naming a fresh
    /// ixsanix_service_test database built from the program's scripts.
    /// </summary>
    public class MatchServiceTests
    {
        /// <summary>
        /// Trimming the trailing slash keeps the paths built below to a single separator.
        /// </summary>
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        private static readonly string Lock = Path.Combine(Dir, "service.lock");
        private static readonly string Store = Path.Combine(Dir, "DATA");

        public MatchServiceTests()
        {
            string conn = IXSANIX.Core.Data.DbType.GetConnectionStr();
            DbCommon db = new DbCommon("Local");
            // A database cannot be dropped or created over a connection to itself, so these two
            // statements go to the server's postgres database instead.
            string server = conn.Replace("Database=ixsanix_service_test", "Database=postgres");
            // The results of the drop and the create are ignored; only the script runs below are
            // checked.
            db.ExecuteSqlTran("DROP DATABASE IF EXISTS ixsanix_service_test", server);
            db.ExecuteSqlTran("CREATE DATABASE ixsanix_service_test", server);
            string folder = Path.Combine(Dir, "database");
            // First throws if no file matches; the full path, not just the file name, must contain
            // "en-US".
            string data = Directory.GetFiles(folder).First(f => Path.GetFileName(f).Contains("DBData") && f.Contains("en-US"));
            foreach (string script in new[] { Path.Combine(folder, "InitDB.sql"), data })
            {
                // InitDB.sql runs before the data script, and a false result stops the constructor
                // with the failing script's path.
                if (!db.ExecuteSqlTran(File.ReadAllText(script), conn))
                    throw new InvalidOperationException(script + " failed");
            }
            Directory.CreateDirectory(Store);
        }

        private static void Run(string file, string arguments)
        {
            ProcessStartInfo start = new ProcessStartInfo(file, arguments) { UseShellExecute = false, WorkingDirectory = Dir };
            // MONO_IOMAP=all makes Mono, in the child process, ignore letter case and backslashes
            // in file paths.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                // mono-service returns once it has put the service in the background, so this wait
                // covers only the launch.
                Assert.True(process.WaitForExit(30000), file + " did not return");
            }
        }

        private static bool WaitFor(Func<bool> condition, int seconds)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(250))
            {
                if (condition())
                    return true;
            }
            // One last check after the deadline counts a condition that became true during the
            // final sleep.
            return condition();
        }

        [Fact]
        public void ServiceMatchesADroppedRecordingToItsExamStoresItAndStopsOnRequest()
        {
            string patientId = "P" + Guid.NewGuid().ToString("N").Substring(0, 10);
            // The exam is stored with the patient ID, and its exam ID is kept to read its status
            // later.
            string examId = AcRgExam.GetAcRgExam().InsertExamMasterRow(
                "", "", "", "1", "1", patientId, "Test Patient", "M", new DateTime(1970, 1, 2), "", "", "", "", "",
                56, "Y", 170, "cm", 70, "kg", 120, 80, "mmHg", "", "", "", "", "", "OUT", "V1", "", "",
                0m, "", DateTime.Now, "", "", "", "1", "", "1", "", "", "", "", "", "admin", "", "", "",
                DateTime.Now, "", "", "admin", "", "", "", "R", "", "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "", "", "", "", "", "");
            string transfer = IXSANIXDataCenter.Default.SystemSetting.TranferFolder;
            Directory.CreateDirectory(Path.Combine(transfer, "Error"));
            // Removing any old lock file means the wait below can only be satisfied by this run's
            // service.
            File.Delete(Lock);

            int pid = 0;
            try
            {
                // -l names the lock file and -d the service's working folder.
                Run("mono-service", "-l:" + Lock + " -d:" + Dir + " IXSANIX.Server.AutoMatchService.exe");
                // Waiting for content, not just the file, avoids reading the lock before the
                // process ID is written into it.
                Assert.True(WaitFor(() => File.Exists(Lock) && File.ReadAllText(Lock).Trim().Length > 0, 30), "no lock file");
                pid = int.Parse(File.ReadAllText(Lock).Trim());

                // A recording as a device leaves it, without the exam ID: the service matches it
                // by patient ID.
                string name = "R" + Guid.NewGuid().ToString("N").Substring(0, 8);
                File.WriteAllText(Path.Combine(transfer, name + ".xml"),
                    "<root><ExamInfo><ExamClass>1</ExamClass><ExamItem>1</ExamItem><ExamDateTime>2026-12-13 10:00:00</ExamDateTime></ExamInfo>"
                    + "<PatientInfo><PatientID>" + patientId + "</PatientID><Name>Test Patient</Name><Sex>M</Sex></PatientInfo>"
                    + "<Hardware><ID>1</ID></Hardware></root>");
                File.WriteAllBytes(Path.Combine(transfer, name + ".dat"), new byte[] { 1, 2, 3, 4, 5 });
                // The .end file lists the recording's files one per line and is written after both
                // of them.
                File.WriteAllLines(Path.Combine(transfer, name + ".end"), new[] { name + ".xml", name + ".dat" });

                Func<string> status = () =>
                {
                    DataTable p = CustomerDataTable.GetDataTable();
                    p.Rows.Add("@exam_id", examId);
                    // Rows[0] throws if the exam row is missing; an exception from the query ends
                    // the wait and fails the test instead of counting as false.
                    return SQLHelperBase.GetHelper("Local").Query("select result_status from exam_master where exam_id = @exam_id", p).Rows[0][0].ToString();
                };
                // Examined ("2") once the service has matched the recording to the exam.
                Assert.True(WaitFor(() => status() == "2", 60), "the exam was not matched");
                // Stored under the day's folder, and gone from the transfer folder.
                Assert.True(WaitFor(() => !Directory.GetFiles(transfer, name + ".*").Any(), 10), "the files were not moved");
                // The search covers every subfolder of the store; exactly two files, the .xml and
                // the .dat, must be there and not the .end.
                string[] stored = Directory.GetFiles(Store, name + ".*", SearchOption.AllDirectories);
                Assert.Equal(2, stored.Length);
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(stored.Single(f => f.EndsWith(".dat"))));

                // SIGTERM asks the service to stop, and the test then requires both the process
                // and the lock file to be gone.
                Run("kill", "-TERM " + pid);
                Assert.True(WaitFor(() => !Directory.Exists("/proc/" + pid) && !File.Exists(Lock), 30), "the service did not stop");
                // Clearing pid tells finally that no service is left to kill.
                pid = 0;
            }
            finally
            {
                // After a failure, finally kills the service if its /proc entry still exists, so a
                // running process does not outlast the test.
                if (pid != 0 && Directory.Exists("/proc/" + pid))
                    Process.GetProcessById(pid).Kill();
            }
        }
    }
}
