/*
 * Checks that pressing the settings dialog's reset button, with every prompt answered
 * automatically, ends with a success message and a hidden dialog, and that a new dialog then shows
 * an empty custom title. The class relies on LoginAndSettingsTests for its Field and
 * AnsweringDialogs helpers, and runs that class's static constructor first. During the click, the
 * test rewrites the current AppDomain's application base through a non-public property and puts it
 * back in a finally block.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using MultiLanguageLibrary;
using Xunit;
using static IXSANIX.Core.UI.Tests.LoginAndSettingsTests;

namespace IXSANIX.Core.UI.Tests
{
    /// <summary>The reset leaves the settings as their defaults.</summary>
    public class SavedSettingsKeptTests
    {
        static SavedSettingsKeptTests()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LoginAndSettingsTests).TypeHandle);
        }

        [Fact]
        public void AResetShowsItsResultAndClosesTheDialogWhichReopensWithTheDefaults()
        {
            new PcecgXml().HospitalName = "Hospital before the reset";
            // The reset names its folders as the program's start gives its own: with a trailing
            // separator, which the test host's lacks.
            AppDomainSetup domain = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
            string folder = domain.ApplicationBase;
            // TrimEnd then appending gives exactly one trailing slash, so "/x/bin" and "/x/bin/"
            // both become "/x/bin/".
            domain.ApplicationBase = folder.TrimEnd('/') + "/";
            try
            {
                using (SettingDialog setting = new SettingDialog())
                {
                    setting.Show();
                    Application.DoEvents();
                    Button reset = Field<Button>(setting, "btnReset");
                    // Each dialog opened during the click is answered OK if it is an
                    // ErrorPromptDialog and Yes otherwise, so the confirmation goes ahead.
                    string[] opened = AnsweringDialogs(setting, () => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(reset, new object[] { EventArgs.Empty }), d => d.DialogResult = d is ErrorPromptDialog ? DialogResult.OK : DialogResult.Yes);
                    // The last dialog's text must be the button's caption followed by the
                    // localized success string, with outer spaces trimmed.
                    Assert.Equal((reset.Text + MultiLanguageSet.GetString("Success001", "成功")).Trim(), opened[opened.Length - 1]);
                    Assert.False(setting.Visible);
                }
            }
            finally
            {
                // Restoring in finally keeps a failed assertion from leaving later tests with the
                // altered folder.
                domain.ApplicationBase = folder;
            }
            using (SettingDialog setting = new SettingDialog())
            {
                Assert.Equal("", Field<TextBox>(setting, "textBox_CustomTitle").Text);
            }
        }
    }
}
