namespace IXSANIX.Core.UI
{
    partial class FormViewerOCX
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
            this.viewerOcx = new AxECGViewerOCXLib.AxECGViewerOCX();
            ((System.ComponentModel.ISupportInitialize)(this.viewerOcx)).BeginInit();
            this.SuspendLayout();
            // 
            // viewerOcx
            // 
            this.viewerOcx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewerOcx.Enabled = true;
            this.viewerOcx.Name = "viewerOcx";
            // 
            // FormViewerOCX
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.viewerOcx);
            this.Name = "FormViewerOCX";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.viewerOcx)).EndInit();
            this.ResumeLayout(false);
        }

        protected AxECGViewerOCXLib.AxECGViewerOCX viewerOcx;
    }
}
