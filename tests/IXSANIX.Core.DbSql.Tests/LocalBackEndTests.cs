/*
 * Runs the DbSql classes and SQLHelperBase against a real PostgreSQL database, passing "Local" to
 * each constructor. The static constructor creates the database and a minimal schema once. Each
 * test instance then inserts its own exam_master row under a fresh examId, and Dispose deletes
 * every row keyed by that id. Tests that add patients, users, departments or rights remove them in
 * finally blocks. Single reads one value back, so each test checks the database state that a call
 * leaves behind rather than only its return value.
 */
using System;
using System.Data;
using System.Linq;
using IXSANIX.Core.DbSql;
using IXSANIX.Core.DbSql.FunctionModule;
using IXSANIX.Core.SQLHelper;
using Xunit;

namespace IXSANIX.Core.DbSql.Tests
{
    /// <summary>
    /// The Local back end as the program runs it: DbType.xml beside the tests says Local and names
    /// the ixsanix_dbsql_test database on this machine; the DbSql classes take "Local".
    /// </summary>
    public class LocalBackEndTests : IDisposable
    {
        /// <summary>
        /// Static field initializers run before the static constructor body, so Conn is ready when
        /// the schema is built.
        /// </summary>
        private static readonly string Conn = IXSANIX.Core.Data.DbType.GetConnectionStr();
        private readonly SQLHelperBase helper;
        /// <summary>
        /// The id is "T" plus 16 hex characters, 17 in all. Because xUnit builds a new instance per
        /// test, each test gets its own id.
        /// </summary>
        private readonly string examId = "T" + Guid.NewGuid().ToString("N").Substring(0, 16);

        static LocalBackEndTests()
        {
            // CREATE DATABASE goes through the postgres maintenance database by rewriting the
            // Database entry. ExecuteSqlTran reports a failure as false, so an existing database
            // does not stop the run. The result is ignored.
            DbCommon db = new DbCommon("Local");
            db.ExecuteSqlTran("CREATE DATABASE ixsanix_dbsql_test", Conn.Replace("Database=ixsanix_dbsql_test", "Database=postgres"));
            // Every statement uses "if not exists", so rerunning the script on an existing
            // database leaves it as it is. The joined list becomes one ALTER TABLE with a
            // comma-separated " add column if not exists <name> varchar(50)" for each listed
            // column.
            db.ExecuteSqlTran("create table if not exists exam_master (exam_id varchar(50) primary key, result_status varchar(2));"
                + "create table if not exists in_diagnosing (exam_id varchar(50), user_id varchar(20), user_ip varchar(50), bak_status varchar(2));"
                + "create table if not exists exam_master_item_data (serial_no serial primary key, exam_id varchar(50), media integer, path varchar(200), data_type varchar(10), guid varchar(50));"
                + "alter table exam_master add column if not exists consultation_status varchar(10), add column if not exists technician varchar(20), add column if not exists reporter varchar(20), add column if not exists performed_by varchar(20);"
                + "create table if not exists users (user_id varchar(20) primary key, user_name varchar(50));"
                + "create table if not exists dept_dict (dept_code varchar(20) primary key, dept_name varchar(50));"
                + "create table if not exists req_dept_dict (dept_code varchar(20) primary key, dept_name varchar(50));"
                + "create table if not exists right_of_role (role_class_id integer, right_id integer, dept_code varchar(20));"
                + "create table if not exists exam_diagnosis_history (exam_id varchar(50), report_date_time timestamp, user_id varchar(20), diag_result varchar(200));"
                + "create table if not exists patient_info (patient_id varchar(50) primary key, patient_name varchar(50), sex varchar(10), date_of_birth timestamp, race varchar(10), item_status integer);"
                + "create table if not exists view_user_right (user_id varchar(20), right_id integer, right_name varchar(50), dept_code varchar(20));"
                // The exam record's other columns, as the master-record queries name them.
                + "alter table exam_master" + string.Join(",", ("appoint_id patient_id visit_id exam_class exam_item device_id unit mailing_address zip_code phone_number age age_unit "
                    + "body_height body_height_unit body_weight body_weight_unit systolic_pressure diastolic_pressure pressure_unit exam_reason clin_symp phys_sign relevant_lab_test "
                    + "relevant_diag clin_diag patient_source ward_no sickbed_no req_date_time req_dept req_physician req_memo order_date_time regist_user_id exam_date_time "
                    + "report_date_time severity pacemake diag_result print_status call_status queue_serial_number custom_1 custom_2 medicine_history patient_statement "
                    + "disease_history heart_rate pr_interval qrs_duration qt_interval qtc_interval p_duration p_axis qrs_axis t_axis sv1 sv2 rv5 rv6 "
                    + "reason_statements diagsync_status ca_signature electronic_stamp usercertid datetime_stamp priority file_guid record_guid").Split(' ')
                    .Select(c => " add column if not exists " + c + " varchar(50)")) + ";", Conn);
        }

