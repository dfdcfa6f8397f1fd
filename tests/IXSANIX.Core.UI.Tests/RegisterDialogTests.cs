using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
            // Logged in as the program logs in (its departments and devices fill the dialog).
            IXSANIX.Core.Data.IXSANIXDataCenter.Default.User = "ECG";
            IXSANIX.Core.Data.IXSANIXDataCenter.Default.UserPwd = "ECG";
            Assert.True(new LoginDialog().Login(true));
            // The program's own skin file (002_IXSANIX/Skins), from the test's output folder.
            Assert.NotNull(ControlsSkin.CreateInstance(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "002_IXSANIX", "Skins", "lightColor.Skin")));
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
        /// aborted. (A dialog that registers closes and disposes itself inside its modal loop,
        /// which under Mono then never returns: this helper is for the refused path only.)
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
                fill(dialog);
                Field<Button>(dialog, "button_regist").PerformClick();
                pressed = true;
            };
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) =>
            {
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

        [Fact]
        public void AnEmptyPatientIDIsRefusedAndTheDialogStaysOpen()
        {
            var answered = new List<Type>();

            DialogResult result = Register(new RegisterDialog(), d =>
            {
                Field<TextBox>(d, "textBox_patientID").Text = "";
                Field<TextBox>(d, "txtLastName").Text = "Roe";
                Field<TextBox>(d, "txtHour").Text = "";
                Field<TextBox>(d, "txtMinute").Text = "";
                // The department picked again: Mono raises no SelectedValueChanged when the form sets
                // ValueMember after DataSource (Windows does), so the device list is still empty.
                ComboBox dept = Field<ComboBox>(d, "comboBox_examDept");
                dept.SelectedIndex = -1;
                dept.SelectedIndex = 0;
                Field<ComboBox>(d, "comboBox_machine").SelectedValue = "1";
            }, answered);

            // The register-failed prompt, then the dialog still open: nothing was registered.
            Assert.Equal(new[] { typeof(IXSANIX.Core.Error.ErrorPromptDialog) }, answered);
            Assert.Equal(DialogResult.Cancel, result);
        }
    }
}
