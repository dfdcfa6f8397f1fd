/*
 * Drives the login and settings dialogs through their private controls, which are read by field
 * name with reflection, and checks what each action saves or shows. AnsweringDialogs is the shared
 * harness: a 300 ms timer on the UI thread answers each modal dialog that opens during an action
 * and records its message, so tests can assert on the exact prompts. Tests turn on static licence
 * flags such as Common.IsHL7 or IsBraletia and turn them off again, and they write back shipped
 * files they change. The static constructor runs TestDatabase's setup and provides the program
 * config that the settings dialog writes into.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using MultiLanguageLibrary;
using Xunit;

namespace IXSANIX.Core.UI.Tests
{
    /// <summary>The login dialog as Program opens it, and the settings dialog.</summary>
    public class LoginAndSettingsTests
    {
        static LoginAndSettingsTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TestDatabase).TypeHandle);
            // The settings dialog keeps the HL7 gateway in the program's own config, beside the program.
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ECG Workstation.exe.config");
            // The config is copied only when it is missing, so an existing config and any gateway
            // port saved in it survive between runs. The relative path climbs from the test output
            // folder to the program project's App.config.
            if (!File.Exists(config))
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../IXSANIX/App.config"), config);
            }
        }

        internal static T Field<T>(object owner, string name)
        {
            // If the name is wrong, GetField returns null and the call throws
            // NullReferenceException, so a renamed designer field fails the test at once.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs the action and answers every dialog that opens meanwhile with Cancel, or as the
        /// given answer does; returns their messages (the type's name for other dialogs).
        /// </summary>
        internal static string[] AnsweringDialogs(Form owner, Action action, Action<Form> answer = null)
        {
            List<string> opened = new List<string>();
            List<Form> answered = new List<Form>();
            // A WinForms timer ticks on this thread, including while the action is inside a modal
            // dialog's message loop, so the dialog can be answered without a second thread.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // Picks the newest visible modal form that is not the owner and has not been
                // answered yet. A dialog opened from inside another is answered next, and a dialog
                // that is still closing is not answered a second time.
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != owner && f.Visible && f.Modal && !answered.Contains(f));
                if (dialog != null)
                {
                    answered.Add(dialog);
                    ErrorPromptDialog prompt = dialog as ErrorPromptDialog;
                    // An ErrorPromptDialog is recorded by its trimmed message and any other dialog
                    // by its type name, for example "FormPcecgDemoPwd". The tests compare these in
                    // the order the dialogs opened.
                    opened.Add(prompt != null ? prompt.ErrorMessage.Trim() : dialog.GetType().Name);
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
                // Disposing the timer in finally stops any later tick from answering dialogs that
                // belong to the next step or test.
                timer.Dispose();
            }
            return opened.ToArray();
        }

        /// <summary>Clicks a control as the mouse does, on whichever tab it stands.</summary>
        private static void Click(Control control)
        {
            // PerformClick exists only on buttons, and Button.PerformClick does nothing unless the
            // button can be selected. Calling the protected OnClick raises Click on any control,
            // including a PictureBox.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static string Text(string key, string chinese)
        {
            // The lookup is trimmed to match AnsweringDialogs, which trims every prompt, and
            // several of the default texts begin with spaces.
            return MultiLanguageSet.GetString(key, chinese).Trim();
        }

        /// <summary>Types the name and password into the shown dialog and presses OK.</summary>
        private static string[] LogIn(LoginDialog login, string user, string password)
        {
            Field<TextBox>(login, "textBox_userName").Text = user;
            Field<TextBox>(login, "textBox_password").Text = password;
            return AnsweringDialogs(login, () => Field<Button>(login, "OKButton").PerformClick());
        }

        [Fact]
        public void TheLoginDialogLogsInAKnownUserAndRefusesAWrongPassword()
        {
            LoginDialog login = new LoginDialog();
            // The target is set before the dialog is shown, as Program opens it.
            login.LoginTarget = LoginDialog.Target.Ecgnet;
            try
            {
                login.Show();
                Application.DoEvents();

                Assert.Equal('*', Field<TextBox>(login, "textBox_password").PasswordChar);
                // A wrong password has to raise exactly one prompt, the user-name-or-password
                // error, and leave both DialogResult and LoginUser unset.
                Assert.Equal(new[] { Text("UserNameOrPasswordError", " 用户名或密码错误！") }, LogIn(login, "admin", "wrong"));
                Assert.NotEqual(DialogResult.OK, login.DialogResult);
                Assert.Null(login.LoginUser);

                // The right password must raise no prompt at all, so an empty array is the pass
                // condition.
                Assert.Empty(LogIn(login, "admin", "admin"));
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal("admin", login.LoginUser);
            }
            finally
            {
                // Runs whether or not the assertions pass, so the shown dialog is always disposed.
                login.DialogResult = DialogResult.OK;
                login.Dispose();
            }
        }

        [Fact]
        public void TheCertificateLoginLogsInTheAccountItChecked()
        {
            using (LoginDialog login = new LoginDialog())
            {
                login.LoginTarget = LoginDialog.Target.Ecgnet;
                // The password goes in as the password box encrypts it; the boxes then hold another account.
                IXSANIX.Core.Controls.TextBoxCrypto password = Field<IXSANIX.Core.Controls.TextBoxCrypto>(login, "textBox_password");
                password.Text = "admin";
                // TextEncrypt is read while the box holds "admin", which gives the encrypted form
                // that CAValid takes. Both boxes are then set to "ECG", so a pass shows that
                // CAValid logs in the account passed to it and not what the boxes hold.
                string encrypted = password.TextEncrypt;
                Field<TextBox>(login, "textBox_userName").Text = "ECG";
                password.Text = "ECG";

                Assert.True(login.CAValid("admin", encrypted));
                Assert.Equal("admin", login.LoginUser);
            }
        }

        /// <summary>Shows a new settings dialog, sets the hospital name and presses OK; returns the dialogs' messages.</summary>
        private static string[] SaveHospitalName(string name)
        {
            using (SettingDialog setting = new SettingDialog())
            {
                setting.Show();
                Application.DoEvents();
                Field<TextBox>(setting, "textBox_CustomTitle").Text = name;
                return AnsweringDialogs(setting, () => Field<Button>(setting, "button_ok").PerformClick());
            }
        }

        private static string ShownHospitalName()
        {
            using (SettingDialog setting = new SettingDialog())
            {
                // The box is read without showing the dialog, so the saved name has to be loaded
                // when the dialog is built.
                return Field<TextBox>(setting, "textBox_CustomTitle").Text;
            }
        }

        [Fact]
        public void TheSettingDialogSavesTheHospitalNameThatANewDialogShowsAndRefusesOneTooLong()
        {
            // A new name on each run means the check cannot pass on a name left by an earlier run.
            string name = "Hospital " + Guid.NewGuid().ToString("N").Substring(0, 8);

            // The save ends with its success prompt (which may ask for a restart).
            Assert.StartsWith(Text("SaveSettingSuccess", "  保存设置成功！"), Assert.Single(SaveHospitalName(name)));
            Assert.Equal(name, ShownHospitalName());

            // Over 40 characters: the warning, and the name kept.
            Assert.Equal(new[] { Text("HospitalReportPostilRunOver", "医院名称超过范围！"), Text("SaveHospitalNameFailed", " 保存医院名称设置失败！") },
                SaveHospitalName(new string('H', 41)));
            // 41 characters is one over the limit of 40. After that refused save, the first name
            // must still be the stored one.
            Assert.Equal(name, ShownHospitalName());
        }

        /// <summary>
        /// Shows a new settings dialog on the tab, lets the edit set its fields and presses the
        /// button (OK unless named); returns the messages of the dialogs that opened meanwhile.
        /// </summary>
        private static string[] OnTab(string tab, Action<SettingDialog> edit, string button = "button_ok")
        {
            using (SettingDialog setting = new SettingDialog())
            {
                setting.Show();
                // The tab is selected before messages are pumped, so its page is laid out and its
                // handlers have run before edit sets any fields.
                Field<TabControl>(setting, "tabControlCommon").SelectedTab = Field<TabPage>(setting, tab);
                Application.DoEvents();
                edit(setting);
                return AnsweringDialogs(setting, () => Field<Button>(setting, button).PerformClick());
            }
        }

        [Fact]
        public void TheAdvancedSettingsAskTheDemoPasswordFirst()
        {
            // The advanced button opens the demo-password form first. Its Cancel answer ends the
            // action there, so exactly that one dialog is recorded.
            Assert.Equal(new[] { "FormPcecgDemoPwd" }, OnTab("tabPage_otherSetting", s => { }, "btnadvancedSet"));
        }

        [Fact]
        public void SavingTheOtherSettingsWithoutAnHL7LicenceKeepsTheSkinAndAReopenedDialogShowsTheNewPressureUnit()
        {
            // The units are also written for the ECG viewer (broker_setting.xml beside the program).
            string broker = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "broker_setting.xml");
            // The file is created only when missing, because saving also writes the units into it.
            if (!File.Exists(broker))
            {
                File.WriteAllText(broker, "<root><Units><BP>1</BP><HeightAndWeight>1</HeightAndWeight></Units></root>");
            }
            // The skin is read before any save, and each save has to leave it unchanged.
            string skin = new IXSANIX.Core.Data.SystemSetting().Skin;
            // Each unit is saved in turn, so at least one of the two saves changes the stored
            // unit, whatever it was before.
            foreach (string unit in new[] { "kPa", "mmHg" })
            {
                Assert.StartsWith(Text("SaveSettingSuccess", "  保存设置成功！"),
                    Assert.Single(OnTab("tabPage_otherSetting", s => Field<ComboBox>(s, "cmbPressureUnit").SelectedValue = unit)));
                Assert.Equal(skin, new IXSANIX.Core.Data.SystemSetting().Skin);
                string shown = null;
                // The dialog is reopened and closed with Cancel, which reads the unit it loads
                // without saving again.
                OnTab("tabPage_otherSetting", s => shown = (string)Field<ComboBox>(s, "cmbPressureUnit").SelectedValue, "button_cancel");
                Assert.Equal(unit, shown);
            }
        }

        [Fact]
        public void TheDicomWorklistSwitchedOnInTheSettingDialogStaysOn()
        {
            // Starts from a stored off value, so a pass shows that the dialog turned the worklist
            // on.
            Setting.DicomWorkList.Default.UseDicomWorkList = false;
            Setting.DicomWorkList.Default.Save();
            // The worklist tab depends on IsDicom, and the finally block resets the flag so later
            // tests run without it.
            Common.IsDicom = true;
            try
            {
                Assert.Single(OnTab("tabPageDicomWorklist", s => Field<CheckBox>(s, "ckbUseDicomWorklist").Checked = true));
            }
            finally
            {
                Common.IsDicom = false;
            }
            // A new Setting.DicomWorkList reads the value as saved, not the state of the Default
            // instance this test changed.
            Assert.True(new Setting.DicomWorkList().UseDicomWorkList);
        }

        [Fact]
        public void TheHL7PortSavedInTheSettingDialogIsTheOneTheGatewayListensOn()
        {
            // The port is taken from a listener on port 0 and then released, so the gateway can
            // bind it afterwards.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Common.IsHL7 = true;
            try
            {
                Assert.Single(OnTab("tabPageHL7Setting", s => Field<TextBox>(s, "txtHL7GatewayPort").Text = port.ToString()));
            }
            finally
            {
                Common.IsHL7 = false;
            }
            // Init runs after the dialog has closed, as it would at the next start, so the gateway
            // reads the port the dialog saved. A successful Connect shows it is listening there,
            // and Stop runs even if Connect throws.
            HisIntegrate.Init();
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                }
            }
            finally
            {
                HisIntegrate.Stop();
            }
        }

        [Fact]
        public void InNetworkModeTheLoginDialogsWebServiceIconOpensTheServerSettings()
        {
            string dbType = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DbType.xml");
            string local = File.ReadAllText(dbType);
            // DbType.xml is switched to Network for this test only. The finally block writes the
            // original text back even if the dialog fails to open.
            File.WriteAllText(dbType, local.Replace("<DbType>Local</DbType>", "<DbType>Network</DbType>"));
            LoginDialog login = null;
            try
            {
                login = new LoginDialog();
                login.Show();
                Application.DoEvents();
                PictureBox icon = Field<PictureBox>(login, "pic_setWebService");
                Assert.True(icon.Visible);
                // Clicking the icon has to open exactly one dialog, the WebServiceSetting form.
                Assert.Equal(new[] { "WebServiceSetting" }, AnsweringDialogs(login, () => Click(icon)));
            }
            finally
            {
                File.WriteAllText(dbType, local);
                if (login != null)
                {
                    login.DialogResult = DialogResult.OK;
                    login.Dispose();
                }
            }
        }

        [Fact]
        public void TheCommunicationTabSavesTheSerialProtocol()
        {
            string commList = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Communications", "CommList.xml");
            // The shipped CommList.xml is kept in memory and written back in finally, because
            // saving the tab rewrites that file.
            string shipped = File.ReadAllText(commList);
            // The tab is the Braletia build's (a licence flag: tests begin behind the licence).
            Common.IsBraletia = true;
            try
            {
                using (SettingDialog setting = new SettingDialog())
                {
                    setting.Show();
                    Application.DoEvents();
                    // Moving to the communication tab must not raise any dialog.
                    Assert.Empty(AnsweringDialogs(setting, () => Field<TabControl>(setting, "tabControlCommon").SelectedTab = Field<TabPage>(setting, "tabPageCommunicationSetting")));
                    Field<ComboBox>(setting, "comboBox_com").SelectedIndex = 1;
                    Assert.StartsWith(Text("SaveSettingSuccess", "  保存设置成功！"), Assert.Single(AnsweringDialogs(setting, () => Field<Button>(setting, "button_ok").PerformClick())));
                }
                // The saved file has to list the BraletiaSerial entry with Enable set to "1".
                Assert.Contains("Enable=\"1\" Name=\"BraletiaSerial\"", File.ReadAllText(commList));
            }
            finally
            {
                Common.IsBraletia = false;
                File.WriteAllText(commList, shipped);
            }
        }

        [Fact]
        public void ACertificateImportedFromTheSettingsIsTheOneTheNextStartChooses()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            X509Certificate2 certificate = new X509Certificate2(Path.Combine(folder, "listener-test.p12"), "test");
            string caFile = Path.Combine(folder, "listener-test.cer");
            // The .p12 file carries the private key. Its public part is exported as a .cer file
            // for the import dialog's CA path.
            File.WriteAllBytes(caFile, certificate.Export(X509ContentType.Cert));
            // A first session: the settings as the program read them at its start, then the
            // first-run setup's save.
            SystemSetting stored = new SystemSetting();
            // Saving false, letting the data center read the settings and then saving true leaves
            // the in-memory copy older than the stored one. The import has to save into the stored
            // settings for IsInitialized to stay true.
            stored.IsInitialized = false;
            stored.SaveSystemSetting();
            IXSANIXDataCenter.Default.SystemSetting = new SystemSetting();
            stored.IsInitialized = true;
            stored.SaveSystemSetting();
            try
            {
                using (SettingDialog setting = new SettingDialog())
                {
                    setting.Show();
                    Application.DoEvents();
                    string[] opened = AnsweringDialogs(setting, () => Click(Field<Control>(setting, "ixsanixButtonImportCertificate")), dialog =>
                    {
                        if (dialog is ImportCertificate)
                        {
                            Field<TextBox>(dialog, "textBoxCerPath").Text = caFile;
                            Field<TextBox>(dialog, "textBoxP12Path").Text = Path.Combine(folder, "listener-test.p12");
                            Field<TextBox>(dialog, "textBoxP12Pwd").Text = "test";
                            // The OK click is posted with BeginInvoke, so this tick returns first.
                            // The prompts that the import then opens are answered with OK by later
                            // ticks.
                            dialog.BeginInvoke((Action)(() => Field<Button>(dialog, "btnOK").PerformClick()));
                        }
                        else
                        {
                            dialog.DialogResult = DialogResult.OK;
                        }
                    });
                    // The first line of the last recorded prompt has to be the install-success
                    // message.
                    Assert.Equal(Text("InstallCertificateSuccess", "证书安装成功!"), opened.Last().Split('\n')[0].Trim());
                    // The import saves the serial into the settings as stored: the setup stays done.
                    Assert.True(new SystemSetting().IsInitialized);
                    // Its own settings, saved after the import, keep the serial.
                    AnsweringDialogs(setting, () => Field<Button>(setting, "button_ok").PerformClick());
                }
                // The listener takes the certificate by the serial that the next start reads.
                string serial = new SystemSetting().CiperCertificateSerialNo;
                Assert.Equal(certificate.SerialNumber, serial);
                using (X509Store my = new X509Store(StoreName.My))
                {
                    my.Open(OpenFlags.ReadOnly);
                    Assert.Single(my.Certificates.Find(X509FindType.FindBySerialNumber, serial, false));
                }
            }
            finally
            {
                // Clears the in-memory settings set above. The certificate is removed from both
                // the personal store and the root store, whichever of them the import used.
                IXSANIXDataCenter.Default.SystemSetting = null;
                foreach (StoreName name in new[] { StoreName.My, StoreName.Root })
                {
                    using (X509Store store = new X509Store(name))
                    {
                        store.Open(OpenFlags.ReadWrite);
                        store.Remove(certificate);
                    }
                }
            }
        }

        [Fact]
        public void ALoadedHospitalLogoIsShownAgainWhenTheFormReopens()
        {
            // Mono's file dialog opens on the desktop folder and stops at a message where there is none.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            // A blank 120x50 JPEG is written beside the program for the file dialog to pick.
            string picked = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "picked-logo.jpg");
            using (Bitmap image = new Bitmap(120, 50))
            {
                image.Save(picked, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            string saved = Text("picSaveSuccess", "图片保存成功");
            string logo = Path.Combine(Application.StartupPath, "HospitalLogo", "Logo.jpg");
            // Any logo left from an earlier run is deleted, so the existence check below shows
            // that this save wrote it.
            if (File.Exists(logo))
                File.Delete(logo);
            using (FormLoadHospitalLogo form = new FormLoadHospitalLogo())
            {
                form.Show();
                Application.DoEvents();
                // The browse button's file dialog: the file name typed, then Open (after the tick).
                Assert.Equal(new[] { "DialogForm" }, AnsweringDialogs(form, () => Field<Button>(form, "button_Viewer").PerformClick(), dialog =>
                {
                    // The file-name box is found as the empty combo box and the Open button by its
                    // English text. The Open click is posted, so the tick returns before the file
                    // dialog closes.
                    dialog.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = picked;
                    Button open = dialog.Controls.OfType<Button>().First(b => b.Text == "Open");
                    dialog.BeginInvoke((Action)(() => open.PerformClick()));
                }));
                Assert.Equal(new[] { saved }, AnsweringDialogs(form, () => Field<Button>(form, "button_OK").PerformClick()));
            }
            Assert.True(File.Exists(logo));
            using (FormLoadHospitalLogo form = new FormLoadHospitalLogo())
            {
                form.Show();
                Application.DoEvents();
                // A new form has to load the saved logo by itself.
                Assert.NotNull(Field<PictureBox>(form, "pictureBox_Viewer").Image);
                // OK with no new choice keeps the logo and its setting.
                Assert.Equal(new[] { saved }, AnsweringDialogs(form, () => Field<Button>(form, "button_OK").PerformClick()));
            }
            Assert.True(File.Exists(logo));
            // After a second OK with no new choice, the setting must still hold a logo path.
            Assert.NotEqual("", new PcecgXml().HospitalLogoPath);
        }
    }
}