        public LocalBackEndTests()
        {
            // The exam starts with result_status "2", which the diagnosing test later expects to
            // see kept and restored.
            helper = SQLHelperBase.GetHelper("Local");
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@exam_id", examId);
            p.Rows.Add("@result_status", "2");
            helper.ExecuteSql("insert into exam_master (exam_id, result_status) values (@exam_id, @result_status)", p);
        }

        public void Dispose()
        {
            // Deletes by examId from the three tables the tests write exam rows into, then deletes
            // the exam itself.
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@exam_id", examId);
            helper.ExecuteSql("delete from in_diagnosing where exam_id = @exam_id", p);
            helper.ExecuteSql("delete from exam_diagnosis_history where exam_id = @exam_id", p);
            helper.ExecuteSql("delete from exam_master_item_data where exam_id = @exam_id", p);
            helper.ExecuteSql("delete from exam_master where exam_id = @exam_id", p);
        }

        private object Single(string sql)
        {
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@exam_id", examId);
            return helper.GetSingle(sql, p);
        }

        [Fact]
        public void DiagnosingLocksAnExamAndReleasingRestoresItsStatus()
        {
            Diagnosing diagnosing = new Diagnosing("Local");

            // Locking returns 2. The two reads below show the exam's status moved to "5" and its
            // previous "2" kept in bak_status.
            Assert.Equal(2, diagnosing.InsertToIN_DIAGNOSING(examId, "doc1", "guid1"));
            Assert.Equal("5", Single("select result_status from exam_master where exam_id = @exam_id"));
            Assert.Equal("2", Single("select bak_status from in_diagnosing where exam_id = @exam_id"));
            // Another user or session finds the exam held.
            Assert.True(diagnosing.IsInDiagnosing(examId, "doc2", "guid2"));

            // A saved report moves both the kept status and the exam's status.
            Assert.Equal(1, diagnosing.UpdateInDiagnosingBakStatusByExamId(examId, "3"));
            // The kept status now holds the saved report's "3".
            Assert.Equal("3", Single("select bak_status from in_diagnosing where exam_id = @exam_id"));

            // The holder's own stale lock is released and the kept status restored.
            Assert.False(diagnosing.IsInDiagnosing(examId, "doc1", "guid1"));
            // "having count(*) > 0" turns zero rows into no result, so null means the lock row is
            // gone.
            Assert.Null(Single("select count(*) from in_diagnosing where exam_id = @exam_id having count(*) > 0"));
            // The exam's status comes back from bak_status, which holds "3" rather than the
            // original "2".
            Assert.Equal("3", Single("select result_status from exam_master where exam_id = @exam_id"));
        }

        [Fact]
        public void ExamItemDataIsInsertedWithPostgreSqlStatements()
        {
            // Oracle's form of this insert takes serial_no from a sequence; the Local path must
            // get PostgreSQL's, where serial_no is generated by the table.
            Dictionary.ExamMasterItemData items = new Dictionary.ExamMasterItemData("Local");

            // The arguments are exam id, media 1, path, data type "1" and guid.
            Assert.Equal(1, items.InsertToExamMasterItemData(examId, 1, "ecg/" + examId + ".xml", "1", "g-" + examId));

            DataTable found = items.GetMediaByIdAndType(examId, "1");
            Assert.Single(found.Rows);
            // The media column is integer, so the cell holds a boxed int that equals 1.
            Assert.Equal(1, found.Rows[0]["media"]);
            Assert.Equal(1, items.GetData("g-" + examId));
        }

