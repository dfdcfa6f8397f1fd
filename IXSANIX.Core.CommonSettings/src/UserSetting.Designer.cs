namespace IXSANIX.Core.CommonSettings
{
    partial class UserSetting
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserSetting));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanelUser = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSearch = new IXSANIX.Core.Controls.IXSANIXButton();
            this.textBoxUserID = new System.Windows.Forms.TextBox();
            this.labelUserID = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.AddRightButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.DeleteRightButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dataGridViewUserAddedRight = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            Column_Right_UserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column_Right_RightID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column_Right_UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column_Right_RighClass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column_Right_RightDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Right_Status = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelUserList = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelUserAddedRight = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.turnPage = new IXSANIX.Core.Controls.TurnPageControl();
            this.dataGridViewUserList = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            Column_UserList_UserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column_UserList_UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column_UserList_Dept = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column_UserList_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column_UserList_RegTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.AddUserButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ModifyUserButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanelUser.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUserAddedRight)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUserList)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelUser
            // 
            resources.ApplyResources(this.tableLayoutPanelUser, "tableLayoutPanelUser");
            this.tableLayoutPanelUser.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanelUser.Controls.Add(this.panel7, 0, 6);
            this.tableLayoutPanelUser.Controls.Add(this.panel6, 0, 5);
            this.tableLayoutPanelUser.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanelUser.Controls.Add(this.panel5, 0, 4);
            this.tableLayoutPanelUser.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanelUser.Controls.Add(this.panel4, 0, 3);
            this.tableLayoutPanelUser.Name = "tableLayoutPanelUser";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSearch);
            this.panel1.Controls.Add(this.textBoxUserID);
            this.panel1.Controls.Add(this.labelUserID);
            this.panel1.Controls.Add(this.labelName);
            this.panel1.Controls.Add(this.textBoxName);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackgroundColor = System.Drawing.Color.Empty;
            this.btnSearch.FocusImage = null;
            this.btnSearch.ForegroundColor = System.Drawing.Color.Empty;
            this.btnSearch.IsPaintImage = false;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormalImage = null;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // textBoxUserID
            // 
            resources.ApplyResources(this.textBoxUserID, "textBoxUserID");
            this.textBoxUserID.Name = "textBoxUserID";
            this.textBoxUserID.Enter += new System.EventHandler(this.TextBoxUserID_Enter);
            this.textBoxUserID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxUserID_KeyPress);
            this.textBoxUserID.Leave += new System.EventHandler(this.TextBoxUserID_Leave);
            // 
            // labelUserID
            // 
            resources.ApplyResources(this.labelUserID, "labelUserID");
            this.labelUserID.Name = "labelUserID";
            // 
            // labelName
            // 
            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";
            // 
            // textBoxName
            // 
            resources.ApplyResources(this.textBoxName, "textBoxName");
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Enter += new System.EventHandler(this.TextBoxName_Enter);
            this.textBoxName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBoxName_KeyPress);
            this.textBoxName.Leave += new System.EventHandler(this.TextBoxName_Leave);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.AddRightButton);
            this.panel7.Controls.Add(this.DeleteRightButton);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // AddRightButton
            // 
            resources.ApplyResources(this.AddRightButton, "AddRightButton");
            this.AddRightButton.BackgroundColor = System.Drawing.Color.Empty;
            this.AddRightButton.FocusImage = null;
            this.AddRightButton.ForegroundColor = System.Drawing.Color.Empty;
            this.AddRightButton.IsPaintImage = false;
            this.AddRightButton.Name = "AddRightButton";
            this.AddRightButton.NormalImage = null;
            this.AddRightButton.Click += new System.EventHandler(this.AddRightButton_Click);
            // 
            // DeleteRightButton
            // 
            resources.ApplyResources(this.DeleteRightButton, "DeleteRightButton");
            this.DeleteRightButton.BackgroundColor = System.Drawing.Color.Empty;
            this.DeleteRightButton.FocusImage = null;
            this.DeleteRightButton.ForegroundColor = System.Drawing.Color.Empty;
            this.DeleteRightButton.IsPaintImage = false;
            this.DeleteRightButton.Name = "DeleteRightButton";
            this.DeleteRightButton.NormalImage = null;
            this.DeleteRightButton.Click += new System.EventHandler(this.DeleteRightButton_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.dataGridViewUserAddedRight);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // dataGridViewUserAddedRight
            // 
            this.dataGridViewUserAddedRight.AllowUserToAddRows = false;
            this.dataGridViewUserAddedRight.AllowUserToDeleteRows = false;
            this.dataGridViewUserAddedRight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewUserAddedRight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            Column_Right_UserID,
            Column_Right_RightID,
            Column_Right_UserName,
            Column_Right_RighClass,
            Column_Right_RightDetail,
            this.Column_Right_Status});
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(34)))), ((int)(((byte)(97)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewUserAddedRight.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewUserAddedRight.IsShowCellmeasure = false;
            this.dataGridViewUserAddedRight.IsShowColumnDisableDoctor = false;
            this.dataGridViewUserAddedRight.IsShowColumnDisableTime = false;
            this.dataGridViewUserAddedRight.IsShowColumnHeader = true;
            this.dataGridViewUserAddedRight.IsShowColumnReason = false;
            this.dataGridViewUserAddedRight.IsShowConsultationStatus = false;
            this.dataGridViewUserAddedRight.IsShowSerialNo = false;
            resources.ApplyResources(this.dataGridViewUserAddedRight, "dataGridViewUserAddedRight");
            this.dataGridViewUserAddedRight.Name = "dataGridViewUserAddedRight";
            this.dataGridViewUserAddedRight.ReadOnly = true;
            this.dataGridViewUserAddedRight.RowHeadersVisible = false;
            this.dataGridViewUserAddedRight.RowStatusPropertyName = null;
            this.dataGridViewUserAddedRight.RowTemplate.Height = 23;
            this.dataGridViewUserAddedRight.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewUserAddedRight.Settings = null;
            // 
            // Column_Right_UserID
            // 
            Column_Right_UserID.DataPropertyName = "USER_ID";
            resources.ApplyResources(Column_Right_UserID, "Column_Right_UserID");
            Column_Right_UserID.Name = "Column_Right_UserID";
            Column_Right_UserID.ReadOnly = true;
            // 
            // Column_Right_RightID
            // 
            Column_Right_RightID.DataPropertyName = "RIGHT_ID";
            resources.ApplyResources(Column_Right_RightID, "Column_Right_RightID");
            Column_Right_RightID.Name = "Column_Right_RightID";
            Column_Right_RightID.ReadOnly = true;
            // 
            // Column_Right_UserName
            // 
            Column_Right_UserName.DataPropertyName = "USER_NAME";
            resources.ApplyResources(Column_Right_UserName, "Column_Right_UserName");
            Column_Right_UserName.Name = "Column_Right_UserName";
            Column_Right_UserName.ReadOnly = true;
            // 
            // Column_Right_RighClass
            // 
            Column_Right_RighClass.DataPropertyName = "CLASS_NAME";
            resources.ApplyResources(Column_Right_RighClass, "Column_Right_RighClass");
            Column_Right_RighClass.Name = "Column_Right_RighClass";
            Column_Right_RighClass.ReadOnly = true;
            // 
            // Column_Right_RightDetail
            // 
            Column_Right_RightDetail.DataPropertyName = "RIGHT_NAME";
            resources.ApplyResources(Column_Right_RightDetail, "Column_Right_RightDetail");
            Column_Right_RightDetail.Name = "Column_Right_RightDetail";
            Column_Right_RightDetail.ReadOnly = true;
            // 
            // Column_Right_Status
            // 
            this.Column_Right_Status.DataPropertyName = "IS_ALLOW";
            this.Column_Right_Status.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.Column_Right_Status, "Column_Right_Status");
            this.Column_Right_Status.Name = "Column_Right_Status";
            this.Column_Right_Status.ReadOnly = true;
            this.Column_Right_Status.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_Right_Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labelUserList);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // labelUserList
            // 
            resources.ApplyResources(this.labelUserList, "labelUserList");
            this.labelUserList.Name = "labelUserList";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.labelUserAddedRight);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // labelUserAddedRight
            // 
            resources.ApplyResources(this.labelUserAddedRight, "labelUserAddedRight");
            this.labelUserAddedRight.Name = "labelUserAddedRight";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.turnPage, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dataGridViewUserList, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // turnPage
            // 
            resources.ApplyResources(this.turnPage, "turnPage");
            this.turnPage.CurPageNumber = 1;
            this.turnPage.DataRecords = 0;
            this.turnPage.Name = "turnPage";
            this.turnPage.TotalPageNumber = 1;
            this.turnPage.PageTurned += new System.EventHandler(this.turnPage_PageTurned);
            // 
            // dataGridViewUserList
            // 
            this.dataGridViewUserList.AllowUserToAddRows = false;
            this.dataGridViewUserList.AllowUserToDeleteRows = false;
            this.dataGridViewUserList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewUserList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            Column_UserList_UserID,
            Column_UserList_UserName,
            Column_UserList_Dept,
            Column_UserList_Status,
            Column_UserList_RegTime});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(34)))), ((int)(((byte)(97)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewUserList.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.dataGridViewUserList, "dataGridViewUserList");
            this.dataGridViewUserList.IsShowCellmeasure = false;
            this.dataGridViewUserList.IsShowColumnDisableDoctor = false;
            this.dataGridViewUserList.IsShowColumnDisableTime = false;
            this.dataGridViewUserList.IsShowColumnHeader = true;
            this.dataGridViewUserList.IsShowColumnReason = false;
            this.dataGridViewUserList.IsShowConsultationStatus = false;
            this.dataGridViewUserList.IsShowSerialNo = false;
            this.dataGridViewUserList.MultiSelect = false;
            this.dataGridViewUserList.Name = "dataGridViewUserList";
            this.dataGridViewUserList.ReadOnly = true;
            this.dataGridViewUserList.RowHeadersVisible = false;
            this.dataGridViewUserList.RowStatusPropertyName = null;
            this.dataGridViewUserList.RowTemplate.Height = 23;
            this.dataGridViewUserList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewUserList.Settings = null;
            this.dataGridViewUserList.SelectionChanged += new System.EventHandler(this.DataGridViewUserList_SelectionChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.AddUserButton);
            this.panel4.Controls.Add(this.ModifyUserButton);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // AddUserButton
            // 
            resources.ApplyResources(this.AddUserButton, "AddUserButton");
            this.AddUserButton.BackgroundColor = System.Drawing.Color.Empty;
            this.AddUserButton.FocusImage = null;
            this.AddUserButton.ForegroundColor = System.Drawing.Color.Empty;
            this.AddUserButton.IsPaintImage = false;
            this.AddUserButton.Name = "AddUserButton";
            this.AddUserButton.NormalImage = null;
            this.AddUserButton.Click += new System.EventHandler(this.AddUserButton_Click);
            // 
            // ModifyUserButton
            // 
            resources.ApplyResources(this.ModifyUserButton, "ModifyUserButton");
            this.ModifyUserButton.BackgroundColor = System.Drawing.Color.Empty;
            this.ModifyUserButton.FocusImage = null;
            this.ModifyUserButton.ForegroundColor = System.Drawing.Color.Empty;
            this.ModifyUserButton.IsPaintImage = false;
            this.ModifyUserButton.Name = "ModifyUserButton";
            this.ModifyUserButton.NormalImage = null;
            this.ModifyUserButton.Click += new System.EventHandler(this.ModifyUserButton_Click);
            // 
            // Column_UserList_UserID
            // 
            Column_UserList_UserID.DataPropertyName = "USER_ID";
            resources.ApplyResources(Column_UserList_UserID, "Column_UserList_UserID");
            Column_UserList_UserID.Name = "Column_UserList_UserID";
            Column_UserList_UserID.ReadOnly = true;
            // 
            // Column_UserList_UserName
            // 
            Column_UserList_UserName.DataPropertyName = "USER_NAME";
            resources.ApplyResources(Column_UserList_UserName, "Column_UserList_UserName");
            Column_UserList_UserName.Name = "Column_UserList_UserName";
            Column_UserList_UserName.ReadOnly = true;
            // 
            // Column_UserList_Dept
            // 
            Column_UserList_Dept.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            Column_UserList_Dept.DataPropertyName = "DEPT_NAME";
            resources.ApplyResources(Column_UserList_Dept, "Column_UserList_Dept");
            Column_UserList_Dept.Name = "Column_UserList_Dept";
            Column_UserList_Dept.ReadOnly = true;
            // 
            // Column_UserList_Status
            // 
            Column_UserList_Status.DataPropertyName = "USER_STATUS";
            resources.ApplyResources(Column_UserList_Status, "Column_UserList_Status");
            Column_UserList_Status.Name = "Column_UserList_Status";
            Column_UserList_Status.ReadOnly = true;
            // 
            // Column_UserList_RegTime
            // 
            Column_UserList_RegTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            Column_UserList_RegTime.DataPropertyName = "CREATE_DATE";
            resources.ApplyResources(Column_UserList_RegTime, "Column_UserList_RegTime");
            Column_UserList_RegTime.Name = "Column_UserList_RegTime";
            Column_UserList_RegTime.ReadOnly = true;
            // 
            // UserSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanelUser);
            resources.ApplyResources(this, "$this");
            this.Name = "UserSetting";
            this.Load += new System.EventHandler(this.UserSetting_Load);
            this.tableLayoutPanelUser.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUserAddedRight)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUserList)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelUser;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBoxUserID;
        private System.Windows.Forms.Label labelUserID;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Panel panel7;
        private IXSANIX.Core.Controls.IXSANIXButton AddRightButton;
        private IXSANIX.Core.Controls.IXSANIXButton DeleteRightButton;
        private System.Windows.Forms.Panel panel6;
        private IXSANIX.Core.Controls.IXSANIXDataGridView dataGridViewUserAddedRight;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelUserList;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label labelUserAddedRight;
        private System.Windows.Forms.Panel panel3;
        private IXSANIX.Core.Controls.IXSANIXDataGridView dataGridViewUserList;
        private System.Windows.Forms.Panel panel4;
        private IXSANIX.Core.Controls.IXSANIXButton AddUserButton;
        private IXSANIX.Core.Controls.IXSANIXButton ModifyUserButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Right_UserID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Right_RightID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Right_UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Right_RighClass;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Right_RightDetail;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column_Right_Status;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private IXSANIX.Core.Controls.TurnPageControl turnPage;
        private IXSANIX.Core.Controls.IXSANIXButton btnSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_UserList_UserID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_UserList_UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_UserList_Dept;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_UserList_Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_UserList_RegTime;
    }
}
