/*
 * The scratch server starts before DbType.xml is written, because its port goes into the
 * connection string. CreateDB is called through reflection while a timer cancels any modal dialog.
 * The test then checks the database, a dictionary and the ECG login. DbType.xml is put back, or
 * deleted, in every case.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using Xunit;

namespace IXSANIX.Tests
{
    /// <summary>
    /// The start's database creation (Program.CreateDB) on an empty PostgreSQL server. CreateDB.sql
    /// always creates the database "IXSANIX" and CreateDB swaps "Database=IXSANIX" for
    /// "Database=postgres", so the scratch unit is a whole server: a throwaway cluster on a free
    /// port. The machine's own IXSANIX database and the other tests' databases are never touched.
    /// </summary>
    public class CreateDbTests
    {
        /// <summary>A throwaway PostgreSQL cluster (initdb, pg_ctl), removed on Dispose.</summary>
        private sealed class ScratchServer : IDisposable
        {
            private readonly string bin;
            /// <summary>
            /// The process ID in the folder name keeps concurrent test runs apart.
            /// </summary>
            private readonly string dir = Path.Combine(Path.GetTempPath(), "ixsanix_createdb_test_" + Process.GetCurrentProcess().Id);
            public readonly int Port;

            public ScratchServer()
            {
                // Takes the last bin folder holding initdb, by name order; Last throws if no
                // PostgreSQL install is found.
                bin = Directory.GetDirectories("/usr/lib/postgresql").Select(d => Path.Combine(d, "bin"))
                    .Where(d => File.Exists(Path.Combine(d, "initdb"))).OrderBy(d => d).Last();
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                // Removes a cluster left in the same folder by an earlier run before initdb, which
                // needs an empty directory.
                Stop();
                // Trust authentication lets the connection's password go unchecked.
                Run("initdb", "-D \"" + dir + "\" -U postgres --auth=trust -E UTF8 --locale=C");
                Run("pg_ctl", "-D \"" + dir + "\" -l \"" + dir + "/log\" -w -t 60 -o \"-p " + Port
                    + " -k " + dir + " -c listen_addresses=127.0.0.1\" start");
            }

            /// <summary>Runs a server tool; as root through runuser, since PostgreSQL refuses root.</summary>
            private bool Run(string tool, string args)
            {
                bool root = Environment.UserName == "root";
                ProcessStartInfo start = new ProcessStartInfo(root ? "runuser" : Path.Combine(bin, tool),
                    (root ? "-u postgres -- \"" + Path.Combine(bin, tool) + "\" " : "") + args) { UseShellExecute = false };
                using (Process p = Process.Start(start))
                {
                    // A tool still running after two minutes is killed, and Run answers false.
                    if (!p.WaitForExit(120000))
                        p.Kill();
                    return p.HasExited && p.ExitCode == 0;
                }
            }

            private void Stop()
            {
                if (Directory.Exists(dir))
                {
                    // Immediate mode stops the server before its files are deleted.
                    Run("pg_ctl", "-D \"" + dir + "\" -m immediate -w stop");
                    Directory.Delete(dir, true);
                }
            }

            public void Dispose()
            {
                Stop();
            }
        }

        /// <summary>Runs the action and answers every modal dialog that opens meanwhile; returns the dialogs' types.</summary>
        private static Type[] AnsweringDialogs(Action action)
        {
            var opened = new System.Collections.Generic.List<Type>();
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    // Ticks of this Windows Forms timer run on the UI thread only while a message
                    // loop pumps, as a modal dialog's own loop does. That is when the dialog can
                    // be seen here.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (dialog != null)
                    {
                        opened.Add(dialog.GetType());
                        // Setting DialogResult on a modal form closes it and ends its ShowDialog.
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                };
                timer.Start();
                action();
            }
            return opened.ToArray();
        }

        [Fact]
        public void CreateDBBuildsTheDatabaseThatTheDictionariesAndTheAutomaticLoginRead()
        {
            string dbTypeXml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbType.xml");
            // Keeps the existing file's text so the finally block can put it back.
            string saved = File.Exists(dbTypeXml) ? File.ReadAllText(dbTypeXml) : null;
            using (ScratchServer server = new ScratchServer())
            {
                try
                {
                    File.WriteAllText(dbTypeXml, "<?xml version=\"1.0\" encoding=\"utf-8\"?><DbTypeSetting><DbType>Local</DbType>"
                        + "<ConnectionStrings>Server=127.0.0.1;Port=" + server.Port + ";User Id=postgres;Password=postgres;Database=IXSANIX;</ConnectionStrings>"
                        + "<LoginMode>0</LoginMode></DbTypeSetting>");
                    // The connection string is read back through DbType from the file just
                    // written.
                    string conn = IXSANIX.Core.Data.DbType.GetConnectionStr();
                    // Reachable server, no IXSANIX database: the case in which CreateDB builds it.
                    Assert.Equal(2, new AcCommon().TestConnection(conn));

                    // CreateDB is private and static on Program, so it is reached by reflection.
                    MethodInfo createDb = typeof(MainFrame).Assembly.GetType("IXSANIX.Program")
                        .GetMethod("CreateDB", BindingFlags.NonPublic | BindingFlags.Static);
                    // An empty list means CreateDB opened no dialog.
                    Assert.Empty(AnsweringDialogs(() => createDb.Invoke(null, null)));

                    // 0 from TestConnection now that the IXSANIX database exists.
                    Assert.Equal(0, new AcCommon().TestConnection(conn));
                    // The sex dictionary holding Male shows the scripts' data was loaded.
                    DataTable sexes = AcRgExam.GetAcRgExam().GetSexListTable();
                    Assert.Contains("Male", sexes.Rows.Cast<DataRow>().Select(r => r["sex_name"].ToString()));
                    // TextBoxCrypto gives the password's encrypted form, which GetUserStatus is
                    // passed.
                    using (TextBoxCrypto password = new TextBoxCrypto { Text = "ECG" })
                    {
                        Assert.Equal(0, AcUcLogin.GetAcLoginInstance().GetUserStatus("ECG", password.TextEncrypt));
                    }
                }
                finally
                {
                    // Puts the saved text back, or removes the file if none existed before.
                    if (saved != null)
                        File.WriteAllText(dbTypeXml, saved);
                    else
                        File.Delete(dbTypeXml);
                }
            }
        }
    }
}
