namespace IXSANIX.Core.CommonSettings
{
    partial class ReqDeptSetting    {        /// <summary>        /// Required designer variable.        /// </summary>
        private System.ComponentModel.IContainer components;
        private IXSANIX.Core.Controls.IXSANIXGroupBox groupBox1;
        private IXSANIX.Core.Controls.IXSANIXBindingNavigator dEPT_DICTBindingNavigator;
        private System.Windows.Forms.BindingSource dEPT_DICTBindingSource;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private IXSANIX.Core.Controls.IXSANIXDataGridView dEPT_DICTENSDataGridView;
        private IXSANIX.Core.Controls.IXSANIXButton SaveButton;
        private IXSANIX.Core.Controls.IXSANIXButton ResetButton;
        private System.Windows.Forms.ToolStripButton toolStripButtonRolledBack1;
        private IXSANIX.Core.Controls.IXSANIXButton RenewButton;
        private System.ComponentModel.BackgroundWorker bgWorkerrRenewStatus;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEPT_CODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReqDeptSetting));
            this.dEPT_DICTBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bgWorkerrRenewStatus = new System.ComponentModel.BackgroundWorker();
            this.groupBox1 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dEPT_DICTENSDataGridView = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEPT_CODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dEPT_DICTBindingNavigator = new IXSANIX.Core.Controls.IXSANIXBindingNavigator(this.components);
            this.toolStripButtonRolledBack1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.SaveButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.RenewButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ResetButton = new IXSANIX.Core.Controls.IXSANIXButton();
            ((System.ComponentModel.ISupportInitialize)(this.dEPT_DICTBindingSource)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dEPT_DICTENSDataGridView)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dEPT_DICTBindingNavigator)).BeginInit();
            this.dEPT_DICTBindingNavigator.SuspendLayout();
            this.SuspendLayout();
            // 
            // dEPT_DICTBindingSource
            // 
            this.dEPT_DICTBindingSource.DataMember = "DEPT_DICT";
            // 
            // bgWorkerrRenewStatus
            // 
            this.bgWorkerrRenewStatus.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BgWorkerrRenewStatus_DoWork);
            this.bgWorkerrRenewStatus.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BgWorkerrRenewStatus_RunWorkerCompleted);
            // 
            // groupBox1
            // 
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.FontColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.IsPaintBorder = true;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dEPT_DICTENSDataGridView);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // dEPT_DICTENSDataGridView
            // 
            this.dEPT_DICTENSDataGridView.AllowUserToAddRows = false;
            this.dEPT_DICTENSDataGridView.AutoGenerateColumns = false;
            this.dEPT_DICTENSDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dEPT_DICTENSDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column2,
            this.DEPT_CODE,
            this.Column4});
            this.dEPT_DICTENSDataGridView.DataSource = this.dEPT_DICTBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(34)))), ((int)(((byte)(97)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dEPT_DICTENSDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dEPT_DICTENSDataGridView, "dEPT_DICTENSDataGridView");
            this.dEPT_DICTENSDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dEPT_DICTENSDataGridView.IsShowCellmeasure = false;
            this.dEPT_DICTENSDataGridView.IsShowColumnDisableDoctor = false;
            this.dEPT_DICTENSDataGridView.IsShowColumnDisableTime = false;
            this.dEPT_DICTENSDataGridView.IsShowColumnHeader = true;
            this.dEPT_DICTENSDataGridView.IsShowColumnReason = false;
            this.dEPT_DICTENSDataGridView.IsShowConsultationStatus = false;
            this.dEPT_DICTENSDataGridView.IsShowSerialNo = false;
            this.dEPT_DICTENSDataGridView.Name = "dEPT_DICTENSDataGridView";
            this.dEPT_DICTENSDataGridView.RowHeadersVisible = false;
            this.dEPT_DICTENSDataGridView.RowStatusPropertyName = null;
            this.dEPT_DICTENSDataGridView.RowTemplate.Height = 23;
            this.dEPT_DICTENSDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dEPT_DICTENSDataGridView.Settings = null;
            this.dEPT_DICTENSDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dEPT_DICTENSDataGridView_CellValidating);
            this.dEPT_DICTENSDataGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dEPT_DICTENSDataGridView_DefaultValuesNeeded);
            this.dEPT_DICTENSDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView_DataError);
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column2.DataPropertyName = "serial_no";
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // DEPT_CODE
            // 
            this.DEPT_CODE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.DEPT_CODE.DataPropertyName = "dept_code";
            resources.ApplyResources(this.DEPT_CODE, "DEPT_CODE");
            this.DEPT_CODE.Name = "DEPT_CODE";
            this.DEPT_CODE.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.DataPropertyName = "dept_name";
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dEPT_DICTBindingNavigator);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // dEPT_DICTBindingNavigator
            // 
            this.dEPT_DICTBindingNavigator.AddNewItem = null;
            this.dEPT_DICTBindingNavigator.BindingSource = this.dEPT_DICTBindingSource;
            this.dEPT_DICTBindingNavigator.CancelItem = this.toolStripButtonRolledBack1;
            this.dEPT_DICTBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.dEPT_DICTBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.dEPT_DICTBindingNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.dEPT_DICTBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.toolStripButton1,
            this.toolStripButtonRolledBack1,
            this.bindingNavigatorDeleteItem});
            resources.ApplyResources(this.dEPT_DICTBindingNavigator, "dEPT_DICTBindingNavigator");
            this.dEPT_DICTBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.dEPT_DICTBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.dEPT_DICTBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.dEPT_DICTBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.dEPT_DICTBindingNavigator.Name = "dEPT_DICTBindingNavigator";
            this.dEPT_DICTBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.dEPT_DICTBindingNavigator.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.dEPT_DICTBindingNavigator.RowStatusPropertyName = null;
            // 
            // toolStripButtonRolledBack1
            // 
            this.toolStripButtonRolledBack1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonRolledBack1, "toolStripButtonRolledBack1");
            this.toolStripButtonRolledBack1.Name = "toolStripButtonRolledBack1";
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            resources.ApplyResources(this.bindingNavigatorCountItem, "bindingNavigatorCountItem");
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorDeleteItem, "bindingNavigatorDeleteItem");
            this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
            this.bindingNavigatorDeleteItem.Click += new System.EventHandler(this.bindingNavigatorDeleteItem_Click);
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem");
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem");
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            resources.ApplyResources(this.bindingNavigatorSeparator, "bindingNavigatorSeparator");
            // 
            // bindingNavigatorPositionItem
            // 
            resources.ApplyResources(this.bindingNavigatorPositionItem, "bindingNavigatorPositionItem");
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            resources.ApplyResources(this.bindingNavigatorSeparator1, "bindingNavigatorSeparator1");
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveNextItem, "bindingNavigatorMoveNextItem");
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveLastItem, "bindingNavigatorMoveLastItem");
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            resources.ApplyResources(this.bindingNavigatorSeparator2, "bindingNavigatorSeparator2");
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.btnDeptAdd_Click);
            // 
            // SaveButton
            // 
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.BackgroundColor = System.Drawing.Color.Empty;
            this.SaveButton.FocusImage = null;
            this.SaveButton.ForegroundColor = System.Drawing.Color.Empty;
            this.SaveButton.IsPaintImage = false;
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.NormalImage = null;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // RenewButton
            // 
            resources.ApplyResources(this.RenewButton, "RenewButton");
            this.RenewButton.BackgroundColor = System.Drawing.Color.Empty;
            this.RenewButton.FocusImage = null;
            this.RenewButton.ForegroundColor = System.Drawing.Color.Empty;
            this.RenewButton.IsPaintImage = false;
            this.RenewButton.Name = "RenewButton";
            this.RenewButton.NormalImage = null;
            // 
            // ResetButton
            // 
            resources.ApplyResources(this.ResetButton, "ResetButton");
            this.ResetButton.BackgroundColor = System.Drawing.Color.Empty;
            this.ResetButton.FocusImage = null;
            this.ResetButton.ForegroundColor = System.Drawing.Color.Empty;
            this.ResetButton.IsPaintImage = false;
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.NormalImage = null;
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // ReqDeptSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.RenewButton);
            this.Controls.Add(this.ResetButton);
            resources.ApplyResources(this, "$this");
            this.Name = "ReqDeptSetting";
            this.Load += new System.EventHandler(this.ReqDeptSetting_Load);
            this.Resize += new System.EventHandler(this.ReqDeptSetting_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dEPT_DICTBindingSource)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dEPT_DICTENSDataGridView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dEPT_DICTBindingNavigator)).EndInit();
            this.dEPT_DICTBindingNavigator.ResumeLayout(false);
            this.dEPT_DICTBindingNavigator.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
