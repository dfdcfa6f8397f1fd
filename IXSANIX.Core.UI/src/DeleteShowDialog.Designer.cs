namespace IXSANIX.Core.UI
{
    partial class DeleteShowDialog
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
            this.lbText = new System.Windows.Forms.Label();
            this.lbReason = new System.Windows.Forms.Label();
            this.tbReason = new System.Windows.Forms.TextBox();
            this.btnOK = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.Location = new System.Drawing.Point(20, 16);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(340, 36);
            // 
            // lbReason
            // 
            this.lbReason.AutoSize = true;
            this.lbReason.Location = new System.Drawing.Point(20, 62);
            this.lbReason.Name = "lbReason";
            // 
            // tbReason
            // 
            this.tbReason.Location = new System.Drawing.Point(20, 82);
            this.tbReason.MaxLength = 200;
            this.tbReason.Multiline = true;
            this.tbReason.Name = "tbReason";
            this.tbReason.Size = new System.Drawing.Size(340, 60);
            this.tbReason.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(180, 156);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 1;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(280, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DeleteShowDialog
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 198);
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.lbReason);
            this.Controls.Add(this.tbReason);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteShowDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbText;
        private System.Windows.Forms.Label lbReason;
        private System.Windows.Forms.TextBox tbReason;
        private IXSANIX.Core.Controls.IXSANIXButton btnOK;
        private IXSANIX.Core.Controls.IXSANIXButton btnCancel;
    }
}
