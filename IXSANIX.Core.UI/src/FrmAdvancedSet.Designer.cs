namespace IXSANIX.Core.UI
{
    partial class FrmAdvancedSet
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
            this.tabSettings = new System.Windows.Forms.TabControl();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnClose = new IXSANIX.Core.Controls.IXSANIXButton();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabSettings
            // 
            this.tabSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSettings.Name = "tabSettings";
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Size = new System.Drawing.Size(900, 40);
            this.panelBottom.Name = "panelBottom";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(800, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmAdvancedSet
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(900, 640);
            this.Controls.Add(this.tabSettings);
            this.Controls.Add(this.panelBottom);
            this.MinimizeBox = false;
            this.Name = "FrmAdvancedSet";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabSettings;
        private System.Windows.Forms.Panel panelBottom;
        private IXSANIX.Core.Controls.IXSANIXButton btnClose;
    }
}
