/*
 * Registers a patient through FormNewPatient and checks the exam row stored for that patient. The
 * static constructor first runs RegisterDialogTests' static setup, which this test depends on. A
 * unique technician is inserted as a user with a role and saved as Setting.Custom's remembered
 * technician. After OK, the exam_master row for a unique patient ID has to hold that technician
 * and device "1".
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IXSANIX.Core.DbSql;
using IXSANIX.Core.SQLHelper;
using Xunit;

namespace IXSANIX.Core.UI.Tests
{
    /// <summary>The lists that a new-patient form fills for the exam department it binds (its devices and technicians).</summary>
    public class ExamDepartmentListsTests
    {
        static ExamDepartmentListsTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RegisterDialogTests).TypeHandle);
        }

        [Fact]
        public void ARestingEcgStoresTheRememberedTechnicianAndADevice()
        {
            // Random suffixes keep the technician and patient ID unique across runs, so Single()
            // can only find this test's exam.
            string technician = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string patientId = "E" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // A technician of the department (user and role as the form adds a typed one), remembered from the last registration.
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@user", technician);
            // Both statements run in one call and share the @user parameter. The same value fills
            // user_id and user_name.
            SQLHelperBase.GetHelper("Local").ExecuteSql(
                "insert into users (user_id, user_name, user_dept, user_status) values (@user, @user, '1', '0'); insert into role_of_user values (@user, 1)", p);
            Setting.Custom custom = new Setting.Custom();
            custom.Technician = technician;
            custom.Save();

            using (FormNewPatient form = new FormNewPatient("", Common.ShowPatientInfoType.Normal, false))
            {
                form.Show();
                Application.DoEvents();
                NewPatientTests.Field<TextBox>(form, "txtPatientID").Text = patientId;
                NewPatientTests.Field<TextBox>(form, "txtName").Text = "Doe";
                // The button is pressed while the form is shown, so its save runs. The form is
                // disposed before the database is queried.
                NewPatientTests.Press(NewPatientTests.Field<Button>(form, "btnOK"));
            }

            p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@patient_id", patientId);
            DataRow exam = SQLHelperBase.GetHelper("Local").Query("select technician, device_id from exam_master where patient_id = @patient_id", p).Rows.Cast<DataRow>().Single();
            // Comparing ItemArray checks both selected columns in their order: technician first,
            // then device_id.
            Assert.Equal(new object[] { technician, "1" }, exam.ItemArray);
        }
    }
}
