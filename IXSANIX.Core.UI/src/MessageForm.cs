/*
 * Base form for the chat windows. It holds the destination user ID and the group ID that
 * subclasses read; an empty group ID means a one-to-one chat. It also keeps an unread-message
 * counter and a virtual InsertNewMessage that reports failure unless a subclass overrides it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MultiLanguageLibrary;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// MessageForm聊天窗口的父窗口
    /// </summary>
    public class MessageForm : System.Windows.Forms.Form
    {
        public string DEST_USER_ID;
        // 20130711 加入对话窗口组ID的变量
        public string strGroupID = "";
        public MessageForm()
        {
        }

        private void InitializeComponent()
        {
			this.SuspendLayout();
			// 
			// MessageForm
			// 
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Name = "MessageForm";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MessageForm_FormClosed);
			this.ResumeLayout(false);

        }

        // 20130711 加入对话窗口类型的变量
        public int msgType = -1;

        private int unReadMessageCount;
        public int UnReadMessageCount
        {
            get
            {
                return unReadMessageCount;
            }
            set
            {
                unReadMessageCount = value;
            }
        }

        /// <summary>
        /// 添加一条消息 
        /// </summary>
        /// <param name="msgContent">存储在数据库表里的消息内容</param>
        /// <returns></returns>
        public virtual bool InsertNewMessage(DateTime msgTime, int messageType, string msgContent)
        {
            // The base version reports that nothing was inserted; FormUserMessage overrides it to
            // append the message and return true.
            return false;
        }
		private void MessageForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Clears the shared static notifier reference held in Common.
			Common.taskbarNotifier = null;
		}

    }
}
