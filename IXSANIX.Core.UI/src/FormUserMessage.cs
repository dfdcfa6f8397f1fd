/*
 * Chat window for exchanging instant messages with one user or with a group. The one-argument
 * constructor sets up a one-to-one chat. The group constructor also loads the group's members into
 * dtDEST_USER and shows them in a list box; whether strGroupID is still empty tells the rest of
 * the code which mode it is in. Incoming messages arrive through InsertNewMessage and outgoing
 * ones through btnOK_Click, and both append to the read-only history box a header line with time
 * and sender name, followed by the body indented four spaces.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
	/// <summary>
	/// FormUserMessage 对话窗口
    /// 检验通讯的聊天窗口
	/// </summary>
	public class FormUserMessage:MessageForm
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.RichTextBox rtxSendMsg;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.RichTextBox rtxMsg;
		private System.ComponentModel.ComponentResourceManager resources;
        private string destUserName;
        private string srcUserName;
        // 20130711 加载对话窗口时在message 上添加组名
        private string strGroupName;
        private System.Windows.Forms.Label label1;
		// 20130712 添加组成员列表
		private System.Data.DataTable dtDEST_USER;
		private System.Windows.Forms.ListBox lbGroupList;
        private System.Windows.Forms.Label lblGroupList;

		public FormUserMessage(string msgSource)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			this.DEST_USER_ID = msgSource;
            // Names are looked up once here; srcUserName is then reused as the sender name on
            // every message echoed locally.
            destUserName = AcUserManagement.GetInstance().GetUserName(DEST_USER_ID);
            srcUserName = AcUserManagement.GetInstance().GetUserName(IXSANIXDataCenter.Default.User);

			resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserMessage));
			// The title set from resources by InitializeComponent is used as the format string,
			// with {0} replaced by the other user's name.
			this.Text = string.Format(this.Text, destUserName);

		}
		
		// 20130711 加载对话窗口时在message 上添加组名
		public FormUserMessage(string msgSource,string GroupID,string GroupName)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// The member list and its label are made visible only in group mode.
			lbGroupList.Visible = true;
			lblGroupList.Visible = true;
			this.DEST_USER_ID = msgSource;
			this.strGroupID = GroupID;
			this.strGroupName = GroupName;
			destUserName = AcUserManagement.GetInstance().GetUserName(DEST_USER_ID);
			srcUserName = AcUserManagement.GetInstance().GetUserName(IXSANIXDataCenter.Default.User);
			AcInstantMessage acIOM = IXSANIX.Core.AccessData.AcInstantMessage.getAcInstantMessageInstance();
			// Group members as seen by the current user; btnOK_Click sends a separate copy of each
			// message to every row of this table.
			dtDEST_USER = acIOM.GetGroupUserList(strGroupID, IXSANIXDataCenter.Default.User);
			lbGroupList.DataSource = dtDEST_USER;
			lbGroupList.ValueMember = "USER_ID";
			lbGroupList.DisplayMember = "USER_NAME";
			resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserMessage));
			this.Text = string.Format(this.Text, strGroupName);
		}

		/// 接收新的消息
		/// <summary>
		/// 接收新的消息
		/// </summary>
		/// <param name="msgContent"></param>
		/// <returns></returns>
		public override bool InsertNewMessage(DateTime msgTime, int messageType, string msgContent)
		{
            // Retries the lookup when the name came back empty at construction, so later headers
            // are not left blank.
            if (destUserName == "")
            {
                destUserName = AcUserManagement.GetInstance().GetUserName(DEST_USER_ID);
            }

			// In group mode this header still shows destUserName, the name looked up for
			// DEST_USER_ID, not the name of each member.
			rtxMsg.AppendText(string.Format("{0} {1}{2}", msgTime, destUserName, '\n'));
			rtxMsg.AppendText(string.Format("    {0}{1}", msgContent, '\n'));

			return true;
		}
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Only an exactly empty box is skipped; text made only of whitespace is still sent.
			if(rtxSendMsg.Text != "")
			{
				// 20130711 根据strGroupID是否为空判断是单独发送还是组发送信息
				//插入发送消息主息,插入后，可能无人响应，然后在这里把消息显示

				if(strGroupID == "")
				{
					AcInstantMessage.getAcInstantMessageInstance().InsertUserMessage(IXSANIXDataCenter.Default.User, DEST_USER_ID, rtxSendMsg.Text, "");
				}
				else
				{
					AcInstantMessage acIOM = AcInstantMessage.getAcInstantMessageInstance();
					foreach(DataRow dr in dtDEST_USER.Rows)
					{
						// One insert per member row, each carrying strGroupID; with an empty table
						// nothing is stored but the message is still echoed below.
						acIOM.InsertUserMessage(IXSANIXDataCenter.Default.User, dr["USER_ID"].ToString(), rtxSendMsg.Text,strGroupID);
					}
				}

				rtxMsg.AppendText(string.Format("{0} {1}{2}", DateTime.Now, srcUserName, '\n'));
				// The store receives the untrimmed text, but the echo shows it trimmed.
				rtxMsg.AppendText(string.Format("    {0}{1}", rtxSendMsg.Text.Trim(), '\n'));
				
				// Clearing the box means a second click with no new text falls into the empty-text
				// check and does nothing.
				rtxSendMsg.Text = "";


			}

		}
		private void FormUserMessage_Deactivate(object sender, System.EventArgs e)
		{
		}

		private void FormUserMessage_Activated(object sender, System.EventArgs e)
		{
            // Runs on every activation of this form.
            FlashWindow.Stop(this);
		}

		private void FormUserMessage_MouseLeave(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// 重新载入语言
		/// </summary>
		private void ReloadControlStringForLanguage()
		{
            this.Text = MultiLanguageSet.GetString("lblCommunicationWith", "与[{0}]对话中");
            btnOK.Text = MultiLanguageSet.GetString("BtnSend", "发送");
            label1.Text = MultiLanguageSet.GetString("CounterInfo", "对方资料");
            lblGroupList.Text = MultiLanguageSet.GetString("lblGroupList", "成员列表");
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserMessage));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.rtxMsg = new System.Windows.Forms.RichTextBox();
			this.rtxSendMsg = new System.Windows.Forms.RichTextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblGroupList = new System.Windows.Forms.Label();
			this.lbGroupList = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.lblGroupList);
			this.splitContainer1.Panel2.Controls.Add(this.lbGroupList);
			this.splitContainer1.Panel2.Controls.Add(this.label1);
			// 
			// splitContainer2
			// 
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.rtxMsg);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.rtxSendMsg);
			this.splitContainer2.Panel2.Controls.Add(this.btnOK);
			// 
			// rtxMsg
			// 
			this.rtxMsg.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			resources.ApplyResources(this.rtxMsg, "rtxMsg");
			this.rtxMsg.Name = "rtxMsg";
			this.rtxMsg.ReadOnly = true;
			// 
			// rtxSendMsg
			// 
			resources.ApplyResources(this.rtxSendMsg, "rtxSendMsg");
			this.rtxSendMsg.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.rtxSendMsg.Name = "rtxSendMsg";
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblGroupList
			// 
			resources.ApplyResources(this.lblGroupList, "lblGroupList");
			this.lblGroupList.Name = "lblGroupList";
			// 
			// lbGroupList
			// 
			resources.ApplyResources(this.lbGroupList, "lbGroupList");
			this.lbGroupList.FormattingEnabled = true;
			this.lbGroupList.Name = "lbGroupList";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// FormUserMessage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
			this.Controls.Add(this.splitContainer1);
			this.Name = "FormUserMessage";
			this.TopMost = true;
			this.Deactivate += new System.EventHandler(this.FormUserMessage_Deactivate);
			this.Activated += new System.EventHandler(this.FormUserMessage_Activated);
			this.MouseLeave += new System.EventHandler(this.FormUserMessage_MouseLeave);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
