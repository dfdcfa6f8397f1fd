/*
 * Tests undoing an examination from UcSearchExamed. Three exams are registered as examined, two
 * male and one female, and each is undone through the list, confirming its dialog with Yes. Each
 * undone exam must return to result status 1 and the WAITING call status. The second male exam's
 * queue number must follow the first male's directly, even though the female exam was undone in
 * between. The list loads on pool threads, so the helpers poll the grid and the list's running
 * loads while pumping messages.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.DbSql;
using IXSANIX.Core.SQLHelper;
using Xunit;

namespace IXSANIX.Core.UI.Tests
{
    /// <summary>The list of examined exams (UcSearchExamed).</summary>
    public class ExaminedListTests
    {
        static ExaminedListTests()
        {
            // Forces TestDatabase's static constructor to run before any test here, whichever test
            // class runs first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TestDatabase).TypeHandle);
        }

        private static string Examined(string sex)
        {
            PatientInformation patient = RegistrationTests.NewPatient();
            patient.PatientSex = sex;
            // Result status 2 with an exam time puts the exam in the examined list that the test
            // opens.
            patient.ResultStatus = "2";
            patient.ExamDateTime = DateTime.Now;
            return Common.AddNewRecord(patient).ExamID;
        }

        /// <summary>Undoes the exam's examination in the list, answering Yes; returns its new queue number.</summary>
        private static int Undo(Form host, Control list, string examId)
        {
            DataGridView grid = (DataGridView)list.Controls.Find("DataGridViewList", true).Single();
            // Waits up to 200 times 100 ms, about 20 seconds, for the exam's row, pumping messages
            // so the list's background load can hand its rows back. If the row never appears,
            // Single below throws.
            for (int i = 0; i < 200 && !grid.Rows.Cast<DataGridViewRow>().Any(r => examId == r.Cells["EXAM_IDColumn"].Value.ToString()); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            // Clearing the selection first means the undo acts on this one exam only.
            grid.ClearSelection();
            grid.Rows.Cast<DataGridViewRow>().Single(r => examId == r.Cells["EXAM_IDColumn"].Value.ToString()).Selected = true;
            ManualMatchTests.Answering(host, DialogResult.Yes, () => ManualMatchTests.Click(list.Controls.Find("UnExamButton", true).Single()));
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@exam_id", examId);
            DataRow exam = SQLHelperBase.GetHelper("Local").Query("select result_status, queue_serial_number, call_status from exam_master where exam_id = @exam_id", p).Rows[0];
            Assert.Equal("1", exam["result_status"].ToString());
            Assert.Equal("WAITING", exam["call_status"].ToString());
            return Convert.ToInt32(exam["queue_serial_number"]);
        }

        [Fact]
        public void AnUndoneExamIsQueuedAgainInTheNumbersOfItsPatientsSex()
        {
            IXSANIXDataCenter.Default.User = "ECG";
            string first = Examined("M"), female = Examined("F"), second = Examined("M");
            // The sex list is kept for the process with the "any" row of the list that read it
            // first (the register list's text differs here, where no language file is loaded).
            DataTable kept = DataDictionary.SexDict;
            // Setting the cached list to null makes the list under test read it afresh, and the
            // finally block puts the process's copy back.
            DataDictionary.SexDict = null;
            try
            {
                using (Form host = new Form())
                {
                    UcSearchExamed list = new UcSearchExamed();
                    host.Controls.Add(list);
                    host.Show();
                    Application.DoEvents();
                    list.LoadCurrentList();

                    int number = Undo(host, list, first);
                    Undo(host, list, female);
                    // Undoing the female exam in between must not use up a number, so the second
                    // male exam gets exactly one more than the first.
                    Assert.Equal(number + 1, Undo(host, list, second));
                    // The list's search and page load run on pool threads and hand back to it:
                    // they end before the list goes.
                    foreach (string search in new[] { "btnSearchIar", "TrunPagePanelIar" })
                    {
                        var field = typeof(UcSearchExamed).GetField(search, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                        // Waits up to 200 times 50 ms while the field holds an IAsyncResult that
                        // has not completed. A null field or one of another type ends the wait at
                        // once.
                        for (int i = 0; i < 200 && field.GetValue(list) is IAsyncResult running && !running.IsCompleted; i++)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(50);
                        }
                    }
                }
            }
            finally
            {
                DataDictionary.SexDict = kept;
            }
        }
    }
}
