namespace IXSANIX.Core.UI
{
    partial class UcStatisticMeasureTotal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcStatisticMeasureTotal));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_ForStart = new System.Windows.Forms.Panel();
            this.txtvalue = new System.Windows.Forms.TextBox();
            this.comboBoxRegex_comStart = new IXSANIX.Core.Controls.ComboBoxRegex();
            this.label_unitStart = new System.Windows.Forms.Label();
            this.dateSelectorDept = new IXSANIX.Core.Controls.DateSelector();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAdd = new IXSANIX.Core.Controls.IXSANIXButton();
            this.comboBoxRegex_1 = new IXSANIX.Core.Controls.ComboBoxRegex();
            this.dgCondition = new System.Windows.Forms.DataGridView();
            this.cellkey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellvalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.txtdiagnose = new System.Windows.Forms.TextBox();
            this.lbldiagnose = new System.Windows.Forms.Label();
            this.label_recordTotal_1 = new System.Windows.Forms.Label();
            this.turnPageControl1 = new IXSANIX.Core.Controls.TurnPageControl();
            this.ixsanixDataGridView_measureTotal = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.Column_DeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_DeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_SEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_AGE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HEART_RATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_DURATION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PR_INTERVAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QRS_DURATION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QT_INTERVAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QTc_INTERVAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.P_AXIS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QRS_AXIS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.T_AXIS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DIAG_RESULT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.enSpanel2 = new IXSANIX.Core.Controls.ENSpanel(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.button_measureTotal_statistic = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnExport = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.comboBoxRegex1 = new IXSANIX.Core.Controls.ComboBoxRegex();
            this.label1 = new System.Windows.Forms.Label();
            this.dateSelector1 = new IXSANIX.Core.Controls.DateSelector();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ixsanixButton1 = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel_ForStart.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCondition)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridView_measureTotal)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.enSpanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel_ForStart, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.dateSelectorDept, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.dgCondition, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 0, 5);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panel_ForStart
            // 
            this.panel_ForStart.Controls.Add(this.txtvalue);
            this.panel_ForStart.Controls.Add(this.comboBoxRegex_comStart);
            this.panel_ForStart.Controls.Add(this.label_unitStart);
            resources.ApplyResources(this.panel_ForStart, "panel_ForStart");
            this.panel_ForStart.Name = "panel_ForStart";
            // 
            // txtvalue
            // 
            resources.ApplyResources(this.txtvalue, "txtvalue");
            this.txtvalue.Name = "txtvalue";
            this.txtvalue.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.txtvalue.MouseLeave += new System.EventHandler(this.txtvalue_MouseLeave);
            // 
            // comboBoxRegex_comStart
            // 
            this.comboBoxRegex_comStart.AdjustListWidth = true;
            this.comboBoxRegex_comStart.AllowEmpty = true;
            this.comboBoxRegex_comStart.BackColor = System.Drawing.Color.White;
            this.comboBoxRegex_comStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRegex_comStart.DropDownWidth = 150;
            resources.ApplyResources(this.comboBoxRegex_comStart, "comboBoxRegex_comStart");
            this.comboBoxRegex_comStart.FormattingEnabled = true;
            this.comboBoxRegex_comStart.InputLength = 0;
            this.comboBoxRegex_comStart.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBoxRegex_comStart.Name = "comboBoxRegex_comStart";
            this.comboBoxRegex_comStart.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.None;
            this.comboBoxRegex_comStart.PatternString = "";
            this.comboBoxRegex_comStart.UseColors = true;
            this.comboBoxRegex_comStart.UseInvalidTextException = true;
            this.comboBoxRegex_comStart.UseTooltip = true;
            this.comboBoxRegex_comStart.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_unitStart
            // 
            resources.ApplyResources(this.label_unitStart, "label_unitStart");
            this.label_unitStart.Name = "label_unitStart";
            // 
            // dateSelectorDept
            // 
            this.dateSelectorDept.CurrentItem = "指定";
            this.dateSelectorDept.CustomFormate = null;
            this.dateSelectorDept.DefaultButtonTitle = "指定";
            resources.ApplyResources(this.dateSelectorDept, "dateSelectorDept");
            this.dateSelectorDept.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dateSelectorDept.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateSelectorDept.Name = "dateSelectorDept";
            this.dateSelectorDept.Title = "检查时间";
            this.dateSelectorDept.ToolTipMessage = "指定";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAdd);
            this.panel2.Controls.Add(this.comboBoxRegex_1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.AutoEllipsis = true;
            this.btnAdd.BackgroundColor = System.Drawing.Color.Empty;
            this.btnAdd.FocusImage = null;
            this.btnAdd.ForegroundColor = System.Drawing.Color.Empty;
            this.btnAdd.IsPaintImage = false;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NormalImage = null;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // comboBoxRegex_1
            // 
            this.comboBoxRegex_1.AdjustListWidth = true;
            this.comboBoxRegex_1.AllowEmpty = true;
            this.comboBoxRegex_1.BackColor = System.Drawing.Color.White;
            this.comboBoxRegex_1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRegex_1.DropDownWidth = 180;
            resources.ApplyResources(this.comboBoxRegex_1, "comboBoxRegex_1");
            this.comboBoxRegex_1.FormattingEnabled = true;
            this.comboBoxRegex_1.InputLength = 0;
            this.comboBoxRegex_1.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBoxRegex_1.Name = "comboBoxRegex_1";
            this.comboBoxRegex_1.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.None;
            this.comboBoxRegex_1.PatternString = "";
            this.comboBoxRegex_1.UseColors = true;
            this.comboBoxRegex_1.UseInvalidTextException = true;
            this.comboBoxRegex_1.UseTooltip = true;
            this.comboBoxRegex_1.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBoxRegex_1.SelectedIndexChanged += new System.EventHandler(this.comboBoxRegex_Item_SelectedIndexChanged);
            // 
            // dgCondition
            // 
            this.dgCondition.AllowUserToAddRows = false;
            this.dgCondition.AllowUserToResizeColumns = false;
            this.dgCondition.AllowUserToResizeRows = false;
            this.dgCondition.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgCondition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgCondition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCondition.ColumnHeadersVisible = false;
            this.dgCondition.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cellkey,
            this.cellvalue});
            resources.ApplyResources(this.dgCondition, "dgCondition");
            this.dgCondition.Name = "dgCondition";
            this.dgCondition.ReadOnly = true;
            this.dgCondition.RowHeadersVisible = false;
            this.dgCondition.RowTemplate.Height = 23;
            this.dgCondition.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // cellkey
            // 
            this.cellkey.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.cellkey, "cellkey");
            this.cellkey.Name = "cellkey";
            this.cellkey.ReadOnly = true;
            // 
            // cellvalue
            // 
            resources.ApplyResources(this.cellvalue, "cellvalue");
            this.cellvalue.Name = "cellvalue";
            this.cellvalue.ReadOnly = true;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.txtdiagnose, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lbldiagnose, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // txtdiagnose
            // 
            resources.ApplyResources(this.txtdiagnose, "txtdiagnose");
            this.txtdiagnose.Name = "txtdiagnose";
            // 
            // lbldiagnose
            // 
            resources.ApplyResources(this.lbldiagnose, "lbldiagnose");
            this.lbldiagnose.Name = "lbldiagnose";
            // 
            // label_recordTotal_1
            // 
            resources.ApplyResources(this.label_recordTotal_1, "label_recordTotal_1");
            this.label_recordTotal_1.Name = "label_recordTotal_1";
            // 
            // turnPageControl1
            // 
            resources.ApplyResources(this.turnPageControl1, "turnPageControl1");
            this.turnPageControl1.CurPageNumber = 1;
            this.turnPageControl1.DataRecords = 0;
            this.turnPageControl1.Name = "turnPageControl1";
            this.turnPageControl1.TotalPageNumber = 1;
            this.turnPageControl1.PageTurned += new System.EventHandler(this.turnPageControl1_PageTurned);
            // 
            // ixsanixDataGridView_measureTotal
            // 
            this.ixsanixDataGridView_measureTotal.AllowUserToAddRows = false;
            this.ixsanixDataGridView_measureTotal.AllowUserToDeleteRows = false;
            this.ixsanixDataGridView_measureTotal.AllowUserToOrderColumns = true;
            this.ixsanixDataGridView_measureTotal.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ixsanixDataGridView_measureTotal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ixsanixDataGridView_measureTotal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_DeviceID,
            this.Column_DeviceName,
            this.Column_Total,
            this.Col_SEX,
            this.Col_AGE,
            this.HEART_RATE,
            this.P_DURATION,
            this.PR_INTERVAL,
            this.QRS_DURATION,
            this.QT_INTERVAL,
            this.QTc_INTERVAL,
            this.P_AXIS,
            this.QRS_AXIS,
            this.T_AXIS,
            this.Col_DIAG_RESULT});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(1, 122, 211);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ixsanixDataGridView_measureTotal.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.ixsanixDataGridView_measureTotal, "ixsanixDataGridView_measureTotal");
            this.ixsanixDataGridView_measureTotal.IsShowCellmeasure = false;
            this.ixsanixDataGridView_measureTotal.IsShowColumnDisableDoctor = false;
            this.ixsanixDataGridView_measureTotal.IsShowColumnDisableTime = false;
            this.ixsanixDataGridView_measureTotal.IsShowColumnHeader = true;
            this.ixsanixDataGridView_measureTotal.IsShowColumnReason = false;
            this.ixsanixDataGridView_measureTotal.IsShowConsultationStatus = false;
            this.ixsanixDataGridView_measureTotal.IsShowSerialNo = false;
            this.ixsanixDataGridView_measureTotal.Name = "ixsanixDataGridView_measureTotal";
            this.ixsanixDataGridView_measureTotal.ReadOnly = true;
            this.ixsanixDataGridView_measureTotal.RowHeadersVisible = false;
            this.ixsanixDataGridView_measureTotal.RowStatusPropertyName = null;
            this.ixsanixDataGridView_measureTotal.RowTemplate.Height = 23;
            this.ixsanixDataGridView_measureTotal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ixsanixDataGridView_measureTotal.Settings = null;
            this.ixsanixDataGridView_measureTotal.SelectionChanged += new System.EventHandler(this.ixsanixDataGridView_measureTotal_SelectionChanged);
            // 
            // Column_DeviceID
            // 
            this.Column_DeviceID.DataPropertyName = "EXAM_ID";
            resources.ApplyResources(this.Column_DeviceID, "Column_DeviceID");
            this.Column_DeviceID.Name = "Column_DeviceID";
            this.Column_DeviceID.ReadOnly = true;
            // 
            // Column_DeviceName
            // 
            this.Column_DeviceName.DataPropertyName = "PATIENT_ID";
            resources.ApplyResources(this.Column_DeviceName, "Column_DeviceName");
            this.Column_DeviceName.Name = "Column_DeviceName";
            this.Column_DeviceName.ReadOnly = true;
            // 
            // Column_Total
            // 
            this.Column_Total.DataPropertyName = "PATIENT_NAME";
            resources.ApplyResources(this.Column_Total, "Column_Total");
            this.Column_Total.Name = "Column_Total";
            this.Column_Total.ReadOnly = true;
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
            this.Col_AGE.DataPropertyName = "age_unit_name";
            resources.ApplyResources(this.Col_AGE, "Col_AGE");
            this.Col_AGE.Name = "Col_AGE";
            this.Col_AGE.ReadOnly = true;
            // 
            // HEART_RATE
            // 
            this.HEART_RATE.DataPropertyName = "HEART_RATE";
            resources.ApplyResources(this.HEART_RATE, "HEART_RATE");
            this.HEART_RATE.Name = "HEART_RATE";
            this.HEART_RATE.ReadOnly = true;
            // 
            // P_DURATION
            // 
            this.P_DURATION.DataPropertyName = "P_DURATION";
            resources.ApplyResources(this.P_DURATION, "P_DURATION");
            this.P_DURATION.Name = "P_DURATION";
            this.P_DURATION.ReadOnly = true;
            // 
            // PR_INTERVAL
            // 
            this.PR_INTERVAL.DataPropertyName = "PR_INTERVAL";
            resources.ApplyResources(this.PR_INTERVAL, "PR_INTERVAL");
            this.PR_INTERVAL.Name = "PR_INTERVAL";
            this.PR_INTERVAL.ReadOnly = true;
            // 
            // QRS_DURATION
            // 
            this.QRS_DURATION.DataPropertyName = "QRS_DURATION";
            resources.ApplyResources(this.QRS_DURATION, "QRS_DURATION");
            this.QRS_DURATION.Name = "QRS_DURATION";
            this.QRS_DURATION.ReadOnly = true;
            // 
            // QT_INTERVAL
            // 
            this.QT_INTERVAL.DataPropertyName = "QT_INTERVAL";
            resources.ApplyResources(this.QT_INTERVAL, "QT_INTERVAL");
            this.QT_INTERVAL.Name = "QT_INTERVAL";
            this.QT_INTERVAL.ReadOnly = true;
            // 
            // QTc_INTERVAL
            // 
            this.QTc_INTERVAL.DataPropertyName = "QTc_INTERVAL";
            resources.ApplyResources(this.QTc_INTERVAL, "QTc_INTERVAL");
            this.QTc_INTERVAL.Name = "QTc_INTERVAL";
            this.QTc_INTERVAL.ReadOnly = true;
            // 
            // P_AXIS
            // 
            this.P_AXIS.DataPropertyName = "P_AXIS";
            resources.ApplyResources(this.P_AXIS, "P_AXIS");
            this.P_AXIS.Name = "P_AXIS";
            this.P_AXIS.ReadOnly = true;
            // 
            // QRS_AXIS
            // 
            this.QRS_AXIS.DataPropertyName = "QRS_AXIS";
            resources.ApplyResources(this.QRS_AXIS, "QRS_AXIS");
            this.QRS_AXIS.Name = "QRS_AXIS";
            this.QRS_AXIS.ReadOnly = true;
            // 
            // T_AXIS
            // 
            this.T_AXIS.DataPropertyName = "T_AXIS";
            resources.ApplyResources(this.T_AXIS, "T_AXIS");
            this.T_AXIS.Name = "T_AXIS";
            this.T_AXIS.ReadOnly = true;
            // 
            // Col_DIAG_RESULT
            // 
            this.Col_DIAG_RESULT.DataPropertyName = "DIAG_RESULT";
            resources.ApplyResources(this.Col_DIAG_RESULT, "Col_DIAG_RESULT");
            this.Col_DIAG_RESULT.Name = "Col_DIAG_RESULT";
            this.Col_DIAG_RESULT.ReadOnly = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.enSpanel2, 0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // enSpanel2
            // 
            this.enSpanel2.Back = System.Drawing.Color.FromArgb(185, 185, 185);
            this.enSpanel2.Controls.Add(this.panel1);
            resources.ApplyResources(this.enSpanel2, "enSpanel2");
            this.enSpanel2.MatrixRound = 18;
            this.enSpanel2.Name = "enSpanel2";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.ixsanixDataGridView_measureTotal, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.button_measureTotal_statistic, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.label_recordTotal_1, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnExport, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.turnPageControl1, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // button_measureTotal_statistic
            // 
            this.button_measureTotal_statistic.AutoEllipsis = true;
            this.button_measureTotal_statistic.BackgroundColor = System.Drawing.Color.Empty;
            this.button_measureTotal_statistic.FocusImage = null;
            resources.ApplyResources(this.button_measureTotal_statistic, "button_measureTotal_statistic");
            this.button_measureTotal_statistic.ForegroundColor = System.Drawing.Color.Empty;
            this.button_measureTotal_statistic.IsPaintImage = false;
            this.button_measureTotal_statistic.Name = "button_measureTotal_statistic";
            this.button_measureTotal_statistic.NormalImage = null;
            this.button_measureTotal_statistic.Click += new System.EventHandler(this.button_measureTotal_statistic_Click);
            // 
            // btnExport
            // 
            this.btnExport.AutoEllipsis = true;
            this.btnExport.BackgroundColor = System.Drawing.Color.Empty;
            this.btnExport.FocusImage = null;
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.ForegroundColor = System.Drawing.Color.Empty;
            this.btnExport.IsPaintImage = false;
            this.btnExport.Name = "btnExport";
            this.btnExport.NormalImage = null;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.Controls.Add(this.panel3, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.dateSelector1, 0, 0);
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.textBox1);
            this.panel3.Controls.Add(this.comboBoxRegex1);
            this.panel3.Controls.Add(this.label1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // comboBoxRegex1
            // 
            this.comboBoxRegex1.AdjustListWidth = true;
            this.comboBoxRegex1.AllowEmpty = true;
            this.comboBoxRegex1.BackColor = System.Drawing.Color.White;
            this.comboBoxRegex1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRegex1.DropDownWidth = 150;
            resources.ApplyResources(this.comboBoxRegex1, "comboBoxRegex1");
            this.comboBoxRegex1.FormattingEnabled = true;
            this.comboBoxRegex1.InputLength = 0;
            this.comboBoxRegex1.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBoxRegex1.Name = "comboBoxRegex1";
            this.comboBoxRegex1.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.None;
            this.comboBoxRegex1.PatternString = "";
            this.comboBoxRegex1.UseColors = true;
            this.comboBoxRegex1.UseInvalidTextException = true;
            this.comboBoxRegex1.UseTooltip = true;
            this.comboBoxRegex1.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // dateSelector1
            // 
            this.dateSelector1.CurrentItem = "指定";
            this.dateSelector1.CustomFormate = null;
            this.dateSelector1.DefaultButtonTitle = "指定";
            resources.ApplyResources(this.dateSelector1, "dateSelector1");
            this.dateSelector1.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dateSelector1.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateSelector1.Name = "dateSelector1";
            this.dateSelector1.Title = "检查时间";
            this.dateSelector1.ToolTipMessage = "指定";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ixsanixButton1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // ixsanixButton1
            // 
            resources.ApplyResources(this.ixsanixButton1, "ixsanixButton1");
            this.ixsanixButton1.AutoEllipsis = true;
            this.ixsanixButton1.BackgroundColor = System.Drawing.Color.Empty;
            this.ixsanixButton1.FocusImage = null;
            this.ixsanixButton1.ForegroundColor = System.Drawing.Color.Empty;
            this.ixsanixButton1.IsPaintImage = false;
            this.ixsanixButton1.Name = "ixsanixButton1";
            this.ixsanixButton1.NormalImage = null;
            // 
            // UcStatisticMeasureTotal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this, "$this");
            this.Name = "UcStatisticMeasureTotal";
            this.Load += new System.EventHandler(this.UcStatisticMeasureTotal_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel_ForStart.ResumeLayout(false);
            this.panel_ForStart.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCondition)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridView_measureTotal)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.enSpanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IXSANIX.Core.Controls.IXSANIXDataGridView ixsanixDataGridView_measureTotal;
        private System.Windows.Forms.Label label_recordTotal_1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private IXSANIX.Core.Controls.DateSelector dateSelectorDept;
        private System.Windows.Forms.Panel panel2;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBoxRegex_1;
        private System.Windows.Forms.Panel panel_ForStart;
        private System.Windows.Forms.TextBox txtvalue;
        private System.Windows.Forms.Label label_unitStart;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBoxRegex_comStart;
        private IXSANIX.Core.Controls.IXSANIXButton btnAdd;
        private System.Windows.Forms.Label lbldiagnose;
        private System.Windows.Forms.DataGridView dgCondition;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellkey;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellvalue;
        private System.Windows.Forms.TextBox txtdiagnose;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private IXSANIX.Core.Controls.TurnPageControl turnPageControl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DeviceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_SEX;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_AGE;
        private System.Windows.Forms.DataGridViewTextBoxColumn HEART_RATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_DURATION;
        private System.Windows.Forms.DataGridViewTextBoxColumn PR_INTERVAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn QRS_DURATION;
        private System.Windows.Forms.DataGridViewTextBoxColumn QT_INTERVAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn QTc_INTERVAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn P_AXIS;
        private System.Windows.Forms.DataGridViewTextBoxColumn QRS_AXIS;
        private System.Windows.Forms.DataGridViewTextBoxColumn T_AXIS;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DIAG_RESULT;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private IXSANIX.Core.Controls.IXSANIXButton button_measureTotal_statistic;
        private IXSANIX.Core.Controls.IXSANIXButton btnExport;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private IXSANIX.Core.Controls.ENSpanel enSpanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox textBox1;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBoxRegex1;
        private System.Windows.Forms.Label label1;
        private IXSANIX.Core.Controls.DateSelector dateSelector1;
        private System.Windows.Forms.Panel panel4;
        private IXSANIX.Core.Controls.IXSANIXButton ixsanixButton1;
    }
}
