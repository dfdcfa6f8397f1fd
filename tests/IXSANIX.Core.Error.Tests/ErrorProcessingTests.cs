/*
 * Tests the two outputs of ErrorProcessing. WriteErrorLog has to append its text to the current
 * day's yyyyMMdd.log file in LogFolder. ShowErrorDialog has to open an ErrorPromptDialog that
 * shows the given message and detail under the given caption.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IXSANIX.Core.Error;
using Xunit;

namespace IXSANIX.Core.Error.Tests
{
    public class ErrorProcessingTests
    {
        [Fact]
        public void LoggedErrorReachesTheLogFile()
        {
            // A new Guid in the text means a line left by an earlier run cannot satisfy the check.
            string text = "test error " + Guid.NewGuid();
            ErrorProcessing.WriteErrorLog(text);

            string file = Path.Combine(ErrorProcessing.LogFolder, DateTime.Now.ToString("yyyyMMdd") + ".log");
            Assert.Contains(text, File.ReadAllText(file));
        }

        [Fact]
        public void ErrorDialogShowsItsMessageAndDetail()
        {
            string[] shown = null;
            string caption = null;
            // A WinForms timer ticks on this thread's message loop. It can therefore find, read
            // and close the dialog while ShowErrorDialog is still running. The assertions
            // afterwards read only what the tick recorded.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.OfType<ErrorPromptDialog>().FirstOrDefault();
                // Ticks that come before the dialog is shown return at once and wait 200 ms for
                // the next one.
                if (dialog == null || !dialog.Visible) return;
                timer.Stop();
                shown = dialog.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Text).ToArray();
                caption = dialog.Text;
                dialog.Close();
            };
            timer.Start();

            ErrorProcessing.ShowErrorDialog("Save failed", "disk full", "Caption X");

            Assert.Contains("Save failed", shown);
            Assert.Contains("disk full", shown);
            Assert.Equal("Caption X", caption);
        }
    }
}
