using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXSANIX.Core.DbSql;
using IXSANIX.Core.SQLHelper;
using Xunit;

namespace IXSANIX.Core.UI.Tests
{
    /// <summary>The new-patient form (MainFrame's new-patient button), as Program's login leaves it.</summary>
    public class NewPatientTests
    {
        static NewPatientTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RegisterDialogTests).TypeHandle);
        }

        private static T Field<T>(object form, string name)
        {
            return (T)typeof(FormNewPatient).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void TheFormCreatesThePatientAndItsExamThenOpensTheRecording()
        {
            string patientId = "N" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // Shown modeless, as the register dialog's test shows it: the form closes itself
            // before it opens the recording.
            FormNewPatient form = new FormNewPatient("", Common.ShowPatientInfoType.Normal, false);
            Common.FormNewPatientPage = form;
            form.Show();
            Application.DoEvents();
            Field<TextBox>(form, "txtPatientID").Text = patientId;
            Field<TextBox>(form, "txtName").Text = "Poe";
            Field<ComboBox>(form, "comboBox_examDept").SelectedIndex = 0;
            var opened = new List<Type>();
            using (Timer answer = new Timer { Interval = 200 })
            {
                answer.Tick += (s, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (top != null)
                    {
                        opened.Add(top.GetType());
                        top.DialogResult = DialogResult.Cancel;
                    }
                };
                answer.Start();
                Field<Button>(form, "btnOK").PerformClick();
            }

            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@patient_id", patientId);
            DataTable exams = SQLHelperBase.GetHelper("Local").Query(
                "select e.exam_id, i.patient_name from exam_master e join patient_info i on i.patient_id = e.patient_id where e.patient_id = @patient_id", p);
            Assert.Single(exams.Rows);
            Assert.Equal("Poe", exams.Rows[0]["patient_name"].ToString().Trim('^', ' '));
            Assert.Equal(typeof(FormSampleViewer), opened.First());
            Assert.True(form.IsDisposed);
        }
    }
}
