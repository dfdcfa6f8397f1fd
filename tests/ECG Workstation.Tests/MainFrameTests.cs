using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.DbSql;
using IXSANIX.Core.SQLHelper;
using IXSANIX.Core.UI;
using Xunit;

// One main window and one logged-in user at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IXSANIX.Tests
{
    /// <summary>
    /// The main window behind the licence, as Program opens it after StartControl: a Local database
    /// built from the program's scripts, ECG logged in, then MainFrame. Its two ActiveX controls
    /// are taken off the window first: Mono has no ActiveX host (this is the host's part, here only).
    /// </summary>
    public partial class MainFrameTests
    {
        static MainFrameTests()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            File.WriteAllText(Path.Combine(baseDir, "DbType.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?><DbTypeSetting><DbType>Local</DbType>"
                + "<ConnectionStrings>Server=127.0.0.1;Port=5432;User Id=postgres;Password=postgres;Database=ixsanix_main_test;</ConnectionStrings>"
                + "<LoginMode>0</LoginMode></DbTypeSetting>");
            string conn = DbType.GetConnectionStr();
            DbCommon db = new DbCommon("Local");
            string server = conn.Replace("Database=ixsanix_main_test", "Database=postgres");
            db.ExecuteSqlTran("DROP DATABASE IF EXISTS ixsanix_main_test WITH (FORCE)", server);
            db.ExecuteSqlTran("CREATE DATABASE ixsanix_main_test", server);
            string folder = Path.Combine(baseDir, "database");
            string data = Directory.GetFiles(folder).First(f => Path.GetFileName(f).Contains("DBData") && f.Contains("en-US"));
            foreach (string script in new[] { Path.Combine(folder, "InitDB.sql"), data })
            {
                if (!db.ExecuteSqlTran(File.ReadAllText(script), conn))
                    throw new InvalidOperationException(script + " failed");
            }
            // Past the first-run setup, which the list would otherwise open.
            SystemSetting setting = new SystemSetting();
            setting.IsInitialized = true;
            setting.SaveSystemSetting();
            // The light skin and the en-US language file, as Program loads them before any form.
            Assert.NotNull(IXSANIX.Core.Skin.ControlsSkin.CreateInstance(Path.Combine(baseDir, "Skins", "lightColor.Skin")));
            Assert.Equal(0, MultiLanguageLibrary.MultiLanguageSet.MulilanguageLoad(Path.Combine(baseDir, "MultiLanguage", "1033.xml")));
            LogIn();
        }

        private static void LogIn()
        {
            IXSANIXDataCenter.Default.User = "ECG";
            IXSANIXDataCenter.Default.UserPwd = "ECG";
            Assert.True(new LoginDialog().Login(true));
            IXSANIXDataCenter.Default.UserDataFolder = Application.UserAppDataPath + "\\ECG";
        }

        private static T Field<T>(Form form, string name)
        {
            return (T)(form is MainFrame ? typeof(MainFrame) : form.GetType()).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Shows the window. Its Load also starts the SFTP receiver, whose folder the test host
        /// names without a separator (its base directory has no trailing slash): that error
        /// dialog is answered.
        /// </summary>
        /// <summary>
        /// The main window, closed as the user closes it when a test disposes it: its exit steps
        /// (the scan timer, AutoMatch's handlers, the listeners) end with it, not in a later test.
        /// </summary>
        private sealed class ClosingFrame : MainFrame
        {
            private bool closing;

            protected override void Dispose(bool disposing)
            {
                if (disposing && !closing && !IsDisposed)
                {
                    closing = true;
                    Close();
                }
                base.Dispose(disposing);
            }
        }

        internal static MainFrame Open()
        {
            MainFrame frame = new ClosingFrame();
            foreach (string name in new[] { "axECGBrokerOCXMain", "axScanner1" })
            {
                Control ax = Field<Control>(frame, name);
                ax.Parent.Controls.Remove(ax);
                typeof(MainFrame).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frame, null);
            }
            AnsweringDialogs(frame, () => { frame.Show(); Application.DoEvents(); });
            // With no application loop running (the test drives the window with DoEvents), Mono
            // ends that dialog at once when the window holds the register pane (a form that isn't
            // top-level) and leaves the window disabled; under Application.Run it doesn't.
            frame.Enabled = true;
            return frame;
        }

        /// <summary>Clicks a tool-bar control as the mouse does.</summary>
        internal static void Click(MainFrame frame, string control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Field<Control>(frame, control), new object[] { EventArgs.Empty });
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the action and answers every dialog that opens meanwhile with Cancel, or as the
        /// given answer does; returns the dialogs' types in the order they opened.
        /// </summary>
        private static Type[] AnsweringDialogs(Form frame, Action action, Action<Form> answer = null)
        {
            var opened = new System.Collections.Generic.List<Type>();
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != frame && f.Visible && f.Modal);
                if (dialog != null)
                {
                    opened.Add(dialog.GetType());
                    (answer ?? (d => d.DialogResult = DialogResult.Cancel))(dialog);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return opened.ToArray();
        }

        [Theory]
        [InlineData("pictureBox_Search", typeof(UcSearch))]
        [InlineData("label_Statistics", typeof(UcStatistic))]
        [InlineData("pancelCollectionData", typeof(UcSearchCollectionData))]
        public void ATool_barButtonShowsItsPageInTheWorkPanel(string button, Type page)
        {
            using (MainFrame frame = Open())
            {
                Click(frame, button);

                Control shown = Field<Control>(frame, "work_panel").Controls.Cast<Control>().Single(c => c.Visible);
                Assert.IsType(page, shown);
            }
        }

        /// <summary>Stores an exam examined now for a new patient; returns the patient ID and the exam ID.</summary>
        private static string Examined(out string examId)
        {
            string patientId = "E" + Guid.NewGuid().ToString("N").Substring(0, 12);
            examId = Common.AddNewRecord(new PatientInformation
            {
                PatientID = patientId, PatientName = "Roe^Ann", PatientSex = "F", BirthDate = new DateTime(1980, 3, 5),
                ExamClass = "1", ExamItem = "1", PerformedDept = "1", AgeUnit = "Y", Age = 46,
                ResultStatus = "2", ExamDateTime = DateTime.Now,
            }).ExamID;
            return patientId;
        }

        /// <summary>Waits up to 15 seconds (the lists search on a worker thread) until the condition holds.</summary>
        internal static bool Until(Func<bool> condition)
        {
            DateTime giveUp = DateTime.Now.AddSeconds(15);
            while (!condition() && DateTime.Now < giveUp)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return condition();
        }

        [Fact]
        public void TheRecordsPageShowsTheRegisterAndAllLists()
        {
            using (MainFrame frame = Open())
            {
                Click(frame, "pictureBox_Search");

                TabControl tabs = (TabControl)frame.Controls.Find("SearchTabpage", true).Single();
                Assert.Equal(new[] { "page_registered", "RetrieveTabPage" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Name).ToArray());
                Assert.Single(tabs.TabPages[0].Controls.OfType<UcSearchRegister>());
            }
        }

        [Fact]
        public void TheAllListFindsAnExaminedExamWithAnySex()
        {
            string examId;
            string patientId = Examined(out examId);
            // The All list's choices as a first start has them: any sex, examined today.
            IXSANIX.Core.UI.Setting.UcSearchList.CustomSetting("RetrieveSearchList").Reset();
            using (MainFrame frame = Open())
            {
                Click(frame, "pictureBox_Search");
                DataGridView grid = (DataGridView)frame.Controls.Find("RetrieveSearchList", true).Single().Controls.Find("DataGridViewList", true).Single();

                Assert.True(Until(() => grid.Rows.Cast<DataGridViewRow>().Any(r => Convert.ToString(r.Cells["PATIENT_IDColumn"].Value) == patientId)));
            }
        }

        [Fact]
        public void TheUnitedSearchFindsAnExaminedExamByItsItemAndDepartment()
        {
            string examId;
            string patientId = Examined(out examId);
            // The united search (the All list's More) as it opens (the user's first department,
            // any sex, any date), every exam item ticked and the patient ID typed.
            using (FormUnitedSearch united = new FormUnitedSearch())
            {
                AnsweringDialogs(null, () => united.ShowDialog(), dialog =>
                {
                    if (dialog != united)
                    {
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                    else if (united.Controls.Find("textBoxPatientId", true).Single().Text == "")
                    {
                        united.Controls.Find("textBoxPatientId", true).Single().Text = patientId;
                        ((IXSANIX.Core.Controls.IXSANIXCheckTreeView)united.Controls.Find("treeviewExamClass", true).Single()).CheckAll();
                        united.BeginInvoke((Action)(() => ((Button)united.Controls.Find("ixsanixButtonSearch", true).Single()).PerformClick()));
                    }
                });
            }
            // The rows the list then loads with that condition: it reads the department as a list
            // and sorts by priority, and its pager asks for the data.
            UnitedSearchCondition condition = Common.Condition;
            condition.ExamDepts = new[] { condition.ExamDept };
            condition.SortOrder = "priority_code asc, exam_date_time desc";
            condition.IsSearchData = true;
            int count;
            System.Data.DataTable rows = IXSANIX.Core.AccessData.AcUcSearch.GetacUcSearchInstance().GetExamedTable(condition, "", out count);

            Assert.Equal(new[] { patientId }, rows.Rows.Cast<System.Data.DataRow>().Select(r => r["patient_id"].ToString()).ToArray());
        }

        [Fact]
        public void TheExportFormListsItsFormatsAndTakesTheRecordingUpToTheConverter()
        {
            string examId;
            Examined(out examId);
            // The recording as AutoMatch stores it: data file and XML in the store, recorded for the exam.
            string folder = "/" + Guid.NewGuid().ToString("N");
            string store = new AccessFileSetting().SaveFilePath + folder;
            Directory.CreateDirectory(store);
            File.WriteAllBytes(store + "/r.dat", new byte[] { 1, 2, 3, 4, 5 });
            File.WriteAllText(store + "/r.xml", "<root><ExamInfo><ExamID>" + examId + "</ExamID><ExamClass>1</ExamClass><ExamItem>1</ExamItem></ExamInfo>"
                + "<PatientInfo><PatientID>P1</PatientID><Name>Roe^Ann</Name><Sex>F</Sex></PatientInfo></root>");
            string guid = Guid.NewGuid().ToString();
            IXSANIX.Core.AccessData.AcAutoMatch.GetAutoMatch().InsertToMedia(examId, 1, folder + "/r.dat", "DAT", guid);
            IXSANIX.Core.AccessData.AcAutoMatch.GetAutoMatch().InsertToMedia(examId, 1, folder + "/r.xml", "XML", guid);

            using (FormExamExport export = new FormExamExport { ExamIDs = new[] { examId } })
            {
                string[] formats = null;
                string file = null;
                // OK once the form is up (the list's Export shows it modally), then Cancel; the
                // export's own prompts are answered OK.
                AnsweringDialogs(null, () => export.ShowDialog(), dialog =>
                {
                    if (dialog != export)
                        dialog.DialogResult = DialogResult.OK;
                    else if (formats != null)
                        dialog.DialogResult = DialogResult.Cancel;
                    else
                    {
                        ComboBox format = (ComboBox)export.Controls.Find("comboBox1", true).Single();
                        formats = format.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                        format.SelectedItem = "DAT";
                        file = export.Controls.Find("txtFolder", true).Single().Text + "\\" + export.Controls.Find("txtFileName", true).Single().Text;
                        export.BeginInvoke((Action)(() => ((Button)export.Controls.Find("btnOK", true).Single()).PerformClick()));
                    }
                });

                Assert.Equal(new[] { "DAT", "SCP", "DICOM", "FDA-XML" }, formats);
                // The converter (Transformer.dll, a stand-in here) converts nothing, so the
                // downloaded data file stays beside the name it would have taken.
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(file + ".temp.DAT"));
            }
        }

        [Fact]
        public void TheUserWithTheExamRightGetsAutoMatchAtTheFirstLogin()
        {
            using (MainFrame frame = Open())
            {
                Assert.NotNull(Field<System.Threading.Thread>(frame, "TimeScanDataFloderFileThread"));
            }
        }

        [Fact]
        public void TheSettingButtonOpensTheSettings()
        {
            using (MainFrame frame = Open())
            {
                Assert.Contains(typeof(SettingDialog), AnsweringDialogs(frame, () => Click(frame, "pictureBox_SettingBg")));
            }
        }

        [Fact]
        public void ASettingsPasswordOnceSetIsAskedBeforeTheSettingsOpen()
        {
            // As the settings' password button opens it; the program's folder has no Plugins yet.
            using (PasswordSetting dialog = new PasswordSetting(null))
            {
                dialog.Show();
                Application.DoEvents();
                Field<TextBox>(dialog, "tbPassword").Text = "pw33";
                Field<TextBox>(dialog, "tbPasswordVerify").Text = "pw33";
                AnsweringDialogs(dialog, () => Field<Button>(dialog, "btnOK").PerformClick());
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            try
            {
                using (MainFrame frame = Open())
                {
                    Type[] opened = AnsweringDialogs(frame, () => Click(frame, "pictureBox_SettingBg"), dialog =>
                    {
                        if (dialog is LoginSettingDialog)
                        {
                            Field<TextBox>(dialog, "tbPassword").Text = "pw33";
                            dialog.BeginInvoke((Action)(() => Field<Button>(dialog, "btnOK").PerformClick()));
                        }
                        else
                        {
                            dialog.DialogResult = DialogResult.Cancel;
                        }
                    });
                    Assert.Equal(new[] { typeof(LoginSettingDialog), typeof(SettingDialog) }, opened);
                }
            }
            finally
            {
                Directory.Delete(Path.Combine(Application.StartupPath, "Plugins"), true);
            }
        }

        [Fact]
        public void TheFirstRunSetupSavesItsSettingsAndTheRegionsUnits()
        {
            SystemSetting setting = new SystemSetting();
            setting.IsInitialized = false;
            setting.SaveSystemSetting();
            // The en-US texts are loaded, as the program loads them before the setup opens.
            FormInitializeSetting form = new FormInitializeSetting();
            form.Show();
            Application.DoEvents();
            Field<TextBox>(form, "txtHospitalName").Text = "First Run Hospital";
            Assert.Empty(AnsweringDialogs(form, () => Field<Button>(form, "btnOK").PerformClick()));
            Assert.True(form.IsDisposed);
            Assert.True(new SystemSetting().IsInitialized);
            Assert.Equal("First Run Hospital", new PcecgXml().HospitalName);
            Assert.EndsWith("DATA", new ReinstallSetting().SaveFilePath);
            Assert.Equal(new ReinstallSetting().SaveFilePath, new AccessFileSetting().SaveFilePath);
            Assert.Equal("pound", AcSystemSetting.GetInstance().GetDefaultWeightUnitTable().Rows[0]["unit_code"]);
        }

        [Fact]
        public void TheRegisterButtonOpensTheRegisterDialogWhoseSaveShowsTheRegisterList()
        {
            using (MainFrame frame = Open())
            {
                Click(frame, "pictureBox_Search");
                TabControl tabs = (TabControl)frame.Controls.Find("SearchTabpage", true).Single();
                Assert.Equal("RetrieveTabPage", tabs.SelectedTab.Name);
                Assert.Contains(typeof(RegisterDialog), AnsweringDialogs(frame, () => Click(frame, "pictureBox_RegisterBg"), d => d.DialogResult = DialogResult.OK));
                Assert.Equal("page_registered", tabs.SelectedTab.Name);
            }
        }

        private static string Register(string patientId)
        {
            return Common.AddNewRecord(new PatientInformation
            {
                PatientID = patientId, PatientName = "Roe^Ann", PatientSex = "F", BirthDate = new DateTime(1970, 1, 2),
                ExamClass = "1", ExamItem = "1", PerformedDept = "1", AgeUnit = "Y", Age = 56, ResultStatus = "1",
            }).ExamID;
        }

        private static System.Data.DataTable Query(string sql, string value)
        {
            System.Data.DataTable p = CustomerDataTable.GetDataTable();
            p.Rows.Add("@value", value);
            return IXSANIX.Core.SQLHelper.SQLHelperBase.GetHelper("Local").Query(sql, p);
        }

        /// <summary>Writes a recording as a device leaves it: XML and data file, then the .end file.</summary>
        private static string Drop(string folder, string patientId)
        {
            string name = "R" + Guid.NewGuid().ToString("N").Substring(0, 8);
            File.WriteAllText(Path.Combine(folder, name + ".xml"), "<root><ExamInfo><ExamID></ExamID><ExamClass>1</ExamClass>"
                + "<ExamItem>1</ExamItem><ExamDateTime>2026-12-14 10:00:00</ExamDateTime></ExamInfo><PatientInfo><PatientID>"
                + patientId + "</PatientID><Name>Roe</Name><Sex>F</Sex></PatientInfo><Hardware><ID>1</ID></Hardware></root>");
            File.WriteAllBytes(Path.Combine(folder, name + ".dat"), new byte[] { 1, 2, 3 });
            File.WriteAllLines(Path.Combine(folder, name + ".end"), new[] { name + ".xml", name + ".dat" });
            return name;
        }

        [Fact]
        public void RecordingsDroppedIntoTheTransferFolderArePickedUpWhileTheWindowIsOpen()
        {
            string transfer = IXSANIXDataCenter.Default.SystemSetting.TranferFolder;
            Directory.CreateDirectory(transfer);
            string leftover = Drop(transfer, "P-left");
            string patientId = "P" + Guid.NewGuid().ToString("N").Substring(0, 10);
            string unknownId = "P" + Guid.NewGuid().ToString("N").Substring(0, 10);
            string examId = Register(patientId);
            // The rights start "not looked up", as a new login sets them; the Exam right starts the scan.
            FieldInfo[] rights = typeof(RightManage).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)).ToArray();
            object[] kept = rights.Select(f => f.GetValue(null)).ToArray();
            foreach (FieldInfo right in rights)
                right.SetValue(null, 0);
            MainFrame frame = Open();
            try
            {
                // What a device left there before the start is put aside in Error.
                Assert.Equal(3, Directory.GetFiles(Path.Combine(transfer, "Error"), leftover + ".*").Length);
                string matched = Drop(transfer, patientId);
                string waiting = Drop(transfer, unknownId);
                DateTime giveUp = DateTime.Now.AddSeconds(60);
                AnsweringDialogs(frame, () =>
                {
                    while (Directory.GetFiles(transfer, "*.end").Length > 0 && DateTime.Now < giveUp)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                });

                // Both are stored under DATA; the registered exam is examined, the other waits for manual matching.
                string day = Path.Combine(new AccessFileSetting().SaveFilePath, DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"), DateTime.Now.ToString("dd"));
                Assert.True(File.Exists(Path.Combine(day, matched + ".dat")));
                Assert.True(File.Exists(Path.Combine(day, waiting + ".dat")));
                Assert.Equal("2", Query("select result_status from exam_master where exam_id = @value", examId).Rows[0][0].ToString());
                Assert.Single(Query("select guid from exam_manually_match where patient_id = @value", unknownId).Rows);
                // The exit stops the scan.
                System.Timers.Timer scan = Field<System.Timers.Timer>(frame, "TimeScanDataFloderFileTimer");
                frame.Close();
                Assert.False(scan.Enabled);
            }
            finally
            {
                frame.Dispose();
                for (int i = 0; i < rights.Length; i++)
                    rights[i].SetValue(null, kept[i]);
            }
        }

        [Fact]
        public void TheCaseLibraryListsTheCollectedExamsWithTheirCategory()
        {
            string store = Path.Combine(new AccessFileSetting().SaveFilePath, "2026", "12", "14");
            Directory.CreateDirectory(store);
            var categories = new System.Collections.Generic.Dictionary<string, string>();
            foreach (int index in new[] { 1, 5 })   // the second category, and "other" with a name of its own
            {
                string examId = Register("P" + Guid.NewGuid().ToString("N").Substring(0, 10));
                // The exam's recording, stored as the transfer folder's pickup stores it.
                File.WriteAllBytes(Path.Combine(store, examId + ".dat"), new byte[] { 1 });
                IXSANIX.Core.AccessData.AcAutoMatch.GetAutoMatch().InsertToMedia(examId, 1, "/2026/12/14/" + examId + ".dat", "DAT", "");
                FormCollectType dialog = new FormCollectType(examId);
                dialog.Show();
                ComboBox type = Field<ComboBox>(dialog, "cboType");
                type.SelectedIndex = index;
                Field<TextBox>(dialog, "txtTypeName").Text = "Teaching case";
                categories[examId] = index == 5 ? "Teaching case" : type.Text;
                Assert.Empty(AnsweringDialogs(dialog, () => Field<Button>(dialog, "btnOK").PerformClick()));
                Assert.True(dialog.IsDisposed);
            }

            using (MainFrame frame = Open())
            {
                Click(frame, "pancelCollectionData");
                Form library = (Form)Field<Control>(frame, "work_panel").Controls.Cast<Control>().Single(c => c.Visible);
                Assert.Empty(AnsweringDialogs(frame, () => Field<Button>(library, "btnSearch").PerformClick()));

                DataGridView list = Field<DataGridView>(library, "dgCollectionData");
                foreach (var collected in categories)
                {
                    DataGridViewRow row = list.Rows.Cast<DataGridViewRow>().Single(r => collected.Key.Equals(r.Cells["PATIENT_IDColumn"].Value));
                    Assert.Equal(collected.Value, row.Cells["cellType"].Value);
                    Assert.Equal("ECG", row.Cells["Col_EXAM_CLASS_NAME"].Value);
                }
            }
        }

        [Fact]
        public void TheQuickEcgStoresTheItemsFeeAndTheSexOfTheLastRegistration()
        {
            SQLHelperBase.GetHelper("Local").ExecuteSql("update exam_item_dict set exam_item_fee = 18.5 where exam_item_code = '1'");
            // Another sex than the one remembered before.
            string sex = new IXSANIX.Core.UI.Setting.Custom().RegisterSex == "F" ? "M" : "F";
            string[] before;
            using (MainFrame frame = Open())
            {
                // A registration through the new-patient form (shown as the program shows it) leaves its choices.
                FormNewPatient form = new FormNewPatient("", Common.ShowPatientInfoType.Normal, false);
                AnsweringDialogs(frame, () => form.ShowDialog(), dialog =>
                {
                    if (dialog != form)
                    {
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                    else if (Field<TextBox>(form, "txtName").Text == "")
                    {
                        Field<TextBox>(form, "txtPatientID").Text = "Q" + Guid.NewGuid().ToString("N").Substring(0, 12);
                        Field<TextBox>(form, "txtName").Text = "Roe";
                        Field<RadioButton>(form, "rdoRestingECG").Checked = true;   // item 1, whatever was remembered
                        Field<ComboBox>(form, "comboBox_examDept").SelectedIndex = 0;
                        Field<ComboBox>(form, "cbosex").SelectedValue = sex;
                        form.BeginInvoke((Action)(() => Field<Button>(form, "btnOK").PerformClick()));
                    }
                });
                before = SQLHelperBase.GetHelper("Local").Query("select exam_id from exam_master").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToArray();

                Assert.Contains(typeof(FormSampleViewer), AnsweringDialogs(frame, () => Click(frame, "label_ShortcutECG")));
            }
            // The quick ECG's exam is the one that it added (exam IDs follow the date format setting, so not the greatest).
            System.Data.DataRow quick = SQLHelperBase.GetHelper("Local").Query(
                "select e.exam_id, e.fee, i.sex from exam_master e join patient_info i on i.patient_id = e.patient_id").Rows.Cast<System.Data.DataRow>()
                .Single(r => !before.Contains(r["exam_id"].ToString()));
            Assert.Equal(18.5m, Convert.ToDecimal(quick["fee"]));
            Assert.Equal(sex, quick["sex"]);
        }

        [Fact]
        public void LoggingOutReturnsToTheLoginAndAnotherUserRestartsTheProgram()
        {
            // The restart path clears the rights that the next window looks up; they are put back after.
            FieldInfo[] rights = typeof(RightManage).GetFields(BindingFlags.Public | BindingFlags.Static);
            object[] kept = rights.Select(f => f.GetValue(null)).ToArray();
            MainFrame frame = Open();
            DateTime giveUp = DateTime.Now.AddSeconds(30);
            try
            {
                Type[] opened = AnsweringDialogs(frame, () => Click(frame, "pictureBoxLogout"), dialog =>
                {
                    if (DateTime.Now > giveUp)
                    {
                        // Safeguard: the login dialog closes only on a login or with the exit prompt on.
                        Common.showCloseDialog = true;
                        dialog.DialogResult = DialogResult.Cancel;
                    }
                    else if (dialog is LoginDialog)
                    {
                        Field<TextBox>(dialog, "textBox_userName").Text = "admin";
                        Field<TextBox>(dialog, "textBox_password").Text = "admin";
                        // After the tick: the timer answers no dialog that opens inside its own tick.
                        dialog.BeginInvoke((Action)(() => Field<Button>(dialog, "OKButton").PerformClick()));
                    }
                    else
                    {
                        dialog.DialogResult = DialogResult.Yes;   // the question whether to log out
                    }
                });

                Assert.Equal(typeof(LoginDialog), opened.Last());
                Assert.True(frame.IsRestart);
                Assert.Equal("admin", frame.LoginUser);
                Assert.True(frame.IsDisposed);
            }
            finally
            {
                frame.Dispose();
                Common.showCloseDialog = false;
                for (int i = 0; i < rights.Length; i++)
                    rights[i].SetValue(null, kept[i]);
                LogIn();
            }
        }
    }
}
