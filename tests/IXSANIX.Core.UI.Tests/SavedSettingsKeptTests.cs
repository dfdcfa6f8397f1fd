using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using MultiLanguageLibrary;
using Xunit;
using static IXSANIX.Core.UI.Tests.LoginAndSettingsTests;

namespace IXSANIX.Core.UI.Tests
{
    /// <summary>The certificate import and the reset leave the settings saved since the start as they are.</summary>
    public class SavedSettingsKeptTests
    {
        static SavedSettingsKeptTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LoginAndSettingsTests).TypeHandle);
        }

        [Fact]
        public void ACertificateImportedInAFirstSessionLeavesTheSetupDone()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            SystemSetting stored = new SystemSetting();
            stored.IsInitialized = false;
            stored.SaveSystemSetting();
            // The settings as the program read them at its start, then the first-run setup's save.
            IXSANIXDataCenter.Default.SystemSetting = new SystemSetting();
            stored.IsInitialized = true;
            stored.SaveSystemSetting();
            X509Certificate2 certificate = new X509Certificate2(Path.Combine(folder, "listener-test.p12"), "test");
            string caFile = Path.Combine(folder, "listener-test.cer");
            File.WriteAllBytes(caFile, certificate.Export(X509ContentType.Cert));
            try
            {
                using (ImportCertificate import = new ImportCertificate())
                {
                    import.Show();
                    Field<TextBox>(import, "textBoxCerPath").Text = caFile;
                    Field<TextBox>(import, "textBoxP12Path").Text = Path.Combine(folder, "listener-test.p12");
                    Field<TextBox>(import, "textBoxP12Pwd").Text = "test";
                    Assert.Single(AnsweringDialogs(import, () => Field<Button>(import, "btnOK").PerformClick(), d => d.DialogResult = DialogResult.OK));
                }
                Assert.True(new SystemSetting().IsInitialized);
                Assert.Equal(certificate.SerialNumber, new SystemSetting().CiperCertificateSerialNo);
            }
            finally
            {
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
        public void AResetShowsItsResultAndClosesTheDialogWhichReopensWithTheDefaults()
        {
            new PcecgXml().HospitalName = "Hospital before the reset";
            // The reset names its folders as the program's start gives its own: with a trailing
            // separator, which the test host's lacks.
            AppDomainSetup domain = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            string folder = domain.ApplicationBase;
            domain.ApplicationBase = folder.TrimEnd('/') + "/";
            try
            {
                using (SettingDialog setting = new SettingDialog())
                {
                    setting.Show();
                    Application.DoEvents();
                    Button reset = Field<Button>(setting, "btnReset");
                    string[] opened = AnsweringDialogs(setting, () => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(reset, new object[] { EventArgs.Empty }), d => d.DialogResult = d is ErrorPromptDialog ? DialogResult.OK : DialogResult.Yes);
                    Assert.Equal((reset.Text + MultiLanguageSet.GetString("Success001", "成功")).Trim(), opened[opened.Length - 1]);
                    Assert.False(setting.Visible);
                }
            }
            finally
            {
                domain.ApplicationBase = folder;
            }
            using (SettingDialog setting = new SettingDialog())
            {
                Assert.Equal("", Field<TextBox>(setting, "textBox_CustomTitle").Text);
            }
        }
    }
}
