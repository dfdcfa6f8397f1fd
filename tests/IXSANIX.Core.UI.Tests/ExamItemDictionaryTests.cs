using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IXSANIX.Core.UI.Tests
{
    public partial class NewPatientTests
    {
        [Fact]
        public void AnExerciseEcgExamIsListedWithItsItemsNameAndFee()
        {
            ItemWithFee("2", "6", 45m);
            string patientId = "X" + Guid.NewGuid().ToString("N").Substring(0, 12);
            FormNewPatientSportECG form = new FormNewPatientSportECG("", Common.ShowPatientInfoType.Normal);
            form.Show();
            Application.DoEvents();
            Field<TextBox>(form, "txtPatientID").Text = patientId;
            Field<TextBox>(form, "txtName").Text = "Xoe";
            Field<TextBox>(form, "txtAge").Text = "40";
            Field<ComboBox>(form, "comboBox_examDept").SelectedIndex = 0;
            Press(Field<Button>(form, "btnOK"));

            string[] shown = null;
            RegisterDialogTests.ListedByTheRegisterList(patientId, list =>
            {
                DataGridViewRow row = ((DataGridView)list.Controls.Find("DataGridViewList", true).Single()).Rows[0];
                shown = new[] { "Col_EXAM_CLASS_NAME", "Col_EXAM_ITEM_NAME", "Col_FEE" }.Select(c => Convert.ToString(row.Cells[c].Value)).ToArray();
                // A search that lists nothing ends the list's wait.
                list.Controls.Find("textBoxValue", true).Single().Text = "none";
                list.RefreshDataInfo();
            });
            Assert.Equal(new[] { "Exercise ECG", "Exercise ECG", "45RMB" }, shown);
        }
    }
}
