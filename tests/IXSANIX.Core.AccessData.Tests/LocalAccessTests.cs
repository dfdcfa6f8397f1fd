/*
 * Seeds a fresh PostgreSQL database once from the program's own scripts, then drives the Ac*
 * data-access singletons against it the way the program calls them. Connection details come from
 * DbType.GetConnectionStr, which the static field reads before the static constructor body runs.
 * All tests share that one database, so each makes its own rows unique or relies only on the
 * seeded dictionary data.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using IXSANIX.Core.DbSql;
using IXSANIX.Core.SQLHelper;
using Xunit;

namespace IXSANIX.Core.AccessData.Tests
{
    /// <summary>
    /// The Ac* factories as the program calls them, with DbType.xml beside the tests saying Local:
    /// a fresh ixsanix_accessdata_test database built from the program's database scripts.
    /// </summary>
    public class LocalAccessTests
    {
        private static readonly string Conn = IXSANIX.Core.Data.DbType.GetConnectionStr();

        static LocalAccessTests()
        {
            DbCommon db = new DbCommon("Local");
            // Swapping the database name for postgres points DROP and CREATE at the server's
            // maintenance database, because PostgreSQL cannot drop the database a session is
            // connected to. If Conn does not contain exactly this text, Replace changes nothing.
            string server = Conn.Replace("Database=ixsanix_accessdata_test", "Database=postgres");
            db.ExecuteSqlTran("DROP DATABASE IF EXISTS ixsanix_accessdata_test", server);
            db.ExecuteSqlTran("CREATE DATABASE ixsanix_accessdata_test", server);
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "database");
            // First throws if no file in the database folder has both DBData and en-US in its
            // path. The English seed data is what the dictionary names expected below, such as
            // "Male" and "Resting ECG", are checked against.
            string data = Directory.GetFiles(folder).First(f => Path.GetFileName(f).Contains("DBData") && f.Contains("en-US"));
            // Order matters: InitDB.sql builds the schema that the data script fills.
            foreach (string script in new[] { Path.Combine(folder, "InitDB.sql"), data })
            {
                // A failed script throws, so the type initializer fails and every test in the
                // class fails with it rather than running on a half-built database.
                if (!db.ExecuteSqlTran(File.ReadAllText(script), Conn))
                    throw new InvalidOperationException(script + " failed");
            }
        }

        [Fact]
        public void RegisteredExamIsFoundBySearch()
        {
            // A random patient id keeps this exam's rows apart from those of the other tests
            // sharing the database.
            string patientId = "P" + Guid.NewGuid().ToString("N").Substring(0, 12);

            string examId = AcRgExam.GetAcRgExam().InsertExamMasterRow(
                "", "", "", "ECG", "ECG12", patientId, "Test Patient", "M", new DateTime(1970, 1, 2), "", "", "", "", "",
                56, "Y", 170, "cm", 70, "kg", 120, 80, "mmHg", "", "", "", "", "", "OUT", "V1", "", "",
                0m, "", DateTime.Now, "", "", "", "1", "", "1", "", "", "", "", "", "admin", "", "", "",
                DateTime.Now, "", "", "admin", "", "", "", "R", "", "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "", "", "", "", "", "");

            Assert.False(string.IsNullOrEmpty(examId));
            DataTable found = AcUcSearch.GetacUcSearchInstance().GetRegistedTableByExamID(examId);
            // Assert.Single hands back the one row and fails on zero or several, so the exam id
            // must match exactly one registration.
            DataRow row = Assert.Single(found.Rows.Cast<DataRow>());
            Assert.Equal(patientId, row["patient_id"].ToString());
            Assert.Equal("Test Patient", row["patient_name"].ToString());
        }

        [Fact]
        public void CollectedExamIsFoundWithItsPatientAndDepartment()
        {
            string patientId = "P" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // Apart from the patient name, only the third argument differs from the previous test;
            // the expected performed_by of "1" below depends on it.
            string examId = AcRgExam.GetAcRgExam().InsertExamMasterRow(
                "", "", "1", "ECG", "ECG12", patientId, "Collected Patient", "M", new DateTime(1970, 1, 2), "", "", "", "", "",
                56, "Y", 170, "cm", 70, "kg", 120, 80, "mmHg", "", "", "", "", "", "OUT", "V1", "", "",
                0m, "", DateTime.Now, "", "", "", "1", "", "1", "", "", "", "", "", "admin", "", "", "",
                DateTime.Now, "", "", "admin", "", "", "", "R", "", "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "", "", "", "", "", "");
            AcUcSearch search = AcUcSearch.GetacUcSearchInstance();
            // Before collection, the exam has no row in the collection query.
            Assert.Empty(search.GetDeptNoByExamID_Collection(examId).Rows);

            // As FormCollectType collects it: the exam's row plus the collection type.
            DataTable exam = search.GetExamInfoById(examId);
            // The collection type goes in as an extra column on the exam's own row, and
            // InsertCollectionData is expected to report one row written.
            exam.Columns.Add("collecttype");
            exam.Rows[0]["collecttype"] = "Teaching";
            Assert.Equal(1, search.InsertCollectionData(exam, false, false));

            DataRow row = Assert.Single(search.GetDeptNoByExamID_Collection(examId).Rows.Cast<DataRow>());
            Assert.Equal("Collected Patient", row["patient_name"].ToString());
            Assert.Equal("1", row["performed_by"].ToString());
            // The "M" given at insert comes back as its dictionary name.
            Assert.Equal("Male", row["sex_name"].ToString());
        }

        [Fact]
        public void LoginKnowsItsUsersAndPasswords()
        {
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@user_id", "tester");
            p.Rows.Add("@user_pwd", "secret");
            // on conflict do nothing lets the insert be repeated against the same database without
            // failing when the user already exists.
            SQLHelperBase.GetHelper("Local").ExecuteSql(
                "insert into users (user_id, user_pwd, user_name, user_status) values (@user_id, @user_pwd, 'Tester', '0') on conflict do nothing", p);

            AcUcLogin login = AcUcLogin.GetAcLoginInstance();

            // Status 0 is a matching user and password, 2 a known user with a wrong password, 1 an
            // unknown user.
            Assert.Equal(0, login.GetUserStatus("tester", "secret"));
            Assert.Equal(2, login.GetUserStatus("tester", "wrong"));
            Assert.Equal(1, login.GetUserStatus("nobody", "secret"));
        }
        [Fact]
        public void RoleIsAddedFoundAndDeleted()
        {
            AcUcServerConfig config = AcUcServerConfig.GetInstance();

            Assert.Equal(1, config.InsertRoleClassTable("Reviewer", 1, "reads reports"));
            DataRow role = Assert.Single(config.GetRoleClassTableByClassName("Reviewer").Rows.Cast<DataRow>());
            // class_id is assigned by the database, so it is read back before looking the role up
            // by id and deleting it.
            int classId = Convert.ToInt32(role["class_id"]);
            Assert.Equal("reads reports", config.GetRoleClassTableByClassID(classId).Rows[0]["description"].ToString());

            Assert.Equal(1, config.DeleteRoleClassTable(classId));
            Assert.Empty(config.GetRoleClassTableByClassName("Reviewer").Rows);
        }

        [Fact]
        public void AutoMatchTranslatesDictionaryNamesAndCodes()
        {
            AcAutoMatch match = AcAutoMatch.GetAutoMatch();

            Assert.Equal("1", match.GetExamClassCodeByName("ECG"));
            Assert.Equal("ECG", match.GetExamClassNameByCode("1"));
            Assert.Equal("1", match.GetExamItemCodeByName("Resting ECG"));
            Assert.Equal("Resting ECG", match.GetExamItemNameByCode("1"));
            // An unknown name yields null, not an empty string.
            Assert.Null(match.GetExamClassCodeByName("No such class"));
        }

        [Fact]
        public void DepartmentsWithDevicesLeaveOutThoseWithout()
        {
            AcServerConfigBaseSetting setting = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting();
            string deptCode = "D" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The new department takes the next serial number and has no device.
            setting.InsertDept(setting.GetMaxDeptSerialNo() + 1, "", deptCode, "Cardiology", "", "", 1);
            AcRgExam rgExam = AcRgExam.GetAcRgExam();
            Assert.Contains(rgExam.GetDeptListTable().Rows.Cast<DataRow>(), r => r["dept_code"].ToString() == deptCode);

            // Only the seeded department "1" has a device, so the new department appears in the
            // full list but not here.
            DataRow row = Assert.Single(rgExam.GetDeptHasDeviceListTable().Rows.Cast<DataRow>());
            Assert.Equal("1", row["dept_code"].ToString());
        }
    }
}
