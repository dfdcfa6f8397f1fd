namespace IXSANIX.Core.UI
{
    partial class FormSelectRegist
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelTip = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnOK = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.DataGridViewList = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.Col_APPOINT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EXAM_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_PATIENT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_SEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_AGE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_SOURCE_NAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellvisitId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellSickBed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellReqdeptName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_EXAM_CLASS_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_EXAM_ITEM_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_FEE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DOCTOR_ADVICE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DEPT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEVICE_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_REQ_PHYSICIAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REQ_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_ORDER_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_REGIST_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellSerialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellHide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellCustom1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellCustom2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellcheckmsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellcheckTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewList)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTip
            // 
            this.labelTip.Location = new System.Drawing.Point(3, 3);
            this.labelTip.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(728, 23);
            this.labelTip.TabIndex = 2;
            this.labelTip.Text = "找到多条病人信息，请选择。";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 233);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(742, 49);
            this.panel1.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoEllipsis = true;
            this.btnCancel.BackgroundColor = System.Drawing.Color.Empty;
            this.btnCancel.FocusImage = null;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.btnCancel.ForegroundColor = System.Drawing.Color.Empty;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.IsPaintImage = false;
            this.btnCancel.Location = new System.Drawing.Point(647, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Size = new System.Drawing.Size(85, 27);
            this.btnCancel.TabIndex = 35;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AutoEllipsis = true;
            this.btnOK.BackgroundColor = System.Drawing.Color.Empty;
            this.btnOK.FocusImage = null;
            this.btnOK.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.btnOK.ForegroundColor = System.Drawing.Color.Empty;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.IsPaintImage = false;
            this.btnOK.Location = new System.Drawing.Point(556, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Size = new System.Drawing.Size(85, 27);
            this.btnOK.TabIndex = 34;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.DataGridViewList, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelTip, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1147, 285);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // DataGridViewList
            // 
            this.DataGridViewList.AllowUserToAddRows = false;
            this.DataGridViewList.AllowUserToDeleteRows = false;
            this.DataGridViewList.AllowUserToOrderColumns = true;
            this.DataGridViewList.AllowUserToResizeRows = false;
            this.DataGridViewList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.DataGridViewList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.DataGridViewList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            this.DataGridViewList.ColumnHeadersHeight = 20;
            this.DataGridViewList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_APPOINT_ID,
            this.EXAM_IDColumn,
            this.PATIENT_IDColumn,
            this.Col_PATIENT_NAME,
            this.Col_SEX,
            this.Col_AGE,
            this.PATIENT_SOURCE_NAMEColumn,
            this.cellvisitId,
            this.cellSickBed,
            this.cellReqdeptName,
            this.Col_EXAM_CLASS_NAME,
            this.Col_EXAM_ITEM_NAME,
            this.Col_FEE,
            this.Col_DOCTOR_ADVICE,
            this.Col_DEPT_NAME,
            this.DEVICE_NAME,
            this.Col_REQ_PHYSICIAN,
            this.REQ_DATE_TIME,
            this.Col_ORDER_DATE_TIME,
            this.Col_REGIST_DATE_TIME,
            this.ColumnPriority,
            this.cellSerialNo,
            this.cellHide,
            this.cellCustom1,
            this.cellCustom2,
            this.cellcheckmsg,
            this.cellcheckTime});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(34)))), ((int)(((byte)(97)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewList.DefaultCellStyle = dataGridViewCellStyle1;
            this.DataGridViewList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.DataGridViewList.IsShowCellmeasure = false;
            this.DataGridViewList.IsShowColumnDisableDoctor = false;
            this.DataGridViewList.IsShowColumnDisableTime = false;
            this.DataGridViewList.IsShowColumnHeader = true;
            this.DataGridViewList.IsShowColumnReason = false;
            this.DataGridViewList.IsShowConsultationStatus = false;
            this.DataGridViewList.IsShowSerialNo = false;
            this.DataGridViewList.Location = new System.Drawing.Point(0, 30);
            this.DataGridViewList.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.DataGridViewList.MultiSelect = false;
            this.DataGridViewList.Name = "DataGridViewList";
            this.DataGridViewList.ReadOnly = true;
            this.DataGridViewList.RowHeadersVisible = false;
            this.DataGridViewList.RowStatusPropertyName = null;
            this.DataGridViewList.RowTemplate.Height = 23;
            this.DataGridViewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewList.Settings = null;
            this.DataGridViewList.Size = new System.Drawing.Size(745, 200);
            this.DataGridViewList.TabIndex = 21;
            // 
            // Col_APPOINT_ID
            // 
            this.Col_APPOINT_ID.DataPropertyName = "APPOINT_ID";
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Col_APPOINT_ID.DefaultCellStyle = dataGridViewCellStyle2;
            this.Col_APPOINT_ID.HeaderText = "申请号";
            this.Col_APPOINT_ID.Name = "Col_APPOINT_ID";
            this.Col_APPOINT_ID.ReadOnly = true;
            this.Col_APPOINT_ID.Width = 66;
            // 
            // EXAM_IDColumn
            // 
            this.EXAM_IDColumn.DataPropertyName = "EXAM_ID";
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.EXAM_IDColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.EXAM_IDColumn.HeaderText = "检查号";
            this.EXAM_IDColumn.Name = "EXAM_IDColumn";
            this.EXAM_IDColumn.ReadOnly = true;
            this.EXAM_IDColumn.Width = 66;
            // 
            // PATIENT_IDColumn
            // 
            this.PATIENT_IDColumn.DataPropertyName = "PATIENT_ID";
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.PATIENT_IDColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.PATIENT_IDColumn.HeaderText = "病人ID";
            this.PATIENT_IDColumn.Name = "PATIENT_IDColumn";
            this.PATIENT_IDColumn.ReadOnly = true;
            this.PATIENT_IDColumn.Width = 66;
            // 
            // Col_PATIENT_NAME
            // 
            this.Col_PATIENT_NAME.DataPropertyName = "PATIENT_NAME";
            dataGridViewCellStyle5.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Col_PATIENT_NAME.DefaultCellStyle = dataGridViewCellStyle5;
            this.Col_PATIENT_NAME.HeaderText = "姓名";
            this.Col_PATIENT_NAME.Name = "Col_PATIENT_NAME";
            this.Col_PATIENT_NAME.ReadOnly = true;
            this.Col_PATIENT_NAME.Width = 54;
            // 
            // Col_SEX
            // 
            this.Col_SEX.DataPropertyName = "SEX";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_SEX.DefaultCellStyle = dataGridViewCellStyle6;
            this.Col_SEX.HeaderText = "性别";
            this.Col_SEX.Name = "Col_SEX";
            this.Col_SEX.ReadOnly = true;
            this.Col_SEX.Width = 54;
            // 
            // Col_AGE
            // 
            this.Col_AGE.DataPropertyName = "age_unit";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_AGE.DefaultCellStyle = dataGridViewCellStyle7;
            this.Col_AGE.HeaderText = "年龄";
            this.Col_AGE.Name = "Col_AGE";
            this.Col_AGE.ReadOnly = true;
            this.Col_AGE.Width = 54;
            // 
            // PATIENT_SOURCE_NAMEColumn
            // 
            this.PATIENT_SOURCE_NAMEColumn.DataPropertyName = "PATIENT_SOURCE_NAME";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PATIENT_SOURCE_NAMEColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.PATIENT_SOURCE_NAMEColumn.HeaderText = "病人来源";
            this.PATIENT_SOURCE_NAMEColumn.Name = "PATIENT_SOURCE_NAMEColumn";
            this.PATIENT_SOURCE_NAMEColumn.ReadOnly = true;
            this.PATIENT_SOURCE_NAMEColumn.Visible = false;
            this.PATIENT_SOURCE_NAMEColumn.Width = 77;
            // 
            // cellvisitId
            // 
            this.cellvisitId.DataPropertyName = "VISIT_ID";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cellvisitId.DefaultCellStyle = dataGridViewCellStyle10;
            this.cellvisitId.HeaderText = "住院/门诊/体检号";
            this.cellvisitId.Name = "cellvisitId";
            this.cellvisitId.ReadOnly = true;
            this.cellvisitId.Width = 126;
            // 
            // cellSickBed
            // 
            this.cellSickBed.DataPropertyName = "SICKBED_NO";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cellSickBed.DefaultCellStyle = dataGridViewCellStyle11;
            this.cellSickBed.HeaderText = "病床号";
            this.cellSickBed.Name = "cellSickBed";
            this.cellSickBed.ReadOnly = true;
            this.cellSickBed.Width = 66;
            // 
            // cellReqdeptName
            // 
            this.cellReqdeptName.DataPropertyName = "REQ_DEPT_NAME";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cellReqdeptName.DefaultCellStyle = dataGridViewCellStyle12;
            this.cellReqdeptName.HeaderText = "申请科室";
            this.cellReqdeptName.Name = "cellReqdeptName";
            this.cellReqdeptName.ReadOnly = true;
            this.cellReqdeptName.Width = 78;
            // 
            // Col_EXAM_CLASS_NAME
            // 
            this.Col_EXAM_CLASS_NAME.DataPropertyName = "EXAM_CLASS_NAME";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_EXAM_CLASS_NAME.DefaultCellStyle = dataGridViewCellStyle13;
            this.Col_EXAM_CLASS_NAME.HeaderText = "检查类别";
            this.Col_EXAM_CLASS_NAME.Name = "Col_EXAM_CLASS_NAME";
            this.Col_EXAM_CLASS_NAME.ReadOnly = true;
            this.Col_EXAM_CLASS_NAME.Width = 78;
            // 
            // Col_EXAM_ITEM_NAME
            // 
            this.Col_EXAM_ITEM_NAME.DataPropertyName = "EXAM_ITEM_NAME";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_EXAM_ITEM_NAME.DefaultCellStyle = dataGridViewCellStyle14;
            this.Col_EXAM_ITEM_NAME.HeaderText = "检查项目";
            this.Col_EXAM_ITEM_NAME.Name = "Col_EXAM_ITEM_NAME";
            this.Col_EXAM_ITEM_NAME.ReadOnly = true;
            this.Col_EXAM_ITEM_NAME.Width = 78;
            // 
            // Col_FEE
            // 
            this.Col_FEE.DataPropertyName = "currency_unit_name";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.Format = "N2";
            dataGridViewCellStyle15.NullValue = null;
            this.Col_FEE.DefaultCellStyle = dataGridViewCellStyle15;
            this.Col_FEE.HeaderText = "费用";
            this.Col_FEE.Name = "Col_FEE";
            this.Col_FEE.ReadOnly = true;
            this.Col_FEE.Visible = false;
            // 
            // Col_DOCTOR_ADVICE
            // 
            this.Col_DOCTOR_ADVICE.DataPropertyName = "DOCTOR_ADVICE";
            dataGridViewCellStyle16.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Col_DOCTOR_ADVICE.DefaultCellStyle = dataGridViewCellStyle16;
            this.Col_DOCTOR_ADVICE.HeaderText = "医嘱";
            this.Col_DOCTOR_ADVICE.Name = "Col_DOCTOR_ADVICE";
            this.Col_DOCTOR_ADVICE.ReadOnly = true;
            this.Col_DOCTOR_ADVICE.Visible = false;
            // 
            // Col_DEPT_NAME
            // 
            this.Col_DEPT_NAME.DataPropertyName = "DEPT_NAME";
            dataGridViewCellStyle17.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Col_DEPT_NAME.DefaultCellStyle = dataGridViewCellStyle17;
            this.Col_DEPT_NAME.HeaderText = "检查科室";
            this.Col_DEPT_NAME.Name = "Col_DEPT_NAME";
            this.Col_DEPT_NAME.ReadOnly = true;
            this.Col_DEPT_NAME.Visible = false;
            this.Col_DEPT_NAME.Width = 95;
            // 
            // DEVICE_NAME
            // 
            this.DEVICE_NAME.DataPropertyName = "DEVICE_NAME";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DEVICE_NAME.DefaultCellStyle = dataGridViewCellStyle18;
            this.DEVICE_NAME.HeaderText = "检查设备";
            this.DEVICE_NAME.Name = "DEVICE_NAME";
            this.DEVICE_NAME.ReadOnly = true;
            this.DEVICE_NAME.Visible = false;
            this.DEVICE_NAME.Width = 77;
            // 
            // Col_REQ_PHYSICIAN
            // 
            this.Col_REQ_PHYSICIAN.DataPropertyName = "REQ_PHYSICIAN";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_REQ_PHYSICIAN.DefaultCellStyle = dataGridViewCellStyle19;
            this.Col_REQ_PHYSICIAN.HeaderText = "申请医生";
            this.Col_REQ_PHYSICIAN.Name = "Col_REQ_PHYSICIAN";
            this.Col_REQ_PHYSICIAN.ReadOnly = true;
            this.Col_REQ_PHYSICIAN.Visible = false;
            this.Col_REQ_PHYSICIAN.Width = 105;
            // 
            // REQ_DATE_TIME
            // 
            this.REQ_DATE_TIME.DataPropertyName = "REQ_DATE_TIME";
            dataGridViewCellStyle20.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.REQ_DATE_TIME.DefaultCellStyle = dataGridViewCellStyle20;
            this.REQ_DATE_TIME.HeaderText = "申请时间";
            this.REQ_DATE_TIME.Name = "REQ_DATE_TIME";
            this.REQ_DATE_TIME.ReadOnly = true;
            this.REQ_DATE_TIME.Visible = false;
            this.REQ_DATE_TIME.Width = 94;
            // 
            // Col_ORDER_DATE_TIME
            // 
            this.Col_ORDER_DATE_TIME.DataPropertyName = "ORDER_DATE_TIME";
            dataGridViewCellStyle21.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Col_ORDER_DATE_TIME.DefaultCellStyle = dataGridViewCellStyle21;
            this.Col_ORDER_DATE_TIME.HeaderText = "预约时间";
            this.Col_ORDER_DATE_TIME.Name = "Col_ORDER_DATE_TIME";
            this.Col_ORDER_DATE_TIME.ReadOnly = true;
            this.Col_ORDER_DATE_TIME.Visible = false;
            // 
            // Col_REGIST_DATE_TIME
            // 
            this.Col_REGIST_DATE_TIME.DataPropertyName = "REGIST_DATE_TIME";
            dataGridViewCellStyle22.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Col_REGIST_DATE_TIME.DefaultCellStyle = dataGridViewCellStyle22;
            this.Col_REGIST_DATE_TIME.HeaderText = "登记时间";
            this.Col_REGIST_DATE_TIME.Name = "Col_REGIST_DATE_TIME";
            this.Col_REGIST_DATE_TIME.ReadOnly = true;
            this.Col_REGIST_DATE_TIME.Width = 78;
            // 
            // ColumnPriority
            // 
            this.ColumnPriority.DataPropertyName = "priority_name";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnPriority.DefaultCellStyle = dataGridViewCellStyle23;
            this.ColumnPriority.HeaderText = "优先级";
            this.ColumnPriority.Name = "ColumnPriority";
            this.ColumnPriority.ReadOnly = true;
            this.ColumnPriority.Visible = false;
            // 
            // cellSerialNo
            // 
            this.cellSerialNo.DataPropertyName = "performed_by";
            this.cellSerialNo.HeaderText = "流水号";
            this.cellSerialNo.Name = "cellSerialNo";
            this.cellSerialNo.ReadOnly = true;
            this.cellSerialNo.Visible = false;
            // 
            // cellHide
            // 
            this.cellHide.DataPropertyName = "priority_code";
            this.cellHide.HeaderText = "优先级代码";
            this.cellHide.Name = "cellHide";
            this.cellHide.ReadOnly = true;
            this.cellHide.Visible = false;
            // 
            // cellCustom1
            // 
            this.cellCustom1.DataPropertyName = "custom_1";
            dataGridViewCellStyle24.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.cellCustom1.DefaultCellStyle = dataGridViewCellStyle24;
            this.cellCustom1.HeaderText = "自定义1";
            this.cellCustom1.Name = "cellCustom1";
            this.cellCustom1.ReadOnly = true;
            this.cellCustom1.Width = 72;
            // 
            // cellCustom2
            // 
            this.cellCustom2.DataPropertyName = "custom_2";
            dataGridViewCellStyle25.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.cellCustom2.DefaultCellStyle = dataGridViewCellStyle25;
            this.cellCustom2.HeaderText = "自定义2";
            this.cellCustom2.Name = "cellCustom2";
            this.cellCustom2.ReadOnly = true;
            this.cellCustom2.Width = 72;
            // 
            // cellcheckmsg
            // 
            this.cellcheckmsg.DataPropertyName = "CONSULTATION_PURPOSE";
            this.cellcheckmsg.HeaderText = "检查描述";
            this.cellcheckmsg.Name = "cellcheckmsg";
            this.cellcheckmsg.ReadOnly = true;
            this.cellcheckmsg.Width = 78;
            // 
            // cellcheckTime
            // 
            this.cellcheckTime.DataPropertyName = "chk_date_time";
            this.cellcheckTime.HeaderText = "接收时间";
            this.cellcheckTime.Name = "cellcheckTime";
            this.cellcheckTime.ReadOnly = true;
            this.cellcheckTime.Width = 78;
            // 
            // FormSelectRegist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(749, 287);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectRegist";
            this.Text = "匹配选择";
            this.Load += new System.EventHandler(this.FormSelectRegist_Load);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label labelTip;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Controls.IXSANIXDataGridView DataGridViewList;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_APPOINT_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EXAM_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_PATIENT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_SEX;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_AGE;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_SOURCE_NAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellvisitId;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellSickBed;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellReqdeptName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_EXAM_CLASS_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_EXAM_ITEM_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_FEE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DOCTOR_ADVICE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DEPT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEVICE_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_REQ_PHYSICIAN;
        private System.Windows.Forms.DataGridViewTextBoxColumn REQ_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_ORDER_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_REGIST_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPriority;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellSerialNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellHide;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellCustom1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellCustom2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellcheckmsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellcheckTime;
        private Controls.IXSANIXButton btnCancel;
        private Controls.IXSANIXButton btnOK;
    }
}
