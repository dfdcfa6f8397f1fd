namespace IXSANIX.Core.UI
{
    partial class UcStatisticConsultationTotal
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcStatisticConsultationTotal));
            this.ixsanixDataGridView_dept = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.Column_DeptName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Consulting = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Consulted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_dept_statistic = new IXSANIX.Core.Controls.IXSANIXButton();
            this.groupBox_Dept_statisticCond = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dateSelectorDept = new IXSANIX.Core.Controls.DateSelector();
            this.label_dept_department = new System.Windows.Forms.Label();
            this.checkedListBox_dept = new IXSANIX.Core.Controls.IXSANIXCheckListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSelectAll = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnClear = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label_recordTotal_2 = new System.Windows.Forms.Label();
            this.btnExport = new IXSANIX.Core.Controls.IXSANIXButton();
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridView_dept)).BeginInit();
            this.groupBox_Dept_statisticCond.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // ixsanixDataGridView_dept
            // 
            this.ixsanixDataGridView_dept.AllowUserToAddRows = false;
            this.ixsanixDataGridView_dept.AllowUserToDeleteRows = false;
            this.ixsanixDataGridView_dept.AllowUserToOrderColumns = true;
            this.ixsanixDataGridView_dept.BackgroundColor = System.Drawing.Color.White;
            this.ixsanixDataGridView_dept.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ixsanixDataGridView_dept.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_DeptName,
            this.Column_Consulting,
            this.Column_Consulted,
            this.Column_Total});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(122)))), ((int)(((byte)(211)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ixsanixDataGridView_dept.DefaultCellStyle = dataGridViewCellStyle1;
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
            // 
            // Column_DeptName
            // 
            this.Column_DeptName.DataPropertyName = "DEPT_NAME";
            resources.ApplyResources(this.Column_DeptName, "Column_DeptName");
            this.Column_DeptName.Name = "Column_DeptName";
            this.Column_DeptName.ReadOnly = true;
            // 
            // Column_Consulting
            // 
            this.Column_Consulting.DataPropertyName = "CONSULTING_Count";
            resources.ApplyResources(this.Column_Consulting, "Column_Consulting");
            this.Column_Consulting.Name = "Column_Consulting";
            this.Column_Consulting.ReadOnly = true;
            // 
            // Column_Consulted
            // 
            this.Column_Consulted.DataPropertyName = "CONSULTED_Count";
            resources.ApplyResources(this.Column_Consulted, "Column_Consulted");
            this.Column_Consulted.Name = "Column_Consulted";
            this.Column_Consulted.ReadOnly = true;
            // 
            // Column_Total
            // 
            this.Column_Total.DataPropertyName = "Total_Count";
            resources.ApplyResources(this.Column_Total, "Column_Total");
            this.Column_Total.Name = "Column_Total";
            this.Column_Total.ReadOnly = true;
            // 
            // button_dept_statistic
            // 
            resources.ApplyResources(this.button_dept_statistic, "button_dept_statistic");
            this.button_dept_statistic.BackgroundColor = System.Drawing.Color.Empty;
            this.button_dept_statistic.FocusImage = null;
            this.button_dept_statistic.ForegroundColor = System.Drawing.Color.Empty;
            this.button_dept_statistic.IsPaintImage = false;
            this.button_dept_statistic.Name = "button_dept_statistic";
            this.button_dept_statistic.NormalImage = null;
            this.button_dept_statistic.Click += new System.EventHandler(this.Button_dept_statistic_Click);
            // 
            // groupBox_Dept_statisticCond
            // 
            this.groupBox_Dept_statisticCond.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.groupBox_Dept_statisticCond.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox_Dept_statisticCond, "groupBox_Dept_statisticCond");
            this.groupBox_Dept_statisticCond.FontColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_Dept_statisticCond.IsPaintBorder = true;
            this.groupBox_Dept_statisticCond.Name = "groupBox_Dept_statisticCond";
            this.groupBox_Dept_statisticCond.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.dateSelectorDept, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_dept_department, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkedListBox_dept, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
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
            this.dateSelectorDept.Title = "Exam date";
            this.dateSelectorDept.Load += new System.EventHandler(this.dateSelectorDept_Load);
            // 
            // label_dept_department
            // 
            resources.ApplyResources(this.label_dept_department, "label_dept_department");
            this.label_dept_department.Name = "label_dept_department";
            // 
            // checkedListBox_dept
            // 
            this.checkedListBox_dept.CheckItemsIndex = ((System.Collections.ArrayList)(resources.GetObject("checkedListBox_dept.CheckItemsIndex")));
            this.checkedListBox_dept.CheckOnClick = true;
            resources.ApplyResources(this.checkedListBox_dept, "checkedListBox_dept");
            this.checkedListBox_dept.FormattingEnabled = true;
            this.checkedListBox_dept.Name = "checkedListBox_dept";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSelectAll);
            this.panel1.Controls.Add(this.btnClear);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnSelectAll
            // 
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.BackgroundColor = System.Drawing.Color.Empty;
            this.btnSelectAll.FocusImage = null;
            this.btnSelectAll.ForegroundColor = System.Drawing.Color.Empty;
            this.btnSelectAll.IsPaintImage = false;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.NormalImage = null;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.BackgroundColor = System.Drawing.Color.Empty;
            this.btnClear.FocusImage = null;
            this.btnClear.ForegroundColor = System.Drawing.Color.Empty;
            this.btnClear.IsPaintImage = false;
            this.btnClear.Name = "btnClear";
            this.btnClear.NormalImage = null;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox_Dept_statisticCond, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ixsanixDataGridView_dept);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.button_dept_statistic);
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel4);
            this.splitContainer1.Panel2.Controls.Add(this.btnExport);
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label_recordTotal_2, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label_recordTotal_2
            // 
            resources.ApplyResources(this.label_recordTotal_2, "label_recordTotal_2");
            this.label_recordTotal_2.Name = "label_recordTotal_2";
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.BackgroundColor = System.Drawing.Color.Empty;
            this.btnExport.FocusImage = null;
            this.btnExport.ForegroundColor = System.Drawing.Color.Empty;
            this.btnExport.IsPaintImage = false;
            this.btnExport.Name = "btnExport";
            this.btnExport.NormalImage = null;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // UcStatisticConsultationTotal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this, "$this");
            this.Name = "UcStatisticConsultationTotal";
            this.Load += new System.EventHandler(this.UcStatisticExamDept_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridView_dept)).EndInit();
            this.groupBox_Dept_statisticCond.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private IXSANIX.Core.Controls.IXSANIXDataGridView ixsanixDataGridView_dept;
        private IXSANIX.Core.Controls.IXSANIXButton button_dept_statistic;
        private IXSANIX.Core.Controls.IXSANIXGroupBox groupBox_Dept_statisticCond;
        private IXSANIX.Core.Controls.IXSANIXCheckListBox checkedListBox_dept;
        private System.Windows.Forms.Label label_dept_department;
        private IXSANIX.Core.Controls.DateSelector dateSelectorDept;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private IXSANIX.Core.Controls.IXSANIXButton btnClear;
        private IXSANIX.Core.Controls.IXSANIXButton btnSelectAll;
        private IXSANIX.Core.Controls.IXSANIXButton btnExport;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label_recordTotal_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DeptName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Consulting;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Consulted;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Total;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
    }
}
