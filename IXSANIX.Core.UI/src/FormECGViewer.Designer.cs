namespace IXSANIX.Core.UI
{
    partial class FormECGViewer
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // viewerOcx
            // 
            this.viewerOcx.EventSaveReport += new System.EventHandler(this.viewerOcx_EventSaveReport);
            this.viewerOcx.EventPrinted += new System.EventHandler(this.viewerOcx_EventPrinted);
            this.viewerOcx.EventDiagnosed += new System.EventHandler(this.viewerOcx_EventDiagnosed);
            // 
            // FormECGViewer
            // 
            this.Name = "FormECGViewer";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormECGViewer_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormECGViewer_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
