namespace IXSANIX.Core.UI
{
    partial class MessageCenter
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageCenter));
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看消息ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InstantMsgTimer = new System.Windows.Forms.Timer(this.components);
            this.ixsanixTabControl1 = new IXSANIX.Core.Controls.IXSANIXTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.trvUserList = new System.Windows.Forms.TreeView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.trvGroupList = new System.Windows.Forms.TreeView();
            this.groupContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemMangerGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemExitGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.SoundTimer = new System.Windows.Forms.Timer(this.components);
            this.notifyContextMenu.SuspendLayout();
            this.ixsanixTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.ContextMenuStrip = this.notifyContextMenu;
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // notifyContextMenu
            // 
            this.notifyContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看消息ToolStripMenuItem});
            this.notifyContextMenu.Name = "notifyContextMenu";
            resources.ApplyResources(this.notifyContextMenu, "notifyContextMenu");
            // 
            // 查看消息ToolStripMenuItem
            // 
            this.查看消息ToolStripMenuItem.Name = "查看消息ToolStripMenuItem";
            resources.ApplyResources(this.查看消息ToolStripMenuItem, "查看消息ToolStripMenuItem");
            // 
            // InstantMsgTimer
            // 
            this.InstantMsgTimer.Interval = 1000;
            this.InstantMsgTimer.Tick += new System.EventHandler(this.InstantMsgTimer_Tick);
            // 
            // ixsanixTabControl1
            // 
            this.ixsanixTabControl1.Controls.Add(this.tabPage1);
            this.ixsanixTabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.ixsanixTabControl1, "ixsanixTabControl1");
            this.ixsanixTabControl1.IsPaint = false;
            this.ixsanixTabControl1.Name = "ixsanixTabControl1";
            this.ixsanixTabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.trvUserList);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // trvUserList
            // 
            resources.ApplyResources(this.trvUserList, "trvUserList");
            this.trvUserList.Name = "trvUserList";
            this.trvUserList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvUserList_NodeMouseClick);
            this.trvUserList.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.trvGroupList);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // trvGroupList
            // 
            resources.ApplyResources(this.trvGroupList, "trvGroupList");
            this.trvGroupList.Name = "trvGroupList";
            this.trvGroupList.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            ((System.Windows.Forms.TreeNode)(resources.GetObject("trvGroupList.Nodes")))});
            this.trvGroupList.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvGroupList_NodeMouseClick);
            this.trvGroupList.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trvGroupList_NodeMouseDoubleClick);
            // 
            // groupContextMenu
            // 
            this.groupContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemMangerGroup,
            this.ToolStripMenuItemExitGroup});
            this.groupContextMenu.Name = "contextMenuStrip1";
            resources.ApplyResources(this.groupContextMenu, "groupContextMenu");
            // 
            // ToolStripMenuItemMangerGroup
            // 
            this.ToolStripMenuItemMangerGroup.Name = "ToolStripMenuItemMangerGroup";
            resources.ApplyResources(this.ToolStripMenuItemMangerGroup, "ToolStripMenuItemMangerGroup");
            this.ToolStripMenuItemMangerGroup.Click += new System.EventHandler(this.ToolStripMenuItemMangerGroup_Click);
            // 
            // ToolStripMenuItemExitGroup
            // 
            this.ToolStripMenuItemExitGroup.Name = "ToolStripMenuItemExitGroup";
            resources.ApplyResources(this.ToolStripMenuItemExitGroup, "ToolStripMenuItemExitGroup");
            this.ToolStripMenuItemExitGroup.Click += new System.EventHandler(this.ToolStripMenuItemExitGroup_Click);
            // 
            // SoundTimer
            // 
            this.SoundTimer.Interval = 1000;
            this.SoundTimer.Tick += new System.EventHandler(this.SoundTimer_Tick);
            // 
            // MessageCenter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ixsanixTabControl1);
            this.MaximizeBox = false;
            this.Name = "MessageCenter";
            this.ShowInTaskbar = false;
            this.MinimumSizeChanged += new System.EventHandler(this.InstantsMessage_MinimumSizeChanged);
            this.Load += new System.EventHandler(this.MessageCenter_Load);
            this.notifyContextMenu.ResumeLayout(false);
            this.ixsanixTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip notifyContextMenu;
        private System.Windows.Forms.ToolStripMenuItem 查看消息ToolStripMenuItem;
        private System.Windows.Forms.Timer InstantMsgTimer;
        private IXSANIX.Core.Controls.IXSANIXTabControl ixsanixTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TreeView trvUserList;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TreeView trvGroupList;
        private System.Windows.Forms.ContextMenuStrip groupContextMenu;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExitGroup;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemMangerGroup;
        private System.Windows.Forms.Timer SoundTimer;
    }
}
