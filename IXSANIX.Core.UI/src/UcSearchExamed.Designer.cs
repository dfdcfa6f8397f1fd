namespace IXSANIX.Core.UI
{
    partial class UcSearchExamed
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSearchExamed));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.SerchMoreButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.SearchButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.pnlleft = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tvFile = new IXSANIX.Core.Controls.IXSANIXTreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBoxReqDept = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pictureBoxExamDept = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBoxBase = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelBase = new System.Windows.Forms.Panel();
            this.cboExamDoctor = new System.Windows.Forms.ComboBox();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.dateSelectorExam = new IXSANIX.Core.Controls.DateSelector();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.lblExportStatus = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxSex = new System.Windows.Forms.ComboBox();
            this.cmbCondition = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBoxExamClass = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlFile = new System.Windows.Forms.Panel();
            this.picFile = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.treeviewExamClass = new IXSANIX.Core.Controls.IXSANIXCheckTreeView();
            this.checkedListBoxExamDept = new IXSANIX.Core.Controls.IXSANIXCheckListBox();
            this.checkedListBoxReqDept = new IXSANIX.Core.Controls.IXSANIXCheckListBox();
            this.DataGridViewList = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.cellholter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EXAM_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_APPOINT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_PATIENT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_SEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_AGE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_SOURCE_NAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VISIT_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SICKBED_NOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_REQ_DEPT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DIAG_RESULTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEVERITYColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REPORTER = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REPORT_DATE_TIMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EXAM_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RESULT_STATUSColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRINT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UPLOAD_STATUSColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EXPORT_STATUSColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellDownData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellChangeStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_EXAM_CLASS_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_EXAM_ITEM_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_FEE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DOCTOR_ADVICE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DEPT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TECHNICIAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEVICE_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_REQ_PHYSICIAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRIORITY_NAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.celldeleteReason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.celldeleteTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.celldeleteDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellmeasure2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellCustom1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellCustom2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellexamclasscode1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellResultStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellHide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellexamDeptId2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellExamItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ClearButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.PrintButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ImportButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.Exportbutton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.DeleteButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ModifyButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.UnExamButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label_total = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.TurnPagePanel1 = new IXSANIX.Core.Controls.TurnPageControl();
            this.contextMenuStrip_Right = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_BatchDiagnose = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Assign = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Compare = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemConsultation = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsPriority = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsOperator = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsCollection = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmFileDeliveryToECG = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsrecordmerge = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsholter = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.picMove = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ListRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.panelLeft.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlleft.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxReqDept)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExamDept)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBase)).BeginInit();
            this.panelBase.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExamClass)).BeginInit();
            this.pnlFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewList)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.contextMenuStrip_Right.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Controls.Add(this.tableLayoutPanel8);
            this.panelLeft.Name = "panelLeft";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel7, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.SerchMoreButton, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.SearchButton, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // SerchMoreButton
            // 
            resources.ApplyResources(this.SerchMoreButton, "SerchMoreButton");
            this.SerchMoreButton.BackgroundColor = System.Drawing.Color.Empty;
            this.SerchMoreButton.FocusImage = null;
            this.SerchMoreButton.ForegroundColor = System.Drawing.Color.Empty;
            this.SerchMoreButton.IsPaintImage = false;
            this.SerchMoreButton.Name = "SerchMoreButton";
            this.SerchMoreButton.NormalImage = null;
            this.SerchMoreButton.Click += new System.EventHandler(this.SerchMoreButton_Click);
            // 
            // SearchButton
            // 
            resources.ApplyResources(this.SearchButton, "SearchButton");
            this.SearchButton.BackgroundColor = System.Drawing.Color.Empty;
            this.SearchButton.FocusImage = null;
            this.SearchButton.ForegroundColor = System.Drawing.Color.Empty;
            this.SearchButton.IsPaintImage = false;
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.NormalImage = null;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pnlleft);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            // 
            // pnlleft
            // 
            resources.ApplyResources(this.pnlleft, "pnlleft");
            this.pnlleft.Controls.Add(this.tableLayoutPanel4);
            this.pnlleft.Name = "pnlleft";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.tvFile, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.panel1, 0, 8);
            this.tableLayoutPanel4.Controls.Add(this.panel7, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.panelBase, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.panel5, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.pnlFile, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.treeviewExamClass, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.checkedListBoxExamDept, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.checkedListBoxReqDept, 0, 9);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tvFile
            // 
            this.tvFile.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            resources.ApplyResources(this.tvFile, "tvFile");
            this.tvFile.Name = "tvFile";
            this.tvFile.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFile_AfterSelect);
            this.tvFile.Click += new System.EventHandler(this.tvFile_Click);
            this.tvFile.Leave += new System.EventHandler(this.tvFile_Leave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.pictureBoxReqDept);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Name = "panel1";
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // pictureBoxReqDept
            // 
            this.pictureBoxReqDept.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxReqDept.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.down;
            resources.ApplyResources(this.pictureBoxReqDept, "pictureBoxReqDept");
            this.pictureBoxReqDept.Name = "pictureBoxReqDept";
            this.pictureBoxReqDept.TabStop = false;
            this.pictureBoxReqDept.Click += new System.EventHandler(this.pictureBoxReqDept_Click);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Controls.Add(this.pictureBoxExamDept);
            this.panel7.Controls.Add(this.label5);
            this.panel7.Name = "panel7";
            this.panel7.Click += new System.EventHandler(this.panel7_Click);
            // 
            // pictureBoxExamDept
            // 
            this.pictureBoxExamDept.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxExamDept.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.down;
            resources.ApplyResources(this.pictureBoxExamDept, "pictureBoxExamDept");
            this.pictureBoxExamDept.Name = "pictureBoxExamDept";
            this.pictureBoxExamDept.TabStop = false;
            this.pictureBoxExamDept.Click += new System.EventHandler(this.pictureBoxDept_Click);
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.pictureBoxBase);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Name = "panel4";
            this.panel4.Click += new System.EventHandler(this.panel4_Click);
            // 
            // pictureBoxBase
            // 
            this.pictureBoxBase.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBase.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.up;
            resources.ApplyResources(this.pictureBoxBase, "pictureBoxBase");
            this.pictureBoxBase.Name = "pictureBoxBase";
            this.pictureBoxBase.TabStop = false;
            this.pictureBoxBase.Click += new System.EventHandler(this.pictureBoxBase_Click);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panelBase
            // 
            this.panelBase.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.panelBase.Controls.Add(this.cboExamDoctor);
            this.panelBase.Controls.Add(this.textBoxValue);
            this.panelBase.Controls.Add(this.label7);
            this.panelBase.Controls.Add(this.dateSelectorExam);
            this.panelBase.Controls.Add(this.cmbStatus);
            this.panelBase.Controls.Add(this.lblExportStatus);
            this.panelBase.Controls.Add(this.label6);
            this.panelBase.Controls.Add(this.comboBoxSex);
            this.panelBase.Controls.Add(this.cmbCondition);
            resources.ApplyResources(this.panelBase, "panelBase");
            this.panelBase.Name = "panelBase";
            // 
            // cboExamDoctor
            // 
            this.cboExamDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExamDoctor.FormattingEnabled = true;
            resources.ApplyResources(this.cboExamDoctor, "cboExamDoctor");
            this.cboExamDoctor.Name = "cboExamDoctor";
            // 
            // textBoxValue
            // 
            this.textBoxValue.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxValue, "textBoxValue");
            this.textBoxValue.Name = "textBoxValue";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // dateSelectorExam
            // 
            this.dateSelectorExam.CurrentItem = "指定";
            this.dateSelectorExam.CustomFormate = null;
            this.dateSelectorExam.DefaultButtonTitle = "指定";
            resources.ApplyResources(this.dateSelectorExam, "dateSelectorExam");
            this.dateSelectorExam.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dateSelectorExam.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateSelectorExam.Name = "dateSelectorExam";
            this.dateSelectorExam.Title = "检查时间";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            resources.ApplyResources(this.cmbStatus, "cmbStatus");
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.SelectedIndexChanged += new System.EventHandler(this.cmbStatus_SelectedIndexChanged);
            // 
            // lblExportStatus
            // 
            resources.ApplyResources(this.lblExportStatus, "lblExportStatus");
            this.lblExportStatus.Name = "lblExportStatus";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboBoxSex
            // 
            this.comboBoxSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSex.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSex, "comboBoxSex");
            this.comboBoxSex.Name = "comboBoxSex";
            // 
            // cmbCondition
            // 
            this.cmbCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCondition.DropDownWidth = 180;
            this.cmbCondition.FormattingEnabled = true;
            resources.ApplyResources(this.cmbCondition, "cmbCondition");
            this.cmbCondition.Name = "cmbCondition";
            this.cmbCondition.SelectedIndexChanged += new System.EventHandler(this.cmbCondition_SelectedIndexChanged);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.pictureBoxExamClass);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Name = "panel5";
            this.panel5.Click += new System.EventHandler(this.panel5_Click);
            // 
            // pictureBoxExamClass
            // 
            this.pictureBoxExamClass.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxExamClass.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.down;
            resources.ApplyResources(this.pictureBoxExamClass, "pictureBoxExamClass");
            this.pictureBoxExamClass.Name = "pictureBoxExamClass";
            this.pictureBoxExamClass.TabStop = false;
            this.pictureBoxExamClass.Click += new System.EventHandler(this.pictureBoxExamClass_Click);
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pnlFile
            // 
            this.pnlFile.BackColor = System.Drawing.Color.Transparent;
            this.pnlFile.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.pnlFile, "pnlFile");
            this.pnlFile.Controls.Add(this.picFile);
            this.pnlFile.Controls.Add(this.label4);
            this.pnlFile.Name = "pnlFile";
            this.pnlFile.Click += new System.EventHandler(this.pnlFile_Click);
            // 
            // picFile
            // 
            this.picFile.BackColor = System.Drawing.Color.Transparent;
            this.picFile.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.down;
            resources.ApplyResources(this.picFile, "picFile");
            this.picFile.Name = "picFile";
            this.picFile.TabStop = false;
            this.picFile.Click += new System.EventHandler(this.picFile_Click);
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // treeviewExamClass
            // 
            this.treeviewExamClass.CheckBoxes = true;
            this.treeviewExamClass.CheckItemIndex = ((System.Collections.ArrayList)(resources.GetObject("treeviewExamClass.CheckItemIndex")));
            resources.ApplyResources(this.treeviewExamClass, "treeviewExamClass");
            this.treeviewExamClass.Name = "treeviewExamClass";
            // 
            // checkedListBoxExamDept
            // 
            this.checkedListBoxExamDept.CheckItemsIndex = ((System.Collections.ArrayList)(resources.GetObject("checkedListBoxExamDept.CheckItemsIndex")));
            this.checkedListBoxExamDept.CheckOnClick = true;
            this.checkedListBoxExamDept.FormattingEnabled = true;
            resources.ApplyResources(this.checkedListBoxExamDept, "checkedListBoxExamDept");
            this.checkedListBoxExamDept.Name = "checkedListBoxExamDept";
            // 
            // checkedListBoxReqDept
            // 
            this.checkedListBoxReqDept.CheckItemsIndex = ((System.Collections.ArrayList)(resources.GetObject("checkedListBoxReqDept.CheckItemsIndex")));
            this.checkedListBoxReqDept.CheckOnClick = true;
            this.checkedListBoxReqDept.FormattingEnabled = true;
            resources.ApplyResources(this.checkedListBoxReqDept, "checkedListBoxReqDept");
            this.checkedListBoxReqDept.Name = "checkedListBoxReqDept";
            // 
            // DataGridViewList
            // 
            this.DataGridViewList.AllowUserToAddRows = false;
            this.DataGridViewList.AllowUserToDeleteRows = false;
            this.DataGridViewList.AllowUserToOrderColumns = true;
            this.DataGridViewList.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cellholter,
            this.EXAM_IDColumn,
            this.Col_APPOINT_ID,
            this.PATIENT_IDColumn,
            this.Col_PATIENT_NAME,
            this.Col_SEX,
            this.Col_AGE,
            this.PATIENT_SOURCE_NAMEColumn,
            this.VISIT_IDColumn,
            this.SICKBED_NOColumn,
            this.Col_REQ_DEPT_NAME,
            this.DIAG_RESULTColumn,
            this.SEVERITYColumn,
            this.REPORTER,
            this.REPORT_DATE_TIMEColumn,
            this.EXAM_DATE_TIME,
            this.RESULT_STATUSColumn,
            this.PRINT_NAME,
            this.UPLOAD_STATUSColumn,
            this.EXPORT_STATUSColumn,
            this.cellDownData,
            this.cellChangeStatus,
            this.Col_EXAM_CLASS_NAME,
            this.Col_EXAM_ITEM_NAME,
            this.Col_FEE,
            this.Col_DOCTOR_ADVICE,
            this.Col_DEPT_NAME,
            this.TECHNICIAN,
            this.DEVICE_NAME,
            this.Col_REQ_PHYSICIAN,
            this.PRIORITY_NAMEColumn,
            this.celldeleteReason,
            this.celldeleteTime,
            this.celldeleteDoctor,
            this.cellmeasure2,
            this.cellCustom1,
            this.cellCustom2,
            this.cellexamclasscode1,
            this.cellResultStatus,
            this.cellHide,
            this.cellexamDeptId2,
            this.cellExamItem});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(1, 122, 211);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewList.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.DataGridViewList, "DataGridViewList");
            this.DataGridViewList.IsShowCellmeasure = false;
            this.DataGridViewList.IsShowColumnDisableDoctor = false;
            this.DataGridViewList.IsShowColumnDisableTime = false;
            this.DataGridViewList.IsShowColumnHeader = true;
            this.DataGridViewList.IsShowColumnReason = false;
            this.DataGridViewList.IsShowConsultationStatus = false;
            this.DataGridViewList.IsShowSerialNo = false;
            this.DataGridViewList.Name = "DataGridViewList";
            this.DataGridViewList.ReadOnly = true;
            this.DataGridViewList.RowHeadersVisible = false;
            this.DataGridViewList.RowStatusPropertyName = null;
            this.DataGridViewList.RowTemplate.Height = 23;
            this.DataGridViewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewList.Settings = null;
            this.DataGridViewList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewList_CellClick);
            this.DataGridViewList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewList_CellDoubleClick);
            this.DataGridViewList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewList_ColumnHeaderMouseClick);
            this.DataGridViewList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DataGridViewList_Scroll);
            this.DataGridViewList.SelectionChanged += new System.EventHandler(this.DataGridViewList_SelectionChanged);
            this.DataGridViewList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGridViewList_MouseDown);
            // 
            // cellholter
            // 
            resources.ApplyResources(this.cellholter, "cellholter");
            this.cellholter.Name = "cellholter";
            this.cellholter.ReadOnly = true;
            // 
            // EXAM_IDColumn
            // 
            this.EXAM_IDColumn.DataPropertyName = "EXAM_ID";
            resources.ApplyResources(this.EXAM_IDColumn, "EXAM_IDColumn");
            this.EXAM_IDColumn.Name = "EXAM_IDColumn";
            this.EXAM_IDColumn.ReadOnly = true;
            // 
            // Col_APPOINT_ID
            // 
            this.Col_APPOINT_ID.DataPropertyName = "APPOINT_ID";
            resources.ApplyResources(this.Col_APPOINT_ID, "Col_APPOINT_ID");
            this.Col_APPOINT_ID.Name = "Col_APPOINT_ID";
            this.Col_APPOINT_ID.ReadOnly = true;
            // 
            // PATIENT_IDColumn
            // 
            this.PATIENT_IDColumn.DataPropertyName = "PATIENT_ID";
            resources.ApplyResources(this.PATIENT_IDColumn, "PATIENT_IDColumn");
            this.PATIENT_IDColumn.Name = "PATIENT_IDColumn";
            this.PATIENT_IDColumn.ReadOnly = true;
            // 
            // Col_PATIENT_NAME
            // 
            this.Col_PATIENT_NAME.DataPropertyName = "PATIENT_NAME";
            resources.ApplyResources(this.Col_PATIENT_NAME, "Col_PATIENT_NAME");
            this.Col_PATIENT_NAME.Name = "Col_PATIENT_NAME";
            this.Col_PATIENT_NAME.ReadOnly = true;
            // 
            // Col_SEX
            // 
            this.Col_SEX.DataPropertyName = "sex_name";
            resources.ApplyResources(this.Col_SEX, "Col_SEX");
            this.Col_SEX.Name = "Col_SEX";
            this.Col_SEX.ReadOnly = true;
            // 
            // Col_AGE
            // 
            this.Col_AGE.DataPropertyName = "age";
            resources.ApplyResources(this.Col_AGE, "Col_AGE");
            this.Col_AGE.Name = "Col_AGE";
            this.Col_AGE.ReadOnly = true;
            // 
            // PATIENT_SOURCE_NAMEColumn
            // 
            this.PATIENT_SOURCE_NAMEColumn.DataPropertyName = "PATIENT_SOURCE_NAME";
            resources.ApplyResources(this.PATIENT_SOURCE_NAMEColumn, "PATIENT_SOURCE_NAMEColumn");
            this.PATIENT_SOURCE_NAMEColumn.Name = "PATIENT_SOURCE_NAMEColumn";
            this.PATIENT_SOURCE_NAMEColumn.ReadOnly = true;
            // 
            // VISIT_IDColumn
            // 
            this.VISIT_IDColumn.DataPropertyName = "VISIT_ID";
            resources.ApplyResources(this.VISIT_IDColumn, "VISIT_IDColumn");
            this.VISIT_IDColumn.Name = "VISIT_IDColumn";
            this.VISIT_IDColumn.ReadOnly = true;
            // 
            // SICKBED_NOColumn
            // 
            this.SICKBED_NOColumn.DataPropertyName = "SICKBED_NO";
            resources.ApplyResources(this.SICKBED_NOColumn, "SICKBED_NOColumn");
            this.SICKBED_NOColumn.Name = "SICKBED_NOColumn";
            this.SICKBED_NOColumn.ReadOnly = true;
            // 
            // Col_REQ_DEPT_NAME
            // 
            this.Col_REQ_DEPT_NAME.DataPropertyName = "REQ_DEPT_NAME";
            resources.ApplyResources(this.Col_REQ_DEPT_NAME, "Col_REQ_DEPT_NAME");
            this.Col_REQ_DEPT_NAME.Name = "Col_REQ_DEPT_NAME";
            this.Col_REQ_DEPT_NAME.ReadOnly = true;
            // 
            // DIAG_RESULTColumn
            // 
            this.DIAG_RESULTColumn.DataPropertyName = "DIAG_RESULT";
            resources.ApplyResources(this.DIAG_RESULTColumn, "DIAG_RESULTColumn");
            this.DIAG_RESULTColumn.Name = "DIAG_RESULTColumn";
            this.DIAG_RESULTColumn.ReadOnly = true;
            // 
            // SEVERITYColumn
            // 
            this.SEVERITYColumn.DataPropertyName = "SEVERITY_NAME";
            resources.ApplyResources(this.SEVERITYColumn, "SEVERITYColumn");
            this.SEVERITYColumn.Name = "SEVERITYColumn";
            this.SEVERITYColumn.ReadOnly = true;
            // 
            // REPORTER
            // 
            this.REPORTER.DataPropertyName = "REPORTER_NAME";
            resources.ApplyResources(this.REPORTER, "REPORTER");
            this.REPORTER.Name = "REPORTER";
            this.REPORTER.ReadOnly = true;
            // 
            // REPORT_DATE_TIMEColumn
            // 
            this.REPORT_DATE_TIMEColumn.DataPropertyName = "REPORT_DATE_TIME";
            resources.ApplyResources(this.REPORT_DATE_TIMEColumn, "REPORT_DATE_TIMEColumn");
            this.REPORT_DATE_TIMEColumn.Name = "REPORT_DATE_TIMEColumn";
            this.REPORT_DATE_TIMEColumn.ReadOnly = true;
            // 
            // EXAM_DATE_TIME
            // 
            this.EXAM_DATE_TIME.DataPropertyName = "EXAM_DATE_TIME";
            resources.ApplyResources(this.EXAM_DATE_TIME, "EXAM_DATE_TIME");
            this.EXAM_DATE_TIME.Name = "EXAM_DATE_TIME";
            this.EXAM_DATE_TIME.ReadOnly = true;
            // 
            // RESULT_STATUSColumn
            // 
            this.RESULT_STATUSColumn.DataPropertyName = "exam_result_status_name";
            resources.ApplyResources(this.RESULT_STATUSColumn, "RESULT_STATUSColumn");
            this.RESULT_STATUSColumn.Name = "RESULT_STATUSColumn";
            this.RESULT_STATUSColumn.ReadOnly = true;
            // 
            // PRINT_NAME
            // 
            this.PRINT_NAME.DataPropertyName = "print_name";
            resources.ApplyResources(this.PRINT_NAME, "PRINT_NAME");
            this.PRINT_NAME.Name = "PRINT_NAME";
            this.PRINT_NAME.ReadOnly = true;
            // 
            // UPLOAD_STATUSColumn
            // 
            this.UPLOAD_STATUSColumn.DataPropertyName = "upload_name";
            resources.ApplyResources(this.UPLOAD_STATUSColumn, "UPLOAD_STATUSColumn");
            this.UPLOAD_STATUSColumn.Name = "UPLOAD_STATUSColumn";
            this.UPLOAD_STATUSColumn.ReadOnly = true;
            // 
            // EXPORT_STATUSColumn
            // 
            this.EXPORT_STATUSColumn.DataPropertyName = "export_name";
            resources.ApplyResources(this.EXPORT_STATUSColumn, "EXPORT_STATUSColumn");
            this.EXPORT_STATUSColumn.Name = "EXPORT_STATUSColumn";
            this.EXPORT_STATUSColumn.ReadOnly = true;
            // 
            // cellDownData
            // 
            this.cellDownData.DataPropertyName = "filedelivery_name";
            resources.ApplyResources(this.cellDownData, "cellDownData");
            this.cellDownData.Name = "cellDownData";
            this.cellDownData.ReadOnly = true;
            // 
            // cellChangeStatus
            // 
            this.cellChangeStatus.DataPropertyName = "change_status_name";
            resources.ApplyResources(this.cellChangeStatus, "cellChangeStatus");
            this.cellChangeStatus.Name = "cellChangeStatus";
            this.cellChangeStatus.ReadOnly = true;
            // 
            // Col_EXAM_CLASS_NAME
            // 
            this.Col_EXAM_CLASS_NAME.DataPropertyName = "EXAM_CLASS_NAME";
            resources.ApplyResources(this.Col_EXAM_CLASS_NAME, "Col_EXAM_CLASS_NAME");
            this.Col_EXAM_CLASS_NAME.Name = "Col_EXAM_CLASS_NAME";
            this.Col_EXAM_CLASS_NAME.ReadOnly = true;
            // 
            // Col_EXAM_ITEM_NAME
            // 
            this.Col_EXAM_ITEM_NAME.DataPropertyName = "EXAM_ITEM_NAME";
            resources.ApplyResources(this.Col_EXAM_ITEM_NAME, "Col_EXAM_ITEM_NAME");
            this.Col_EXAM_ITEM_NAME.Name = "Col_EXAM_ITEM_NAME";
            this.Col_EXAM_ITEM_NAME.ReadOnly = true;
            // 
            // Col_FEE
            // 
            this.Col_FEE.DataPropertyName = "FEE";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.NullValue = null;
            this.Col_FEE.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.Col_FEE, "Col_FEE");
            this.Col_FEE.Name = "Col_FEE";
            this.Col_FEE.ReadOnly = true;
            // 
            // Col_DOCTOR_ADVICE
            // 
            this.Col_DOCTOR_ADVICE.DataPropertyName = "DOCTOR_ADVICE";
            resources.ApplyResources(this.Col_DOCTOR_ADVICE, "Col_DOCTOR_ADVICE");
            this.Col_DOCTOR_ADVICE.Name = "Col_DOCTOR_ADVICE";
            this.Col_DOCTOR_ADVICE.ReadOnly = true;
            // 
            // Col_DEPT_NAME
            // 
            this.Col_DEPT_NAME.DataPropertyName = "DEPT_NAME";
            resources.ApplyResources(this.Col_DEPT_NAME, "Col_DEPT_NAME");
            this.Col_DEPT_NAME.Name = "Col_DEPT_NAME";
            this.Col_DEPT_NAME.ReadOnly = true;
            // 
            // TECHNICIAN
            // 
            this.TECHNICIAN.DataPropertyName = "TECHNICIAN_NAME";
            resources.ApplyResources(this.TECHNICIAN, "TECHNICIAN");
            this.TECHNICIAN.Name = "TECHNICIAN";
            this.TECHNICIAN.ReadOnly = true;
            // 
            // DEVICE_NAME
            // 
            this.DEVICE_NAME.DataPropertyName = "DEVICE_NAME";
            resources.ApplyResources(this.DEVICE_NAME, "DEVICE_NAME");
            this.DEVICE_NAME.Name = "DEVICE_NAME";
            this.DEVICE_NAME.ReadOnly = true;
            // 
            // Col_REQ_PHYSICIAN
            // 
            this.Col_REQ_PHYSICIAN.DataPropertyName = "REQ_PHYSICIAN";
            resources.ApplyResources(this.Col_REQ_PHYSICIAN, "Col_REQ_PHYSICIAN");
            this.Col_REQ_PHYSICIAN.Name = "Col_REQ_PHYSICIAN";
            this.Col_REQ_PHYSICIAN.ReadOnly = true;
            // 
            // PRIORITY_NAMEColumn
            // 
            this.PRIORITY_NAMEColumn.DataPropertyName = "PRIORITY_NAME";
            resources.ApplyResources(this.PRIORITY_NAMEColumn, "PRIORITY_NAMEColumn");
            this.PRIORITY_NAMEColumn.Name = "PRIORITY_NAMEColumn";
            this.PRIORITY_NAMEColumn.ReadOnly = true;
            // 
            // celldeleteReason
            // 
            this.celldeleteReason.DataPropertyName = "reason";
            resources.ApplyResources(this.celldeleteReason, "celldeleteReason");
            this.celldeleteReason.Name = "celldeleteReason";
            this.celldeleteReason.ReadOnly = true;
            // 
            // celldeleteTime
            // 
            this.celldeleteTime.DataPropertyName = "DISABLE_DATE_TIME";
            resources.ApplyResources(this.celldeleteTime, "celldeleteTime");
            this.celldeleteTime.Name = "celldeleteTime";
            this.celldeleteTime.ReadOnly = true;
            // 
            // celldeleteDoctor
            // 
            this.celldeleteDoctor.DataPropertyName = "disable_user_name";
            resources.ApplyResources(this.celldeleteDoctor, "celldeleteDoctor");
            this.celldeleteDoctor.Name = "celldeleteDoctor";
            this.celldeleteDoctor.ReadOnly = true;
            // 
            // cellmeasure2
            // 
            this.cellmeasure2.DataPropertyName = "measure";
            resources.ApplyResources(this.cellmeasure2, "cellmeasure2");
            this.cellmeasure2.Name = "cellmeasure2";
            this.cellmeasure2.ReadOnly = true;
            // 
            // cellCustom1
            // 
            this.cellCustom1.DataPropertyName = "custom_1";
            resources.ApplyResources(this.cellCustom1, "cellCustom1");
            this.cellCustom1.Name = "cellCustom1";
            this.cellCustom1.ReadOnly = true;
            // 
            // cellCustom2
            // 
            this.cellCustom2.DataPropertyName = "custom_2";
            resources.ApplyResources(this.cellCustom2, "cellCustom2");
            this.cellCustom2.Name = "cellCustom2";
            this.cellCustom2.ReadOnly = true;
            // 
            // cellexamclasscode1
            // 
            this.cellexamclasscode1.DataPropertyName = "exam_item";
            resources.ApplyResources(this.cellexamclasscode1, "cellexamclasscode1");
            this.cellexamclasscode1.Name = "cellexamclasscode1";
            this.cellexamclasscode1.ReadOnly = true;
            // 
            // cellResultStatus
            // 
            this.cellResultStatus.DataPropertyName = "result_status";
            resources.ApplyResources(this.cellResultStatus, "cellResultStatus");
            this.cellResultStatus.Name = "cellResultStatus";
            this.cellResultStatus.ReadOnly = true;
            // 
            // cellHide
            // 
            this.cellHide.DataPropertyName = "priority_code";
            resources.ApplyResources(this.cellHide, "cellHide");
            this.cellHide.Name = "cellHide";
            this.cellHide.ReadOnly = true;
            // 
            // cellexamDeptId2
            // 
            this.cellexamDeptId2.DataPropertyName = "PERFORMED_BY";
            resources.ApplyResources(this.cellexamDeptId2, "cellexamDeptId2");
            this.cellexamDeptId2.Name = "cellexamDeptId2";
            this.cellexamDeptId2.ReadOnly = true;
            // 
            // cellExamItem
            // 
            this.cellExamItem.DataPropertyName = "EXAM_ITEM";
            resources.ApplyResources(this.cellExamItem, "cellExamItem");
            this.cellExamItem.Name = "cellExamItem";
            this.cellExamItem.ReadOnly = true;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ClearButton);
            this.flowLayoutPanel1.Controls.Add(this.PrintButton);
            this.flowLayoutPanel1.Controls.Add(this.ImportButton);
            this.flowLayoutPanel1.Controls.Add(this.Exportbutton);
            this.flowLayoutPanel1.Controls.Add(this.DeleteButton);
            this.flowLayoutPanel1.Controls.Add(this.ModifyButton);
            this.flowLayoutPanel1.Controls.Add(this.UnExamButton);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // ClearButton
            // 
            resources.ApplyResources(this.ClearButton, "ClearButton");
            this.ClearButton.BackgroundColor = System.Drawing.Color.Empty;
            this.ClearButton.FocusImage = null;
            this.ClearButton.ForegroundColor = System.Drawing.Color.Empty;
            this.ClearButton.IsPaintImage = false;
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.NormalImage = null;
            // 
            // PrintButton
            // 
            resources.ApplyResources(this.PrintButton, "PrintButton");
            this.PrintButton.BackgroundColor = System.Drawing.Color.Empty;
            this.PrintButton.FocusImage = null;
            this.PrintButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PrintButton.ForegroundColor = System.Drawing.Color.Empty;
            this.PrintButton.IsPaintImage = false;
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.NormalImage = null;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // ImportButton
            // 
            resources.ApplyResources(this.ImportButton, "ImportButton");
            this.ImportButton.BackgroundColor = System.Drawing.Color.Empty;
            this.ImportButton.FocusImage = null;
            this.ImportButton.ForegroundColor = System.Drawing.Color.Empty;
            this.ImportButton.IsPaintImage = false;
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.NormalImage = null;
            this.ImportButton.Click += new System.EventHandler(this.ImportButton_Click);
            // 
            // Exportbutton
            // 
            resources.ApplyResources(this.Exportbutton, "Exportbutton");
            this.Exportbutton.BackgroundColor = System.Drawing.Color.Empty;
            this.Exportbutton.FocusImage = null;
            this.Exportbutton.ForegroundColor = System.Drawing.Color.Empty;
            this.Exportbutton.IsPaintImage = false;
            this.Exportbutton.Name = "Exportbutton";
            this.Exportbutton.NormalImage = null;
            this.Exportbutton.Click += new System.EventHandler(this.Exportbutton_Click);
            // 
            // DeleteButton
            // 
            resources.ApplyResources(this.DeleteButton, "DeleteButton");
            this.DeleteButton.BackgroundColor = System.Drawing.Color.Empty;
            this.DeleteButton.FocusImage = null;
            this.DeleteButton.ForegroundColor = System.Drawing.Color.Empty;
            this.DeleteButton.IsPaintImage = false;
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.NormalImage = null;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // ModifyButton
            // 
            resources.ApplyResources(this.ModifyButton, "ModifyButton");
            this.ModifyButton.BackgroundColor = System.Drawing.Color.Empty;
            this.ModifyButton.FocusImage = null;
            this.ModifyButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ModifyButton.ForegroundColor = System.Drawing.Color.Empty;
            this.ModifyButton.IsPaintImage = false;
            this.ModifyButton.Name = "ModifyButton";
            this.ModifyButton.NormalImage = null;
            this.ModifyButton.Click += new System.EventHandler(this.ModifyButton_Click);
            // 
            // UnExamButton
            // 
            resources.ApplyResources(this.UnExamButton, "UnExamButton");
            this.UnExamButton.BackgroundColor = System.Drawing.Color.Empty;
            this.UnExamButton.FocusImage = null;
            this.UnExamButton.ForegroundColor = System.Drawing.Color.Empty;
            this.UnExamButton.IsPaintImage = false;
            this.UnExamButton.Name = "UnExamButton";
            this.UnExamButton.NormalImage = null;
            this.UnExamButton.Click += new System.EventHandler(this.UnExamButton_Click);
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.label_total, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.label32, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.TurnPagePanel1, 2, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // label_total
            // 
            resources.ApplyResources(this.label_total, "label_total");
            this.label_total.Name = "label_total";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.ForeColor = System.Drawing.Color.Blue;
            this.label32.Name = "label32";
            // 
            // TurnPagePanel1
            // 
            resources.ApplyResources(this.TurnPagePanel1, "TurnPagePanel1");
            this.TurnPagePanel1.CurPageNumber = 1;
            this.TurnPagePanel1.DataRecords = 0;
            this.TurnPagePanel1.Name = "TurnPagePanel1";
            this.TurnPagePanel1.TotalPageNumber = 1;
            this.TurnPagePanel1.PageTurned += new System.EventHandler(this.TurnPagePanel1_PageTurned);
            // 
            // contextMenuStrip_Right
            // 
            this.contextMenuStrip_Right.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_BatchDiagnose,
            this.ToolStripMenuItem_Assign,
            this.ToolStripMenuItem_Compare,
            this.ToolStripMenuItemConsultation,
            this.tmsPriority,
            this.tmsOperator,
            this.tmsCollection,
            this.tsmFileDeliveryToECG,
            this.tmsrecordmerge,
            this.tmsholter});
            this.contextMenuStrip_Right.Name = "contextMenuStrip_BatchDiagnose";
            resources.ApplyResources(this.contextMenuStrip_Right, "contextMenuStrip_Right");
            // 
            // ToolStripMenuItem_BatchDiagnose
            // 
            this.ToolStripMenuItem_BatchDiagnose.Name = "ToolStripMenuItem_BatchDiagnose";
            resources.ApplyResources(this.ToolStripMenuItem_BatchDiagnose, "ToolStripMenuItem_BatchDiagnose");
            this.ToolStripMenuItem_BatchDiagnose.Click += new System.EventHandler(this.ToolStripMenuItem_BatchDiagnose_Click);
            // 
            // ToolStripMenuItem_Assign
            // 
            this.ToolStripMenuItem_Assign.Name = "ToolStripMenuItem_Assign";
            resources.ApplyResources(this.ToolStripMenuItem_Assign, "ToolStripMenuItem_Assign");
            this.ToolStripMenuItem_Assign.Click += new System.EventHandler(this.ToolStripMenuItem_Assign_Click);
            // 
            // ToolStripMenuItem_Compare
            // 
            this.ToolStripMenuItem_Compare.Name = "ToolStripMenuItem_Compare";
            resources.ApplyResources(this.ToolStripMenuItem_Compare, "ToolStripMenuItem_Compare");
            // 
            // ToolStripMenuItemConsultation
            // 
            this.ToolStripMenuItemConsultation.Name = "ToolStripMenuItemConsultation";
            resources.ApplyResources(this.ToolStripMenuItemConsultation, "ToolStripMenuItemConsultation");
            this.ToolStripMenuItemConsultation.Click += new System.EventHandler(this.ToolStripMenuItemConsultation_Click);
            // 
            // tmsPriority
            // 
            this.tmsPriority.Name = "tmsPriority";
            resources.ApplyResources(this.tmsPriority, "tmsPriority");
            this.tmsPriority.Click += new System.EventHandler(this.tmsPriority_Click);
            // 
            // tmsOperator
            // 
            this.tmsOperator.Name = "tmsOperator";
            resources.ApplyResources(this.tmsOperator, "tmsOperator");
            this.tmsOperator.Click += new System.EventHandler(this.tmsOperator_Click);
            // 
            // tmsCollection
            // 
            this.tmsCollection.Name = "tmsCollection";
            resources.ApplyResources(this.tmsCollection, "tmsCollection");
            this.tmsCollection.Click += new System.EventHandler(this.tmsCollection_Click);
            // 
            // tsmFileDeliveryToECG
            // 
            this.tsmFileDeliveryToECG.Name = "tsmFileDeliveryToECG";
            resources.ApplyResources(this.tsmFileDeliveryToECG, "tsmFileDeliveryToECG");
            this.tsmFileDeliveryToECG.Click += new System.EventHandler(this.tsmFileDeliveryToECG_Click);
            // 
            // tmsrecordmerge
            // 
            this.tmsrecordmerge.Name = "tmsrecordmerge";
            resources.ApplyResources(this.tmsrecordmerge, "tmsrecordmerge");
            this.tmsrecordmerge.Click += new System.EventHandler(this.tmsrecordmerge_Click);
            // 
            // tmsholter
            // 
            this.tmsholter.Name = "tmsholter";
            resources.ApplyResources(this.tmsholter, "tmsholter");
            this.tmsholter.Click += new System.EventHandler(this.tmsholter_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.panelLeft, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.picMove, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.splitContainer1, 2, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // picMove
            // 
            resources.ApplyResources(this.picMove, "picMove");
            this.picMove.BackColor = System.Drawing.Color.Transparent;
            this.picMove.BackgroundImage = global::IXSANIX.Core.UI.Properties.Resources.select;
            this.picMove.Name = "picMove";
            this.picMove.TabStop = false;
            this.picMove.Click += new System.EventHandler(this.picMove_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.DataGridViewList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel1);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel5);
            // 
            // ListRefreshTimer
            // 
            this.ListRefreshTimer.Interval = 1000;
            this.ListRefreshTimer.Tick += new System.EventHandler(this.ListRefreshTimer_Tick);
            // 
            // UcSearchExamed
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "UcSearchExamed";
            this.Load += new System.EventHandler(this.ucSearchExam_Load);
            this.Leave += new System.EventHandler(this.UcSearchExamed_Leave);
            this.panelLeft.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.pnlleft.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxReqDept)).EndInit();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExamDept)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBase)).EndInit();
            this.panelBase.ResumeLayout(false);
            this.panelBase.PerformLayout();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExamClass)).EndInit();
            this.pnlFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewList)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.contextMenuStrip_Right.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMove)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelLeft;
        private IXSANIX.Core.Controls.IXSANIXDataGridView DataGridViewList;
        private System.Windows.Forms.Label label_total;
        private IXSANIX.Core.Controls.TurnPageControl TurnPagePanel1;
        private IXSANIX.Core.Controls.IXSANIXButton UnExamButton;
        private IXSANIX.Core.Controls.IXSANIXButton ModifyButton;
        private IXSANIX.Core.Controls.IXSANIXButton DeleteButton;
        private IXSANIX.Core.Controls.IXSANIXButton Exportbutton;
        private IXSANIX.Core.Controls.IXSANIXButton ImportButton;
        private IXSANIX.Core.Controls.IXSANIXButton PrintButton;
        private IXSANIX.Core.Controls.IXSANIXButton ClearButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Right;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_BatchDiagnose;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Assign;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Compare;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemConsultation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private IXSANIX.Core.Controls.IXSANIXCheckListBox checkedListBoxExamDept;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.PictureBox pictureBoxExamDept;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pictureBoxBase;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelBase;
        private System.Windows.Forms.ComboBox cboExamDoctor;
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.Label label7;
        private IXSANIX.Core.Controls.DateSelector dateSelectorExam;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label lblExportStatus;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxSex;
        private System.Windows.Forms.ComboBox cmbCondition;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.PictureBox pictureBoxExamClass;
        private System.Windows.Forms.Label label2;
        private IXSANIX.Core.Controls.IXSANIXButton SerchMoreButton;
        private IXSANIX.Core.Controls.IXSANIXButton SearchButton;
        private System.Windows.Forms.PictureBox picMove;
        private System.Windows.Forms.Panel groupBox1;
        private System.Windows.Forms.ToolStripMenuItem tmsPriority;
        private System.Windows.Forms.Panel pnlleft;
        private System.Windows.Forms.Panel pnlFile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox picFile;
        private IXSANIX.Core.Controls.IXSANIXTreeView tvFile;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBoxReqDept;
        private System.Windows.Forms.Label label1;
        private IXSANIX.Core.Controls.IXSANIXCheckListBox checkedListBoxReqDept;
        private System.Windows.Forms.Timer ListRefreshTimer;
        private System.Windows.Forms.ToolStripMenuItem tmsOperator;
        private System.Windows.Forms.Label label32;
        private IXSANIX.Core.Controls.IXSANIXCheckTreeView treeviewExamClass;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ToolStripMenuItem tsmFileDeliveryToECG;
        private System.Windows.Forms.ToolStripMenuItem tmsrecordmerge;
        private System.Windows.Forms.ToolStripMenuItem tmsCollection;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripMenuItem tmsholter;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellholter;
        private System.Windows.Forms.DataGridViewTextBoxColumn EXAM_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_APPOINT_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_PATIENT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_SEX;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_AGE;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_SOURCE_NAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn VISIT_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SICKBED_NOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_REQ_DEPT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn DIAG_RESULTColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SEVERITYColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn REPORTER;
        private System.Windows.Forms.DataGridViewTextBoxColumn REPORT_DATE_TIMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn EXAM_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn RESULT_STATUSColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRINT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn UPLOAD_STATUSColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn EXPORT_STATUSColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellDownData;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellChangeStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_EXAM_CLASS_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_EXAM_ITEM_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_FEE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DOCTOR_ADVICE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DEPT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn TECHNICIAN;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEVICE_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_REQ_PHYSICIAN;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRIORITY_NAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn celldeleteReason;
        private System.Windows.Forms.DataGridViewTextBoxColumn celldeleteTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn celldeleteDoctor;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellmeasure2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellCustom1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellCustom2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellexamclasscode1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellResultStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellHide;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellexamDeptId2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellExamItem;
    }
}
