namespace IXSANIX.Core.UI
{
    partial class SplashScreenForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreenForm));
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pictureBox_BK = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BK)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.MarqueeAnimationSpeed = 50;
            this.progressBar.Name = "progressBar";
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // pictureBox_BK
            // 
            this.pictureBox_BK.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.pictureBox_BK, "pictureBox_BK");
            this.pictureBox_BK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_BK.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.pictureBox_BK.Image = global::IXSANIX.Core.UI.Properties.Resources.Logo;
            this.pictureBox_BK.InitialImage = global::IXSANIX.Core.UI.Properties.Resources.Logo;
            this.pictureBox_BK.Name = "pictureBox_BK";
            this.pictureBox_BK.TabStop = false;
            // 
            // SplashScreenForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Azure;
            this.Controls.Add(this.pictureBox_BK);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashScreenForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SplashForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_BK)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.PictureBox pictureBox_BK;
    }
}
