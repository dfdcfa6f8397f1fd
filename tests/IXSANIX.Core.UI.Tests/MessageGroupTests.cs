/*
 * Creates a message group through the new-group form and checks what the instant-message server
 * stores for it. The static constructor runs RegisterDialogTests' static constructor first, so the
 * ECG login and skin are in place. While ShowDialog runs modally, a timer fills the form, presses
 * OK and answers each prompt.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Error;
using Xunit;

namespace IXSANIX.Core.UI.Tests
{
    /// <summary>The message centre's new-group form (double-click on its "create group" entry).</summary>
    public class MessageGroupTests
    {
        static MessageGroupTests()
        {
            // Logged in as ECG, as the program logs in.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RegisterDialogTests).TypeHandle);
        }

        [Fact]
        public void AGroupOfTheUserAndOneMemberIsCreatedAndReportedSaved()
        {
            // Six random hex characters keep the name unique, so the lookup by name further down
            // matches a single row.
            string name = "Group " + Guid.NewGuid().ToString("N").Substring(0, 6);
            TreeView users = (TreeView)new MessageCenter().Controls.Find("trvUserList", true).Single();
            // Shown as MessageCenter shows it: filled and saved once it is up.
            FormNewGroup form = new FormNewGroup(users);
            var messages = new List<string>();
            DialogResult result;
            using (Timer answer = new Timer { Interval = 200 })
            {
                // Each tick either closes a visible prompt with OK and records its message, or
                // fills the form; filling happens only while the name box is empty, so it happens
                // once.
                answer.Tick += (s, e) =>
                {
                    ErrorPromptDialog top = Application.OpenForms.OfType<ErrorPromptDialog>().LastOrDefault(f => f.Visible);
                    if (top != null)
                    {
                        messages.Add(top.ErrorMessage);
                        top.DialogResult = DialogResult.OK;
                    }
                    else if (form.Visible && ((TextBox)form.Controls.Find("textboxGroupName", true).Single()).Text == "")
                    {
                        ((TextBox)form.Controls.Find("textboxGroupName", true).Single()).Text = name;
                        ((TreeView)form.Controls.Find("trvUserList", true).Single()).Nodes.Find("admin", true).Single().Checked = true;
                        // Clicked after the tick returns, so the save prompt that the click opens
                        // is answered by a later tick.
                        form.BeginInvoke((Action)(() => ((Button)form.Controls.Find("buttonOK", true).Single()).PerformClick()));
                    }
                };
                answer.Start();
                result = form.ShowDialog();
            }

            // Exactly one prompt is expected, the save-success message.
            Assert.Equal(new[] { MultiLanguageLibrary.MultiLanguageSet.GetString("SaveSuccess", "保存成功") }, messages);
            Assert.Equal(DialogResult.OK, result);
            AcInstantMessage messageServer = AcInstantMessage.getAcInstantMessageInstance();
            DataRow group = messageServer.GetGroupList("ECG").Rows.Cast<DataRow>().Single(r => r["group_name"].ToString() == name);
            // Ordinal order puts "ECG" before "admin" because upper-case letters sort first.
            Assert.Equal(new[] { "ECG", "admin" }, messageServer.GetGroupDetail(group["group_id"].ToString()).Rows.Cast<DataRow>().Select(r => r["user_id"].ToString()).OrderBy(u => u, StringComparer.Ordinal));
        }
    }
}
