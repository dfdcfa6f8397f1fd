/*
 * Keeps two separate queues, one per direction, filled by the AddFile overloads and consumed by
 * the matching DownloadFiles or UploadFiles call. Each run walks its queue in order and updates
 * the label and bar before every file. It empties the queue in a finally block, so queued items
 * are used once whether the batch succeeds, fails or throws. A download goes to the file store
 * when it has no user, no host or the host "localhost"; otherwise it is an FTP request with the
 * item's own credentials.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Error;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Base of FileDownloader and FileUploader: files are queued with AddFile and moved in one
    /// batch, a progress bar showing how far it got. Files of the configured file store go
    /// through AccessFile (local folder or FTP); a file on another FTP host is fetched directly.
    /// </summary>
    public class FileTransmission : Form
    {
        /// <summary>
        /// One queued download: the FTP host and login (empty for the file store), the remote
        /// folder, the local target whose file name is also the remote file name, and the text
        /// shown while it runs.
        /// </summary>
        private class TransferItem
        {
            public string Host;
            public string User;
            public string Password;
            public string RemoteFolder;
            public string LocalPath;
            public string Caption;
        }

        private readonly List<TransferItem> downloads = new List<TransferItem>();
        private readonly List<KeyValuePair<string, List<string>>> uploads = new List<KeyValuePair<string, List<string>>>();
        private readonly ProgressBar progressBar = new ProgressBar();
        private readonly Label labelCaption = new Label();

        public FileTransmission()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            labelCaption.Dock = DockStyle.Top;
            progressBar.Dock = DockStyle.Bottom;
            Controls.Add(labelCaption);
            Controls.Add(progressBar);
        }

        protected void AddFile(string host, string user, string password, string remoteFolder, string localPath, string caption)
        {
            downloads.Add(new TransferItem { Host = host, User = user, Password = password, RemoteFolder = remoteFolder, LocalPath = localPath, Caption = caption });
        }

        protected void AddFile(List<string> filePaths, string examID)
        {
            uploads.Add(new KeyValuePair<string, List<string>>(examID, filePaths));
        }

        private void Progress(string caption, int done, int total)
        {
            labelCaption.Text = caption;
            // Maximum is at least 1, so an empty batch still gives a valid range, and Value is
            // capped at Maximum; for example, total 0 and done 0 give Maximum 1 and Value 0.
            progressBar.Maximum = Math.Max(1, total);
            progressBar.Value = Math.Min(progressBar.Maximum, done);
            // Lets the form repaint, because the transfers run on the UI thread and would
            // otherwise freeze the window until the batch ends.
            Application.DoEvents();
        }

        /// <summary>
        /// Fetches the queued files; false at the first that fails.
        /// </summary>
        protected bool DownloadFiles()
        {
            try
            {
                for (int i = 0; i < downloads.Count; i++)
                {
                    TransferItem item = downloads[i];
                    Progress(item.Caption, i, downloads.Count);
                    // The target folder must exist before the file store or File.Create writes
                    // into it.
                    Directory.CreateDirectory(Path.GetDirectoryName(item.LocalPath));
                    // Example: RemoteFolder "/exam/12" and LocalPath "C:\tmp\a.dcm" give
                    // "exam/12/a.dcm".
                    string remote = item.RemoteFolder.TrimStart('/') + "/" + Path.GetFileName(item.LocalPath);
                    if (string.IsNullOrEmpty(item.User) || string.IsNullOrEmpty(item.Host) || item.Host == "localhost")
                    {
                        // A nonzero return counts as failure and ends the batch, so the later
                        // items are not fetched.
                        if (AccessFileBase.GetInstance().DownloadFile(item.LocalPath, remote) != 0)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new UriBuilder("ftp", item.Host) { Path = remote }.Uri);
                        request.Method = WebRequestMethods.Ftp.DownloadFile;
                        request.Credentials = new NetworkCredential(item.User, item.Password);
                        using (WebResponse response = request.GetResponse())
                        using (Stream source = response.GetResponseStream())
                        using (FileStream dest = File.Create(item.LocalPath))
                        {
                            source.CopyTo(dest);
                        }
                    }
                }
                Progress("", downloads.Count, downloads.Count);
                return true;
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                return false;
            }
            finally
            {
                downloads.Clear();
            }
        }

        /// <summary>
        /// Fetches one file of the file store to the local path.
        /// </summary>
        protected bool DownloadFiles(UriBuilder uri, string localPath)
        {
            string path = uri.Uri.LocalPath;
            // The folder is the URI path up to its last slash, so "/store/x/a.dcm" gives
            // "/store/x", and a path with no slash gives an empty folder. User is null, so the
            // item always takes the file-store branch, and the remote file name comes from
            // localPath, not from the URI.
            AddFile(uri.Host, null, null, path.Substring(0, Math.Max(0, path.LastIndexOf('/'))), localPath, Path.GetFileName(localPath));
            return DownloadFiles();
        }

        /// <summary>
        /// Stores the queued files of each exam in the file store.
        /// </summary>
        protected bool UploadFiles()
        {
            try
            {
                for (int i = 0; i < uploads.Count; i++)
                {
                    Progress(uploads[i].Key, i, uploads.Count);
                    List<string> namesInServer;
                    // There is no catch here, so an exception leaves the method after the finally
                    // block has cleared the queue.
                    if (new IXSANIX.Core.AccessFile.AccessFile().UploadFiles(uploads[i].Key, uploads[i].Value, out namesInServer) != 0)
                    {
                        return false;
                    }
                }
                Progress("", uploads.Count, uploads.Count);
                return true;
            }
            finally
            {
                uploads.Clear();
            }
        }
    }
}
