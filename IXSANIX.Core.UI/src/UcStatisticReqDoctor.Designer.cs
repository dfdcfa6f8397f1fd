namespace IXSANIX.Core.UI
{
    partial class UcStatisticReqDoctor
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private IXSANIX.Core.Controls.IXSANIXDataGridView ixsanixDataGridViewDoctor;
        private IXSANIX.Core.Controls.IXSANIXButton buttoDoctorSatistic;
        private IXSANIX.Core.Controls.IXSANIXCheckListBox checkedListBoxDoctor;
        private System.Windows.Forms.Label label_dept_department;
        private IXSANIX.Core.Controls.DateSelector dateSelectorDoctor;
        private IXSANIX.Core.Controls.IXSANIXButton btnClear;
        private IXSANIX.Core.Controls.IXSANIXButton btnSelectAll;
        private IXSANIX.Core.Controls.IXSANIXButton btnExport;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_DeptName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Total;
        private System.Windows.Forms.Label label_recordTotal_2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private IXSANIX.Core.Controls.ENSpanel enSpanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;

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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcStatisticReqDoctor));
            this.ixsanixDataGridViewDoctor = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.Column_DeptName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttoDoctorSatistic = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkedListBoxDoctor = new IXSANIX.Core.Controls.IXSANIXCheckListBox();
            this.dateSelectorDoctor = new IXSANIX.Core.Controls.DateSelector();
            this.label_dept_department = new System.Windows.Forms.Label();
            this.btnSelectAll = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnClear = new IXSANIX.Core.Controls.IXSANIXButton();
            this.label_recordTotal_2 = new System.Windows.Forms.Label();
            this.btnExport = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.enSpanel2 = new IXSANIX.Core.Controls.ENSpanel(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridViewDoctor)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.enSpanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // ixsanixDataGridViewDoctor
            // 
            this.ixsanixDataGridViewDoctor.AllowUserToAddRows = false;
            this.ixsanixDataGridViewDoctor.AllowUserToDeleteRows = false;
            this.ixsanixDataGridViewDoctor.AllowUserToOrderColumns = true;
            this.ixsanixDataGridViewDoctor.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.ixsanixDataGridViewDoctor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ixsanixDataGridViewDoctor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_DeptName,
            this.Column_Total});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(122)))), ((int)(((byte)(211)))));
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
            this.ixsanixDataGridViewDoctor.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.ixsanixDataGridViewDoctor_RowStateChanged);
            // 
            // Column_DeptName
            // 
            this.Column_DeptName.DataPropertyName = "REQ_PHYSICIAN";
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
            // buttoDoctorSatistic
            // 
            this.buttoDoctorSatistic.AutoEllipsis = true;
            this.buttoDoctorSatistic.BackgroundColor = System.Drawing.Color.Empty;
            this.buttoDoctorSatistic.FocusImage = null;
            resources.ApplyResources(this.buttoDoctorSatistic, "buttoDoctorSatistic");
            this.buttoDoctorSatistic.ForegroundColor = System.Drawing.Color.Empty;
            this.buttoDoctorSatistic.IsPaintImage = false;
            this.buttoDoctorSatistic.Name = "buttoDoctorSatistic";
            this.buttoDoctorSatistic.NormalImage = null;
            this.buttoDoctorSatistic.Click += new System.EventHandler(this.ButtonDoctorStatistic_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.checkedListBoxDoctor, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dateSelectorDoctor, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label_dept_department, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // checkedListBoxDoctor
            // 
            this.checkedListBoxDoctor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBoxDoctor.CheckItemsIndex = ((System.Collections.ArrayList)(resources.GetObject("checkedListBoxDoctor.CheckItemsIndex")));
            this.checkedListBoxDoctor.CheckOnClick = true;
            resources.ApplyResources(this.checkedListBoxDoctor, "checkedListBoxDoctor");
            this.checkedListBoxDoctor.FormattingEnabled = true;
            this.checkedListBoxDoctor.Name = "checkedListBoxDoctor";
            // 
            // dateSelectorDoctor
            // 
            this.dateSelectorDoctor.CurrentItem = "指定";
            this.dateSelectorDoctor.CustomFormate = null;
            this.dateSelectorDoctor.DefaultButtonTitle = "指定";
            resources.ApplyResources(this.dateSelectorDoctor, "dateSelectorDoctor");
            this.dateSelectorDoctor.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dateSelectorDoctor.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateSelectorDoctor.Name = "dateSelectorDoctor";
            this.dateSelectorDoctor.Title = "Exam date";
            this.dateSelectorDoctor.ToolTipMessage = "指定";
            // 
            // label_dept_department
            // 
            resources.ApplyResources(this.label_dept_department, "label_dept_department");
            this.label_dept_department.Name = "label_dept_department";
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
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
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
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Name = "panel2";
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.btnClear, 1, 0);
            this.tableLayoutPanel15.Controls.Add(this.btnSelectAll, 0, 0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.ixsanixDataGridViewDoctor, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.btnExport, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.buttoDoctorSatistic, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.label_recordTotal_2, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // UcStatisticReqDoctor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this, "$this");
            this.Name = "UcStatisticReqDoctor";
            this.Load += new System.EventHandler(this.UcStatisticReqDoctor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridViewDoctor)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.enSpanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
    
}
