using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Data;
using Xunit;

namespace IXSANIX.Core.AccessFile.Tests
{
    /// <summary>
    /// The FTP store ("Network" access model) against a real FTP server: Debian's vsftpd, started
    /// here on 127.0.0.1 for anonymous users, whose root is a temporary folder with the writable
    /// folder pub.
    /// </summary>
    public class AccessFileFtpTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "ixsanix_ftp_" + Guid.NewGuid().ToString("N"));
        private readonly Process server;
        private readonly int port;

        public AccessFileFtpTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "home/pub"));
            Directory.CreateDirectory(Path.Combine(root, "empty"));
            // Only pub is handed to the ftp user, so anonymous uploads can write there while home,
            // the anonymous root, stays owned by root.
            Run("chown", "ftp \"" + root + "/home/pub\"");

            // Binding to port 0 makes the system choose a free port, which is then released for
            // vsftpd to take.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // background=NO keeps vsftpd in the foreground, so the started Process is the server
            // itself and Kill stops it. anon_root maps the FTP path "/" to root/home.
            File.WriteAllText(Path.Combine(root, "vsftpd.conf"), string.Join("\n", new[]
            {
                "listen=YES", "listen_address=127.0.0.1", "listen_port=" + port, "background=NO",
                "anonymous_enable=YES", "local_enable=NO", "no_anon_password=YES", "write_enable=YES",
                "anon_upload_enable=YES", "anon_mkdir_write_enable=YES", "anon_other_write_enable=YES",
                "anon_world_readable_only=NO", "anon_umask=022", "seccomp_sandbox=NO",
                "anon_root=" + root + "/home", "secure_chroot_dir=" + root + "/empty", ""
            }));
            server = Process.Start(new ProcessStartInfo("/usr/sbin/vsftpd", "\"" + root + "/vsftpd.conf\"") { UseShellExecute = false });
            // Polls for up to 50 × 100 ms, about 5 seconds. It does not fail if the server never
            // listens; the tests then fail on their own calls.
            for (int i = 0; i < 50 && !Listening(); i++)
            {
                Thread.Sleep(100);
            }

            // The program's FTP settings, as the settings dialog writes them.
            AccessFileSetting setting = new AccessFileSetting();
            // "Network" selects the FTP store, which the type check in the first test confirms
            // GetInstance picks up.
            setting.AccessModel = "Network";
            setting.Url = "127.0.0.1";
            setting.Port = port.ToString();
            setting.User = "anonymous";
            setting.Password = "ecg@localhost";
            setting.TransportMode = "passive";
            setting.SubFolder = "";
        }

        public void Dispose()
        {
            // Kill throws on a process that has already exited, for example when vsftpd rejected
            // its configuration.
            if (!server.HasExited)
            {
                server.Kill();
                server.WaitForExit();
            }
            Directory.Delete(root, true);
        }

        private bool Listening()
        {
            try
            {
                // A successful connect means vsftpd is accepting; the client is closed at once.
                using (new TcpClient("127.0.0.1", port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static void Run(string file, string arguments)
        {
            using (Process p = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false }))
            {
                p.WaitForExit();
                // A failed helper command, such as chown without root rights, stops setup here.
                Assert.Equal(0, p.ExitCode);
            }
        }

        [Fact]
        public void UploadedRecordingIsStoredOnTheServerAndDownloadsUnchanged()
        {
            string local = Path.Combine(root, "E100.xml");
            File.WriteAllText(local, "<root><ExamInfo><ExamID>E100</ExamID></ExamInfo></root>");

            IAccessFile store = AccessFileBase.GetInstance();
            Assert.IsType<AccessFileFtp>(store);
            // The dated folders are created on the server as the upload needs them.
            Assert.Equal(0, store.UploadFile(local, "/pub/2026/12/13/E100.xml"));
            // Server path /pub/... lies on disk under root/home/pub/..., since home is the
            // anonymous root.
            Assert.Equal(File.ReadAllText(local), File.ReadAllText(Path.Combine(root, "home/pub/2026/12/13/E100.xml")));

            string copy = Path.Combine(root, "copy.xml");
            Assert.Equal(0, AccessFileBase.GetInstance().DownloadFile(copy, "/pub/2026/12/13/E100.xml"));
            Assert.Equal(File.ReadAllText(local), File.ReadAllText(copy));

            // A file that is not on the server is reported and nothing is written locally.
            Assert.Equal(-1, AccessFileBase.GetInstance().DownloadFile(Path.Combine(root, "none.xml"), "/pub/2026/12/13/none.xml"));
            Assert.False(File.Exists(Path.Combine(root, "none.xml")));
        }

        [Fact]
        public void AFileNamedWithoutAFolderIsUploadedToTheServerRoot()
        {
            // vsftpd keeps the anonymous root read-only, so the file there is one the upload may
            // overwrite.
            File.WriteAllBytes(Path.Combine(root, "home/E103.dat"), new byte[0]);
            // Handing the empty file to the ftp user lets the upload overwrite it inside the
            // otherwise read-only root.
            Run("chown", "ftp \"" + root + "/home/E103.dat\"");
            string local = Path.Combine(root, "E103.dat");
            File.WriteAllBytes(local, new byte[] { 1, 2, 3 });

            // A name with no folder goes to the server root, and the upload returns 0.
            Assert.Equal(0, AccessFileBase.GetInstance().UploadFile(local, "E103.dat"));
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(Path.Combine(root, "home/E103.dat")));
        }

        [Fact]
        public void AnUploadOfAMissingLocalFileReportsMinusOne()
        {
            Assert.Equal(-1, AccessFileBase.GetInstance().UploadFile(Path.Combine(root, "none.dat"), "/pub/2026/12/13/none.dat"));
        }

        [Fact]
        public void ASingleFileUploadRaisesCompleted()
        {
            string local = Path.Combine(root, "E101.dat");
            File.WriteAllBytes(local, new byte[] { 1, 2, 3 });
            IAccessFile store = AccessFileBase.GetInstance();
            bool completed = false;
            store.CompletedEvent += () => completed = true;

            Assert.Equal(0, store.UploadFile(local, "/pub/2026/12/13/E101.dat"));
            // The flag is checked right after UploadFile returns, so the event must be raised
            // before the call returns.
            Assert.True(completed);
        }

        [Fact]
        public void ResumingTheUploadOfAnUnchangedFileLeavesTheServerCopyWhole()
        {
            string local = Path.Combine(root, "E102.dat");
            File.WriteAllBytes(local, new byte[] { 1, 2, 3, 4, 5 });

            Assert.Equal(0, AccessFileBase.GetInstance().UploadFiles_BreakPoint(local, "/pub/2026/12/13/E102.dat"));
            // The second call resumes an upload of the same, unchanged file, and still reports 0.
            Assert.Equal(0, AccessFileBase.GetInstance().UploadFiles_BreakPoint(local, "/pub/2026/12/13/E102.dat"));
            // After both calls the whole five bytes are expected in the server file named with
            // .old appended.
            Assert.Equal(File.ReadAllBytes(local), File.ReadAllBytes(Path.Combine(root, "home/pub/2026/12/13/E102.dat.old")));
        }
    }
}
