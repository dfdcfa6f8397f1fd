namespace IXSANIX.Core.UI
{
    partial class FormCompare
    {
        /// <summary>
        /// 设计器生成的代码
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCompare));
            this.dataGridView_Compare = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.EXAM_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_PATIENT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EXAM_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonOK = new IXSANIX.Core.Controls.IXSANIXButton();
            this.buttonCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Compare)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_Compare
            // 
            this.dataGridView_Compare.AllowUserToAddRows = false;
            this.dataGridView_Compare.AllowUserToDeleteRows = false;
            this.dataGridView_Compare.AllowUserToOrderColumns = true;
            this.dataGridView_Compare.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Compare.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_Compare.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EXAM_IDColumn,
            this.PATIENT_IDColumn,
            this.Col_PATIENT_NAME,
            this.EXAM_DATE_TIME});
            resources.ApplyResources(this.dataGridView_Compare, "dataGridView_Compare");
            this.dataGridView_Compare.IsShowCellmeasure = false;
            this.dataGridView_Compare.IsShowColumnDisableDoctor = false;
            this.dataGridView_Compare.IsShowColumnDisableTime = false;
            this.dataGridView_Compare.IsShowColumnHeader = true;
            this.dataGridView_Compare.IsShowColumnReason = false;
            this.dataGridView_Compare.IsShowConsultationStatus = false;
            this.dataGridView_Compare.IsShowSerialNo = false;
            this.dataGridView_Compare.MultiSelect = false;
            this.dataGridView_Compare.Name = "dataGridView_Compare";
            this.dataGridView_Compare.ReadOnly = true;
            this.dataGridView_Compare.RowHeadersVisible = false;
            this.dataGridView_Compare.RowStatusPropertyName = null;
            this.dataGridView_Compare.RowTemplate.Height = 23;
            this.dataGridView_Compare.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Compare.Settings = null;
            // 
            // EXAM_IDColumn
            // 
            this.EXAM_IDColumn.DataPropertyName = "EXAM_ID";
            resources.ApplyResources(this.EXAM_IDColumn, "EXAM_IDColumn");
            this.EXAM_IDColumn.Name = "EXAM_IDColumn";
            this.EXAM_IDColumn.ReadOnly = true;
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
            // EXAM_DATE_TIME
            // 
            this.EXAM_DATE_TIME.DataPropertyName = "EXAM_DATE_TIME";
            resources.ApplyResources(this.EXAM_DATE_TIME, "EXAM_DATE_TIME");
            this.EXAM_DATE_TIME.Name = "EXAM_DATE_TIME";
            this.EXAM_DATE_TIME.ReadOnly = true;
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.BackgroundColor = System.Drawing.Color.Empty;
            this.buttonOK.FocusImage = null;
            this.buttonOK.ForegroundColor = System.Drawing.Color.Empty;
            this.buttonOK.IsPaintImage = false;
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.NormalImage = null;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.BackgroundColor = System.Drawing.Color.Empty;
            this.buttonCancel.FocusImage = null;
            this.buttonCancel.ForegroundColor = System.Drawing.Color.Empty;
            this.buttonCancel.IsPaintImage = false;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.NormalImage = null;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.dataGridView_Compare, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonOK);
            this.panel1.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // FormCompare
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.Name = "FormCompare";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FormCompare_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Compare)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private IXSANIX.Core.Controls.IXSANIXDataGridView dataGridView_Compare;
        private IXSANIX.Core.Controls.IXSANIXButton buttonOK;
        private IXSANIX.Core.Controls.IXSANIXButton buttonCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridViewTextBoxColumn EXAM_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_PATIENT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn EXAM_DATE_TIME;
    }
}
