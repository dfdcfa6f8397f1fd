namespace IXSANIX.Core.UI
{
    partial class FormRecordMerge
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRecordMerge));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgDiagnose = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.cellpatientId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellpatientName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellexamId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellexamDatetime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellremark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnmerge = new IXSANIX.Core.Controls.IXSANIXButton();
            this.chkSave = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgDiagnose)).BeginInit();
            this.SuspendLayout();
            // 
            // dgDiagnose
            // 
            this.dgDiagnose.AllowUserToAddRows = false;
            this.dgDiagnose.AllowUserToDeleteRows = false;
            this.dgDiagnose.AllowUserToResizeRows = false;
            this.dgDiagnose.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.dgDiagnose.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgDiagnose.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cellpatientId,
            this.cellpatientName,
            this.cellexamId,
            this.cellexamDatetime,
            this.cellremark});
            resources.ApplyResources(this.dgDiagnose, "dgDiagnose");
            this.dgDiagnose.IsShowCellmeasure = false;
            this.dgDiagnose.IsShowColumnDisableDoctor = false;
            this.dgDiagnose.IsShowColumnDisableTime = false;
            this.dgDiagnose.IsShowColumnHeader = false;
            this.dgDiagnose.IsShowColumnReason = false;
            this.dgDiagnose.IsShowConsultationStatus = false;
            this.dgDiagnose.IsShowSerialNo = false;
            this.dgDiagnose.Name = "dgDiagnose";
            this.dgDiagnose.RowHeadersVisible = false;
            this.dgDiagnose.RowStatusPropertyName = null;
            this.dgDiagnose.RowTemplate.Height = 23;
            this.dgDiagnose.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgDiagnose.Settings = null;
            // 
            // cellpatientId
            // 
            this.cellpatientId.DataPropertyName = "pid";
            resources.ApplyResources(this.cellpatientId, "cellpatientId");
            this.cellpatientId.Name = "cellpatientId";
            this.cellpatientId.ReadOnly = true;
            // 
            // cellpatientName
            // 
            this.cellpatientName.DataPropertyName = "pname";
            resources.ApplyResources(this.cellpatientName, "cellpatientName");
            this.cellpatientName.Name = "cellpatientName";
            this.cellpatientName.ReadOnly = true;
            // 
            // cellexamId
            // 
            this.cellexamId.DataPropertyName = "examid";
            resources.ApplyResources(this.cellexamId, "cellexamId");
            this.cellexamId.Name = "cellexamId";
            this.cellexamId.ReadOnly = true;
            // 
            // cellexamDatetime
            // 
            this.cellexamDatetime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cellexamDatetime.DataPropertyName = "examdatetime";
            resources.ApplyResources(this.cellexamDatetime, "cellexamDatetime");
            this.cellexamDatetime.Name = "cellexamDatetime";
            this.cellexamDatetime.ReadOnly = true;
            // 
            // cellremark
            // 
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.cellremark.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.cellremark, "cellremark");
            this.cellremark.MaxInputLength = 2;
            this.cellremark.Name = "cellremark";
            // 
            // btnmerge
            // 
            resources.ApplyResources(this.btnmerge, "btnmerge");
            this.btnmerge.BackgroundColor = System.Drawing.Color.Empty;
            this.btnmerge.FocusImage = null;
            this.btnmerge.ForegroundColor = System.Drawing.Color.Empty;
            this.btnmerge.IsPaintImage = false;
            this.btnmerge.Name = "btnmerge";
            this.btnmerge.NormalImage = null;
            this.btnmerge.Click += new System.EventHandler(this.btnmerge_Click);
            // 
            // chkSave
            // 
            this.chkSave.Checked = true;
            this.chkSave.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkSave, "chkSave");
            this.chkSave.Name = "chkSave";
            this.chkSave.UseVisualStyleBackColor = true;
            // 
            // FormRecordMerge
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.chkSave);
            this.Controls.Add(this.btnmerge);
            this.Controls.Add(this.dgDiagnose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRecordMerge";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormRecordMerge_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgDiagnose)).EndInit();
            this.ResumeLayout(false);
        }

        private IXSANIX.Core.Controls.IXSANIXDataGridView dgDiagnose;
        private IXSANIX.Core.Controls.IXSANIXButton btnmerge;
        private System.Windows.Forms.CheckBox chkSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellpatientId;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellpatientName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellexamId;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellexamDatetime;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellremark;
    }
}
