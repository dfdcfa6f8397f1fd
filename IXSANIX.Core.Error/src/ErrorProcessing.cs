using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IXSANIX.Core.Error
{
    /// <summary>
    /// The program's error reporting: log lines go to one file a day, Log\yyyyMMdd.log beside the
    /// program; the Show*Dialog methods show an ErrorPromptDialog.
    /// </summary>
    public static class ErrorProcessing
    {
        /// <summary>
        /// Serialises the directory check and the append, so lines from different threads never
        /// interleave or collide on the same daily file.
        /// </summary>
        private static readonly object logLock = new object();

        /// <summary>The folder that holds the daily log files.</summary>
        public static readonly string LogFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        public static void WriteErrorLog(string message)
        {
            WriteLog("ERROR", message);
        }

        public static void WriteInformationLog(string message)
        {
            WriteLog("INFO", message);
        }

        public static void WriteDebugLog(string message)
        {
            WriteLog("DEBUG", message);
        }

        /// <summary>Logs the error and shows it; the detail goes to the log and the dialog.</summary>
        public static void ProcessError(string message, string detail)
        {
            // A null detail concatenates as empty, so the log gets the message followed by a blank
            // line.
            WriteErrorLog(message + Environment.NewLine + detail);
            ShowErrorDialog(message, detail);
        }

        public static void ProcessError(string message, Exception ex)
        {
            // A null exception logs and shows only the message, and the dialog then hides its
            // detail box.
            ProcessError(message, ex == null ? null : ex.ToString());
        }

        public static void ProcessError(Exception ex)
        {
            // ex must not be null. Its Message becomes the headline and its ToString the detail.
            ProcessError(ex.Message, ex);
        }

        public static void ShowErrorDialog(string message)
        {
            ShowErrorDialog(message, null);
        }

        public static void ShowErrorDialog(string message, string detail)
        {
            ShowErrorDialog(message, detail, null);
        }

        public static void ShowErrorDialog(string message, string detail, string caption)
        {
            Show(message, detail, caption, ErrorPromptDialog.DIALOG_TYPE.ERROR, false);
        }

        public static void ShowInfoDialog(string message)
        {
            ShowInfoDialog(message, null);
        }

        public static void ShowInfoDialog(string message, string detail)
        {
            Show(message, detail, null, ErrorPromptDialog.DIALOG_TYPE.DT_INFOMATION, false);
        }

        public static void ShowWarningDialog(string message)
        {
            ShowWarningDialog(message, null);
        }

        public static void ShowWarningDialog(string message, string detail)
        {
            Show(message, detail, null, ErrorPromptDialog.DIALOG_TYPE.WARNING, false);
        }

        /// <summary>
        /// The start-up errors, shown before the main window exists: an error dialog in the
        /// screen's top left corner, above other windows.
        /// </summary>
        public static void ShowDialogTopLeftCorner(string message)
        {
            ShowDialogTopLeftCorner(message, null);
        }

        public static void ShowDialogTopLeftCorner(string message, string detail)
        {
            Show(message, detail, null, ErrorPromptDialog.DIALOG_TYPE.ERROR, true);
        }

        public static void ShowDialogTopLeft(string message, string detail)
        {
            ShowDialogTopLeftCorner(message, detail);
        }

        private static void Show(string message, string detail, string caption, ErrorPromptDialog.DIALOG_TYPE type, bool topLeft)
        {
            using (ErrorPromptDialog dialog = new ErrorPromptDialog())
            {
                dialog.ErrorMessage = message;
                dialog.ErrorDetail = detail;
                // Only null keeps the type's caption. An empty string would give the dialog a
                // blank title.
                if (caption != null)
                {
                    dialog.Caption = caption;
                }
                if (topLeft)
                {
                    // Manual is required. Otherwise the constructor's CenterParent wins and
                    // Location is ignored.
                    dialog.StartPosition = FormStartPosition.Manual;
                    dialog.Location = Point.Empty;
                    dialog.TopMost = true;
                }
                // Modal forms are not disposed on close, so the using block releases the dialog
                // after it returns.
                dialog.ShowDialog(type);
            }
        }

        private static void WriteLog(string level, string message)
        {
            try
            {
                lock (logLock)
                {
                    // Called on every write, so a deleted folder is recreated. Does nothing when
                    // the folder exists.
                    Directory.CreateDirectory(LogFolder);
                    // Now is read separately for the file name and the stamp, so a line written at
                    // midnight can land in one day's file with the next day's time.
                    string file = Path.Combine(LogFolder, DateTime.Now.ToString("yyyyMMdd") + ".log");
                    // Only the first line of a multi-line message, such as an exception's detail,
                    // carries the stamp and level.
                    File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + level + ": " + message + Environment.NewLine);
                }
            }
            catch
            {
                // Logging must never break the caller.
            }
        }
    }
}
