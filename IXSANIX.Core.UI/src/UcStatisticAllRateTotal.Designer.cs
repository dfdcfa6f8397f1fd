namespace IXSANIX.Core.UI
{
    partial class UcStatisticAllRateTotal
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcStatisticAllRateTotal));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ixsanixGroupBox1 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.dateSelector1 = new IXSANIX.Core.Controls.DateSelector();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.ixsanixButton1 = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ixsanixButton2 = new IXSANIX.Core.Controls.IXSANIXButton();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_ForThreeCheckListBox = new System.Windows.Forms.Panel();
            this.ixsanixCheckTreeView_examDep = new IXSANIX.Core.Controls.IXSANIXCheckTreeView();
            this.checkedListBox_reqDoc = new IXSANIX.Core.Controls.IXSANIXCheckListBox();
            this.checkListBox_reqDep = new IXSANIX.Core.Controls.IXSANIXCheckListBox();
            this.dateSelectorDept = new IXSANIX.Core.Controls.DateSelector();
            this.comboBoxRegex_Select = new IXSANIX.Core.Controls.ComboBoxRegex();
            this.btnSelectAll_examDeptRateTotal = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnClear_examDeptRateTotal = new IXSANIX.Core.Controls.IXSANIXButton();
            this.button_examDeptRateTotal = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnExport_examDeptRateTotal = new IXSANIX.Core.Controls.IXSANIXButton();
            this.label_recordTotal_2 = new System.Windows.Forms.Label();
            this.ixsanixDataGridViewDoctor = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.cellDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellfell = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ixsanixDataGridView_ReqDep = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ixsanixDataGridView_dept = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.Column_DeptName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.ixsanixCheckListBox1 = new IXSANIX.Core.Controls.IXSANIXCheckListBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.ixsanixButton3 = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ixsanixButton4 = new IXSANIX.Core.Controls.IXSANIXButton();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.TableLayoutPanel();
            this.enSpanel1 = new IXSANIX.Core.Controls.ENSpanel(this.components);
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2.SuspendLayout();
            this.ixsanixGroupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel_ForThreeCheckListBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridViewDoctor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridView_ReqDep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridView_dept)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.enSpanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.ixsanixGroupBox1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // ixsanixGroupBox1
            // 
            this.ixsanixGroupBox1.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.ixsanixGroupBox1.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.ixsanixGroupBox1.Controls.Add(this.dateSelector1);
            resources.ApplyResources(this.ixsanixGroupBox1, "ixsanixGroupBox1");
            this.ixsanixGroupBox1.FontColor = System.Drawing.SystemColors.ControlText;
            this.ixsanixGroupBox1.IsPaintBorder = true;
            this.ixsanixGroupBox1.Name = "ixsanixGroupBox1";
            this.ixsanixGroupBox1.TabStop = false;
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
            this.dateSelector1.Title = "Exam date";
            this.dateSelector1.ToolTipMessage = "指定";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.flowLayoutPanel2);
            this.panel2.Controls.Add(this.flowLayoutPanel4);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.ixsanixButton1);
            this.flowLayoutPanel2.Controls.Add(this.ixsanixButton2);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // ixsanixButton1
            // 
            this.ixsanixButton1.AutoEllipsis = true;
            this.ixsanixButton1.BackgroundColor = System.Drawing.Color.Empty;
            this.ixsanixButton1.FocusImage = null;
            resources.ApplyResources(this.ixsanixButton1, "ixsanixButton1");
            this.ixsanixButton1.ForegroundColor = System.Drawing.Color.Empty;
            this.ixsanixButton1.IsPaintImage = false;
            this.ixsanixButton1.Name = "ixsanixButton1";
            this.ixsanixButton1.NormalImage = null;
            // 
            // ixsanixButton2
            // 
            this.ixsanixButton2.AutoEllipsis = true;
            this.ixsanixButton2.BackgroundColor = System.Drawing.Color.Empty;
            this.ixsanixButton2.FocusImage = null;
            resources.ApplyResources(this.ixsanixButton2, "ixsanixButton2");
            this.ixsanixButton2.ForegroundColor = System.Drawing.Color.Empty;
            this.ixsanixButton2.IsPaintImage = false;
            this.ixsanixButton2.Name = "ixsanixButton2";
            this.ixsanixButton2.NormalImage = null;
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // flowLayoutPanel4
            // 
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // flowLayoutPanel5
            // 
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.panel_ForThreeCheckListBox, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.dateSelectorDept, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.comboBoxRegex_Select, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panel_ForThreeCheckListBox
            // 
            this.panel_ForThreeCheckListBox.Controls.Add(this.ixsanixCheckTreeView_examDep);
            this.panel_ForThreeCheckListBox.Controls.Add(this.checkedListBox_reqDoc);
            this.panel_ForThreeCheckListBox.Controls.Add(this.checkListBox_reqDep);
            resources.ApplyResources(this.panel_ForThreeCheckListBox, "panel_ForThreeCheckListBox");
            this.panel_ForThreeCheckListBox.Name = "panel_ForThreeCheckListBox";
            // 
            // ixsanixCheckTreeView_examDep
            // 
            this.ixsanixCheckTreeView_examDep.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ixsanixCheckTreeView_examDep.CheckBoxes = true;
            this.ixsanixCheckTreeView_examDep.CheckItemIndex = ((System.Collections.ArrayList)(resources.GetObject("ixsanixCheckTreeView_examDep.CheckItemIndex")));
            resources.ApplyResources(this.ixsanixCheckTreeView_examDep, "ixsanixCheckTreeView_examDep");
            this.ixsanixCheckTreeView_examDep.Name = "ixsanixCheckTreeView_examDep";
            this.ixsanixCheckTreeView_examDep.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.ixsanixCheckTreeView_examDep_AfterCheck);
            // 
            // checkedListBox_reqDoc
            // 
            this.checkedListBox_reqDoc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox_reqDoc.CheckItemsIndex = ((System.Collections.ArrayList)(resources.GetObject("checkedListBox_reqDoc.CheckItemsIndex")));
            this.checkedListBox_reqDoc.CheckOnClick = true;
            resources.ApplyResources(this.checkedListBox_reqDoc, "checkedListBox_reqDoc");
            this.checkedListBox_reqDoc.FormattingEnabled = true;
            this.checkedListBox_reqDoc.Name = "checkedListBox_reqDoc";
            // 
            // checkListBox_reqDep
            // 
            this.checkListBox_reqDep.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkListBox_reqDep.CheckItemsIndex = ((System.Collections.ArrayList)(resources.GetObject("checkListBox_reqDep.CheckItemsIndex")));
            this.checkListBox_reqDep.CheckOnClick = true;
            resources.ApplyResources(this.checkListBox_reqDep, "checkListBox_reqDep");
            this.checkListBox_reqDep.FormattingEnabled = true;
            this.checkListBox_reqDep.Name = "checkListBox_reqDep";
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
            // comboBoxRegex_Select
            // 
            this.comboBoxRegex_Select.AdjustListWidth = true;
            this.comboBoxRegex_Select.AllowEmpty = true;
            this.comboBoxRegex_Select.BackColor = System.Drawing.Color.White;
            this.comboBoxRegex_Select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRegex_Select.DropDownWidth = 180;
            resources.ApplyResources(this.comboBoxRegex_Select, "comboBoxRegex_Select");
            this.comboBoxRegex_Select.FormattingEnabled = true;
            this.comboBoxRegex_Select.InputLength = 0;
            this.comboBoxRegex_Select.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBoxRegex_Select.Name = "comboBoxRegex_Select";
            this.comboBoxRegex_Select.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.None;
            this.comboBoxRegex_Select.PatternString = "";
            this.comboBoxRegex_Select.UseColors = true;
            this.comboBoxRegex_Select.UseInvalidTextException = true;
            this.comboBoxRegex_Select.UseTooltip = true;
            this.comboBoxRegex_Select.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBoxRegex_Select.SelectedIndexChanged += new System.EventHandler(this.comboBoxRegex_Select_SelectedValueChanged);
            // 
            // btnSelectAll_examDeptRateTotal
            // 
            resources.ApplyResources(this.btnSelectAll_examDeptRateTotal, "btnSelectAll_examDeptRateTotal");
            this.btnSelectAll_examDeptRateTotal.AutoEllipsis = true;
            this.btnSelectAll_examDeptRateTotal.BackgroundColor = System.Drawing.Color.Empty;
            this.btnSelectAll_examDeptRateTotal.FocusImage = null;
            this.btnSelectAll_examDeptRateTotal.ForegroundColor = System.Drawing.Color.Empty;
            this.btnSelectAll_examDeptRateTotal.IsPaintImage = false;
            this.btnSelectAll_examDeptRateTotal.Name = "btnSelectAll_examDeptRateTotal";
            this.btnSelectAll_examDeptRateTotal.NormalImage = null;
            this.btnSelectAll_examDeptRateTotal.Click += new System.EventHandler(this.btnSelectAll_examDeptRateTotal_Click);
            // 
            // btnClear_examDeptRateTotal
            // 
            this.btnClear_examDeptRateTotal.AutoEllipsis = true;
            this.btnClear_examDeptRateTotal.BackgroundColor = System.Drawing.Color.Empty;
            this.btnClear_examDeptRateTotal.FocusImage = null;
            resources.ApplyResources(this.btnClear_examDeptRateTotal, "btnClear_examDeptRateTotal");
            this.btnClear_examDeptRateTotal.ForegroundColor = System.Drawing.Color.Empty;
            this.btnClear_examDeptRateTotal.IsPaintImage = false;
            this.btnClear_examDeptRateTotal.Name = "btnClear_examDeptRateTotal";
            this.btnClear_examDeptRateTotal.NormalImage = null;
            this.btnClear_examDeptRateTotal.Click += new System.EventHandler(this.btnClear_examDeptRateTotal_Click);
            // 
            // button_examDeptRateTotal
            // 
            this.button_examDeptRateTotal.AutoEllipsis = true;
            this.button_examDeptRateTotal.BackgroundColor = System.Drawing.Color.Empty;
            this.button_examDeptRateTotal.FocusImage = null;
            resources.ApplyResources(this.button_examDeptRateTotal, "button_examDeptRateTotal");
            this.button_examDeptRateTotal.ForegroundColor = System.Drawing.Color.Empty;
            this.button_examDeptRateTotal.IsPaintImage = false;
            this.button_examDeptRateTotal.Name = "button_examDeptRateTotal";
            this.button_examDeptRateTotal.NormalImage = null;
            this.button_examDeptRateTotal.Click += new System.EventHandler(this.button_examDeptRateTotal_Click);
            // 
            // btnExport_examDeptRateTotal
            // 
            this.btnExport_examDeptRateTotal.AutoEllipsis = true;
            this.btnExport_examDeptRateTotal.BackgroundColor = System.Drawing.Color.Empty;
            this.btnExport_examDeptRateTotal.FocusImage = null;
            resources.ApplyResources(this.btnExport_examDeptRateTotal, "btnExport_examDeptRateTotal");
            this.btnExport_examDeptRateTotal.ForegroundColor = System.Drawing.Color.Empty;
            this.btnExport_examDeptRateTotal.IsPaintImage = false;
            this.btnExport_examDeptRateTotal.Name = "btnExport_examDeptRateTotal";
            this.btnExport_examDeptRateTotal.NormalImage = null;
            this.btnExport_examDeptRateTotal.Click += new System.EventHandler(this.btnExport_examDeptRateTotal_Click);
            // 
            // label_recordTotal_2
            // 
            resources.ApplyResources(this.label_recordTotal_2, "label_recordTotal_2");
            this.label_recordTotal_2.Name = "label_recordTotal_2";
            // 
            // ixsanixDataGridViewDoctor
            // 
            this.ixsanixDataGridViewDoctor.AllowUserToAddRows = false;
            this.ixsanixDataGridViewDoctor.AllowUserToDeleteRows = false;
            this.ixsanixDataGridViewDoctor.AllowUserToOrderColumns = true;
            this.ixsanixDataGridViewDoctor.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ixsanixDataGridViewDoctor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ixsanixDataGridViewDoctor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cellDoctor,
            this.cellfell});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(1, 122, 211);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ixsanixDataGridViewDoctor.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.ixsanixDataGridViewDoctor, "ixsanixDataGridViewDoctor");
            this.ixsanixDataGridViewDoctor.IsShowCellmeasure = false;
            this.ixsanixDataGridViewDoctor.IsShowColumnDisableDoctor = false;
            this.ixsanixDataGridViewDoctor.IsShowColumnDisableTime = false;
            this.ixsanixDataGridViewDoctor.IsShowColumnHeader = true;
            this.ixsanixDataGridViewDoctor.IsShowColumnReason = false;
            this.ixsanixDataGridViewDoctor.IsShowConsultationStatus = false;
            this.ixsanixDataGridViewDoctor.IsShowSerialNo = false;
            this.ixsanixDataGridViewDoctor.Name = "ixsanixDataGridViewDoctor";
            this.ixsanixDataGridViewDoctor.ReadOnly = true;
            this.ixsanixDataGridViewDoctor.RowHeadersVisible = false;
            this.ixsanixDataGridViewDoctor.RowStatusPropertyName = null;
            this.ixsanixDataGridViewDoctor.RowTemplate.Height = 23;
            this.ixsanixDataGridViewDoctor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ixsanixDataGridViewDoctor.Settings = null;
            this.ixsanixDataGridViewDoctor.SelectionChanged += new System.EventHandler(this.ixsanixDataGridViewDoctor_SelectionChanged);
            // 
            // cellDoctor
            // 
            this.cellDoctor.DataPropertyName = "REQ_PHYSICIAN";
            resources.ApplyResources(this.cellDoctor, "cellDoctor");
            this.cellDoctor.Name = "cellDoctor";
            this.cellDoctor.ReadOnly = true;
            // 
            // cellfell
            // 
            this.cellfell.DataPropertyName = "TOTAL";
            resources.ApplyResources(this.cellfell, "cellfell");
            this.cellfell.Name = "cellfell";
            this.cellfell.ReadOnly = true;
            // 
            // ixsanixDataGridView_ReqDep
            // 
            this.ixsanixDataGridView_ReqDep.AllowUserToAddRows = false;
            this.ixsanixDataGridView_ReqDep.AllowUserToDeleteRows = false;
            this.ixsanixDataGridView_ReqDep.AllowUserToOrderColumns = true;
            this.ixsanixDataGridView_ReqDep.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ixsanixDataGridView_ReqDep.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ixsanixDataGridView_ReqDep.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(1, 122, 211);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ixsanixDataGridView_ReqDep.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.ixsanixDataGridView_ReqDep, "ixsanixDataGridView_ReqDep");
            this.ixsanixDataGridView_ReqDep.IsShowCellmeasure = false;
            this.ixsanixDataGridView_ReqDep.IsShowColumnDisableDoctor = false;
            this.ixsanixDataGridView_ReqDep.IsShowColumnDisableTime = false;
            this.ixsanixDataGridView_ReqDep.IsShowColumnHeader = true;
            this.ixsanixDataGridView_ReqDep.IsShowColumnReason = false;
            this.ixsanixDataGridView_ReqDep.IsShowConsultationStatus = false;
            this.ixsanixDataGridView_ReqDep.IsShowSerialNo = false;
            this.ixsanixDataGridView_ReqDep.Name = "ixsanixDataGridView_ReqDep";
            this.ixsanixDataGridView_ReqDep.ReadOnly = true;
            this.ixsanixDataGridView_ReqDep.RowHeadersVisible = false;
            this.ixsanixDataGridView_ReqDep.RowStatusPropertyName = null;
            this.ixsanixDataGridView_ReqDep.RowTemplate.Height = 23;
            this.ixsanixDataGridView_ReqDep.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ixsanixDataGridView_ReqDep.Settings = null;
            this.ixsanixDataGridView_ReqDep.SelectionChanged += new System.EventHandler(this.ixsanixDataGridView_ReqDep_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "REQ_DEPT_NAME";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "TOTAL";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // ixsanixDataGridView_dept
            // 
            this.ixsanixDataGridView_dept.AllowUserToAddRows = false;
            this.ixsanixDataGridView_dept.AllowUserToDeleteRows = false;
            this.ixsanixDataGridView_dept.AllowUserToOrderColumns = true;
            this.ixsanixDataGridView_dept.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ixsanixDataGridView_dept.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ixsanixDataGridView_dept.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_DeptName,
            this.Column_Total});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft YaHei", 8.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(1, 122, 211);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ixsanixDataGridView_dept.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.ixsanixDataGridView_dept, "ixsanixDataGridView_dept");
            this.ixsanixDataGridView_dept.IsShowCellmeasure = false;
            this.ixsanixDataGridView_dept.IsShowColumnDisableDoctor = false;
            this.ixsanixDataGridView_dept.IsShowColumnDisableTime = false;
            this.ixsanixDataGridView_dept.IsShowColumnHeader = true;
            this.ixsanixDataGridView_dept.IsShowColumnReason = false;
            this.ixsanixDataGridView_dept.IsShowConsultationStatus = false;
            this.ixsanixDataGridView_dept.IsShowSerialNo = false;
            this.ixsanixDataGridView_dept.Name = "ixsanixDataGridView_dept";
            this.ixsanixDataGridView_dept.ReadOnly = true;
            this.ixsanixDataGridView_dept.RowHeadersVisible = false;
            this.ixsanixDataGridView_dept.RowStatusPropertyName = null;
            this.ixsanixDataGridView_dept.RowTemplate.Height = 23;
            this.ixsanixDataGridView_dept.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ixsanixDataGridView_dept.Settings = null;
            this.ixsanixDataGridView_dept.SelectionChanged += new System.EventHandler(this.ixsanixDataGridView_dept_SelectionChanged);
            // 
            // Column_DeptName
            // 
            this.Column_DeptName.DataPropertyName = "DEPT_NAME";
            resources.ApplyResources(this.Column_DeptName, "Column_DeptName");
            this.Column_DeptName.Name = "Column_DeptName";
            this.Column_DeptName.ReadOnly = true;
            // 
            // Column_Total
            // 
            this.Column_Total.DataPropertyName = "TOTAL";
            resources.ApplyResources(this.Column_Total, "Column_Total");
            this.Column_Total.Name = "Column_Total";
            this.Column_Total.ReadOnly = true;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.ixsanixCheckListBox1, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.panel8, 0, 1);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // ixsanixCheckListBox1
            // 
            this.ixsanixCheckListBox1.CheckItemsIndex = ((System.Collections.ArrayList)(resources.GetObject("ixsanixCheckListBox1.CheckItemsIndex")));
            this.ixsanixCheckListBox1.CheckOnClick = true;
            resources.ApplyResources(this.ixsanixCheckListBox1, "ixsanixCheckListBox1");
            this.ixsanixCheckListBox1.FormattingEnabled = true;
            this.ixsanixCheckListBox1.Name = "ixsanixCheckListBox1";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.ixsanixButton3);
            this.panel8.Controls.Add(this.ixsanixButton4);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // ixsanixButton3
            // 
            resources.ApplyResources(this.ixsanixButton3, "ixsanixButton3");
            this.ixsanixButton3.AutoEllipsis = true;
            this.ixsanixButton3.BackgroundColor = System.Drawing.Color.Empty;
            this.ixsanixButton3.FocusImage = null;
            this.ixsanixButton3.ForegroundColor = System.Drawing.Color.Empty;
            this.ixsanixButton3.IsPaintImage = false;
            this.ixsanixButton3.Name = "ixsanixButton3";
            this.ixsanixButton3.NormalImage = null;
            // 
            // ixsanixButton4
            // 
            this.ixsanixButton4.AutoEllipsis = true;
            this.ixsanixButton4.BackgroundColor = System.Drawing.Color.Empty;
            this.ixsanixButton4.FocusImage = null;
            resources.ApplyResources(this.ixsanixButton4, "ixsanixButton4");
            this.ixsanixButton4.ForegroundColor = System.Drawing.Color.Empty;
            this.ixsanixButton4.IsPaintImage = false;
            this.ixsanixButton4.Name = "ixsanixButton4";
            this.ixsanixButton4.NormalImage = null;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel1, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ixsanixDataGridView_dept);
            this.panel1.Controls.Add(this.ixsanixDataGridViewDoctor);
            this.panel1.Controls.Add(this.ixsanixDataGridView_ReqDep);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label_recordTotal_2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.button_examDeptRateTotal, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnExport_examDeptRateTotal, 2, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panelLeft);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panelLeft
            // 
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Controls.Add(this.enSpanel1, 0, 0);
            this.panelLeft.Controls.Add(this.tableLayoutPanel15, 0, 1);
            this.panelLeft.Name = "panelLeft";
            // 
            // enSpanel1
            // 
            this.enSpanel1.Back = System.Drawing.Color.FromArgb(185, 185, 185);
            this.enSpanel1.Controls.Add(this.panel3);
            resources.ApplyResources(this.enSpanel1, "enSpanel1");
            this.enSpanel1.MatrixRound = 18;
            this.enSpanel1.Name = "enSpanel1";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this.tableLayoutPanel3);
            this.panel3.Name = "panel3";
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.btnClear_examDeptRateTotal, 1, 0);
            this.tableLayoutPanel15.Controls.Add(this.btnSelectAll_examDeptRateTotal, 0, 0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // UcStatisticAllRateTotal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this, "$this");
            this.Name = "UcStatisticAllRateTotal";
            this.Load += new System.EventHandler(this.UcStatisticAllRateTotal_Load);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ixsanixGroupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel_ForThreeCheckListBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridViewDoctor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridView_ReqDep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridView_dept)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.enSpanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private IXSANIX.Core.Controls.IXSANIXGroupBox ixsanixGroupBox1;
        private IXSANIX.Core.Controls.DateSelector dateSelector1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private IXSANIX.Core.Controls.IXSANIXButton ixsanixButton1;
        private IXSANIX.Core.Controls.IXSANIXButton ixsanixButton2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.CheckBox checkBox1;
        private IXSANIX.Core.Controls.IXSANIXButton ixsanixButton3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private IXSANIX.Core.Controls.IXSANIXCheckListBox ixsanixCheckListBox1;
        private System.Windows.Forms.Panel panel8;
        private IXSANIX.Core.Controls.IXSANIXButton ixsanixButton4;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.Label label_recordTotal_2;
        private IXSANIX.Core.Controls.IXSANIXButton btnExport_examDeptRateTotal;
        private IXSANIX.Core.Controls.IXSANIXButton button_examDeptRateTotal;
        private IXSANIX.Core.Controls.IXSANIXDataGridView ixsanixDataGridView_dept;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DeptName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Total;
        private IXSANIX.Core.Controls.IXSANIXDataGridView ixsanixDataGridView_ReqDep;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private IXSANIX.Core.Controls.IXSANIXDataGridView ixsanixDataGridViewDoctor;
        private IXSANIX.Core.Controls.DateSelector dateSelectorDept;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBoxRegex_Select;
        private IXSANIX.Core.Controls.IXSANIXButton btnSelectAll_examDeptRateTotal;
        private IXSANIX.Core.Controls.IXSANIXButton btnClear_examDeptRateTotal;
        private IXSANIX.Core.Controls.IXSANIXCheckListBox checkListBox_reqDep;
        private IXSANIX.Core.Controls.IXSANIXCheckListBox checkedListBox_reqDoc;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel_ForThreeCheckListBox;
        private IXSANIX.Core.Controls.IXSANIXCheckTreeView ixsanixCheckTreeView_examDep;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellDoctor;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellfell;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel panelLeft;
        private IXSANIX.Core.Controls.ENSpanel enSpanel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Panel panel4;
    }
}
