using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.DbSql;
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
    public class MainFrameTests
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
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Shows the window. Its Load also starts the SFTP receiver, whose folder the test host
        /// names without a separator (its base directory has no trailing slash): that error
        /// dialog is answered.
        /// </summary>
        private static MainFrame Open()
        {
            MainFrame frame = new MainFrame();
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
        private static void Click(MainFrame frame, string control)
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
        private static bool Until(Func<bool> condition)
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
        public void TheRegisterButtonOpensTheRegisterDialog()
        {
            using (MainFrame frame = Open())
            {
                Assert.Contains(typeof(RegisterDialog), AnsweringDialogs(frame, () => Click(frame, "pictureBox_RegisterBg")));
            }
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
