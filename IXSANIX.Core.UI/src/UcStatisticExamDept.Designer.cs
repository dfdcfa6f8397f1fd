namespace IXSANIX.Core.UI
{
    partial class UcStatisticExamDept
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcStatisticExamDept));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlleftbg = new System.Windows.Forms.Panel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.enSpanel2 = new IXSANIX.Core.Controls.ENSpanel(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.dateSelectorDept = new IXSANIX.Core.Controls.DateSelector();
            this.label_dept_department = new System.Windows.Forms.Label();
            this.checkedListBox_dept = new IXSANIX.Core.Controls.IXSANIXCheckTreeView();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSelectAll = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnClear = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ixsanixDataGridView_dept = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.Column_DeptName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label_recordTotal_2 = new System.Windows.Forms.Label();
            this.btnExport = new IXSANIX.Core.Controls.IXSANIXButton();
            this.button_dept_statistic = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlleftbg.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.enSpanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridView_dept)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pnlleftbg, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pnlleftbg
            // 
            this.pnlleftbg.BackColor = System.Drawing.Color.Transparent;
            this.pnlleftbg.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.pnlleftbg, "pnlleftbg");
            this.pnlleftbg.Name = "pnlleftbg";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.enSpanel2, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel15, 0, 1);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // enSpanel2
            // 
            this.enSpanel2.Back = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(185)))), ((int)(((byte)(185)))));
            this.enSpanel2.Controls.Add(this.panel2);
            resources.ApplyResources(this.enSpanel2, "enSpanel2");
            this.enSpanel2.MatrixRound = 18;
            this.enSpanel2.Name = "enSpanel2";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.tableLayoutPanel2);
            this.panel2.Name = "panel2";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.dateSelectorDept, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label_dept_department, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.checkedListBox_dept, 0, 2);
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
            this.dateSelectorDept.ToolTipMessage = "指定";
            // 
            // label_dept_department
            // 
            resources.ApplyResources(this.label_dept_department, "label_dept_department");
            this.label_dept_department.Name = "label_dept_department";
            // 
            // checkedListBox_dept
            // 
            this.checkedListBox_dept.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBox_dept.CheckBoxes = true;
            this.checkedListBox_dept.CheckItemIndex = ((System.Collections.ArrayList)(resources.GetObject("checkedListBox_dept.CheckItemIndex")));
            resources.ApplyResources(this.checkedListBox_dept, "checkedListBox_dept");
            this.checkedListBox_dept.Name = "checkedListBox_dept";
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.btnSelectAll, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.btnClear, 1, 0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // btnSelectAll
            // 
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.AutoEllipsis = true;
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
            this.btnClear.AutoEllipsis = true;
            this.btnClear.BackgroundColor = System.Drawing.Color.Empty;
            this.btnClear.FocusImage = null;
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.ForegroundColor = System.Drawing.Color.Empty;
            this.btnClear.IsPaintImage = false;
            this.btnClear.Name = "btnClear";
            this.btnClear.NormalImage = null;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.ixsanixDataGridView_dept, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ixsanixDataGridView_dept
            // 
            this.ixsanixDataGridView_dept.AllowUserToAddRows = false;
            this.ixsanixDataGridView_dept.AllowUserToDeleteRows = false;
            this.ixsanixDataGridView_dept.AllowUserToOrderColumns = true;
            this.ixsanixDataGridView_dept.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ixsanixDataGridView_dept.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ixsanixDataGridView_dept.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_DeptName,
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
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label_recordTotal_2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnExport, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.button_dept_statistic, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label_recordTotal_2
            // 
            resources.ApplyResources(this.label_recordTotal_2, "label_recordTotal_2");
            this.label_recordTotal_2.Name = "label_recordTotal_2";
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
            // button_dept_statistic
            // 
            this.button_dept_statistic.AutoEllipsis = true;
            this.button_dept_statistic.BackgroundColor = System.Drawing.Color.Empty;
            this.button_dept_statistic.FocusImage = null;
            resources.ApplyResources(this.button_dept_statistic, "button_dept_statistic");
            this.button_dept_statistic.ForegroundColor = System.Drawing.Color.Empty;
            this.button_dept_statistic.IsPaintImage = false;
            this.button_dept_statistic.Name = "button_dept_statistic";
            this.button_dept_statistic.NormalImage = null;
            this.button_dept_statistic.Click += new System.EventHandler(this.Button_dept_statistic_Click);
            // 
            // UcStatisticExamDept
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this, "$this");
            this.Name = "UcStatisticExamDept";
            this.Load += new System.EventHandler(this.UcStatisticExamDept_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlleftbg.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.enSpanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridView_dept)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private IXSANIX.Core.Controls.IXSANIXDataGridView ixsanixDataGridView_dept;
        private IXSANIX.Core.Controls.IXSANIXButton button_dept_statistic;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private IXSANIX.Core.Controls.IXSANIXButton btnExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DeptName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Total;
        private System.Windows.Forms.Label label_recordTotal_2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private IXSANIX.Core.Controls.DateSelector dateSelectorDept;
        private System.Windows.Forms.Label label_dept_department;
        private IXSANIX.Core.Controls.IXSANIXButton btnClear;
        private IXSANIX.Core.Controls.IXSANIXButton btnSelectAll;
        private IXSANIX.Core.Controls.IXSANIXCheckTreeView checkedListBox_dept;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Panel pnlleftbg;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private Controls.ENSpanel enSpanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
    }
}
