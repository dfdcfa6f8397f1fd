/*
 * Tests matching a waiting recording to a registered exam by hand on UserControlMatch. A
 * registered exam and a waiting recording are set up directly in the database, with the
 * recording's row and its two media rows sharing one guid. The test selects both grid rows and
 * clicks Match, with a timer closing each dialog. It then checks that the recording left the
 * waiting list, that its media moved to the exam, and that the exam became examined at the
 * recording's time. The Answering and Click helpers are also used by ExaminedListTests.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.DbSql;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.SQLHelper;
using Xunit;

namespace IXSANIX.Core.UI.Tests
{
    /// <summary>
    /// Matching a waiting recording by hand (UserControlMatch, MainFrame's match page).
    /// </summary>
    public class ManualMatchTests
    {
        static ManualMatchTests()
        {
            // Forces TestDatabase's static constructor to run before any test here.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TestDatabase).TypeHandle);
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Single throws unless exactly one control of that name exists anywhere under the
            // parent.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static DataTable Query(string sql, string examId)
        {
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@exam_id", examId);
            return SQLHelperBase.GetHelper("Local").Query(sql, p);
        }

        private static string Register()
        {
            return Common.AddNewRecord(new PatientInformation
            {
                PatientID = "V" + Guid.NewGuid().ToString("N").Substring(0, 12),
                PatientName = "Doe^John",
                PatientSex = "M",
                BirthDate = new DateTime(1975, 6, 7),
                ExamClass = "1",
                ExamItem = "1",
                PerformedDept = "1",
                AgeUnit = "Y",
                Age = 51,
                ResultStatus = "1",
            }).ExamID;
        }

        /// <summary>Runs the action and answers every modal dialog opened meanwhile with the answer.</summary>
        internal static void Answering(Form host, DialogResult answer, Action action)
        {
            // The WinForms timer ticks on the UI thread. While a dialog opened by the action runs
            // its modal loop, the ticks still arrive and close it.
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    // The last visible modal form other than the host is taken as the open dialog.
                    // Setting its DialogResult closes it with the given answer.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != host && f.Visible && f.Modal);
                    if (dialog != null)
                        dialog.DialogResult = answer;
                };
                timer.Start();
                // The timer is disposed once the action returns. If no dialog opened, its ticks
                // changed nothing.
                action();
            }
        }

        /// <summary>Clicks the control as the mouse does.</summary>
        internal static void Click(Control control)
        {
            // Calls the protected OnClick through reflection, which raises Click on any control,
            // including those without PerformClick.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void AWaitingRecordingIsMatchedToTheChosenRegistration()
        {
            IXSANIXDataCenter.Default.User = "ECG";
            string examId = Register();
            // A recording of an exam that isn't registered, left as AutoMatch leaves it when no
            // exam matches: a waiting row and its stored files under one guid.
            string unknown = "X" + Guid.NewGuid().ToString("N").Substring(0, 10);
            string guid = Guid.NewGuid().ToString();
            AcAutoMatch store = AcAutoMatch.GetAutoMatch();
            // This cause text, the guid and the 2026-12-13 10:00 recording time are what the
            // asserts below follow to the exam.
            store.InsertToMatch("", unknown, "1", "1", "1", "P-" + unknown, "Test Patient", "M", new DateTime(1970, 1, 2), 56, "Y",
                "", "1", new DateTime(2026, 12, 13, 10, 0, 0), "检查号不一致匹配不成功", guid, "2");
            // The two media rows share the waiting row's guid, which is how the match moves both
            // files.
            store.InsertToMedia(unknown, 1, "/2026/12/13/" + unknown + ".xml", "XML", guid);
            store.InsertToMedia(unknown, 2, "/2026/12/13/" + unknown + ".dat", "DAT", guid);

            using (Form host = new Form())
            {
                UserControlMatch match = new UserControlMatch();
                host.Controls.Add(match);
                host.Show();
                Application.DoEvents();
                DataGridView wait = Find<DataGridView>(match, "dgvWait");
                DataGridView exams = Find<DataGridView>(match, "dgvExam");
                wait.ClearSelection();
                // Rows are found through their bound DataRowView, by guid in the waiting grid and
                // by exam_id in the exam grid.
                wait.Rows.Cast<DataGridViewRow>().Single(r => guid == ((DataRowView)r.DataBoundItem)["guid"].ToString()).Selected = true;
                exams.ClearSelection();
                exams.Rows.Cast<DataGridViewRow>().Single(r => examId == ((DataRowView)r.DataBoundItem)["exam_id"].ToString()).Selected = true;
                // Each dialog that the match opens is answered OK.
                Answering(host, DialogResult.OK, () => Click(Find<Control>(match, "btnMatch")));

                // The recording leaves the waiting list, its files belong to the exam, and the
                // exam is examined by the user at the recording's time.
                Assert.DoesNotContain(wait.Rows.Cast<DataGridViewRow>(), r => guid == ((DataRowView)r.DataBoundItem)["guid"].ToString());
                Assert.Empty(Query("select guid from exam_manually_match where exam_id = @exam_id", unknown).Rows);
                // Both media rows now belong to the registered exam, the .xml and the .dat.
                Assert.Equal(2, Query("select guid from exam_master_item_data where exam_id = @exam_id", examId).Rows.Count);
                DataRow exam = Query("select result_status, exam_date_time, technician from exam_master where exam_id = @exam_id", examId).Rows[0];
                Assert.Equal("2", exam["result_status"].ToString());
                // The exam's time is the recording's time, not the time of the match.
                Assert.Equal(new DateTime(2026, 12, 13, 10, 0, 0), exam["exam_date_time"]);
                // A matched exam no longer appears among the exams offered for matching.
                Assert.DoesNotContain(exams.Rows.Cast<DataGridViewRow>(), r => examId == ((DataRowView)r.DataBoundItem)["exam_id"].ToString());
            }
        }
    }
}
