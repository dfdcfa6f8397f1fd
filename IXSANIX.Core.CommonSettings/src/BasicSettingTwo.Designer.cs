namespace IXSANIX.Core.CommonSettings
{
    public partial class BasicSettingTwo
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BasicSettingTwo));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBox3 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.eXAM_ITEM_DICTBindingNavigator = new IXSANIX.Core.Controls.IXSANIXBindingNavigator(this.components);
            this.eXAM_ITEM_DICTBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripButtonRolledBack1 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem3 = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem3 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem3 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem3 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem3 = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem3 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem3 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.eXAM_ITEM_DICTENSDataGridView = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.cURRENCYUNITDICTBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ixsaNixDataSet = new IXSANIX.Core.CommonSettings.IXSANIX326DataSet();
            this.bindingNavigatorMoveNextItem2 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveFirstItem2 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem2 = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorMovePreviousItem2 = new System.Windows.Forms.ToolStripButton();
            this.eXAM_CLASS_DICTBindingNavigator = new IXSANIX.Core.Controls.IXSANIXBindingNavigator(this.components);
            this.eXAM_CLASS_DICTBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStripButtonRolledBack = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorDeleteItem2 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem2 = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorMoveLastItem2 = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.eXAM_CLASS_DICTENSDataGridView = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.serialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.examClassCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.examClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isValid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox2 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.SaveButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ResetButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.cURRENCY_UNIT_DICTTableAdapter = new IXSANIX.Core.CommonSettings.IXSANIX326DataSetTableAdapters.CURRENCY_UNIT_DICTTableAdapter();
            this.examItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.examItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrUnit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eXAM_ITEM_DICTBindingNavigator)).BeginInit();
            this.eXAM_ITEM_DICTBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eXAM_ITEM_DICTBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eXAM_ITEM_DICTENSDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cURRENCYUNITDICTBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ixsaNixDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eXAM_CLASS_DICTBindingNavigator)).BeginInit();
            this.eXAM_CLASS_DICTBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eXAM_CLASS_DICTBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eXAM_CLASS_DICTENSDataGridView)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.groupBox3.Controls.Add(this.eXAM_ITEM_DICTBindingNavigator);
            this.groupBox3.Controls.Add(this.eXAM_ITEM_DICTENSDataGridView);
            this.groupBox3.FontColor = System.Drawing.SystemColors.ControlText;
            this.groupBox3.IsPaintBorder = true;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // eXAM_ITEM_DICTBindingNavigator
            // 
            this.eXAM_ITEM_DICTBindingNavigator.AddNewItem = null;
            this.eXAM_ITEM_DICTBindingNavigator.BindingSource = this.eXAM_ITEM_DICTBindingSource;
            this.eXAM_ITEM_DICTBindingNavigator.CancelItem = this.toolStripButtonRolledBack1;
            this.eXAM_ITEM_DICTBindingNavigator.CountItem = this.bindingNavigatorCountItem3;
            this.eXAM_ITEM_DICTBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem3;
            this.eXAM_ITEM_DICTBindingNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.eXAM_ITEM_DICTBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem3,
            this.bindingNavigatorMovePreviousItem3,
            this.bindingNavigatorSeparator9,
            this.bindingNavigatorPositionItem3,
            this.bindingNavigatorCountItem3,
            this.bindingNavigatorSeparator10,
            this.bindingNavigatorMoveNextItem3,
            this.bindingNavigatorMoveLastItem3,
            this.bindingNavigatorSeparator11,
            this.toolStripButtonRolledBack1,
            this.bindingNavigatorDeleteItem3});
            resources.ApplyResources(this.eXAM_ITEM_DICTBindingNavigator, "eXAM_ITEM_DICTBindingNavigator");
            this.eXAM_ITEM_DICTBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem3;
            this.eXAM_ITEM_DICTBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem3;
            this.eXAM_ITEM_DICTBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem3;
            this.eXAM_ITEM_DICTBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem3;
            this.eXAM_ITEM_DICTBindingNavigator.Name = "eXAM_ITEM_DICTBindingNavigator";
            this.eXAM_ITEM_DICTBindingNavigator.PositionItem = this.bindingNavigatorPositionItem3;
            this.eXAM_ITEM_DICTBindingNavigator.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.eXAM_ITEM_DICTBindingNavigator.RowStatusPropertyName = null;
            // 
            // toolStripButtonRolledBack1
            // 
            this.toolStripButtonRolledBack1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonRolledBack1, "toolStripButtonRolledBack1");
            this.toolStripButtonRolledBack1.Name = "toolStripButtonRolledBack1";
            // 
            // bindingNavigatorCountItem3
            // 
            this.bindingNavigatorCountItem3.Name = "bindingNavigatorCountItem3";
            resources.ApplyResources(this.bindingNavigatorCountItem3, "bindingNavigatorCountItem3");
            // 
            // bindingNavigatorDeleteItem3
            // 
            this.bindingNavigatorDeleteItem3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorDeleteItem3, "bindingNavigatorDeleteItem3");
            this.bindingNavigatorDeleteItem3.Name = "bindingNavigatorDeleteItem3";
            this.bindingNavigatorDeleteItem3.Click += new System.EventHandler(this.bindingNavigatorDeleteItem3_Click);
            // 
            // bindingNavigatorMoveFirstItem3
            // 
            this.bindingNavigatorMoveFirstItem3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveFirstItem3, "bindingNavigatorMoveFirstItem3");
            this.bindingNavigatorMoveFirstItem3.Name = "bindingNavigatorMoveFirstItem3";
            // 
            // bindingNavigatorMovePreviousItem3
            // 
            this.bindingNavigatorMovePreviousItem3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMovePreviousItem3, "bindingNavigatorMovePreviousItem3");
            this.bindingNavigatorMovePreviousItem3.Name = "bindingNavigatorMovePreviousItem3";
            // 
            // bindingNavigatorSeparator9
            // 
            this.bindingNavigatorSeparator9.Name = "bindingNavigatorSeparator9";
            resources.ApplyResources(this.bindingNavigatorSeparator9, "bindingNavigatorSeparator9");
            // 
            // bindingNavigatorPositionItem3
            // 
            resources.ApplyResources(this.bindingNavigatorPositionItem3, "bindingNavigatorPositionItem3");
            this.bindingNavigatorPositionItem3.Name = "bindingNavigatorPositionItem3";
            // 
            // bindingNavigatorSeparator10
            // 
            this.bindingNavigatorSeparator10.Name = "bindingNavigatorSeparator10";
            resources.ApplyResources(this.bindingNavigatorSeparator10, "bindingNavigatorSeparator10");
            // 
            // bindingNavigatorMoveNextItem3
            // 
            this.bindingNavigatorMoveNextItem3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveNextItem3, "bindingNavigatorMoveNextItem3");
            this.bindingNavigatorMoveNextItem3.Name = "bindingNavigatorMoveNextItem3";
            // 
            // bindingNavigatorMoveLastItem3
            // 
            this.bindingNavigatorMoveLastItem3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveLastItem3, "bindingNavigatorMoveLastItem3");
            this.bindingNavigatorMoveLastItem3.Name = "bindingNavigatorMoveLastItem3";
            // 
            // bindingNavigatorSeparator11
            // 
            this.bindingNavigatorSeparator11.Name = "bindingNavigatorSeparator11";
            resources.ApplyResources(this.bindingNavigatorSeparator11, "bindingNavigatorSeparator11");
            // 
            // eXAM_ITEM_DICTENSDataGridView
            // 
            this.eXAM_ITEM_DICTENSDataGridView.AllowUserToAddRows = false;
            this.eXAM_ITEM_DICTENSDataGridView.AllowUserToDeleteRows = false;
            this.eXAM_ITEM_DICTENSDataGridView.AllowUserToOrderColumns = true;
            this.eXAM_ITEM_DICTENSDataGridView.AutoGenerateColumns = false;
            this.eXAM_ITEM_DICTENSDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.eXAM_ITEM_DICTENSDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.examItemCode,
            this.examItemName,
            this.fee,
            this.CurrUnit});
            this.eXAM_ITEM_DICTENSDataGridView.DataSource = this.eXAM_ITEM_DICTBindingSource;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(34)))), ((int)(((byte)(97)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.eXAM_ITEM_DICTENSDataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.eXAM_ITEM_DICTENSDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.eXAM_ITEM_DICTENSDataGridView.IsShowCellmeasure = false;
            this.eXAM_ITEM_DICTENSDataGridView.IsShowColumnDisableDoctor = false;
            this.eXAM_ITEM_DICTENSDataGridView.IsShowColumnDisableTime = false;
            this.eXAM_ITEM_DICTENSDataGridView.IsShowColumnHeader = true;
            this.eXAM_ITEM_DICTENSDataGridView.IsShowColumnReason = false;
            this.eXAM_ITEM_DICTENSDataGridView.IsShowConsultationStatus = false;
            this.eXAM_ITEM_DICTENSDataGridView.IsShowSerialNo = false;
            resources.ApplyResources(this.eXAM_ITEM_DICTENSDataGridView, "eXAM_ITEM_DICTENSDataGridView");
            this.eXAM_ITEM_DICTENSDataGridView.Name = "eXAM_ITEM_DICTENSDataGridView";
            this.eXAM_ITEM_DICTENSDataGridView.RowHeadersVisible = false;
            this.eXAM_ITEM_DICTENSDataGridView.RowStatusPropertyName = null;
            this.eXAM_ITEM_DICTENSDataGridView.RowTemplate.Height = 23;
            this.eXAM_ITEM_DICTENSDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.eXAM_ITEM_DICTENSDataGridView.Settings = (System.Configuration.ApplicationSettingsBase)null;
            this.eXAM_ITEM_DICTENSDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.eXAM_ITEM_DICTENSDataGridView_CellEndEdit);
            this.eXAM_ITEM_DICTENSDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.eXAM_ITEM_DICTENSDataGridView_CellValidating);
            this.eXAM_ITEM_DICTENSDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView_DataError);
            this.eXAM_ITEM_DICTENSDataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.eXAM_ITEM_DICTENSDataGridView_EditingControlShowing);
            // 
            // cURRENCYUNITDICTBindingSource
            // 
            this.cURRENCYUNITDICTBindingSource.DataMember = "CURRENCY_UNIT_DICT";
            this.cURRENCYUNITDICTBindingSource.DataSource = this.ixsaNixDataSet;
            // 
            // ixsaNixDataSet
            // 
            this.ixsaNixDataSet.DataSetName = "IXSANIXDataSet";
            this.ixsaNixDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bindingNavigatorMoveNextItem2
            // 
            this.bindingNavigatorMoveNextItem2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveNextItem2, "bindingNavigatorMoveNextItem2");
            this.bindingNavigatorMoveNextItem2.Name = "bindingNavigatorMoveNextItem2";
            // 
            // bindingNavigatorSeparator7
            // 
            this.bindingNavigatorSeparator7.Name = "bindingNavigatorSeparator7";
            resources.ApplyResources(this.bindingNavigatorSeparator7, "bindingNavigatorSeparator7");
            // 
            // bindingNavigatorMoveFirstItem2
            // 
            this.bindingNavigatorMoveFirstItem2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveFirstItem2, "bindingNavigatorMoveFirstItem2");
            this.bindingNavigatorMoveFirstItem2.Name = "bindingNavigatorMoveFirstItem2";
            // 
            // bindingNavigatorCountItem2
            // 
            this.bindingNavigatorCountItem2.Name = "bindingNavigatorCountItem2";
            resources.ApplyResources(this.bindingNavigatorCountItem2, "bindingNavigatorCountItem2");
            // 
            // bindingNavigatorMovePreviousItem2
            // 
            this.bindingNavigatorMovePreviousItem2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMovePreviousItem2, "bindingNavigatorMovePreviousItem2");
            this.bindingNavigatorMovePreviousItem2.Name = "bindingNavigatorMovePreviousItem2";
            // 
            // eXAM_CLASS_DICTBindingNavigator
            // 
            this.eXAM_CLASS_DICTBindingNavigator.AddNewItem = null;
            this.eXAM_CLASS_DICTBindingNavigator.BindingSource = this.eXAM_CLASS_DICTBindingSource;
            this.eXAM_CLASS_DICTBindingNavigator.CancelItem = this.toolStripButtonRolledBack;
            this.eXAM_CLASS_DICTBindingNavigator.CountItem = this.bindingNavigatorCountItem2;
            this.eXAM_CLASS_DICTBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem2;
            this.eXAM_CLASS_DICTBindingNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.eXAM_CLASS_DICTBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem2,
            this.bindingNavigatorMovePreviousItem2,
            this.bindingNavigatorSeparator6,
            this.bindingNavigatorPositionItem2,
            this.bindingNavigatorCountItem2,
            this.bindingNavigatorSeparator7,
            this.bindingNavigatorMoveNextItem2,
            this.bindingNavigatorMoveLastItem2,
            this.bindingNavigatorSeparator8,
            this.toolStripButtonRolledBack,
            this.bindingNavigatorDeleteItem2});
            resources.ApplyResources(this.eXAM_CLASS_DICTBindingNavigator, "eXAM_CLASS_DICTBindingNavigator");
            this.eXAM_CLASS_DICTBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem2;
            this.eXAM_CLASS_DICTBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem2;
            this.eXAM_CLASS_DICTBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem2;
            this.eXAM_CLASS_DICTBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem2;
            this.eXAM_CLASS_DICTBindingNavigator.Name = "eXAM_CLASS_DICTBindingNavigator";
            this.eXAM_CLASS_DICTBindingNavigator.PositionItem = this.bindingNavigatorPositionItem2;
            this.eXAM_CLASS_DICTBindingNavigator.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.eXAM_CLASS_DICTBindingNavigator.RowStatusPropertyName = null;
            // 
            // toolStripButtonRolledBack
            // 
            this.toolStripButtonRolledBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButtonRolledBack, "toolStripButtonRolledBack");
            this.toolStripButtonRolledBack.Name = "toolStripButtonRolledBack";
            // 
            // bindingNavigatorDeleteItem2
            // 
            this.bindingNavigatorDeleteItem2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorDeleteItem2, "bindingNavigatorDeleteItem2");
            this.bindingNavigatorDeleteItem2.Name = "bindingNavigatorDeleteItem2";
            this.bindingNavigatorDeleteItem2.Click += new System.EventHandler(this.bindingNavigatorDeleteItem2_Click);
            // 
            // bindingNavigatorSeparator6
            // 
            this.bindingNavigatorSeparator6.Name = "bindingNavigatorSeparator6";
            resources.ApplyResources(this.bindingNavigatorSeparator6, "bindingNavigatorSeparator6");
            // 
            // bindingNavigatorPositionItem2
            // 
            resources.ApplyResources(this.bindingNavigatorPositionItem2, "bindingNavigatorPositionItem2");
            this.bindingNavigatorPositionItem2.Name = "bindingNavigatorPositionItem2";
            // 
            // bindingNavigatorMoveLastItem2
            // 
            this.bindingNavigatorMoveLastItem2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveLastItem2, "bindingNavigatorMoveLastItem2");
            this.bindingNavigatorMoveLastItem2.Name = "bindingNavigatorMoveLastItem2";
            // 
            // bindingNavigatorSeparator8
            // 
            this.bindingNavigatorSeparator8.Name = "bindingNavigatorSeparator8";
            resources.ApplyResources(this.bindingNavigatorSeparator8, "bindingNavigatorSeparator8");
            // 
            // eXAM_CLASS_DICTENSDataGridView
            // 
            this.eXAM_CLASS_DICTENSDataGridView.AllowUserToAddRows = false;
            this.eXAM_CLASS_DICTENSDataGridView.AllowUserToDeleteRows = false;
            this.eXAM_CLASS_DICTENSDataGridView.AllowUserToOrderColumns = true;
            this.eXAM_CLASS_DICTENSDataGridView.AutoGenerateColumns = false;
            this.eXAM_CLASS_DICTENSDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.eXAM_CLASS_DICTENSDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.serialNo,
            this.examClassCode,
            this.examClassName,
            this.isValid});
            this.eXAM_CLASS_DICTENSDataGridView.DataSource = this.eXAM_CLASS_DICTBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(34)))), ((int)(((byte)(97)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.eXAM_CLASS_DICTENSDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.eXAM_CLASS_DICTENSDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.eXAM_CLASS_DICTENSDataGridView.IsShowCellmeasure = false;
            this.eXAM_CLASS_DICTENSDataGridView.IsShowColumnDisableDoctor = false;
            this.eXAM_CLASS_DICTENSDataGridView.IsShowColumnDisableTime = false;
            this.eXAM_CLASS_DICTENSDataGridView.IsShowColumnHeader = true;
            this.eXAM_CLASS_DICTENSDataGridView.IsShowColumnReason = false;
            this.eXAM_CLASS_DICTENSDataGridView.IsShowConsultationStatus = false;
            this.eXAM_CLASS_DICTENSDataGridView.IsShowSerialNo = false;
            resources.ApplyResources(this.eXAM_CLASS_DICTENSDataGridView, "eXAM_CLASS_DICTENSDataGridView");
            this.eXAM_CLASS_DICTENSDataGridView.Name = "eXAM_CLASS_DICTENSDataGridView";
            this.eXAM_CLASS_DICTENSDataGridView.RowHeadersVisible = false;
            this.eXAM_CLASS_DICTENSDataGridView.RowStatusPropertyName = null;
            this.eXAM_CLASS_DICTENSDataGridView.RowTemplate.Height = 23;
            this.eXAM_CLASS_DICTENSDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.eXAM_CLASS_DICTENSDataGridView.Settings = (System.Configuration.ApplicationSettingsBase)null;
            this.eXAM_CLASS_DICTENSDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.eXAM_CLASS_DICTENSDataGridView_CellEndEdit);
            this.eXAM_CLASS_DICTENSDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.eXAM_CLASS_DICTENSDataGridView_CellValidating);
            this.eXAM_CLASS_DICTENSDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView_DataError);
            // 
            // serialNo
            // 
            this.serialNo.DataPropertyName = "serial_no";
            resources.ApplyResources(this.serialNo, "serialNo");
            this.serialNo.Name = "serialNo";
            this.serialNo.ReadOnly = true;
            // 
            // examClassCode
            // 
            this.examClassCode.DataPropertyName = "exam_class_code";
            resources.ApplyResources(this.examClassCode, "examClassCode");
            this.examClassCode.Name = "examClassCode";
            this.examClassCode.ReadOnly = true;
            // 
            // examClassName
            // 
            this.examClassName.DataPropertyName = "exam_class_name";
            resources.ApplyResources(this.examClassName, "examClassName");
            this.examClassName.Name = "examClassName";
            this.examClassName.ReadOnly = true;
            // 
            // isValid
            // 
            this.isValid.DataPropertyName = "is_valid";
            resources.ApplyResources(this.isValid, "isValid");
            this.isValid.Name = "isValid";
            // 
            // groupBox2
            // 
            this.groupBox2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.groupBox2.Controls.Add(this.eXAM_CLASS_DICTBindingNavigator);
            this.groupBox2.Controls.Add(this.eXAM_CLASS_DICTENSDataGridView);
            this.groupBox2.FontColor = System.Drawing.SystemColors.ControlText;
            this.groupBox2.IsPaintBorder = true;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // SaveButton
            // 
            this.SaveButton.BackgroundColor = System.Drawing.Color.Empty;
            this.SaveButton.FocusImage = ((System.Drawing.Bitmap)(null));
            this.SaveButton.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.SaveButton, "SaveButton");
            this.SaveButton.IsPaintImage = false;
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.NormalImage = ((System.Drawing.Bitmap)(null));
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // ResetButton
            // 
            this.ResetButton.BackgroundColor = System.Drawing.Color.Empty;
            this.ResetButton.FocusImage = ((System.Drawing.Bitmap)(null));
            this.ResetButton.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ResetButton, "ResetButton");
            this.ResetButton.IsPaintImage = false;
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.NormalImage = ((System.Drawing.Bitmap)(null));
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // cURRENCY_UNIT_DICTTableAdapter
            // 
            this.cURRENCY_UNIT_DICTTableAdapter.ClearBeforeFill = true;
            // 
            // examItemCode
            // 
            this.examItemCode.DataPropertyName = "exam_item_code";
            resources.ApplyResources(this.examItemCode, "examItemCode");
            this.examItemCode.Name = "examItemCode";
            this.examItemCode.ReadOnly = true;
            // 
            // examItemName
            // 
            this.examItemName.DataPropertyName = "exam_item_name";
            resources.ApplyResources(this.examItemName, "examItemName");
            this.examItemName.Name = "examItemName";
            this.examItemName.ReadOnly = true;
            // 
            // fee
            // 
            this.fee.DataPropertyName = "EXAM_ITEM_FEE";
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = "0";
            this.fee.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.fee, "fee");
            this.fee.Name = "fee";
            // 
            // CurrUnit
            // 
            this.CurrUnit.DataPropertyName = "CURRENCY_UNIT";
            this.CurrUnit.DataSource = this.cURRENCYUNITDICTBindingSource;
            this.CurrUnit.DisplayMember = "CURRENCY_UNIT_NAME";
            resources.ApplyResources(this.CurrUnit, "CurrUnit");
            this.CurrUnit.Name = "CurrUnit";
            this.CurrUnit.ValueMember = "UNIT_CODE";
            // 
            // BasicSettingTwo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.ResetButton);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            resources.ApplyResources(this, "$this");
            this.Name = "BasicSettingTwo";
            this.Load += new System.EventHandler(this.BasicSettingTwo_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eXAM_ITEM_DICTBindingNavigator)).EndInit();
            this.eXAM_ITEM_DICTBindingNavigator.ResumeLayout(false);
            this.eXAM_ITEM_DICTBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eXAM_ITEM_DICTBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eXAM_ITEM_DICTENSDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cURRENCYUNITDICTBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ixsaNixDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eXAM_CLASS_DICTBindingNavigator)).EndInit();
            this.eXAM_CLASS_DICTBindingNavigator.ResumeLayout(false);
            this.eXAM_CLASS_DICTBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eXAM_CLASS_DICTBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eXAM_CLASS_DICTENSDataGridView)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.IXSANIXGroupBox groupBox3;
        private Controls.IXSANIXBindingNavigator eXAM_ITEM_DICTBindingNavigator;
        private System.Windows.Forms.BindingSource eXAM_ITEM_DICTBindingSource;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem3;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem3;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem3;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem3;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator9;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem3;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator10;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem3;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem3;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator11;
        private Core.Controls.IXSANIXDataGridView eXAM_ITEM_DICTENSDataGridView;
        private System.Windows.Forms.BindingSource eXAM_CLASS_DICTBindingSource;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem2;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator7;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem2;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem2;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem2;
        private Controls.IXSANIXBindingNavigator eXAM_CLASS_DICTBindingNavigator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem2;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator6;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem2;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem2;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator8;
        private Core.Controls.IXSANIXDataGridView eXAM_CLASS_DICTENSDataGridView;
        private Controls.IXSANIXGroupBox groupBox2;
        private Controls.IXSANIXButton SaveButton;
        private Controls.IXSANIXButton ResetButton;
        private System.Windows.Forms.ToolStripButton toolStripButtonRolledBack1;
        private System.Windows.Forms.ToolStripButton toolStripButtonRolledBack;
        private System.Windows.Forms.BindingSource cURRENCYUNITDICTBindingSource;
        private IXSANIX326DataSet ixsaNixDataSet;
        private CommonSettings.IXSANIX326DataSetTableAdapters.CURRENCY_UNIT_DICTTableAdapter cURRENCY_UNIT_DICTTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn serialNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn examClassCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn examClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn isValid;
        private System.Windows.Forms.DataGridViewTextBoxColumn examItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn examItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn fee;
        private System.Windows.Forms.DataGridViewComboBoxColumn CurrUnit;
        private System.Windows.Forms.DataGridViewComboBoxEditingControl dataGridViewComboBox;
    }
}