        [Fact]
        public void ASavedDiagnosisKeepsTheExamsSeverity()
        {
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@exam_id", examId);
            // The severity is set beforehand, and the XML below carries no severity element.
            helper.ExecuteSql("update exam_master set severity = '2' where exam_id = @exam_id", p);

            Assert.True(new UcSearch("Local").SaveDiaginoseMSG("<exam><exam_id>" + examId + "</exam_id><report_date_time>2024-05-06 10:00:00</report_date_time>"
                + "<reporter>doc1</reporter><diag_result>Sinus rhythm</diag_result></exam>"));
            Assert.Equal("Sinus rhythm", Single("select diag_result from exam_master where exam_id = @exam_id"));
            // The save leaves the earlier severity "2" in place.
            Assert.Equal("2", Single("select severity from exam_master where exam_id = @exam_id"));
        }

        [Fact]
        public void ConsultationStatusOfAnExistingExamIsUpdated()
        {
            // The exam row from the constructor is the one updated, so exactly one row is
            // affected.
            Assert.Equal(1, new UcSearch("Local").UpdateConsultationStatus(examId, "1"));
            Assert.Equal("1", Single("select consultation_status from exam_master where exam_id = @exam_id"));
        }

        [Fact]
        public void APatientWithAnApostropheInTheIdIsDisabled()
        {
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@pid", "O'Brien " + examId);
            // The id with the apostrophe travels as a parameter, and only the literal name doubles
            // its quote for SQL.
            helper.ExecuteSql("insert into patient_info (patient_id, patient_name, item_status) values (@pid, 'O''Brien', 1)", p);
            try
            {
                string hint;
                string[] files = new string[0];
                // With false as the first argument, the patient is not removed. The next read
                // shows item_status changed from 1 to 0.
                Assert.Equal(1, new UcSearch("Local").DeletePatientInfoById(false, new[] { "O'Brien " + examId }, "", "doc1", out hint, ref files));
                Assert.Equal(0, helper.GetSingle("select item_status from patient_info where patient_id = @pid", p));
            }
            finally
            {
                helper.ExecuteSql("delete from patient_info where patient_id = @pid", p);
            }
        }

        [Fact]
        public void TheRegisteredDataOfAnExamIsReadByItsId()
        {
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@exam_id", examId);
            // Two statements run in one call. PostgreSQL's || makes the patient id "P" followed by
            // the exam id, linking the exam to the new patient.
            helper.ExecuteSql("update exam_master set patient_id = 'P' || exam_id where exam_id = @exam_id;"
                + "insert into patient_info (patient_id, patient_name) values ('P' || @exam_id, 'Ann');", p);
            try
            {
                // The lookup joins the exam to patient_info, so the name comes from the patient
                // row.
                DataRow row = Assert.Single(new UcSearch("Local").DataRegisterByExamId(examId).Rows.Cast<DataRow>());
                Assert.Equal("Ann", row["patient_name"]);
            }
            finally
            {
                helper.ExecuteSql("delete from patient_info where patient_id = 'P' || @exam_id", p);
            }
        }

        [Fact]
        public void DoctorListLeavesOutAdminButKeepsTheDoctorOfTheSameExam()
        {
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@exam_id", examId);
            // The doctor id is "U" plus 12 characters of the exam id, 13 in all, within
            // users.user_id varchar(20).
            p.Rows.Add("@doctor", "U" + examId.Substring(1, 12));
            p.Rows.Add("@dept", "D" + examId);
            // The admin row may already exist, because it is never deleted, so its insert ignores
            // conflicts. The department's code is the exam id and its name is "D"+examId.
            // performed_by points the exam at that code.
            helper.ExecuteSql("insert into users values ('admin', 'Administrator') on conflict do nothing;"
                + "insert into users values (@doctor, 'Dr');"
                + "insert into dept_dict values (@exam_id, @dept);"
                + "update exam_master set technician = 'admin', reporter = @doctor, performed_by = @exam_id where exam_id = @exam_id;", p);
            try
            {
                // AllPatient is given the department name, not its code.
                DataRow row = Assert.Single(new UcSearch("Local").AllPatient(new[] { "D" + examId }).Rows.Cast<DataRow>());
                // The technician is admin, so user_name comes back empty, while the reporter's
                // name fills diagnoseDoctor.
                Assert.Equal("", row["user_name"].ToString());
                Assert.Equal("Dr", row["diagnoseDoctor"].ToString());
            }
            finally
            {
                helper.ExecuteSql("delete from users where user_id = @doctor; delete from dept_dict where dept_code = @exam_id;", p);
            }
        }

