/*
 * Dialog for creating or editing a chat group. It copies the caller's user tree into a checkbox
 * tree, where the user ticks members and enters a name. On OK it writes the group through
 * AcInstantMessage and posts welcome and exit system messages. The edit constructor loads the
 * existing members into UsersOld and ticks them, and the OK handler compares the current ticks
 * with UsersOld to find added and removed members. DialogResult starts as Cancel and becomes OK
 * only after a successful save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.Controls;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.Error;
using IXSANIX.Core.Data;
namespace IXSANIX.Core.UI
{
    public partial class FormNewGroup : Form
    {
        /// <summary>
        /// Only the edit constructor sets these two fields; they send buttonOK_Click down the
        /// update path instead of the create path.
        /// </summary>
        private bool isModify = false;
        private string strGroupID = "";
        /// <summary>
        /// Member IDs as stored before editing, used as the baseline for working out added and
        /// removed users.
        /// </summary>
        List<string> UsersOld = new List<string>();
        public FormNewGroup(TreeView tv)
        {
            InitializeComponent();
            foreach (TreeNode n in tv.Nodes)
            {
                // Each node is cloned because a TreeNode can belong to only one TreeView; the
                // clone brings its child nodes with it.
                TreeNode newNode = (TreeNode)n.Clone();
                this.trvUserList.Nodes.Add(newNode);
            }
            this.trvUserList.ExpandAll();
            // Keeps the result as Cancel unless buttonOK_Click later saves successfully.
            this.DialogResult = DialogResult.Cancel;
        }
        public FormNewGroup(TreeView tv, string GroupID, string GroupName)
        {
            InitializeComponent();
            foreach (TreeNode n in tv.Nodes)
            {
                TreeNode newNode = (TreeNode)n.Clone();
                this.trvUserList.Nodes.Add(newNode);
            }
            this.trvUserList.ExpandAll();
            this.DialogResult = DialogResult.Cancel;
            this.isModify = true;
            this.strGroupID = GroupID;
            this.textboxGroupName.Text = GroupName;
            // Must run after the tree is filled, because it looks up nodes in trvUserList by key.
            LoadEditData();
        }

        private void LoadEditData()
        {
            DataTable dtGroupDetail = IXSANIX.Core.AccessData.AcInstantMessage.getAcInstantMessageInstance().GetGroupDetail(strGroupID);
            foreach (DataRow dr in dtGroupDetail.Rows)
            {
                UsersOld.Add(dr["USER_ID"].ToString());
                // Find matches node keys (Name) at every depth. An ID with no node is still kept
                // in UsersOld but ticks nothing, and only the first match is ticked, which
                // cascades to its children through AfterCheck.
                TreeNode[] tns = this.trvUserList.Nodes.Find(dr["USER_ID"].ToString(), true);
                if (tns.Length > 0)
                {
                    tns[0].Checked = true;
                }
              
            }        
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            List<string> lstUsers = new List<string>();
            
                // Only second-level nodes count as users; top-level nodes act as containers, and
                // deeper levels are not read.
                foreach (TreeNode n in this.trvUserList.Nodes)
                {
                    foreach(TreeNode s in n.Nodes)
                    {
                        if (s.Checked)
                        {
                           lstUsers.Add(s.Name);
                        }
                    }
                    
                } 
                   
            if (textboxGroupName.Text == "")
            {
                ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("PleaseInputGroupName", "请输入组名"), null);
                return;
            }
            // The current user is always added, so a count of 1 means nobody else was ticked. For
            // example, ticking only yourself gives {me}, count 1, and the save is rejected.
            if (!lstUsers.Contains(IXSANIX.Core.Data.IXSANIXDataCenter.Default.User))
            {
                lstUsers.Add(IXSANIX.Core.Data.IXSANIXDataCenter.Default.User);
            }
            if (lstUsers.Count<=1)
            {
                ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("PleaseLeastOneMember", "请至少选择一个组成员"), null);
                return;
            }

            bool success = false;
            IXSANIX.Core.AccessData.AcInstantMessage acInstance = IXSANIX.Core.AccessData.AcInstantMessage.getAcInstantMessageInstance();
            if (isModify)
            {
                // FindAll with an always-true predicate copies UsersOld, so the removals below
                // leave the baseline untouched.
                List<string> lstDelUsers = UsersOld.FindAll(s => true);
                // Walking backwards removes IDs found in both lists, leaving only new members in
                // lstUsers and only dropped members in lstDelUsers. For example, old {A,B,me} and
                // ticked {B,C,me} gives lstUsers {C} and lstDelUsers {A}.
                for (int i = lstUsers.Count - 1; i >= 0; i--)
                {
                    if (lstDelUsers.Contains(lstUsers[i]))
                    {
                        string strTmp = lstUsers[i];
                        lstUsers.Remove(strTmp);
                        lstDelUsers.Remove(strTmp);
                    }
                }
               // The rest runs only when exactly one row is updated; any other count leaves
               // success false, and the failure message is shown.
               int updatedRows= acInstance.UpdateGroup(strGroupID, textboxGroupName.Text);
                if (updatedRows == 1)
                {                 
                        acInstance.InsertGroupDetail(strGroupID, lstUsers);

                        // This list is read after new members are inserted and before ExitGroup
                        // runs. The appended row assumes two columns, ID then name, so the editor
                        // is also a recipient.
                        DataTable dt = acInstance.GetGroupUserList(strGroupID, IXSANIXDataCenter.Default.User);
                        dt.Rows.Add(new object[] { IXSANIXDataCenter.Default.User, IXSANIX.Core.AccessData.AcUserManagement.GetInstance().GetUserName(IXSANIXDataCenter.Default.User) });
                        string strMessageWelcome = MultiLanguageLibrary.MultiLanguageSet.GetString("WelcomeGroup","欢迎[{1}]加入[{0}]群组");
                        // One welcome message per new member is sent to each recipient row, so 2
                        // new members and 5 rows give 10 messages.
                        foreach (string s in lstUsers)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                acInstance.InsertSystemMessage(string.Format(strMessageWelcome, this.textboxGroupName.Text, IXSANIX.Core.AccessData.AcUserManagement.GetInstance().GetUserName(s)), dr["USER_ID"].ToString());
                            }

                        }

                        // Members are removed first, and the exit notices follow, using the
                        // recipient table read earlier.
                        foreach (string s in lstDelUsers)
                        {
                            acInstance.ExitGroup(strGroupID, s);
                        }
                        string strMessageExit = MultiLanguageLibrary.MultiLanguageSet.GetString("ExitGroupInfo","用户[{1}]退出了群组[{0}]");
                        foreach (string s in lstDelUsers)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                acInstance.InsertSystemMessage(string.Format(strMessageExit, this.textboxGroupName.Text, IXSANIX.Core.AccessData.AcUserManagement.GetInstance().GetUserName(s)), dr["USER_ID"].ToString());
                            }

                        }
                        success = true;
                    }
                            
                }
            else
            {
                // On this path lstUsers still contains every ticked user plus the current user.
                int iCount= acInstance.InsertGroup(textboxGroupName.Text, IXSANIX.Core.Data.IXSANIXDataCenter.Default.User, lstUsers);
                // InsertGroup stores the group and its members in one transaction and returns 1.
                if (iCount == 1)
                {
                    string strMessageWelcome = MultiLanguageLibrary.MultiLanguageSet.GetString("WelcomeGroup","欢迎[{1}]加入[{0}]群组");
                    // Each member receives only their own welcome line, which names themselves,
                    // unlike the edit path, which broadcasts to the whole recipient table.
                    foreach (string user in lstUsers)
                    {
                        acInstance.InsertSystemMessage(string.Format(strMessageWelcome, this.textboxGroupName.Text, IXSANIX.Core.AccessData.AcUserManagement.GetInstance().GetUserName(user)), user);
                    }
                    success = true;
                }
            } 
            if(success)
            {
                string msg =MultiLanguageLibrary.MultiLanguageSet.GetString("SaveSuccess","保存成功");
                // DialogResult is set to OK before Close so the caller sees OK; on failure the
                // form stays open for another try.
                this.DialogResult = DialogResult.OK;
                ErrorProcessing.ShowInfoDialog(msg, null);
                this.Close();
            }
            else
            {
                string msg = MultiLanguageLibrary.MultiLanguageSet.GetString("GroupSaveFail","群组保存失败，详细请联系管理员");
                this.DialogResult = DialogResult.Cancel;
                ErrorProcessing.ShowInfoDialog(msg, null);
            }
        }
        private void trvUserList_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Pushes the node's new check state down to its whole subtree; parents are not
            // updated.
            CheckSubNode(e.Node);
        }

        private void CheckSubNode(TreeNode node)
        {
            //选定所有子树
            foreach (TreeNode n in node.Nodes)
            {
                // Setting Checked raises AfterCheck for the child as well, which also descends
                // into that child's subtree.
                n.Checked = node.Checked;
                CheckSubNode(n);
            }
        }      

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            // Only top-level nodes are set here; their children follow through the AfterCheck
            // cascade.
            foreach (TreeNode n in this.trvUserList.Nodes)
            {
                    n.Checked = true;           
            }

        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
         
            foreach (TreeNode n in this.trvUserList.Nodes)
            {
                // Unchecking the roots clears every descendant through the same cascade.
                n.Checked = false;

            }
        }

        private void ReloadControlStringForLanguage()
        {
            // Each text is looked up by resource key, with the Chinese string as the fallback.
            this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("CreateGroup", "新建群组");
            this.buttonCancel.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Cancel", "取消");
            this.buttonClear.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnNoSelected", "全不选");
            this.buttonOK.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnSave", "保存");
            this.buttonSelectAll.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnSelectAll", "全选");
            this.ixsanixGroupBox1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("GroupMemberSetting", "群组成员设置");
            this.ixsanixGroupBox2.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("GroupInfoSetting", "群资料设置");

            this.label1.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("GroupName", "群名称") + ":";
        }

        private void FormNewGroup_Load(object sender, EventArgs e)
        {
            // Runs on Load, so these texts replace the designer resource texts before the form is
            // shown.
            ReloadControlStringForLanguage();
        }

     
    }
}
