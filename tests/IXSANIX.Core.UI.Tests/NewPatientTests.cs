/*
 * Drives the new-patient registration forms for resting ECG (class 1, item 1), exercise ECG (2, 6)
 * and Holter (3, 12). It reaches each form's private controls by field name through reflection.
 * ItemWithFee sets each item's fee first, so the tests can check the fee shown on the form, the
 * stored exam row, and the form that opens after saving. They also check which technician the next
 * new-patient form offers. Technicians and physicians typed in as new names become users, and two
 * of them must get different password digests. Modal forms opened by a click are recorded and
 * cancelled by a timer.
 */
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
    /// <summary>The new-patient forms (MainFrame's resting, exercise and Holter ECG buttons), as Program's login leaves them.</summary>
    public class NewPatientTests
    {
        static NewPatientTests()
        {
            // Forces RegisterDialogTests' static constructor to run first, together with whatever
            // set-up it brings in.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RegisterDialogTests).TypeHandle);
        }

        internal static T Field<T>(object form, string name)
        {
            // If no private instance field has the name, GetField returns null and the call
            // throws. A wrong T throws on the cast.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>The item of the class with its fee, as the exam item settings keep it.</summary>
        private static void ItemWithFee(string classCode, string itemCode, decimal fee)
        {
            // Each insert is guarded by not exists, so repeated calls add nothing. The fee update
            // runs every time, so the last fee set wins, for example 25.5 for item 1.
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@class", classCode);
            p.Rows.Add("@item", itemCode);
            p.Rows.Add("@fee", fee);
            SQLHelperBase.GetHelper("Local").ExecuteSql(
                "insert into exam_class_dict (exam_class_code, exam_class_name, is_valid, item_status) select @class::varchar, @class::varchar, 1, 1 where not exists (select 1 from exam_class_dict where exam_class_code = @class::varchar);"
                + "insert into exam_item_dict (exam_item_code, exam_item_name, is_valid, item_status, currency_unit) select @item::varchar, @item::varchar, 1, 1, 'RMB' where not exists (select 1 from exam_item_dict where exam_item_code = @item::varchar);"
                + "insert into exam_class_item_dict select @class::varchar, @item::varchar where not exists (select 1 from exam_class_item_dict where exam_item_code = @item::varchar);"
                + "update exam_item_dict set exam_item_fee = @fee where exam_item_code = @item::varchar", p);
        }

        /// <summary>Clicks the button, answering every modal form that opens meanwhile with Cancel; returns their types.</summary>
        internal static List<Type> Press(Button button)
        {
            var opened = new List<Type>();
            using (Timer answer = new Timer { Interval = 200 })
            {
                answer.Tick += (s, e) =>
                {
                    // Unlike Answering, this takes the last visible modal form of any kind. It
                    // records the form's type before cancelling it.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (top != null)
                    {
                        opened.Add(top.GetType());
                        top.DialogResult = DialogResult.Cancel;
                    }
                };
                answer.Start();
                // PerformClick returns only after any modal form it opened has been cancelled. The
                // list holds the types in the order they were caught.
                button.PerformClick();
            }
            return opened;
        }

        /// <summary>The patient's one exam: class, item, priority, fee and the patient's name.</summary>
        private static string[] Exam(string patientId)
        {
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@patient_id", patientId);
            DataTable exams = SQLHelperBase.GetHelper("Local").Query(
                "select e.exam_class, e.exam_item, e.priority, e.fee, i.patient_name from exam_master e join patient_info i on i.patient_id = e.patient_id where e.patient_id = @patient_id", p);
            // Single fails the test unless the patient has exactly one exam.
            Assert.Single(exams.Rows);
            // Trimming carets and spaces from each end lets a stored name such as Poe^ compare as
            // Poe.
            return exams.Rows[0].ItemArray.Select(v => Convert.ToString(v).Trim('^', ' ')).ToArray();
        }

        /// <summary>The stored password digest of the user of the name.</summary>
        private static string PasswordOf(string userName)
        {
            DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@user_name", userName);
            DataTable users = SQLHelperBase.GetHelper("Local").Query("select user_pwd from users where user_name = @user_name", p);
            Assert.Single(users.Rows);
            return Convert.ToString(users.Rows[0][0]);
        }

        private static string OfferedTechnician()
        {
            // The form is built but never shown. Its technician box already holds the name it
            // would offer, and that is read here.
            using (FormNewPatient next = new FormNewPatient("", Common.ShowPatientInfoType.Normal, false))
            {
                return Field<ComboBox>(next, "cboTechnician").Text;
            }
        }

        [Fact]
        public void TheFormCreatesThePatientAndItsExamThenOpensTheRecording()
        {
            ItemWithFee("1", "1", 25.5m);
            string patientId = "N" + Guid.NewGuid().ToString("N").Substring(0, 12);
            // Shown as MainFrame's resting ECG button shows it; filled and saved once it is up.
            FormNewPatient form = new FormNewPatient("", Common.ShowPatientInfoType.Normal, false);
            // The form is registered as Common's current new-patient page before it is shown.
            Common.FormNewPatientPage = form;
            string fee = null;
            List<Type> opened = null;
            using (Timer up = new Timer { Interval = 200 })
            {
                // The tick fires once inside ShowDialog's loop, after the form is up. Stopping the
                // timer first keeps it from filling and saving a second time.
                up.Tick += (s, e) =>
                {
                    up.Stop();
                    // The fee is read before any edits, so it shows what the form loaded for class
                    // 1, item 1.
                    fee = Field<TextBox>(form, "textBoxRateFee").Text;
                    Field<TextBox>(form, "txtPatientID").Text = patientId;
                    Field<TextBox>(form, "txtName").Text = "Poe";
                    Field<ComboBox>(form, "comboBox_examDept").SelectedIndex = 0;
                    Field<ComboBox>(form, "cboTechnician").Text = "Tech " + patientId;
                    // Press runs inside the form's modal loop. The asserts below run after
                    // ShowDialog returns, that is after the form has closed.
                    opened = Press(Field<Button>(form, "btnOK"));
                };
                up.Start();
                form.ShowDialog();
            }

            // Resting ECG: class 1, item 1 and its fee, with the routine priority.
            Assert.Equal("25.5", fee);
            Assert.Equal(new[] { "1", "1", "R", "25.5", "Poe" }, Exam(patientId));
            Assert.Equal(typeof(FormSampleViewer), opened.First());
            // The technician typed for this patient is what the next new-patient form offers.
            Assert.Equal("Tech " + patientId, OfferedTechnician());
        }

        [Fact]
        public void TheRecordingControlGetsWellFormedXmlOfAPatientWithAnAmpersandInTheHistory()
        {
            IXSANIX.Core.Data.PatientInformation patient = Common.AddNewRecord(new IXSANIX.Core.Data.PatientInformation
            {
                PatientID = "A" + Guid.NewGuid().ToString("N").Substring(0, 12), PatientName = "Poe", PatientSex = "M",
                ExamClass = "1", ExamItem = "1", PerformedDept = "1", DiseaseHistory = "Hypertension & diabetes", ResultStatus = "1",
            });
            try
            {
                using (FormSampleViewer viewer = new FormSampleViewer(patient, false))
                {
                    // PatientInfoToXML is private, so it is invoked through reflection with the
                    // saved patient.
                    string xml = (string)typeof(FormSampleViewer).GetMethod("PatientInfoToXML", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(viewer, new object[] { patient });
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    // LoadXml throws on a bare ampersand, so getting past it shows the history was
                    // escaped. InnerText turns the escape back into the ampersand.
                    doc.LoadXml(xml);

                    Assert.Equal("Hypertension & diabetes", doc.SelectSingleNode("/root/ExamInfo/Anamnesis").InnerText);
                }
            }
            finally
            {
                // These flags are process-wide and outlive the viewer. They are cleared even when
                // the test fails.
                Common.isSampleViewer = false;
                IXSANIX.Core.Data.IXSANIXDataCenter.Default.ReceivingDataSetting.bReceived = false;
                IXSANIX.Core.Data.IXSANIXDataCenter.Default.ReceivingDataSetting.strExamID = null;
            }
        }

        [Fact]
        public void TheNewPatientScreensFieldChoicesKeepTheAppointmentScreensOrderTimeChoice()
        {
            Setting.FormPatientInfoSetting stored = new Setting.FormPatientInfoSetting();
            stored.RegistDateTime = true;
            // The stored choice is saved first so the test can see whether the dialog keeps it.
            stored.Save();
            // The new-patient screen's field choices, where the order time is not offered.
            using (FormPatientInfoSetting dialog = new FormPatientInfoSetting(true))
            {
                dialog.Show();
                Application.DoEvents();
                Field<Button>(dialog, "btnOK").PerformClick();
            }

            // Saving from the screen that does not show the order-time choice must leave the
            // stored true in place.
            Assert.True(new Setting.FormPatientInfoSetting().RegistDateTime);
        }

        [Fact]
        public void TheExerciseFormStoresItsItemAndFeeAndTheNextFormOffersItsTechnician()
        {
            ItemWithFee("2", "6", 30m);
            string patientId = "S" + Guid.NewGuid().ToString("N").Substring(0, 12);
            FormNewPatientSportECG form = new FormNewPatientSportECG("", Common.ShowPatientInfoType.Normal);
            form.Show();
            Application.DoEvents();
            // The form is shown without a modal loop, so its fields can be read and set directly
            // after one message pump.
            Assert.Equal("30", Field<TextBox>(form, "textBoxRateFee").Text);
            Field<TextBox>(form, "txtPatientID").Text = patientId;
            Field<TextBox>(form, "txtName").Text = "Roe";
            Field<TextBox>(form, "txtAge").Text = "40";
            Field<ComboBox>(form, "comboBox_examDept").SelectedIndex = 0;
            Field<ComboBox>(form, "cboTechnician").Text = "Tech " + patientId;
            Assert.Equal(typeof(FormSampleViewer), Press(Field<Button>(form, "btnOK")).First());

            Assert.Equal(new[] { "2", "6", "R", "30", "Roe" }, Exam(patientId));
            Assert.Equal("Tech " + patientId, OfferedTechnician());
            // The register list names the exam's class and item (the shipped dictionaries) with its fee.
            string[] shown = null;
            RegisterDialogTests.ListedByTheRegisterList(patientId, list =>
            {
                DataGridViewRow row = ((DataGridView)list.Controls.Find("DataGridViewList", true).Single()).Rows[0];
                shown = new[] { "Col_EXAM_CLASS_NAME", "Col_EXAM_ITEM_NAME", "Col_FEE" }.Select(c => Convert.ToString(row.Cells[c].Value)).ToArray();
                // A search that lists nothing ends the list's wait.
                list.Controls.Find("textBoxValue", true).Single().Text = "none";
                list.RefreshDataInfo();
            });
            // The names come from the shipped dictionary rows. ItemWithFee would have named a
            // missing class or item with its bare code instead.
            Assert.Equal(new[] { "Exercise ECG", "Exercise ECG", "30RMB" }, shown);
        }

        [Fact]
        public void ATechnicianAndAPhysicianTypedIntoTwoExerciseRegistrationsGetPasswordsOfTheirOwn()
        {
            ItemWithFee("2", "6", 30m);
            var passwords = new List<string>();
            // One registration types a new technician and the other a new diagnosing physician.
            // Each name is made unique with the patient id.
            foreach (string list in new[] { "cboTechnician", "cboDiagPhysician" })
            {
                string patientId = "S" + Guid.NewGuid().ToString("N").Substring(0, 12);
                using (FormNewPatientSportECG form = new FormNewPatientSportECG("", Common.ShowPatientInfoType.Normal))
                {
                    form.Show();
                    Application.DoEvents();
                    Field<TextBox>(form, "txtPatientID").Text = patientId;
                    Field<TextBox>(form, "txtName").Text = "Roe";
                    Field<TextBox>(form, "txtAge").Text = "40";
                    Field<ComboBox>(form, "comboBox_examDept").SelectedIndex = 0;
                    // Typed, not picked from the list.
                    Field<ComboBox>(form, list).SelectedIndex = -1;
                    Field<ComboBox>(form, list).Text = "Doc " + patientId;
                    Press(Field<Button>(form, "btnOK"));
                }
                passwords.Add(PasswordOf("Doc " + patientId));
            }

            // Each new user gets its own digest, so two users created in turn do not share one.
            Assert.NotEqual(passwords[0], passwords[1]);
        }

        [Fact]
        public void TheHolterFormShowsItsItemsFeeAndTheNextFormOffersItsTechnician()
        {
            ItemWithFee("3", "12", 80m);
            string technician = "Tech H" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (FormNewPatientHolter form = new FormNewPatientHolter("", Common.ShowPatientInfoType.Normal))
            {
                form.Show();
                Application.DoEvents();
                // On the Holter form, the registration fields live in a user control held in
                // regPatientTabPage, and the fields are reached through it.
                UcNewPatientHolterCR register = Field<UcNewPatientHolterCR>(form, "regPatientTabPage");
                Assert.Equal("80", Field<TextBox>(register, "textBoxRateFee").Text);
                Field<TextBox>(register, "txtName").Text = "Hoe";
                Field<ComboBox>(register, "cboTechnician").Text = technician;
                // The registration as the batch reading takes it (a recording needs the recorder).
                Assert.NotNull(register.btnOk_ClickMulti());
            }
            // The technician from the Holter registration is also what the resting ECG form offers
            // next.
            Assert.Equal(technician, OfferedTechnician());
        }

        [Fact]
        public void TechniciansAddedThroughTheEditEntryTwiceGetPasswordsOfTheirOwn()
        {
            var passwords = new List<string>();
            for (int i = 0; i < 2; i++)
            {
                string technician = "Tech E" + Guid.NewGuid().ToString("N").Substring(0, 8);
                // As the Holter form's technician list opens it from its edit entry.
                using (FormNewPatientHolter form = new FormNewPatientHolter("", Common.ShowPatientInfoType.Normal))
                {
                    form.Show();
                    Application.DoEvents();
                    UcNewPatientHolterCR register = Field<UcNewPatientHolterCR>(form, "regPatientTabPage");
                    ComboBox technicians = Field<ComboBox>(register, "cboTechnician");
                    // The edit dialog is built as the Holter technician list opens it, with the
                    // list, its length limit and the selected department's value.
                    FormEditComboxItem dialog = new FormEditComboxItem(technicians, technicians.MaxLength, Convert.ToString(Field<ComboBox>(register, "comboBox_examDept").SelectedValue));
                    dialog.Show();
                    Application.DoEvents();
                    Field<TextBox>(dialog, "textBoxAdd").Text = technician;
                    // Empty lists mean neither Add nor OK opened a modal form.
                    Assert.Empty(Press(Field<Button>(dialog, "buttonAdd")));
                    Assert.Empty(Press(Field<Button>(dialog, "buttonOK")));
                }
                passwords.Add(PasswordOf(technician));
            }

            // Two technicians added in turn through the edit dialog get different password
            // digests.
            Assert.NotEqual(passwords[0], passwords[1]);
        }
    }
}
