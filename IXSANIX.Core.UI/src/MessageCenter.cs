/*
 * Turns the user's inbox on the server into chat and alert windows, plus tray-icon, sound and
 * popup alerts. The constructor builds a department/user tree and a group tree. After
 * StartMessageReceive, each InstantMsgTimer tick reads new rows for userId from msgServer and
 * routes each row to a MessageForm. That form is found in formList (windows already shown, keyed
 * by sender id or "Group:" plus group id) or in msgUnRead (windows waiting to be opened), or it is
 * created and put in msgUnRead. After a batch the tick deletes the fetched rows on the server and
 * advances lastMsgTime. Double-clicking the tray icon, a tree node or a popup moves windows into
 * formList and shows them; removeFromFormList takes them out again when they close.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Data.SqlTypes;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.UI.Resources;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Controls;
using System.Threading;
using System.Media;
using MultiLanguageLibrary;
namespace IXSANIX.Core.UI
{
    public partial class MessageCenter : Form
    {
        #region Data Member
        /// <summary>
        /// Single instance used for every server call here: fetching and deleting messages, group
        /// lists, group names, group admins, dissolving and leaving groups.
        /// </summary>
        private AcInstantMessage msgServer;
        /// <summary>
        /// Newest create_date seen so far. MinValue means nothing has been received yet; that makes
        /// the tick fetch all of the user's rows instead of rows after this time, and changes the
        /// delete cutoff.
        /// </summary>
        DateTime lastMsgTime;
        /// <summary>
        /// Checked by both open handlers; when it is above zero they reset it and stop the player.
        /// </summary>
        int Voiceflag;
        string userId;
        /// <summary>
        /// Time the last poll finished. The tick fetches only once more than two seconds have
        /// passed since then, even though the timer fires every second.
        /// </summary>
        DateTime tLastMsgRcv;
        /// <summary>
        /// Windows that have been shown. One-to-one and system windows use the sender id as key;
        /// group windows use "Group:" plus the group id, so a group id can never match a user id
        /// key.
        /// </summary>
        private Hashtable formList;
        /// <summary>
        /// Windows that have received messages but were never opened, in arrival order. The tray
        /// double-click takes the first one.
        /// </summary>
        private List<MessageForm> msgUnRead;
        /// <summary>
        /// Alternated with taskBarIcon once per tick while unread windows exist, which makes the
        /// tray icon blink.
        /// </summary>
        private Icon unReadMsgIcon;
        private Icon taskBarIcon;
        /// <summary>
        /// Last fetched batch. The admin check and the server delete run against it after the row
        /// loop.
        /// </summary>
        private DataTable unReceivedMsgTable;

        private FormAlertMessage sysMessage;
        /// <summary>
        /// One player is shared by every alert, so the Stop calls in the open handlers silence
        /// whatever is playing.
        /// </summary>
        private SoundPlayer player;       
        public delegate void NewMessageInlHandler(DateTime CreateTime, int MessageType);
        /// <summary>
        /// Raised once per batch, with DateTime.Now and -1, when any fetched row has src_user_id
        /// 'admin'.
        /// </summary>
        public event NewMessageInlHandler MessageInEvent;
        /// <summary>
        /// Replaced at the start of every tick with the data center's current settings.
        /// ShowNotifyIcon and AlertBySound therefore read whatever the latest tick loaded.
        /// </summary>
        private SystemSetting systemSetting = new SystemSetting();
        /// <summary>
        /// Supplies the department table and the parent/child department table that GetUserList
        /// uses.
        /// </summary>
        private AcServerConfigBaseSetting acServerConfigBaseSetting = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting();
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public MessageCenter()
        {
            // Must run first, because the lines below and the tree builders use notifyIcon1,
            // trvUserList and trvGroupList.
            InitializeComponent();

            this.TopMost = true;
            taskBarIcon = IXSANIX.Core.UI.Resources.MessageCenter.notifyIcon1;
            unReadMsgIcon = IXSANIX.Core.UI.Resources.MessageCenter.NewMessage;

            // Must be assigned before GetUserGroupList, which queries it for the group list.
            msgServer = AcInstantMessage.getAcInstantMessageInstance();
            // Read once. Every later fetch, delete and group call uses this id, so a later change
            // of the data center's user is not seen here.
            userId = IXSANIXDataCenter.Default.User;
            // The title holds the user's display name; leaving a group later sends this.Text as
            // the leaver's name in the notice to members.
            this.Text = AcUserManagement.GetInstance().GetUserName(IXSANIXDataCenter.Default.User);
            // MinValue lets the first tick pass the two-second gate at once; lastMsgTime at
            // MinValue makes that tick fetch the whole inbox.
            tLastMsgRcv = DateTime.MinValue;
            lastMsgTime = DateTime.MinValue;
            formList = new Hashtable();
            sysMessage = new FormAlertMessage();
            msgUnRead = new List<MessageForm>();
            player = new SoundPlayer();
            // Both trees are filled when the form is built. Polling starts only when
            // StartMessageReceive is called.
            GetUserList();
            GetUserGroupList();
        }
        #endregion
        #region 数据会话事件
        /// <summary>
        /// 消息计时定时启动
        /// </summary>
        /// <returns>启动是否成功的布尔值</returns>
        public Boolean StartMessageReceive()
        {
            // Starts polling at the designer's 1000 ms interval. The result is always true.
            this.InstantMsgTimer.Start();
            return true;
        }

        /// <summary>
        /// Rebuilds the group tree from scratch, so it can be called again after a group is
        /// created, managed, dissolved or left. The first node, named "CreateGroup", is treated as
        /// a command by the double-click handler. Each group node has Name = Group_ID, which the
        /// handlers use both for the "Group:" key and for server calls.
        /// </summary>
        void GetUserGroupList()
        {
            this.trvGroupList.Nodes.Clear();
            this.trvGroupList.Nodes.Add("CreateGroup", "创建群组(双击)");
            System.Data.DataTable dt = msgServer.GetGroupList(userId);
            foreach (DataRow item in dt.Rows)
            {
                this.trvGroupList.Nodes.Add(item["Group_ID"].ToString(), item["Group_Name"].ToString());
            }
        }
        /// <summary>
        /// 获取人员列表
        /// </summary>
        void GetUserList()
        {
            // Makes one root node per level-1 department and puts under it every user of that
            // department and of all departments below it. User nodes therefore sit at Level 1,
            // which the double-click handler checks for.
            DataTable userData = AcUserManagement.GetInstance().GetUsers();
            DataTable deptData = acServerConfigBaseSetting.GetDeptTable();
            DataTable deptRelationData = acServerConfigBaseSetting.GetDeptRelationTable();

            // With no user table the method stops before adding any node, and the tree stays
            // empty.
            if (userData == null)
            {
                return;
            }
            // Only top-level departments become root nodes; lower departments appear only through
            // their users.
            DataRow[] deptRows = deptData.Select("dept_level = 1");
            foreach (DataRow dr in deptRows)
            {
                string deptCode = dr["dept_code"].ToString();
                string deptName = Common.GetExamDeptNameByCode(deptCode);
                // For example, if A has child B and B has child C, this returns 'A','B','C', and
                // the filter below becomes user_dept in('A','B','C').
                string deptCodeString = getDownDept(deptCode, deptRelationData);
                 
                TreeNode dnode = new TreeNode();
                dnode.Text = deptName;
                this.trvUserList.Nodes.Add(dnode);

                DataRow[] rows = userData.Select("user_dept in(" + deptCodeString + ")");
                foreach (DataRow row in rows)
                {
                    // Node Name is the user_id. Double-click opens FormUserMessage with it and
                    // uses it as the formList key.
                    dnode.Nodes.Add(row["user_id"].ToString(), row["user_name"].ToString());
                }
            }
            this.trvUserList.ExpandAll();
        }
        /// <summary>
        /// 查找科室
        /// </summary>
        /// <param name="deptCode">科室编码</param>
        /// <param name="deptRelationData">科室关系表数据</param>
        /// <returns>下级科室字符串</returns>
        private string getDownDept(string deptCode, DataTable deptRelationData)
        {
            // Doubles single quotes so the code can sit inside a quoted DataTable filter literal;
            // for example O'K becomes 'O''K'. The search is recursive and depth-first. The list
            // starts with the code itself, and recursion ends at departments with no children, so
            // the relation table must not contain a cycle.
            string escapedDeptCode = deptCode.Replace("'", "''");
            string deptCodeString = "'" + escapedDeptCode + "'";
            // Finds the direct children of this department.
            DataRow[] deptrows = deptRelationData.Select("upper_dept_code='" + escapedDeptCode + "'");
            if (deptrows != null && deptrows.Length > 0)
            {
                foreach (DataRow dr in deptrows)
                {
                    // Each child's whole subtree is added after the parent. The child code is
                    // passed raw because the recursive call escapes it again.
                    deptCodeString = deptCodeString + "," + getDownDept(dr["dept_code"].ToString(), deptRelationData);
                }
            }
            return deptCodeString;
        }

        /// <summary>
        /// 双击气泡打开消息窗口
        /// </summary>
        /// <param name="sender">消息对象</param>
        /// <param name="e">传递的参数</param>
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            //新加，重置新窗口的指针
            Common.taskbarNotifier = null;
            
            //关闭提示音
            if (Voiceflag > 0)
            {
                // Stops an alert sound that may still be playing before any window opens.
                Voiceflag = 0;
                player.Stop();
            }
            // This handler never shows the hub itself; if the hub is visible it is hidden and
            // loses TopMost.
            if (this.Visible == true)
            {
                TopMost = false;
                this.Hide();
            }
            //窗口数组是否有消息
            if (msgUnRead.Count > 0)
            {
                // Unread windows open oldest first, one per double-click. Each move from msgUnRead
                // to formList uses the same key scheme as the poll loop, and replaces any entry
                // already present under that key.
                MessageForm msgForm = msgUnRead[0];
                //从新消息数组中删除消息窗口                                                                
                msgUnRead.Remove(msgForm);
                // Group windows are keyed by group id because the tick overwrites a group window's
                // DEST_USER_ID with each new sender.
                if (msgForm.msgType == (int)MessageType.Group)
                {
                    formList["Group:" + msgForm.strGroupID] = msgForm;
                }
                else
                {
                    formList[msgForm.DEST_USER_ID] = msgForm;
                }
                // System windows, whose DEST_USER_ID is "admin" or "ECG", open modally. The
                // counter reset below then waits until the dialog closes; other windows open
                // modelessly and the counter resets at once.
                if (msgForm.DEST_USER_ID == "admin"||msgForm.DEST_USER_ID=="ECG")
                {
                    msgForm.ShowDialog();
                }
                else
                {
                    msgForm.Show();
                }
                msgForm.UnReadMessageCount = 0;
            }           
        }

        /// <summary>
        /// 最小化隐藏窗口
        /// </summary>
        /// <param name="sender">被监听控件</param>
        /// <param name="e">传递参数</param>
        private void InstantsMessage_MinimumSizeChanged(object sender, EventArgs e)
        {
            // Minimizing hides the hub; it stays reachable only through the tray icon.
            this.Hide();
        }

        /// <summary>
        /// 检测新消息
        /// </summary>
        /// <param name="sender">消息对象</param>
        /// <param name="e">传递参数</param>
        private void InstantMsgTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Settings are reloaded on every tick, so a change takes effect on the next poll.
                systemSetting = IXSANIXDataCenter.Default.SystemSetting;
                // Two-second gate. For example, if the last poll ended at 10:00:00, a tick at
                // exactly 10:00:02 still skips, because the test is strictly less-than; the first
                // later tick fetches.
                if (tLastMsgRcv.AddSeconds(2) < DateTime.Now)
                {
                    String msgSource = "";
                    String msgContent = "";
                    int msgType = (int)MessageType.Normal;
                    DateTime inboxDate = DateTime.MinValue;
                    String GroupID = "";

                    MessageForm curMsgForm = null;

                    
                    // The first fetch takes every row for the user. Later fetches take only rows
                    // created after the newest time already seen.
                    if (lastMsgTime == DateTime.MinValue)
                    {                        
                        unReceivedMsgTable = msgServer.GetDataByUserId(userId);                                                
                    }
                    else
                    {                        
                        unReceivedMsgTable = msgServer.GetDataByUserIdAndCreateTime(userId, lastMsgTime);
                    }
                    // A null result leaves the method at once. tLastMsgRcv is not updated, so the
                    // next tick retries, and the icon and sound handling below is skipped.
                    if (unReceivedMsgTable == null)
                    {
                        return;
                    }
                    //存在消息
                    if (unReceivedMsgTable.Rows.Count > 0)
                    {                        
                        foreach (DataRow Row in unReceivedMsgTable.Rows)
                        {
                            msgSource = Row["src_user_id"].ToString();
                            msgContent = Row["message_content"].ToString();
                            inboxDate = (DateTime)Row["create_date"];
                            msgType = Convert.ToInt32(Row["message_type"]);
                            GroupID = Row["Group_ID"].ToString();
                            // Reminder types are dropped when their setting is "0". The continue
                            // skips the rest of the row, so a dropped row reaches no window and
                            // does not move lastMsgTime. All other types go on unchanged.
                            switch (msgType)
                            {
                                #region 弹出消息
                                case (int)(MessageType.remindConfirm):                                    
                                    if (systemSetting.RequestMind == "0")
                                    {
                                        continue;
                                    }
                                    break;
                                case (int)(MessageType.remindRegist):                                    
                                    if (systemSetting.RegisterMind == "0")
                                    {
                                        continue;
                                    }
                                    break;
                                case (int)(MessageType.remindexam):                                    
                                    if (systemSetting.ExamMind == "0")
                                    {
                                        continue;
                                    }
                                    break;
                                case (int)(MessageType.DiagMind):                                    
                                    if (systemSetting.DiagMind == "0")
                                    {
                                        continue;
                                    }
                                    break;
                                case (int)(MessageType.ConsultAMind):                                    
                                    if (systemSetting.ConsultaMind == "0")
                                    {
                                        continue;
                                    }
                                    break;
                                case (int)(MessageType.Affirm):
                                    if (systemSetting.Affirm == "0")
                                    {
                                        continue;
                                    }
                                    break;
                                case (int)(MessageType.PropagandaMind):                                    
                                    if (systemSetting.Examine == "0")
                                    {
                                        continue;
                                    }
                                    break;
                                    #endregion
                            }

                            // Becomes false when neither a shown window nor an unread window
                            // already holds this conversation.
                            bool exist = true;
                            if (msgType == (int)MessageType.Group)
                            {
                                // A group window that is already shown only gets its sender
                                // updated; only windows still in msgUnRead have their unread count
                                // raised.
                                if (formList.Contains("Group:" + GroupID))
                                {
                                    curMsgForm = formList["Group:" + GroupID] as MessageForm;
                                    curMsgForm.DEST_USER_ID = msgSource;
                                }
                                else if (msgUnRead.Exists((form) => { return (form.strGroupID == GroupID); }))
                                {
                                    curMsgForm = msgUnRead.Find((form) => { return (form.strGroupID == GroupID); });
                                    curMsgForm.UnReadMessageCount++;
                                    curMsgForm.DEST_USER_ID = msgSource;

                                }
                                else
                                {
                                    exist = false;
                                }
                            }
                            else
                            {
                                // Non-group rows, including system reminders, are matched by
                                // sender. The msgUnRead search needs an empty strGroupID, so a
                                // group window whose DEST_USER_ID happens to equal this sender is
                                // not picked.
                                if (formList.Contains(msgSource))
                                {
                                    curMsgForm = formList[msgSource] as MessageForm;
                                }
                                else if (msgUnRead.Exists((form) => { return form.DEST_USER_ID == msgSource && string.IsNullOrEmpty(form.strGroupID); }))
                                {
                                    curMsgForm = msgUnRead.Find((form) => { return form.DEST_USER_ID == msgSource && string.IsNullOrEmpty(form.strGroupID); });
                                    curMsgForm.UnReadMessageCount++;                                    
                                }
                                else
                                {
                                    exist = false;
                                }
                            }
                            if (!exist)
                            {                                                                
                                // Normal rows get a one-to-one window and group rows get a group
                                // window whose name is fetched from the server. Every other type
                                // gets a FormAlertMessage. The new window goes to msgUnRead, not
                                // formList, so it stays unopened until the user opens it.
                                if (msgType == (int)MessageType.Normal)
                                {                                                                     
                                    curMsgForm = new FormUserMessage(msgSource);
                                    curMsgForm.UnReadMessageCount++;
                                }
                                else if (msgType == (int)MessageType.Group)
                                {                                    
                                   curMsgForm = new FormUserMessage(msgSource, GroupID, msgServer.GetGroupNameByID(GroupID));
                                   curMsgForm.UnReadMessageCount++;
                                }
                                else
                                {                                    
                                    curMsgForm = new FormAlertMessage();//系统的消息,要不停闪,并且只能点击浮层以后才闪,双击图标就能查看消息
                                    curMsgForm.UnReadMessageCount++;
                                }
                                // Hooked here so that closing the window after it has been opened
                                // removes its formList entry.
                                curMsgForm.FormClosed += new FormClosedEventHandler(removeFromFormList);
                                msgUnRead.Add(curMsgForm);                                                                
                            }
                            else
                            {
                                // Only a window that already existed flashes; new windows are
                                // signalled by the blinking tray icon instead.
                                if (systemSetting.Flash=="1")
                                {                                    
                                    FlashWindow.Start(curMsgForm);
                                }
                            }
                            // The row is added to the chosen window whether it is new, unread or
                            // already shown.
                            curMsgForm.InsertNewMessage(inboxDate, msgType, msgContent);
                            
                            /*--软件启动后无论是否有新消息提示--*/
                            if (msgContent.Contains("|E")) 
                            { 
                                // Content containing "|E" always gets the emergency beeps and
                                // skips the normal sound settings, even when Sound is "0".
                                AlertBySoundOfImperativeMessage(); 
                            }
                            else if (systemSetting.Sound == "1")
                            {
                                // Turns on repeat alerts; the block after the loop stops them
                                // again when the span is "Once".
                                this.SoundTimer.Enabled = true;
                                // "Once" plays at once at any time of day. Any other span plays
                                // now only inside the configured loop window.
                                if (systemSetting.PromptVoiceSpan == "Once")
                                {
                                    AlertBySound();
                                }
                                else if (CheckLoopCondition())
                                {
                                    AlertBySound();
                                }
                            }
                            /*--------------------软件启动后无论是否有新消息提示--*/
                                                       

                            curMsgForm.msgType = msgType;
                            /*-----紧急消息-----*/
                            if (curMsgForm.DEST_USER_ID == "admin" || curMsgForm.DEST_USER_ID == "ECG")
                            {                                
                                // Popups are shown only for system windows that still hold unread
                                // messages. The title depends on the "|E" marker, and the count
                                // shown is the window's unread count.
                                if (curMsgForm.UnReadMessageCount > 0)
                                {
                                    if (msgContent.Contains("|E"))
                                    {
                                        ShowNotifyIcon(MultiLanguageSet.GetString("ImperativeMessage", "紧急消息"), string.Format(MultiLanguageSet.GetString("MessageNumber", "有{0}条未读系统消息"), curMsgForm.UnReadMessageCount));
                                    }
                                    else
                                    {
                                        string ss = MultiLanguageSet.GetString("SystemMessage", "系统消息");
                                        ShowNotifyIcon(ss, string.Format(MultiLanguageSet.GetString("MessageNumber", "有{0}条未读系统消息"), curMsgForm.UnReadMessageCount));
                                    }
                                }
                            }
                            /*-----紧急消息-------*/

                            if (inboxDate > lastMsgTime)
                            {
                                // Keeps the largest create_date of the rows that were not dropped;
                                // the next fetch and the delete cutoff use it.
                                lastMsgTime = inboxDate;
                            }
                        }
                                         
                        /*-----紧急消息-----*/
                        if (unReceivedMsgTable.Select("src_user_id = 'admin'").Length > 0)
                        {
                            // This reads the whole table, so rows dropped by the reminder settings
                            // also count here.
                            if (MessageInEvent != null)
                            {
                                MessageInEvent(DateTime.Now, -1);
                            }
                        }
                        /*-----紧急消息-------*/
                        
                        /*-----删除已读消息-----*/
                        if (lastMsgTime == DateTime.MinValue)
                        {
                            // If no row has ever advanced lastMsgTime, rows up to two seconds ago
                            // are deleted. Otherwise the cutoff is the newest time seen, which may
                            // be an older value when every row of this batch was dropped.
                            msgServer.DeleteDataByUserIdAndTime(userId, DateTime.Now.AddSeconds(-2));
                        }
                        else
                        {
                            msgServer.DeleteDataByUserIdAndTime(userId, lastMsgTime);
                        }                    
                        /*-------------------------------------*/
                    }
                    /*---避免当系统自动删除消息时，仍在收取到正在删除的旧消息---*/
                    tLastMsgRcv = DateTime.Now;
                }
                
                // This block runs on every tick, including ticks held back by the two-second gate,
                // which is what makes the icon blink at one-second steps.
                if (msgUnRead.Count > 0)
                {
                    if (systemSetting.Sound == "1")
                    {
                        // "Once" stops the repeat timer enabled during the loop. "Continuous"
                        // leaves it at its current interval. Any other value is read as seconds
                        // before the letter s; for example "30s" gives "30" and an interval of
                        // 30000 ms. A value that cannot be parsed is ignored, and the timer keeps
                        // its previous state.
                        if (systemSetting.PromptVoiceSpan == "Once")
                        {
                            SoundTimer.Enabled = false;
                        }
                        else if (systemSetting.PromptVoiceSpan != "Continuous")
                        {
                            try
                            {
                                String spanSeconds = systemSetting.PromptVoiceSpan.Split('s')[0];
                                SoundTimer.Interval = (1000) * int.Parse(spanSeconds);
                                SoundTimer.Enabled = true;
                            }
                            catch { }
                        }
                    }
                    /*----启动后有未读消息，开启图标跳动提示----*/
                    if (systemSetting.Flash == "1")
                    {                        
                        // Switches between the two icons on each pass, which gives a one-second
                        // blink while Flash is "1".
                        if (notifyIcon1.Icon != unReadMsgIcon)
                        {
                            notifyIcon1.Icon = unReadMsgIcon;
                        }
                        else
                        {
                            notifyIcon1.Icon = taskBarIcon;
                        }
                    }
                    /*-----------------启动后有未读消息，开启图标跳动提示---------------------*/
                }
                else
                {
                    // With nothing unread, repeat sounds stop and the normal icon comes back.
                    SoundTimer.Enabled = false;
                    notifyIcon1.Icon = taskBarIcon;
                }


            }
            catch (Exception ex)
            {
                // Any exception is logged and the timer keeps running, so the next tick tries
                // again.
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// 显示语音提醒
        /// </summary>
        private void AlertBySound()
        {
            try
            {
                // The path is relative to the working directory, for example
                // sound\<PromptVoiceType>.wav. A missing or bad file is swallowed silently.
                player.SoundLocation = String.Format("sound\\{0}.wav", systemSetting.PromptVoiceType);
                player.Play();
            }
            catch { }
        }
        //当有含有"|E"标识的紧急消息，声音提示
        private void AlertBySoundOfImperativeMessage()
        {         
            try
            {
                // The loop runs for i = 1 to 9, giving nine plays, each after a 500 ms sleep on
                // the calling thread. Called from the tick, this holds the UI for about 4.5
                // seconds.
                for (int i = 1; i < 10; i++)
                {
                    Thread.Sleep(500);
                    player.SoundLocation = String.Format("sound\\Beat.wav", systemSetting.PromptVoiceType);
                    player.Play();
                }
            }
            catch { }
        }
        
        /// <summary>
        /// 从消息显示窗口集里面移除窗口
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">传递的参数</param>
        private void removeFromFormList(object sender, EventArgs e)
        {
            // The key is chosen the same way as when the window was stored: an empty strGroupID
            // means the DEST_USER_ID key, and anything else means "Group:" plus the group id.
            MessageForm frm = sender as MessageForm;
            if (frm != null)
            {
                if (frm.strGroupID == string.Empty)
                {
                    formList.Remove(frm.DEST_USER_ID);
                }
                else
                {
                    formList.Remove("Group:" + frm.strGroupID);
                }

                // Delegates compare equal by target and method, so this removes the handler added
                // when the window was created.
                frm.FormClosed -= new FormClosedEventHandler(removeFromFormList);//添加释放               
            }           
            
        }
        /// <summary>
        /// 双击联系人打开消息窗口
        /// </summary>
        /// <param name="sender">消息对象</param>
        /// <param name="e">传递的参数</param>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {            
            MessageForm frm = null;
            // Level 1 nodes are users under a department node, and the user's own node is ignored.
            // Unlike the tick, a new window here goes straight into formList because it is shown
            // at once.
            if (trvUserList.SelectedNode != null && trvUserList.SelectedNode.Level == 1 && trvUserList.SelectedNode.Name != userId)
            {
                if (formList.Contains(trvUserList.SelectedNode.Name))
                {
                    frm = formList[trvUserList.SelectedNode.Name] as MessageForm;
                }
                else
                {                   
                    frm = new FormUserMessage(trvUserList.SelectedNode.Name);                    
                    formList.Add(trvUserList.SelectedNode.Name, frm);
                    frm.FormClosed += new FormClosedEventHandler(removeFromFormList);
                }
                frm.Show();
                // Restores a window that was minimized when it was reused.
                frm.WindowState = FormWindowState.Normal;
            }
        }
        /// <summary>
        /// 系统提示消息
        /// </summary>
        /// <param name="title">消息对象标题</param>
        /// <param name="content">传递的参数内容</param>
        private void ShowNotifyIcon(string title, string content)
        {                                             
            // Popups appear only when MsgBox is "1". One notifier is shared through
            // Common.taskbarNotifier and created lazily; the tray double-click clears it, so the
            // next popup builds a new one.
            if (systemSetting.MsgBox == "1")
            {                                
                if (title == "")
                {
                    title = "系统消息";
                }
                try
                {
                    if (Common.taskbarNotifier == null)
                    {
                        Common.taskbarNotifier = new TaskbarNotifier();
                        Common.taskbarNotifier.Name = "TaskbarNotifier_100";
                    }

                    Common.taskbarNotifier.SetBackgroundBitmap(IXSANIX.Core.UI.Resources.MessageCenter.skin, Color.FromArgb(255, 0, 255));
                    Common.taskbarNotifier.SetCloseBitmap(IXSANIX.Core.UI.Resources.MessageCenter.close, Color.FromArgb(255, 0, 255), new Point(127, 8));

                    // Only the literal emergency title gets the 15-pixel font and the wider title
                    // rectangle; every other title uses 10 pixels.
                    if (title == "紧急消息")
                    {
                        Common.taskbarNotifier.NormalTitleFont = new Font("Arial", 15, FontStyle.Regular, GraphicsUnit.Pixel);
                        Common.taskbarNotifier.TitleRectangle = new Rectangle(40, 9, 150, 30);
                    }
                    else
                    {
                        Common.taskbarNotifier.NormalTitleFont = new Font("Arial", 10, FontStyle.Regular, GraphicsUnit.Pixel);
                        Common.taskbarNotifier.TitleRectangle = new Rectangle(40, 9, 70, 25);
                    }
                    /*--调整显示位置使标题居中--*/

                    Common.taskbarNotifier.ContentRectangle = new Rectangle(8, 41, 133, 68);
                    // A handler is added on every call; OpenSystemAlertForm removes one
                    // registration when the popup content is clicked.
                    Common.taskbarNotifier.ContentClick += new EventHandler(OpenSystemAlertForm);
                    // The middle argument is a fixed 10000 here, where ShowLicenseNotifyIcon
                    // passes its converted longTime.
                    Common.taskbarNotifier.Show(title, content, 500, 10000, 500);                    
                }

                catch (Exception ex)
                {
                   ErrorProcessing.WriteErrorLog(ex.ToString());
                }
            }
        }

        /// <summary>
        /// 4.0版本  license报警
        /// </summary>
        /// <param name="title">传入的标题</param>
        /// <param name="content">传入的内容</param>
        /// <param name="longTime">自动关闭时间h</param>
        public void ShowLicenseNotifyIcon(string title, string content, int longTime)
        {
            // Uses its own notifier, Common.licenseNotifier, and is not gated by the MsgBox
            // setting. For example, longTime 2 becomes 2 × 3600 × 1000 = 7,200,000. Values above
            // 596 no longer fit in an int.
            if (title == "")
            {
                title = "系统消息";
            }
            //将小时数转换成毫秒数
            longTime = longTime * 3600 * 1000;
            try
            {
                if (Common.licenseNotifier == null)
                {
                    Common.licenseNotifier = new TaskbarNotifier();                    
                }

                Common.licenseNotifier.SetBackgroundBitmap(IXSANIX.Core.UI.Resources.MessageCenter.skin, Color.FromArgb(255, 0, 255));
                Common.licenseNotifier.SetCloseBitmap(IXSANIX.Core.UI.Resources.MessageCenter.close, Color.FromArgb(255, 0, 255), new Point(127, 8));

                if (title == "紧急消息")
                {
                    Common.licenseNotifier.NormalTitleFont = new Font("Arial", 15, FontStyle.Regular, GraphicsUnit.Pixel);
                    Common.licenseNotifier.TitleRectangle = new Rectangle(40, 9, 150, 30);
                }
                else
                {
                    Common.licenseNotifier.NormalTitleFont = new Font("Arial", 10, FontStyle.Regular, GraphicsUnit.Pixel);
                    Common.licenseNotifier.TitleRectangle = new Rectangle(40, 9, 70, 25);
                }
                /*--调整显示位置使标题居中--*/

                Common.licenseNotifier.ContentRectangle = new Rectangle(8, 41, 133, 68);
                // Closing the popup runs licenseNotifier_CloseClick, which clears
                // Common.licenseNotifier so the next call builds a new notifier.
                Common.licenseNotifier.CloseClick += new EventHandler(licenseNotifier_CloseClick);
                Common.licenseNotifier.Show(title, content, 500, longTime, 500);
              
            }

            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }       
        }

        /// <summary>
        /// 4.0版本  license报警关闭，null赋值
        /// </summary>
        /// <param name="sender"> 调用函数对象</param>
        /// <param name="e">传递参数</param>
        void licenseNotifier_CloseClick(object sender, EventArgs e)
        {
            (sender as TaskbarNotifier).CloseClick -= new EventHandler(licenseNotifier_CloseClick);
            (sender as TaskbarNotifier).Close();
            // Cleared so the null check above creates a fresh notifier next time.
            Common.licenseNotifier = null;//置空
        }
        /// <summary>
        /// 点击系统消息提示框，打开系统消息窗口
        /// </summary>
        /// <param name="sender">事件对象</param>
        /// <param name="e">传递的参数</param>
        private void OpenSystemAlertForm(object sender, EventArgs e)
        {
            //关闭提示声音
            if (Voiceflag > 0)
            {
                // Silences any alert sound before the system window is brought up.
                Voiceflag = 0;
                player.Stop();
            }
            /*---对图标的关闭按钮点击事件的注册和释放，避免在没有或多次打开系统消息时两次点击关闭图标导致系统报错---*/
            TaskbarNotifier notify = sender as TaskbarNotifier;
            // Any other sender skips the whole block, leaving windows, subscription and popup
            // unchanged.
            if (notify != null)
            {
                // Order of checks: a shown "admin" window, then a shown "ECG" window, then an
                // unread system window. Shown windows are removed from formList and restored to
                // Normal, not shown again.
                if (formList.Contains("admin"))
                {
                    FormAlertMessage frm = formList["admin"] as FormAlertMessage;
                    if (frm!=null)
                    {
                        formList.Remove("admin");
                        frm.WindowState = FormWindowState.Normal;
                    }
                }
                else if (formList.Contains("ECG"))
                {
                    FormAlertMessage frm = formList["ECG"] as FormAlertMessage;
                    if (frm!=null)
                    {
                        formList.Remove("ECG");
                        frm.WindowState = FormWindowState.Normal;
                    }
                }
                else if (msgUnRead.Exists((form) => { return (form.DEST_USER_ID == "admin"||form.DEST_USER_ID=="ECG"); }))//系统的消息要保证只能点击浮层以后才取消闪
                {
                    MessageForm frm = msgUnRead.Find((form) => { return (form.DEST_USER_ID == "admin" || form.DEST_USER_ID == "ECG"); });
                    if (frm!=null)
                    {                        
                        msgUnRead.Remove(frm);
                        // Add cannot hit an existing key here, because this branch runs only when
                        // formList holds neither "admin" nor "ECG".
                        formList.Add(frm.DEST_USER_ID, frm);
                        frm.ShowDialog();
                        frm.UnReadMessageCount = 0;
                    }                                        
                }
                // Drops this handler's subscription and closes the popup, so a later click on the
                // same notifier does not open the form twice.
                notify.ContentClick -= new EventHandler(OpenSystemAlertForm);
                notify.Close();
            }
            /*---对图标的关闭按钮点击事件的注册和释放---*/
        }
        /// <summary>
        /// Connected by the designer to clicks in the user tree; it does nothing.
        /// </summary>
        private void trvUserList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// 双击弹出群组消息窗口
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">传递参数</param>
        private void trvGroupList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            /*--未创建Key为"Group:"的MessageForm时，无响应--*/
            MessageForm frm = null;
            // The "CreateGroup" node opens FormNewGroup with the user tree and rebuilds the group
            // list when it returns OK. Any other node reuses or creates that group's window, with
            // an empty sender.
            if (trvGroupList.SelectedNode != null)
            {
                if (trvGroupList.SelectedNode.Name == "CreateGroup")
                {
                    FormNewGroup refrm = new FormNewGroup(trvUserList);
                    if (refrm.ShowDialog() == DialogResult.OK)
                    {
                        GetUserGroupList();
                    }
                    return;
                }

                if (formList.Contains("Group:" + trvGroupList.SelectedNode.Name))
                {
                    frm = formList["Group:" + trvGroupList.SelectedNode.Name] as MessageForm;
                }
                else
                {
                    // The group name comes from the node text, so no server lookup is needed,
                    // unlike windows the tick creates.
                    frm = new FormUserMessage("", trvGroupList.SelectedNode.Name, trvGroupList.SelectedNode.Text);
                    formList.Add("Group:" + trvGroupList.SelectedNode.Name, frm);
                    frm.FormClosed += new FormClosedEventHandler(removeFromFormList);
                }
                frm.Show();
                frm.WindowState = FormWindowState.Normal;
            }
            /*---------------未创建Key为"Group:"的MessageForm时，无响应---------------------------*/
        }

        /// <summary>
        /// 群組右键下拉菜单
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">传递参数</param>
        private void trvGroupList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The node is selected first because both menu handlers act on SelectedNode. The
                // "CreateGroup" node gets no menu.
                this.trvGroupList.SelectedNode = e.Node;
                if (e.Node.Name != "CreateGroup")
                {
                    groupContextMenu.Show(trvGroupList, new Point(e.X, e.Y));
                }
            }
        }
        /// <summary>
        /// 管理群组
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">传递参数</param>
        private void ToolStripMenuItemMangerGroup_Click(object sender, EventArgs e)
        {
            // The node's Tag caches the group admin's id from the server. Rebuilding the group
            // list creates new nodes, which clears this cache.
            if (trvGroupList.SelectedNode.Tag == null)
            {
                trvGroupList.SelectedNode.Tag = msgServer.getGroupAdmin(trvGroupList.SelectedNode.Name);
            }
            // Only the group's admin may edit it; anyone else gets a warning.
            if (trvGroupList.SelectedNode.Tag.ToString() == userId)
            {
                FormNewGroup refrm = new FormNewGroup(trvUserList, trvGroupList.SelectedNode.Name, trvGroupList.SelectedNode.Text);
                if (refrm.ShowDialog() == DialogResult.OK)
                {
                    GetUserGroupList();
                }
            }
            else
            {
                ErrorProcessing.ShowWarningDialog(String.Format(MultiLanguageSet.GetString("MangerGroupPop", "您不是[{0}]的创建者，不能管理群组"), trvGroupList.SelectedNode.Text));
            }
        }
        /// <summary>
        /// 退出群组
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">传递参数</param>
        private void ToolStripMenuItemExitGroup_Click(object sender, EventArgs e)
        {
            // The admin dissolves the group; any other member only leaves it. Both paths ask
            // first, with No as the default button.
            string groupName = trvGroupList.SelectedNode.Text;
            string groupID = trvGroupList.SelectedNode.Name;
            if (trvGroupList.SelectedNode.Tag == null)
            {
                trvGroupList.SelectedNode.Tag = msgServer.getGroupAdmin(groupID);
            }
            string title = MultiLanguageSet.GetString("Hint", "提示");

            if (trvGroupList.SelectedNode.Tag.ToString() == userId)
            {
                string message = MultiLanguageSet.GetString("DeleteGroup", "您确定要解散[{0}]群组?");
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(String.Format(message, groupName), title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    // The member list gets the current user appended, filling the first two
                    // columns in order, so the sender is notified too.
                    DataTable dtgroupUsers = msgServer.GetGroupUserList(groupID, userId);
                    dtgroupUsers.Rows.Add(IXSANIXDataCenter.Default.User, AcUserManagement.GetInstance().GetUserName(IXSANIXDataCenter.Default.User));
                    
                    string content = MultiLanguageSet.GetString("DeleteGroupInfo", "群组[{0}]已经解散");
                    string tips = MultiLanguageSet.GetString("DeleteGroupSuccess", "解散[{0}]群组成功");
                    // Notices are sent only after the server reports that the group was dissolved.
                    if (msgServer.DeleteGroup(groupID))
                    {
                        foreach (DataRow dr in dtgroupUsers.Rows)
                        {
                            msgServer.InsertSystemMessage(String.Format(content, groupName), dr["USER_ID"].ToString());
                        }
                        ErrorProcessing.ShowInfoDialog(String.Format(tips, groupName));
                        GetUserGroupList();
                    }
                }
            }
            else
            {
                string message = MultiLanguageSet.GetString("ExitGroup", " 您确定要退出[{0}]群组?");
                if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(String.Format(message, groupName), title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    DataTable dtgroupUsers = msgServer.GetGroupUserList(groupID, userId);
                    dtgroupUsers.Rows.Add(IXSANIXDataCenter.Default.User, AcUserManagement.GetInstance().GetUserName(IXSANIXDataCenter.Default.User));
                    // The exit notice formats {0} as the group name and {1} as this.Text, the
                    // user's display name set in the constructor.
                    if (msgServer.ExitGroup(groupID, userId))
                    {
                        string content = MultiLanguageSet.GetString("ExitGroupInfo", "用户[{1}]退出了群组[{0}]");
                        foreach (DataRow dr in dtgroupUsers.Rows)
                        {
                            msgServer.InsertSystemMessage(String.Format(content, groupName, this.Text), dr["USER_ID"].ToString());
                        }

                        ErrorProcessing.ShowInfoDialog(String.Format(MultiLanguageSet.GetString("ExitGroupSuccess", "退出[{0}]群组成功"), groupName));
                        GetUserGroupList();
                    }
                }
            }
        }
        #endregion

        private void SoundTimer_Tick(object sender, EventArgs e)
        {
            // Repeat alerts play only inside the configured daily window.
            if (CheckLoopCondition())
            {
                AlertBySound();
            }
        }
        private bool CheckLoopCondition()
        {
            // Reads a fresh SystemSetting for the window bounds instead of the one loaded by the
            // tick.
            SystemSetting tempSystemSetting = new SystemSetting();
            DateTime nowDateTime = DateTime.Now;
            // Today's short date is joined with the configured hour:minute and ":00", then parsed
            // back with the current culture.
            DateTime startTime=Convert.ToDateTime(nowDateTime.ToShortDateString()+" "+ tempSystemSetting.BeginLoopTime+":00");
            DateTime endTime = Convert.ToDateTime(nowDateTime.ToShortDateString() + " " + tempSystemSetting.EndLoopTime + ":00");
            // A start later than the end means the window spans midnight. For example, 22:00 to
            // 06:00 is true from 22:00 and until 06:00; 08:00 to 18:00 is true at 12:00 and false
            // at 19:00. Both ends count as inside.
            if (startTime > endTime)//可能在午夜前后
            {
                if(nowDateTime>=startTime||nowDateTime<=endTime)
                {return true;}
                else
                {return false;}
            }
            else
            {
                if(nowDateTime>=startTime&&nowDateTime<=endTime)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public  void CloseIcon()
        {
            // A NotifyIcon stays in the tray until it is hidden or disposed; hiding it here
            // removes it.
            notifyIcon1.Visible = false;

        }
        #region 多语言相关
        /// <summary>
        /// 重新替换控件字符串以支持多语言
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            // Replaces the designer texts with localized strings; the second argument is the
            // fallback text.
            this.notifyIcon1.Text = MultiLanguageSet.GetString("IXSANIXMsgCenter", "ENS消息中心");
            this.tabPage1.Text = MultiLanguageSet.GetString("ContactPerson", "联系人");
            this.tabPage2.Text = MultiLanguageSet.GetString("MsgGruop", "群组");
            this.ToolStripMenuItemExitGroup.Text = MultiLanguageSet.GetString("MsgExitGroup", "退出该群组");
            this.ToolStripMenuItemMangerGroup.Text = MultiLanguageSet.GetString("MsgMangerGroup", "管理该群组");
            this.查看消息ToolStripMenuItem.Text = MultiLanguageSet.GetString("MsgViewMessage", "查看消息");
        }
        #endregion
        private void MessageCenter_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Dispose only hides the form and does not call the base method, so the controls, timers
        /// and tray icon are not released here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.Hide();
        }
    }
}