        [Fact]
        public void ExamMasterRecordsOfAPatientAreRead()
        {
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@exam_id", examId);
            helper.ExecuteSql("update exam_master set patient_id = 'P' || exam_id, diag_result = 'Sinus rhythm' where exam_id = @exam_id", p);

            // The argument is the patient id set above, "P"+examId, and the one exam of that
            // patient is returned.
            DataRow row = Assert.Single(new Dictionary.ExamMaster("Local").GetExamMasterInfoByExamID("P" + examId).Rows.Cast<DataRow>());
            Assert.Equal(examId, row["exam_id"]);
            Assert.Equal("Sinus rhythm", row["diag_result"]);
        }

        [Fact]
        public void ARightGrantedToARoleWithoutADepartmentIsListedForTheRole()
        {
            Dictionary.RightOfRole rights = new Dictionary.RightOfRole("Local");
            // A random class id of 1000 or more keeps this role apart from other rows. The finally
            // block deletes all of its rights.
            int classId = new Random().Next(1000, int.MaxValue);
            try
            {
                Assert.Equal(1, rights.InsertRightOfRole(classId, 5));
                DataRow row = Assert.Single(rights.GetRightIDByClassID(classId).Rows.Cast<DataRow>());
                Assert.Equal(5, row["right_id"]);
            }
            finally
            {
                rights.DeleteAllRightOfRole(classId);
            }
        }

        [Fact]
        public void TheDepartmentStatisticCountsAnExamItemWhoseCodeHasAHyphen()
        {
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@exam_id", examId);
            helper.ExecuteSql("insert into dept_dict values (@exam_id, 'Cardiology');"
                + "update exam_master set performed_by = exam_id, exam_item = '12-lead', patient_id = 'P' || exam_id where exam_id = @exam_id;", p);
            try
            {
                // Here the department list holds codes, namely the exam id used as dept_code. The
                // statistic has one count_<item> column per item listed, and a total column.
                DataRow row = Assert.Single(new UcStatistic("Local").GetStatisticDept(new[] { examId }, new[] { "1", "12-lead" }, null, null).Rows.Cast<DataRow>());
                Assert.Equal(0, Convert.ToInt32(row["count_1"]));
                // The hyphen stays in the column name, "count_12-lead", and the exam is counted
                // there rather than under "1".
                Assert.Equal(1, Convert.ToInt32(row["count_12-lead"]));
                Assert.Equal(1, Convert.ToInt32(row["total"]));
            }
            finally
            {
                helper.ExecuteSql("delete from dept_dict where dept_code = @exam_id", p);
            }
        }

        [Fact]
        public void TheDepartmentReceptionCountCountsOnlyTheChosenDepartments()
        {
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@exam_id", examId);
            p.Rows.Add("@dept", "D" + examId);
            helper.ExecuteSql("insert into dept_dict values (@exam_id, @dept);"
                + "update exam_master set performed_by = exam_id where exam_id = @exam_id;", p);
            try
            {
                UcSearch search = new UcSearch("Local");
                // This count takes department names. The chosen department holds the one exam, and
                // an unknown name gives 0.
                Assert.Equal(1, search.GetRegistedExamTableCount2(new[] { "D" + examId }, null, null));
                Assert.Equal(0, search.GetRegistedExamTableCount2(new[] { "No such department" }, null, null));
            }
            finally
            {
                helper.ExecuteSql("delete from dept_dict where dept_code = @exam_id", p);
            }
        }

        [Fact]
        public void ScriptRunsWholeAndAFailingOneReportsFalse()
        {
            DbCommon db = new DbCommon("Local");
            // Lowercased to match PostgreSQL's folding of unquoted identifiers.
            string table = "s_" + examId.ToLower();

            // The whole script runs in one transaction. The failing insert undoes the earlier
            // create, and the call returns false instead of throwing.
            Assert.False(db.ExecuteSqlTran("create table " + table + " (a int); insert into no_such_table values (1);", Conn));
            // Nothing of the failed script stays: the same table can be created again.
            Assert.True(db.ExecuteSqlTran("create table " + table + " (a int); insert into " + table + " values (1); drop table " + table + ";", Conn));
        }
    }
}
