using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.UI;
using Xunit;

namespace IXSANIX.Tests
{
    /// <summary>The Records page's lists after a logout and login (a new main window): each keeps its own choices.</summary>
    public class RegisterListChoicesTests
    {
        [Fact]
        public void AfterLogoutAndLoginTheRegisterListStillListsTodaysRegistrations()
        {
            // The Local test database and the ECG login of MainFrameTests.
            RuntimeHelpers.RunClassConstructor(typeof(MainFrameTests).TypeHandle);
            string patientId = "L" + Guid.NewGuid().ToString("N").Substring(0, 12);
            Common.AddNewRecord(new PatientInformation
            {
                PatientID = patientId, PatientName = "Roe^Ann", PatientSex = "F", BirthDate = new DateTime(1980, 3, 5),
                ExamClass = "1", ExamItem = "1", PerformedDept = "1", DeviceID = "1", AgeUnit = "Y", Age = 46,
                ResultStatus = "1", OrderDatetime = DateTime.Now,
            });
            // The Records page's lists save their choices as the logout closes the window.
            using (MainFrame frame = MainFrameTests.Open())
            {
                MainFrameTests.Click(frame, "pictureBox_Search");
            }
            using (MainFrame frame = MainFrameTests.Open())
            {
                MainFrameTests.Click(frame, "pictureBox_Search");
                DataGridView grid = (DataGridView)frame.Controls.Find("searchRegisteredList", true).Single().Controls.Find("DataGridViewList", true).Single();

                Assert.True(MainFrameTests.Until(() => grid.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells["PATIENT_IDColumn"].Value) == patientId)));
            }
        }
    }
}
