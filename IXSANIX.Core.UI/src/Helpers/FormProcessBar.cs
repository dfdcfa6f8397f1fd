/*
 * Shows a borderless progress window; the range constructor switches the bar to continuous, and
 * setPos may be called from any thread.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// A small window with a progress bar. Without a range the bar runs as a marquee.
    /// </summary>
    public class FormProcessBar : Form
    {
        private readonly ProgressBar progressBar = new ProgressBar();

        public FormProcessBar()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 15);
            progressBar.Dock = DockStyle.Fill;
            progressBar.Style = ProgressBarStyle.Marquee;
            Controls.Add(progressBar);
        }

        public FormProcessBar(int min, int max)
            : this()
        {
            progressBar.Style = ProgressBarStyle.Continuous;
            progressBar.Minimum = min;
            progressBar.Maximum = max;
        }

        public void setPos(int value)
        {
            if (InvokeRequired)
            {
                // A call from a worker thread is passed to the UI thread, which repeats it there.
                Invoke(new MethodInvoker(() => setPos(value)));
                return;
            }
            // Clamping keeps out-of-range values from throwing, so 150 with a range of 0 to 100
            // shows 100; Refresh then repaints at once.
            progressBar.Value = System.Math.Max(progressBar.Minimum, System.Math.Min(progressBar.Maximum, value));
            Refresh();
        }
    }
}
