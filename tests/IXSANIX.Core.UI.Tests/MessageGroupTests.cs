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
            string name = "Group " + Guid.NewGuid().ToString("N").Substring(0, 6);
            TreeView users = (TreeView)new MessageCenter().Controls.Find("trvUserList", true).Single();
            // Shown modeless: the form closes itself after saving (see README, Mono differences).
            FormNewGroup form = new FormNewGroup(users);
            form.Show();
            Application.DoEvents();
            ((TextBox)form.Controls.Find("textboxGroupName", true).Single()).Text = name;
            ((TreeView)form.Controls.Find("trvUserList", true).Single()).Nodes.Find("admin", true).Single().Checked = true;
            var messages = new List<string>();
            using (Timer answer = new Timer { Interval = 200 })
            {
                answer.Tick += (s, e) =>
                {
                    ErrorPromptDialog top = Application.OpenForms.OfType<ErrorPromptDialog>().LastOrDefault(f => f.Visible);
                    if (top != null)
                    {
                        messages.Add(top.ErrorMessage);
                        top.DialogResult = DialogResult.OK;
                    }
                };
                answer.Start();
                ((Button)form.Controls.Find("buttonOK", true).Single()).PerformClick();
            }

            Assert.Equal(new[] { MultiLanguageLibrary.MultiLanguageSet.GetString("SaveSuccess", "保存成功") }, messages);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            AcInstantMessage messageServer = AcInstantMessage.getAcInstantMessageInstance();
            DataRow group = messageServer.GetGroupList("ECG").Rows.Cast<DataRow>().Single(r => r["group_name"].ToString() == name);
            Assert.Equal(new[] { "ECG", "admin" }, messageServer.GetGroupDetail(group["group_id"].ToString()).Rows.Cast<DataRow>().Select(r => r["user_id"].ToString()).OrderBy(u => u, StringComparer.Ordinal));
        }
    }
}
