/*
 * Runs the program's folder scan end to end against a freshly built Local database and checks what
 * it leaves behind. A recording is written into the transfer folder, the scan event is raised, and
 * the test watches AutoMatch's events, the Store folder, the transfer folder and the exam tables.
 * There are three outcomes: a matched exam, an unknown exam kept for manual matching, and a
 * recording with no XML moved to the Error folder. The static constructor builds the database once
 * per run. AutoMatch.Instance is shared, so each test detaches its handlers before it asserts. A
 * last test checks that a request date survives a change of culture between save and load.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.DbSql;
using IXSANIX.Core.SQLHelper;
using Xunit;

namespace IXSANIX.Core.Scan.Tests
{
    /// <summary>
    /// The folder scan as the program runs it: a recording (XML, data file and the .end file that
    /// lists them) dropped into the transfer folder, the scan event that the receivers raise, and
    /// AutoMatch with AutoUpload on. The Local back end: a fresh ixsanix_scan_test database built
    /// from the program's scripts; files are kept by AccessFileLocal in the Store folder.
    /// </summary>
    public class AutoMatchTests
    {
        private static readonly string Conn = IXSANIX.Core.Data.DbType.GetConnectionStr();
        private static readonly string Store = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Store");
        private readonly string transfer = IXSANIXDataCenter.Default.SystemSetting.TranferFolder;

        static AutoMatchTests()
        {
            // Runs once before any test in the class. If a script fails it throws, the type
            // initializer fails, and every test in the class fails with it.
            DbCommon db = new DbCommon("Local");
            // Swapping the database name for postgres lets the drop and create run from a
            // connection that is not inside the test database. This depends on Conn naming it
            // exactly as Database=ixsanix_scan_test.
            string server = Conn.Replace("Database=ixsanix_scan_test", "Database=postgres");
            db.ExecuteSqlTran("DROP DATABASE IF EXISTS ixsanix_scan_test", server);
            db.ExecuteSqlTran("CREATE DATABASE ixsanix_scan_test", server);
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "database");
            // First throws if no file in the database folder has DBData in its name and en-US in
            // its path. If several match, the first one listed is used.
            string data = Directory.GetFiles(folder).First(f => Path.GetFileName(f).Contains("DBData") && f.Contains("en-US"));
            // InitDB.sql runs before the data script because the data script fills the tables that
            // InitDB.sql creates.
            foreach (string script in new[] { Path.Combine(folder, "InitDB.sql"), data })
            {
                if (!db.ExecuteSqlTran(File.ReadAllText(script), Conn))
                    throw new InvalidOperationException(script + " failed");
            }
            // Later stored paths are checked as Store plus the day folder, so the file store must
            // point at Store before any scan runs.
            new AccessFileSetting().SaveFilePath = Store;
            IXSANIXDataCenter.Default.User = "ECG";
        }

        public AutoMatchTests()
        {
            // Runs before every test. CreateDirectory leaves an existing folder alone, so the
            // Error folder that the no-XML test expects exists however many tests run.
            Directory.CreateDirectory(Path.Combine(transfer, "Error"));
        }

        private static string RegisterExam(string patientId)
        {
            // Only patientId varies between calls. The returned string is the new exam's id, which
            // the tests compare with the id the scan reports.
            return AcRgExam.GetAcRgExam().InsertExamMasterRow(
                "", "", "", "1", "1", patientId, "Test Patient", "M", new DateTime(1970, 1, 2), "", "", "", "", "",
                56, "Y", 170, "cm", 70, "kg", 120, 80, "mmHg", "", "", "", "", "", "OUT", "V1", "", "",
                0m, "", DateTime.Now, "", "", "", "1", "", "1", "", "", "", "", "", "admin", "", "", "",
                DateTime.Now, "", "", "admin", "", "", "", "R", "", "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "", "", "", "", "", "");
        }

        /// <summary>Writes a recording as a device leaves it: XML and data file, then the .end file.</summary>
        private string DropRecording(string name, string examId)
        {
            // The XML carries the exam id that AutoMatch matches on. Its patient id is P- plus the
            // recording name, so each recording is distinct.
            File.WriteAllText(Path.Combine(transfer, name + ".xml"),
                "<root><ExamInfo><ExamID>" + examId + "</ExamID><ExamClass>1</ExamClass><ExamItem>1</ExamItem>"
                + "<ExamDateTime>2026-12-13 10:00:00</ExamDateTime></ExamInfo>"
                + "<PatientInfo><PatientID>P-" + name + "</PatientID><Name>Test Patient</Name><Sex>M</Sex></PatientInfo>"
                + "<Hardware><ID>1</ID></Hardware></root>");
            File.WriteAllBytes(Path.Combine(transfer, name + ".dat"), new byte[] { 1, 2, 3, 4, 5 });
            // The .end file is written last and lists the other two by bare file name, so both
            // already exist when it appears.
            File.WriteAllLines(Path.Combine(transfer, name + ".end"), new[] { name + ".xml", name + ".dat" });
            // Returns today's day folder, for example /2025/03/07. The stored files are expected
            // under the storing day, not under the recording's 2026-12-13 exam time.
            return "/" + DateTime.Now.ToString("yyyy/MM/dd");
        }

        private static DataTable Query(string sql, string examId)
        {
            // Each parameter is a name and value row, so this table holds just the one @exam_id.
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@exam_id", examId);
            return SQLHelperBase.GetHelper("Local").Query(sql, p);
        }

        [Fact]
        public void DroppedRecordingIsMatchedToItsRegisteredExamAndStored()
        {
            // A random patient id keeps the registered exam unique in the shared database.
            string examId = RegisterExam("P-" + Guid.NewGuid().ToString("N").Substring(0, 10));
            string name = "R" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string folder = DropRecording(name, examId);

            AutoMatch match = AutoMatch.Instance;
            match.AutoUpload = true;
            UploadCompletedEventArgs completed = null;
            MatchFailedEventArgs failed = null;
            // The handlers keep the last event's arguments so they can be checked after the scan
            // returns.
            UploadCompletedEventHandler onCompleted = (s, e) => completed = e;
            MatchFailedEventHandler onFailed = (s, e) => failed = e;
            match.UploadFileCompletedEvent += onCompleted;
            match.MatchFailedEvent += onFailed;
            try
            {
                // The asserts below expect both events to have fired by the time this call
                // returns.
                BringScanEvent.Instance.BringEvent(this);
            }
            finally
            {
                // Detaching in finally keeps this test's handlers off the shared
                // AutoMatch.Instance, even when the scan throws.
                match.UploadFileCompletedEvent -= onCompleted;
                match.MatchFailedEvent -= onFailed;
            }

            Assert.Null(failed);
            Assert.NotNull(completed);
            Assert.Equal(examId, completed.ExamID);
            Assert.False(completed.IsMatchError);
            // The files are stored under the day's folder where AccessFileSetting points, and leave
            // the transfer folder.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(Store + folder + "/" + name + ".dat"));
            Assert.Contains(examId, File.ReadAllText(Store + folder + "/" + name + ".xml"));
            Assert.Empty(Directory.GetFiles(transfer, name + ".*"));
            // The exam is examined ("2") and its files are recorded for it.
            Assert.Equal("2", Query("select result_status from exam_master where exam_id = @exam_id", examId).Rows[0][0].ToString());
            // Ordering by path puts the .dat row before the .xml row, which is why Rows[1] below
            // is the XML entry.
            DataTable media = Query("select path, data_type from exam_master_item_data where exam_id = @exam_id order by path", examId);
            Assert.Equal(new[] { folder + "/" + name + ".dat", folder + "/" + name + ".xml" },
                media.Rows.Cast<DataRow>().Select(r => r["path"].ToString()).ToArray());
            Assert.Equal("XML", media.Rows[1]["data_type"].ToString());
        }

        [Fact]
        public void RecordingOfAnUnknownExamIsStoredForManualMatching()
        {
            // The X prefix and a fresh guid give an exam id that was never registered, so matching
            // finds no records.
            string examId = "X" + Guid.NewGuid().ToString("N").Substring(0, 10);
            string name = "R" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string folder = DropRecording(name, examId);

            AutoMatch match = AutoMatch.Instance;
            match.AutoUpload = true;
            UploadCompletedEventArgs completed = null;
            MatchFailedEventArgs failed = null;
            UploadCompletedEventHandler onCompleted = (s, e) => completed = e;
            MatchFailedEventHandler onFailed = (s, e) => failed = e;
            match.UploadFileCompletedEvent += onCompleted;
            match.MatchFailedEvent += onFailed;
            try
            {
                BringScanEvent.Instance.BringEvent(this);
            }
            finally
            {
                match.UploadFileCompletedEvent -= onCompleted;
                match.MatchFailedEvent -= onFailed;
            }

            Assert.Equal((int)AutoMatch.MATCH_CODE.noRecords, failed.ResultCode);
            // Even when the match fails, the upload-completed event is still raised, flagged as a
            // match error. The file is still stored under the day folder.
            Assert.True(completed.IsMatchError);
            Assert.True(File.Exists(Store + folder + "/" + name + ".dat"));
            // A manual-match row says why, and the stored files hang on its guid.
            DataRow row = Query("select cause, guid from exam_manually_match where exam_id = @exam_id", examId).Rows[0];
            // This is the same cause text that ManualMatchTests writes when it builds a waiting
            // recording by hand.
            Assert.Equal("检查号不一致匹配不成功", row["cause"].ToString());
            DataTable media = Query("select guid from exam_master_item_data where exam_id = @exam_id", examId);
            Assert.Equal(2, media.Rows.Count);
            // Both stored files carry the manual-match row's guid, so they can be moved to an exam
            // together later.
            Assert.All(media.Rows.Cast<DataRow>(), r => Assert.Equal(row["guid"].ToString(), r["guid"].ToString()));
        }

        [Fact]
        public void RecordingWithoutXmlGoesToTheErrorFolderAndIsReported()
        {
            string name = "R" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Only a data file and an .end file naming it are written, with no XML describing the
            // exam.
            File.WriteAllBytes(Path.Combine(transfer, name + ".dat"), new byte[] { 1 });
            File.WriteAllLines(Path.Combine(transfer, name + ".end"), new[] { name + ".dat" });

            AutoMatch match = AutoMatch.Instance;
            match.AutoUpload = true;
            ReadFileEventArgs read = null;
            ReadFileEventHandler onRead = (s, e) => read = e;
            match.ReadFileEvent += onRead;
            try
            {
                BringScanEvent.Instance.BringEvent(this);
            }
            finally
            {
                match.ReadFileEvent -= onRead;
            }

            // The failure is reported through ReadFileEvent with this message, not through the
            // match events.
            Assert.Equal("File format error", read.exceptionArgs.Message);
            Assert.Empty(Directory.GetFiles(transfer, name + ".*"));
            // Both the data file and its .end file are moved into the Error folder.
            Assert.True(File.Exists(Path.Combine(transfer, "Error", name + ".dat")));
            Assert.True(File.Exists(Path.Combine(transfer, "Error", name + ".end")));
        }

        [Fact]
        public void RequestDateWrittenUnderOneCultureReadsBackUnderAnother()
        {
            // GetTempFileName creates an empty file, which is then overwritten with XML that has
            // an empty RequestDateTime element for the load to find.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<root><ExamInfo><RequestDateTime/></ExamInfo></root>");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Under en-US, 5 March is written month first. If the date were stored in the
                // culture's short form, en-GB would read it back as 3 May.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                ExamInformation written = new ExamInformation();
                written.LoadXMLFile(file);
                written.RequestDateTime = new DateTime(2024, 3, 5, 14, 7, 9);
                // SaveXMLFile takes no path, so it writes back to the file that LoadXMLFile read.
                // The second load below reads that same file.
                written.SaveXMLFile();

                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                ExamInformation read = new ExamInformation();
                read.LoadXMLFile(file);
                Assert.Equal(new DateTime(2024, 3, 5, 14, 7, 9), read.RequestDateTime);
            }
            finally
            {
                // The thread's culture is restored and the temp file deleted even when the assert
                // fails, so later tests on the thread see the original culture.
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(file);
            }
        }
    }
}
