using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using IXSANIX.Core.Skin;
using Xunit;

namespace IXSANIX.Core.UI.Tests
{
    /// <summary>
    /// The register dialog (MainFrame's register button), shown modally as the program shows it:
    /// the light skin loaded first, as Program loads it before any form.
    /// </summary>
    public class RegisterDialogTests
    {
        static RegisterDialogTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TestDatabase).TypeHandle);
            LogIn();
            // The program's own skin file (IXSANIX/Skins), from the test's output folder.
            Assert.NotNull(ControlsSkin.CreateInstance(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "IXSANIX", "Skins", "lightColor.Skin")));
        }

        public RegisterDialogTests()
        {
            // Another class's test may have logged in another account since.
            LogIn();
        }

        /// <summary>
        /// Logs in as the program logs in (its departments and devices fill the dialog); the
        /// register right is then asked afresh, as MainFrame asks it after a login.
        /// </summary>
        private static void LogIn()
        {
            IXSANIX.Core.Data.IXSANIXDataCenter.Default.User = "ECG";
            IXSANIX.Core.Data.IXSANIXDataCenter.Default.UserPwd = "ECG";
            Assert.True(new LoginDialog().Login(true));
            RightManage.Regist = 0;
        }

        private static T Field<T>(object form, string name)
        {
            return (T)typeof(RegisterDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Shows the dialog; once it is up, fills it and presses its register button (from a timer
        /// of its own: a timer does not tick again while its handler runs). Every other dialog
        /// that opens meanwhile is answered with Cancel and its type recorded; the register
        /// dialog still open after the press is cancelled. After 30 seconds an open dialog is
        /// aborted. A dialog disposed while its modal loop runs (Mono's loop then waits for a quit
        /// message that never comes) throws out of the loop.
        /// </summary>
        private static DialogResult Register(RegisterDialog dialog, Action<RegisterDialog> fill, List<Type> answered)
        {
            bool pressed = false;
            DateTime giveUp = DateTime.Now.AddSeconds(30);
            Timer press = new Timer { Interval = 300 };
            press.Tick += (s, e) =>
            {
                if (!dialog.Visible)
                    return;
                press.Stop();
                // After the tick: a timer answers no dialog that opens inside its own tick.
                dialog.BeginInvoke((Action)(() =>
                {
                    fill(dialog);
                    pressed = true;
                    Field<Button>(dialog, "button_regist").PerformClick();
                }));
            };
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
                if (dialog.IsDisposed)
                    throw new InvalidOperationException("The dialog was disposed inside its modal loop.");
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (top == null)
                    return;
                if (DateTime.Now > giveUp)
                {
                    top.DialogResult = DialogResult.Abort;
                }
                else if (top != dialog)
                {
                    answered.Add(top.GetType());
                    top.DialogResult = DialogResult.Cancel;
                }
                else if (pressed)
                {
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            press.Start();
            answer.Start();
            try
            {
                return dialog.ShowDialog();
            }
            finally
            {
                press.Dispose();
                answer.Dispose();
            }
        }

        /// <summary>Fills the dialog as a user does: the patient, then the department and its device.</summary>
        private static void Fill(RegisterDialog d, string patientId)
        {
            Field<TextBox>(d, "textBox_patientID").Text = patientId;
            Field<TextBox>(d, "txtLastName").Text = "Roe";
            Field<TextBox>(d, "txtHour").Text = "";
            Field<TextBox>(d, "txtMinute").Text = "";
            Field<ComboBox>(d, "comboBox_examDept").SelectedIndex = 0;
            Field<ComboBox>(d, "comboBox_machine").SelectedValue = "1";
            // The resting ECG: the dialog offers the last registration's type (an exercise ECG asks for the age).
            Field<ComboBox>(d, "comboBox_examType").SelectedValue = "1";
        }

        /// <summary>
        /// The register list as the search page holds it (docked, every department and exam item
        /// ticked), searched for the patient ID; returns the patient IDs it lists.
        /// </summary>
        internal static string[] ListedByTheRegisterList(string patientId, Action<UcSearchRegister> then = null)
        {
            using (Form host = new Form { Width = 1280, Height = 860 })
            {
                UcSearchRegister list = new UcSearchRegister { Dock = DockStyle.Fill };
                host.Controls.Add(list);
                host.Show();
                Application.DoEvents();
                var depts = (IXSANIX.Core.Controls.IXSANIXCheckListBox)list.Controls.Find("checkedListBoxDept", true).Single();
                depts.CheckItemsIndex = null;
                ((IXSANIX.Core.Controls.IXSANIXCheckTreeView)list.Controls.Find("treeviewExamClass", true).Single()).CheckAll();
                ((ComboBox)list.Controls.Find("cmbCondition", true).Single()).SelectedValue = "patient_id";
                list.Controls.Find("textBoxValue", true).Single().Text = patientId;
                DataGridView grid = (DataGridView)list.Controls.Find("DataGridViewList", true).Single();
                Func<bool, string[]> listed = any =>
                {
                    // The search runs on a worker thread and hands its rows back to this one: wait
                    // up to 15 seconds for rows to come (or go).
                    DateTime until = DateTime.Now.AddSeconds(15);
                    while (DateTime.Now < until && (grid.Rows.Count > 0) != any)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                    Application.DoEvents();
                    return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["PATIENT_IDColumn"].Value)).ToArray();
                };
                list.RefreshDataInfo();
                string[] found = listed(true);
                if (then != null)
                {
                    then(list);
                    found = listed(false);
                }
                return found;
            }
        }

        [Fact]
        public void ARegistrationSavedThroughTheDialogIsListedByTheRegisterList()
        {
            string patientId = "D" + Guid.NewGuid().ToString("N").Substring(0, 12);
            var answered = new List<Type>();
            new Setting.GDT { StartGDT = false }.Save();   // a started GDT sets the order time to now
            // The order time typed: today's last minute (the dialog takes no time already past).
            DialogResult result = Register(new RegisterDialog(), d =>
            {
                Fill(d, patientId);
                Field<DateTimePicker>(d, "dtpRegistDateTime").Value = DateTime.Today;
                Field<TextBox>(d, "txtHour").Text = "23";
                Field<TextBox>(d, "txtMinute").Text = "59";
            }, answered);

            Assert.Equal(DialogResult.OK, result);
            Assert.Empty(answered);
            Assert.Equal(new[] { patientId }, ListedByTheRegisterList(patientId));
            System.Data.DataTable p = IXSANIX.Core.DbSql.CustomerDataTable.GetDataTable();
            p.Rows.Add("@patient_id", patientId);
            Assert.Equal(DateTime.Today.AddHours(23).AddMinutes(59), IXSANIX.Core.SQLHelper.SQLHelperBase.GetHelper("Local")
                .Query("select order_date_time from exam_master where patient_id = @patient_id", p).Rows[0][0]);
        }

        [Fact]
        public void TheRegisterListDeletesTheChosenRegistrationOnTheLocalDatabase()
        {
            string patientId = "X" + Guid.NewGuid().ToString("N").Substring(0, 12);
            string examId = Common.AddNewRecord(new IXSANIX.Core.Data.PatientInformation
            {
                PatientID = patientId, PatientName = "Roe^Ann", PatientSex = "F", BirthDate = new DateTime(1980, 3, 5),
                ExamClass = "1", ExamItem = "1", PerformedDept = "1", AgeUnit = "Y", Age = 46,
            }).ExamID;

            string[] left = ListedByTheRegisterList(patientId, list =>
            {
                DataGridView grid = (DataGridView)list.Controls.Find("DataGridViewList", true).Single();
                Assert.Equal(1, grid.Rows.Count);
                grid.CurrentCell = grid.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                // Selecting it enables the actions the user's rights in its department allow.
                Assert.True(list.Controls.Find("ModifyButton", true).Single().Enabled);
                Assert.True(list.Controls.Find("DeleteButton", true).Single().Enabled);
                // Local deletes once the question is answered Yes; other databases void through
                // DeleteShowDialog.
                using (Timer yes = new Timer { Interval = 200 })
                {
                    yes.Tick += (s, e) =>
                    {
                        Form question = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                        if (question != null)
                            question.DialogResult = DialogResult.Yes;
                    };
                    yes.Start();
                    typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(list.Controls.Find("DeleteButton", true).Single(), new object[] { EventArgs.Empty });
                }
            });

            Assert.Empty(left);
            Assert.Null(new Common().GetPatientInfoByExamID(examId, true));
        }

        [Fact]
        public void TheRegisterListsSplitterComesBackWhereItWasLeft()
        {
            Func<int?, int> open = distance =>
            {
                // Closing the screen keeps the splitter's place; the next screen restores it.
                using (Form host = new Form { Width = 1280, Height = 860 })
                {
                    // The list has its full size before its Load restores the splitter.
                    host.Show();
                    UcSearchRegister list = new UcSearchRegister { Dock = DockStyle.Fill, Size = host.ClientSize };
                    host.Controls.Add(list);
                    Application.DoEvents();
                    SplitContainer split = (SplitContainer)list.Controls.Find("splitContainer1", true).Single();
                    Assert.False(split.Panel1Collapsed);
                    if (distance.HasValue)
                        split.SplitterDistance = distance.Value;
                    return split.SplitterDistance;
                }
            };
            int left = open(300);

            Assert.Equal(left, open(null));
        }

        [Fact]
        public void TheRegisterListsModifyButtonIsPaintedOnTheListsBackground()
        {
            using (Form host = new Form { Width = 1280, Height = 860 })
            {
                UcSearchRegister list = new UcSearchRegister { Dock = DockStyle.Fill };
                host.Controls.Add(list);
                host.Show();
                Application.DoEvents();
                Control modify = list.Controls.Find("ModifyButton", true).Single();
                using (var shot = new System.Drawing.Bitmap(modify.Width, modify.Height))
                {
                    // Its edge, beside the label: the list's background, not black.
                    modify.DrawToBitmap(shot, modify.ClientRectangle);
                    Assert.Equal(list.BackColor.ToArgb(), shot.GetPixel(2, modify.Height / 2).ToArgb());
                }
            }
        }

        [Fact]
        public void ARegistrationModifiedThroughTheDialogKeepsItsOrderTimeAndRegisteringUser()
        {
            DateTime ordered = new DateTime(2026, 12, 1, 9, 30, 15);
            // Registered by another user than the one logged in (ECG).
            string examId = Common.AddNewRecord(new IXSANIX.Core.Data.PatientInformation
            {
                PatientID = "O" + Guid.NewGuid().ToString("N").Substring(0, 12), PatientName = "Roe^Ann", PatientSex = "F",
                BirthDate = new DateTime(1980, 3, 5), ExamClass = "1", ExamItem = "1", PerformedDept = "1", AgeUnit = "Y", Age = 46,
                ResultStatus = "1", OrderDatetime = ordered, RegistUserID = "admin",
            }).ExamID;
            var answered = new List<Type>();
            // The list's Modify opens the dialog with the exam (its register button saves the
            // change, then reports it saved).
            DialogResult result = Register(new RegisterDialog(examId), dialog =>
            {
                Field<ComboBox>(dialog, "comboBox_machine").SelectedValue = "1";
                Field<TextBox>(dialog, "txtLastName").Text = "Moe";
            }, answered);

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(new[] { typeof(IXSANIX.Core.Error.ErrorPromptDialog) }, answered);
            IXSANIX.Core.Data.PatientInformation saved = new Common().GetPatientInfoByExamID(examId, true);
            Assert.StartsWith("Moe", saved.PatientName);
            Assert.Equal(ordered, saved.OrderDatetime);
            Assert.Equal("admin", saved.RegistUserID);
        }

        [Fact]
        public void ARegistrationWithoutAnOrderTimeOpensForModifying()
        {
            string examId = Common.AddNewRecord(new IXSANIX.Core.Data.PatientInformation
            {
                PatientID = "T" + Guid.NewGuid().ToString("N").Substring(0, 12), PatientName = "Roe^Ann", PatientSex = "F",
                BirthDate = new DateTime(1980, 3, 5), ExamClass = "1", ExamItem = "1", PerformedDept = "1", AgeUnit = "Y", Age = 46,
                ResultStatus = "1",
            }).ExamID;
            // Stored without an order time, as a registration from an older version is.
            using (var db = new Npgsql.NpgsqlConnection(IXSANIX.Core.Data.DbType.GetConnectionStr()))
            using (var clear = new Npgsql.NpgsqlCommand("UPDATE exam_master SET order_date_time = NULL WHERE exam_id = @id", db))
            {
                db.Open();
                clear.Parameters.AddWithValue("id", examId);
                clear.ExecuteNonQuery();
            }
            Assert.Null(new Common().GetPatientInfoByExamID(examId, true).OrderDatetime);
            using (RegisterDialog dialog = new RegisterDialog(examId))
            {
                Assert.Empty(LoginAndSettingsTests.AnsweringDialogs(dialog, () => { dialog.Show(); Application.DoEvents(); }));
                Assert.Equal("Roe", Field<TextBox>(dialog, "txtLastName").Text);
            }
        }

        [Fact]
        public void TheBroadQueryTakesAnAETitleAndStationWithTheLettersCAndX()
        {
            using (PatientQuery query = new PatientQuery())
            {
                Func<string, TextBox> box = name => (TextBox)typeof(PatientQuery).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(query);
                box("textBox2").Text = "ECG_xc";
                box("textBox3").Text = "cardiac";

                Assert.Equal("ECG_xc", query.getScheduledAETitle());
                Assert.Equal("cardiac", query.getScheduledStation());
            }
        }

        [Fact]
        public void AssignListsTheRegistrationsThatTheRegisterListSearchedFor()
        {
            string patientId = "G" + Guid.NewGuid().ToString("N").Substring(0, 12);
            string examId = Common.AddNewRecord(new IXSANIX.Core.Data.PatientInformation
            {
                PatientID = patientId, PatientName = "Roe^Ann", PatientSex = "F", BirthDate = new DateTime(1980, 3, 5),
                ExamClass = "1", ExamItem = "1", PerformedDept = "1", AgeUnit = "Y", Age = 46, ResultStatus = "1",
            }).ExamID;
            // The register list's search (any sex) leaves the filter that assign lists with.
            Assert.Equal(new[] { patientId }, ListedByTheRegisterList(patientId));

            using (Timer answer = new Timer { Interval = 200 })
            {
                answer.Tick += (s, e) =>
                {
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                    if (top != null)
                        top.DialogResult = DialogResult.Cancel;
                };
                answer.Start();
                // The All list's Assign opens it for an examined record (shown modeless here).
                using (FormAssign assign = new FormAssign("", "", "", "", "", "", ""))
                {
                    assign.Show();
                    Application.DoEvents();
                    DataGridView grid = (DataGridView)assign.Controls.Find("dataGridView_Assign", true).Single();

                    Assert.Contains(examId, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["EXAM_IDColumn"].Value)));
                }
            }
        }

        [Fact]
        public void AnEmptyPatientIDIsRefusedAndTheDialogStaysOpen()
        {
            var answered = new List<Type>();

            DialogResult result = Register(new RegisterDialog(), d => Fill(d, ""), answered);

            // The register-failed prompt, then the dialog still open: nothing was registered.
            Assert.Equal(new[] { typeof(IXSANIX.Core.Error.ErrorPromptDialog) }, answered);
            Assert.Equal(DialogResult.Cancel, result);
        }

        /// <summary>
        /// Turns the HL7 gateway on or off in the shipped HL7Config\GatewayLib.dll.config beside the
        /// tests, with its port and the HIS's at free ports of this machine; returns the HIS's port.
        /// </summary>
        private static int Gateway(string enabled)
        {
            Func<int> freePort = () =>
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                return port;
            };
            int hisPort = freePort();
            string gatewayPort = freePort().ToString();
            // The gateway's own file, and the program's config, whose values (the settings dialog's) the
            // gateway takes first.
            foreach (string path in new[] { Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HL7Config", "GatewayLib.dll.config"),
                                            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ECG Workstation.exe.config") }.Where(File.Exists))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode group = doc.SelectSingleNode("//SolroRio.SystemSettings");
                foreach (var setting in new[] { Tuple.Create("GatewayPort", gatewayPort), Tuple.Create("OutboundHisInfor", "127.0.0.1:" + hisPort),
                                                Tuple.Create("QueryPatientNet", "127.0.0.1:" + hisPort), Tuple.Create("EnableHL7Gateway", enabled) })
                {
                    XmlNode value = group.SelectSingleNode("setting[@name='" + setting.Item1 + "']/value");
                    if (value == null)
                    {
                        XmlElement added = (XmlElement)group.AppendChild(doc.CreateElement("setting"));
                        added.SetAttribute("name", setting.Item1);
                        value = added.AppendChild(doc.CreateElement("value"));
                    }
                    value.InnerText = setting.Item2;
                }
                doc.Save(path);
            }
            return hisPort;
        }

        /// <summary>
        /// Plays the HIS over MLLP: takes the gateway's patient query and answers it with one
        /// outpatient (PV1-2 "O") under the HIS's form of the ID (upper case), keeping the connection
        /// until the test is done.
        /// </summary>
        private static void AnswerAsTheHis(TcpListener his, string patientId, System.Threading.ManualResetEventSlim done)
        {
            using (TcpClient client = his.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                stream.ReadTimeout = 20000;
                StringBuilder query = new StringBuilder();
                int b;
                while ((b = stream.ReadByte()) != 0x1c)
                {
                    if (b < 0) throw new EndOfStreamException();
                    if (b != 0x0b) query.Append((char)b);
                }
                Func<string, int, string> field = (segment, number) => query.ToString().Split('\r').First(l => l.StartsWith(segment + "|")).Split('|')[number];
                string answer = "\vMSH|^~\\&|HIS|HOSP|ECG|ECG|20261214120000||RSP^K22^RSP_K21|R1|P|2.5\rMSA|AA|" + field("MSH", 9)
                    + "\rQAK|" + field("QPD", 2) + "|OK\rQPD|IHE PDQ Query|" + field("QPD", 2)
                    + "\rPID|1|" + patientId.ToUpper() + "|||Zhang^San||19800102|F\rPV1|1|O\r\u001c\r";
                byte[] data = Encoding.UTF8.GetBytes(answer);
                stream.Write(data, 0, data.Length);
                done.Wait(30000);
            }
        }

        [Fact]
        public void TheHisAnswerFillsTheRegisterDialogThatAskedAndNoOtherPane()
        {
            string patientId = "h" + Guid.NewGuid().ToString("N").Substring(0, 12);
            TcpListener his = new TcpListener(IPAddress.Loopback, Gateway("True"));
            his.Start();
            var done = new System.Threading.ManualResetEventSlim();
            Task.Run(() => AnswerAsTheHis(his, patientId, done));
            Common.IsHL7 = true;   // the HL7 licence flag: the test begins behind the licence
            using (Form records = new Form { Width = 1280, Height = 860 })
            using (RegisterDialog dialog = new RegisterDialog())
            {
                try
                {
                    // The Records page's pane (it starts the gateway), then the register button's dialog.
                    RegisterDialog pane = new RegisterDialog(true);
                    records.Controls.Add(pane);
                    records.Show();
                    dialog.Show();
                    Application.DoEvents();
                    Field<TextBox>(dialog, "textBox_patientID").Text = patientId;
                    Field<Button>(dialog, "button_search").PerformClick();
                    // The patient source is the last of these that the answer fills.
                    ComboBox source = Field<ComboBox>(dialog, "comboBox_patientComeFrom");
                    DateTime until = DateTime.Now.AddSeconds(20);
                    while (DateTime.Now < until && !"2".Equals(source.SelectedValue))
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }

                    Assert.Equal(patientId.ToUpper(), Field<TextBox>(dialog, "textBox_patientID").Text);
                    Assert.Equal("Zhang", Field<TextBox>(dialog, "txtLastName").Text);
                    Assert.Equal("San", Field<TextBox>(dialog, "txtFirstName").Text);
                    Assert.Equal("F", Field<ComboBox>(dialog, "cbosex").SelectedValue);
                    Assert.Equal(new DateTime(1980, 1, 2), Field<DateTimePicker>(dialog, "dateTimePicker_birth").Value.Date);
                    Assert.Equal("2", source.SelectedValue);
                    Assert.Equal("", Field<TextBox>(pane, "txtLastName").Text);
                    Assert.NotEqual(patientId.ToUpper(), Field<TextBox>(pane, "textBox_patientID").Text);
                }
                finally
                {
                    done.Set();
                    Common.IsHL7 = false;
                    HisIntegrate.Stop();
                    his.Stop();
                    Gateway("False");
                }
            }
        }
    }
}
