namespace IXSANIX.Core.UI
{
    partial class FormAlertMessage
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RichTextBox rtxMsg;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAlertMessage));
            this.rtxMsg = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // rtxMsg
            // 
            this.rtxMsg.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            resources.ApplyResources(this.rtxMsg, "rtxMsg");
            this.rtxMsg.Name = "rtxMsg";
            this.rtxMsg.ReadOnly = true;
            this.rtxMsg.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtxMsg_LinkClicked);
            // 
            // FormAlertMessage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rtxMsg);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAlertMessage";
            this.ShowIcon = false;
            this.Activated += new System.EventHandler(this.FormAlertMessage_Activated);
            this.Load += new System.EventHandler(this.FormAlertMessage_Load);
            this.ResumeLayout(false);
        }
    }
}
