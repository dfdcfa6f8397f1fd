namespace IXSANIX.Core.UI
{
    partial class FormCompareExamInfo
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCompareExamInfo));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblRemark = new System.Windows.Forms.Label();
            this.lblCurrentRecord = new System.Windows.Forms.Label();
            this.lblExamTime = new System.Windows.Forms.Label();
            this.dgCompare = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.examId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.patientId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.examTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnok = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btncancel = new IXSANIX.Core.Controls.IXSANIXButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgCompare)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRemark
            // 
            resources.ApplyResources(this.lblRemark, "lblRemark");
            this.lblRemark.Name = "lblRemark";
            // 
            // lblCurrentRecord
            // 
            resources.ApplyResources(this.lblCurrentRecord, "lblCurrentRecord");
            this.lblCurrentRecord.Name = "lblCurrentRecord";
            // 
            // lblExamTime
            // 
            resources.ApplyResources(this.lblExamTime, "lblExamTime");
            this.lblExamTime.Name = "lblExamTime";
            // 
            // dgCompare
            // 
            this.dgCompare.AllowUserToAddRows = false;
            this.dgCompare.AllowUserToDeleteRows = false;
            this.dgCompare.BackgroundColor = System.Drawing.Color.White;
            this.dgCompare.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCompare.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.examId,
            this.patientId,
            this.Pname,
            this.examTime});
            this.dgCompare.IsShowCellmeasure = false;
            this.dgCompare.IsShowColumnDisableDoctor = false;
            this.dgCompare.IsShowColumnDisableTime = false;
            this.dgCompare.IsShowColumnHeader = true;
            this.dgCompare.IsShowColumnReason = false;
            this.dgCompare.IsShowConsultationStatus = false;
            this.dgCompare.IsShowSerialNo = false;
            resources.ApplyResources(this.dgCompare, "dgCompare");
            this.dgCompare.Name = "dgCompare";
            this.dgCompare.ReadOnly = true;
            this.dgCompare.RowHeadersVisible = false;
            this.dgCompare.RowStatusPropertyName = null;
            this.dgCompare.RowTemplate.Height = 23;
            this.dgCompare.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCompare.Settings = null;
            this.dgCompare.SelectionChanged += new System.EventHandler(this.dgCompare_SelectionChanged);
            // 
            // examId
            // 
            this.examId.DataPropertyName = "exam_id";
            resources.ApplyResources(this.examId, "examId");
            this.examId.Name = "examId";
            this.examId.ReadOnly = true;
            // 
            // patientId
            // 
            this.patientId.DataPropertyName = "patient_id";
            resources.ApplyResources(this.patientId, "patientId");
            this.patientId.Name = "patientId";
            this.patientId.ReadOnly = true;
            // 
            // Pname
            // 
            this.Pname.DataPropertyName = "patient_name";
            resources.ApplyResources(this.Pname, "Pname");
            this.Pname.Name = "Pname";
            this.Pname.ReadOnly = true;
            // 
            // examTime
            // 
            this.examTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.examTime.DataPropertyName = "exam_date_time";
            dataGridViewCellStyle1.Format = "G";
            dataGridViewCellStyle1.NullValue = null;
            this.examTime.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.examTime, "examTime");
            this.examTime.Name = "examTime";
            this.examTime.ReadOnly = true;
            // 
            // btnok
            // 
            this.btnok.BackgroundColor = System.Drawing.Color.Empty;
            this.btnok.FocusImage = null;
            this.btnok.ForegroundColor = System.Drawing.Color.Empty;
            this.btnok.IsPaintImage = false;
            resources.ApplyResources(this.btnok, "btnok");
            this.btnok.Name = "btnok";
            this.btnok.NormalImage = null;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // btncancel
            // 
            this.btncancel.BackgroundColor = System.Drawing.Color.Empty;
            this.btncancel.FocusImage = null;
            this.btncancel.ForegroundColor = System.Drawing.Color.Empty;
            this.btncancel.IsPaintImage = false;
            resources.ApplyResources(this.btncancel, "btncancel");
            this.btncancel.Name = "btncancel";
            this.btncancel.NormalImage = null;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // FormCompareExamInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.btnok);
            this.Controls.Add(this.dgCompare);
            this.Controls.Add(this.lblExamTime);
            this.Controls.Add(this.lblCurrentRecord);
            this.Controls.Add(this.lblRemark);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCompareExamInfo";
            this.ShowIcon = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormCompareExamInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgCompare)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label lblCurrentRecord;
        private System.Windows.Forms.Label lblExamTime;
        private IXSANIX.Core.Controls.IXSANIXDataGridView dgCompare;
        private IXSANIX.Core.Controls.IXSANIXButton btnok;
        private IXSANIX.Core.Controls.IXSANIXButton btncancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn examId;
        private System.Windows.Forms.DataGridViewTextBoxColumn patientId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pname;
        private System.Windows.Forms.DataGridViewTextBoxColumn examTime;
    }
}
