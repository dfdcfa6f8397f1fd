namespace IXSANIX.Core.UI
{
    partial class FormUploadToServer
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar pbUpload;
        private System.Windows.Forms.Label lblWaitUpload;
        private System.Windows.Forms.Label lblWaitUploadCount;
        private System.Windows.Forms.Label lblUploadedCount;
        private System.Windows.Forms.Label lblUploaded;
        private System.Windows.Forms.Button btnCancel;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUploadToServer));
            this.pbUpload = new System.Windows.Forms.ProgressBar();
            this.lblWaitUpload = new System.Windows.Forms.Label();
            this.lblWaitUploadCount = new System.Windows.Forms.Label();
            this.lblUploadedCount = new System.Windows.Forms.Label();
            this.lblUploaded = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pbUpload
            // 
            resources.ApplyResources(this.pbUpload, "pbUpload");
            this.pbUpload.Maximum = 100000;
            this.pbUpload.Name = "pbUpload";
            this.pbUpload.Step = 1;
            // 
            // lblWaitUpload
            // 
            resources.ApplyResources(this.lblWaitUpload, "lblWaitUpload");
            this.lblWaitUpload.Name = "lblWaitUpload";
            // 
            // lblWaitUploadCount
            // 
            resources.ApplyResources(this.lblWaitUploadCount, "lblWaitUploadCount");
            this.lblWaitUploadCount.Name = "lblWaitUploadCount";
            // 
            // lblUploadedCount
            // 
            resources.ApplyResources(this.lblUploadedCount, "lblUploadedCount");
            this.lblUploadedCount.Name = "lblUploadedCount";
            // 
            // lblUploaded
            // 
            resources.ApplyResources(this.lblUploaded, "lblUploaded");
            this.lblUploaded.Name = "lblUploaded";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormUploadToServer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblUploadedCount);
            this.Controls.Add(this.lblUploaded);
            this.Controls.Add(this.lblWaitUploadCount);
            this.Controls.Add(this.lblWaitUpload);
            this.Controls.Add(this.pbUpload);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUploadToServer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUploadToServer_FormClosing);
            this.Load += new System.EventHandler(this.FormUploadToServer_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
