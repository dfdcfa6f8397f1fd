/*
 * Shows a borderless, topmost splash form with a marquee progress bar and a logo, and closes it on
 * request from any thread. ShowSplashScreen runs a message loop for the form, so the calling
 * thread stays blocked until CloseSplashScreen sets the close flag and closes it. Any other
 * attempt to close the form is cancelled.
 */
using IXSANIX.Core.Error;
using System;
using System.Drawing;
using System.Windows.Forms;
using IXSANIX.Core.Skin;


namespace IXSANIX.Core.UI
{
    public partial class SplashScreenForm : Form
    {
        private delegate void SplashShowCloseDelegate();

        private bool CloseSplashScreenFlag;

        public SplashScreenForm()
        {
            InitializeComponent();
            try
            {


                // A missing or unreadable file goes to the catch, which logs it and shows the
                // embedded fallback logo.
                string path = AppDomain.CurrentDomain.BaseDirectory + "\\logo\\Logo.jpg";
                pictureBox_BK.Image = System.Drawing.Image.FromFile(path);
            }
            catch (Exception ex)
            {

                pictureBox_BK.Image = global::IXSANIX.Core.UI.Properties.Resources.nonBraletiaLogo;
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
            this.pictureBox_BK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            if (ControlsSkin.GetInstance != null)
            {
                this.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
            }

            progressBar.Show();
        }

        public void ShowSplashScreen()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new SplashShowCloseDelegate(this.ShowSplashScreen));
                    return;
                }

                this.Show();
                this.Refresh();
                // Blocks this thread until the form closes.
                Application.Run(this);
            }
            catch { }
        }

        public void CloseSplashScreen()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new SplashShowCloseDelegate(this.CloseSplashScreen));
                    return;
                }

                // Must be set before Close, or FormClosing cancels it.
                CloseSplashScreenFlag = true;
                this.Close();
                this.Dispose();
            }
            catch { }
        }

        private void SplashForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CloseSplashScreenFlag)
                e.Cancel = true;
        }

    }
}
