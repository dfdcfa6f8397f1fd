/*
 * Shows a small fixed dialog with a 0–100 progress bar that other code drives by sending the
 * window message 1330 with the new position in LParam. Both Show overloads reset the bar to 0
 * before displaying, and WndProc applies each in-range position as it arrives.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    public class MarqueProgressBar : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBar;

        public MarqueProgressBar()
        {
            InitializeComponent();

            // Turns off cross-thread checking, so other threads can touch this form's controls
            // without raising an exception.
            CheckForIllegalCrossThreadCalls = false;
            progressBar.Minimum = 0;
            progressBar.Maximum = 100;
        }

        public void SetWindowTitle(string strTitle)
        {
            this.Text = strTitle;
        }

        /// <summary>
        /// Hides Form.Show so that each showing starts from an empty bar.
        /// </summary>
        public new void Show()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            progressBar.Value = 0;
            base.Show();
            this.Refresh();
        }

        public void Show(IWin32Window parent)
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            progressBar.Value = 0;
            base.Show(parent);
            this.Refresh();
        }

        protected override void WndProc(ref Message m)
        {
            // A position outside 0–100, such as 150, is dropped. The message is still consumed and
            // never reaches base.WndProc.
            if (m.Msg == 1330)
            {
                int nPos = m.LParam.ToInt32();
                if ((nPos >= this.progressBar.Minimum) && (nPos <= this.progressBar.Maximum))
                {                    
                    progressBar.Value = nPos;
                    // Repaints the bar immediately, without waiting for a later paint.
                    progressBar.Refresh();
                }
                return;
            }
            base.WndProc(ref m);
        }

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
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(0, 13);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(397, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 0;
            // 
            // MarqueProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 48);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "MarqueProgressBar";
            this.ShowInTaskbar = false;
            this.Text = "MarqueProgressBar";
            this.ResumeLayout(false);
        }
    }
}
