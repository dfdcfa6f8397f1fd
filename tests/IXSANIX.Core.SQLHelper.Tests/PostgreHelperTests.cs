/*
 * Runs PostgreHelper against a real PostgreSQL database. Each test instance creates a randomly
 * named table in its constructor and drops it in Dispose. Parameters go in as DataTables: Params
 * supplies name/value rows for queries and statements, and ParamMap supplies
 * name/source/isOriginal rows for UpdateDataTable. Seed and All write rows and read them back
 * ordered by exam_id, so the tests can check rows by position. The last tests swap parts of the
 * configured connection string to make opening fail in set ways and check the codes and messages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using IXSANIX.Core.SQLHelper;
using Xunit;

namespace IXSANIX.Core.SQLHelper.Tests
{
    /// <summary>
    /// Runs PostgreHelper against the PostgreSQL named in DbType.xml beside the tests (the
    /// ixsanix_test database on this machine), as the Local back end does. Each test works on its
    /// own table.
    /// </summary>
    public class PostgreHelperTests : IDisposable
    {
        private readonly PostgreHelper helper = new PostgreHelper();
        /// <summary>
        /// "t_" plus 12 hex characters gives each test instance its own table.
        /// </summary>
        private readonly string table = "t_" + Guid.NewGuid().ToString("N").Substring(0, 12);

        public PostgreHelperTests()
        {
            string conn = ConfiguredConnection();
            // Tries to create the database through the postgres maintenance database on every
            // construction. The result is not checked, so an existing database is simply left in
            // place.
            new PostgreHelper().SqlTran("CREATE DATABASE ixsanix_test", conn.Replace("Database=ixsanix_test", "Database=postgres"));
            helper.ExecuteSql("create table " + table + " (serial_no serial primary key, exam_id varchar(20), exam_date_time timestamp, heart_rate integer, memo varchar(50))");
        }

        public void Dispose()
        {
            helper.ExecuteSql("drop table " + table);
        }

        /// <summary>
        /// Takes the raw text between the first ConnectionStrings tags of DbType.xml in the output
        /// directory, without XML parsing.
        /// </summary>
        internal static string ConfiguredConnection()
        {
            string xml = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbType.xml"));
            int start = xml.IndexOf("<ConnectionStrings>") + "<ConnectionStrings>".Length;
            return xml.Substring(start, xml.IndexOf("</ConnectionStrings>") - start);
        }

        private static DataTable Params(params object[] nameValues)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("param", typeof(string));
            dt.Columns.Add("value", typeof(object));
            // Arguments come in name/value pairs, so the count must be even.
            for (int i = 0; i < nameValues.Length; i += 2) dt.Rows.Add(nameValues[i], nameValues[i + 1]);
            return dt;
        }

        [Fact]
        public void StringParametersReachTypedColumnsAndQueryFindsThem()
        {
            string insert = "insert into " + table + " (exam_id, exam_date_time, heart_rate, memo) values (@exam_id, @exam_date_time, @heart_rate, @memo)";
            // Every value is a string, yet "72" lands in the integer column and the date text
            // lands in the timestamp column.
            Assert.Equal(1, helper.ExecuteSql(insert, Params("@exam_id", "E1", "@exam_date_time", "2024-03-05 08:30:00", "@heart_rate", "72", "@memo", "")));
            helper.ExecuteSql(insert, Params("@exam_id", "E2", "@exam_date_time", "2024-03-06 08:30:00", "@heart_rate", "90", "@memo", "x"));

            // E1 (05 March, rate 72) matches. E2 is dated 06 March 08:30, after the bound, so it
            // is excluded despite its rate of 90.
            DataTable found = helper.Query("select exam_id, heart_rate, memo from " + table + " where exam_date_time < @before and heart_rate >= @rate",
                Params("@before", "2024-03-06 00:00:00", "@rate", "70"));

            Assert.Single(found.Rows);
            Assert.Equal("E1", found.Rows[0]["exam_id"]);
            // heart_rate comes back as a boxed int, not the string that was sent.
            Assert.Equal(72, found.Rows[0]["heart_rate"]);
            // An empty string is stored as NULL.
            Assert.Equal(DBNull.Value, found.Rows[0]["memo"]);
        }

        private static DataTable ParamMap(params object[] rows)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("param", typeof(string));
            dt.Columns.Add("source", typeof(string));
            dt.Columns.Add("isOriginal", typeof(bool));
            // Rows come in triples of parameter name, source column and isOriginal. isOriginal
            // true binds the column's value from before the edit.
            for (int i = 0; i < rows.Length; i += 3) dt.Rows.Add(rows[i], rows[i + 1], rows[i + 2]);
            return dt;
        }

        private void Seed(params string[] codes)
        {
            foreach (string code in codes)
                helper.ExecuteSql("insert into " + table + " (exam_id, memo) values (@exam_id, @memo)", Params("@exam_id", code, "@memo", "m" + code));
        }

        private DataTable All()
        {
            // Ordering by exam_id makes row positions predictable for the assertions.
            return helper.Query("select exam_id, memo from " + table + " order by exam_id");
        }

        [Fact]
        public void UpdateDataTableSendsChangedRowsThroughTheParameterMap()
        {
            Seed("A", "B");
            DataTable rows = All();
            // The key itself is edited: the where clause finds the row by its original value.
            rows.Rows[0]["exam_id"] = "A2";
            rows.Rows[0]["memo"] = "changed";

            // Only the changed row is sent, so the count is 1 and the unchanged B row is not
            // updated.
            int n = helper.UpdateDataTable(rows, "update " + table + " set exam_id=@exam_id, memo=@memo where exam_id=@original_exam_id",
                ParamMap("@exam_id", "exam_id", false, "@memo", "memo", false, "@original_exam_id", "exam_id", true));

            Assert.Equal(1, n);
            DataTable now = All();
            Assert.Equal(new[] { "A2", "B" }, new[] { now.Rows[0]["exam_id"], now.Rows[1]["exam_id"] });
            Assert.Equal("changed", now.Rows[0]["memo"]);
        }

        [Fact]
        public void UpdateDataTableWithThreeStatementsAddsChangesAndDeletes()
        {
            Seed("A", "B");
            DataTable rows = All();
            rows.Rows[0]["memo"] = "edited";
            rows.Rows[1].Delete();
            rows.Rows.Add("C", "new");

            // The three statements handle modified, added and deleted rows. One of each gives the
            // count of 3.
            int n = helper.UpdateDataTable(rows,
                "update " + table + " set exam_id=@exam_id, memo=@memo where exam_id=@original_exam_id",
                "insert into " + table + " (exam_id, memo) values (@exam_id, @memo)",
                "delete from " + table + " where exam_id=@original_exam_id",
                ParamMap("@exam_id", "exam_id", false, "@memo", "memo", false, "@original_exam_id", "exam_id", true));

            Assert.Equal(3, n);
            DataTable now = All();
            Assert.Equal(2, now.Rows.Count);
            // B is gone, A holds its edit, and C is added after it in exam_id order.
            Assert.Equal("A", now.Rows[0]["exam_id"]);
            Assert.Equal("edited", now.Rows[0]["memo"]);
            Assert.Equal("C", now.Rows[1]["exam_id"]);
        }

        [Fact]
        public void ExecuteSqlTranRollsBackEveryStatementWhenOneFails()
        {
            Seed("A");
            List<string> sql = new List<string>
            {
                "update " + table + " set memo=@memo where exam_id=@exam_id",
                "insert into " + table + " (exam_id, heart_rate) values (@exam_id, @heart_rate)"
            };
            // "not a number" cannot go into the integer heart_rate, so the second statement fails.
            List<DataTable> param = new List<DataTable> { Params("@memo", "lost", "@exam_id", "A"), Params("@exam_id", "B", "@heart_rate", "not a number") };

            Assert.ThrowsAny<Exception>(() => helper.ExecuteSqlTran(sql, param));

            DataTable now = All();
            Assert.Single(now.Rows);
            // The first statement's update was rolled back, so the memo is still the seeded "mA".
            Assert.Equal("mA", now.Rows[0]["memo"]);
            // The same statements with good values commit together and count every row.
            param[1] = Params("@exam_id", "B", "@heart_rate", "60");
            // The count is the total of rows affected across both statements.
            Assert.Equal(2, helper.ExecuteSqlTran(sql, param));
            Assert.Equal(2, All().Rows.Count);
        }

        [Fact]
        public void TestConnectionTellsAMissingDatabaseFromAnExistingOne()
        {
            string conn = ConfiguredConnection();
            // Each case rewrites an exact substring of the configured string, so it only works if
            // that string contains "Database=ixsanix_test", "Password=postgres" and "Port=5432".
            // The codes are 2 for a missing database, 0 for success, 1 for a wrong password and 5
            // when nothing answers.
            Assert.Equal(2, new PostgreHelper().TestConnection(conn.Replace("Database=ixsanix_test", "Database=ixsanix_absent")));
            Assert.Equal(0, new PostgreHelper().TestConnection(conn));
            Assert.Equal(1, new PostgreHelper().TestConnection(conn.Replace("Password=postgres", "Password=wrong")));
            // Nothing listens there and no PostgreSQL Windows service exists to restart.
            Assert.Equal(5, new PostgreHelper().TestConnection(conn.Replace("Port=5432", "Port=1")));
        }

        [Fact]
        public void TestConnectionReportsSuccessAfterAnEarlierFailureOnTheSameHelper()
        {
            string conn = ConfiguredConnection();
            PostgreHelper tester = new PostgreHelper();
            Assert.Equal(2, tester.TestConnection(conn.Replace("Database=ixsanix_test", "Database=ixsanix_absent")));
            // A failed test on the same instance does not carry over, so the next good string
            // reports 0.
            Assert.Equal(0, tester.TestConnection(conn));
        }

        [Fact]
        public void CommandsReportWhyTheConnectionCouldNotOpen()
        {
            PostgreHelper wrong = new PostgreHelper();
            // Uses reflection to set the private ConnectionString field, giving this helper a
            // wrong password.
            typeof(PostgreHelper).GetField("ConnectionString", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(wrong, ConfiguredConnection().Replace("Password=postgres", "Password=wrong"));

            // 28P01 is PostgreSQL's code for a failed password.
            Assert.Contains("28P01", Assert.ThrowsAny<Exception>(() => wrong.ExecuteSql("select 1")).Message);
            Assert.Contains("28P01", Assert.ThrowsAny<Exception>(() => wrong.ExecuteSqlTran(new List<string> { "select 1" }, null)).Message);
            // Even with an empty table and no parameters, UpdateDataTable surfaces the open
            // failure with its code.
            Assert.Contains("28P01", Assert.ThrowsAny<Exception>(() => wrong.UpdateDataTable(new DataTable(), "select 1", ParamMap())).Message);
        }
    }
}
