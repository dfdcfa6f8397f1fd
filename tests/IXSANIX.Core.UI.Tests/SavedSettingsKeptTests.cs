using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using Xunit;
using static IXSANIX.Core.UI.Tests.LoginAndSettingsTests;

namespace IXSANIX.Core.UI.Tests
{
    /// <summary>The certificate import leaves the settings saved since the start as they are.</summary>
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
    }
}
