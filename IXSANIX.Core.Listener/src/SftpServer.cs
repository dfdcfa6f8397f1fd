/*
 * Runs an sshd executable as a child process from the Communications\OpenSSH folder under the
 * application base directory. Start prepares that folder first: it creates every homeDir listed in
 * the user_info file, and it runs ssh-keygen -A when any of the four host key files is missing. It
 * then launches sshd and appends the process id to the process file. Stop kills only the sshd this
 * instance started. KillExistProcess uses the process file to kill sshd processes recorded by
 * earlier runs. CheckOrKillFailedConnecntProcess counts other processes named sshd and can
 * optionally kill them.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Linq;
using System.Diagnostics;

namespace IXSANIX.Core.Listener
{
    public class SftpServer
    {
        /// <summary>
        /// The field is static so that KillExistProcess can use it without an instance. The path
        /// ends with a backslash, so file names are appended to it directly.
        /// </summary>
        static string exeDirectory = AppDomain.CurrentDomain.BaseDirectory + "Communications\\OpenSSH\\";

        /// <summary>
        /// Set only by StartSshd, so it stays null until Start. Stop and
        /// CheckOrKillFailedConnecntProcess use it to tell this instance's sshd apart from other
        /// processes.
        /// </summary>
        Process processSshd;

        /// <summary>
        /// 根据用户表创建不存在的HomeDir文件夹
        /// </summary>
        private void DoConfig()
        {
            // Both steps run before StartSshd, so the home folders and host keys exist by the time
            // sshd launches.
            ConfigHomeDir();
            ConfigKeys();
        }

        private void ConfigKeys()
        {
            // The process-wide current directory is switched to the OpenSSH folder for key
            // generation and restored afterwards. While the switch is in place, every thread in
            // the application sees the changed directory.
            string directoryCurrent = System.IO.Directory.GetCurrentDirectory();
            string directory2Create = exeDirectory;
            // Key generation is skipped only when all four key files already exist. If any one of
            // them is missing, ssh-keygen runs.
            if (File.Exists(directory2Create + @"\ssh_host_dsa_key") 
                && File.Exists(directory2Create + @"\ssh_host_ecdsa_key")
                && File.Exists(directory2Create + @"\ssh_host_ed25519_key")
                && File.Exists(directory2Create + @"\ssh_host_rsa_key"))
            {
                return;
            }
            System.IO.Directory.SetCurrentDirectory(directory2Create);
            Process process = new Process();
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo.FileName = directory2Create + "ssh-keygen.exe";
            process.StartInfo.Arguments = "-A";
            process.Start();
            // Waits at most five seconds. If ssh-keygen is still running after that, the directory
            // is restored anyway and Start goes on to launch sshd.
            process.WaitForExit(5 * 1000);
            System.IO.Directory.SetCurrentDirectory(directoryCurrent);
        }

        private void ConfigHomeDir()
        {
            string[] userInfo = File.ReadAllLines(exeDirectory + "user_info");
            char[] separatorMain = new char[] { '\u003B' };
            char[] separatorSub = new char[] { '\u003D' };
            foreach (var item in userInfo)
            {
                string[] infos = item.Split(separatorMain);
                foreach (string each in infos)
                {
                    string[] temps = each.Split(separatorSub);
                    // A field without '=' splits into a single element that does not equal
                    // homeDir, so it is skipped.
                    if (temps[0] != "homeDir")
                    {
                        continue;
                    }

                    if (!Directory.Exists(temps[1]))
                    {
                        Directory.CreateDirectory(temps[1]);
                    }
                }
            }
        }

        public void Start()
        {
            DoConfig();
            StartSshd();
        }

        public void Stop()
        {
            CloseSshd();
        }

        private void StartSshd()
        {
            processSshd = new Process();
            processSshd.StartInfo.FileName = exeDirectory + "sshd.exe";
            processSshd.StartInfo.UseShellExecute = false;
            processSshd.StartInfo.RedirectStandardError = true;
            processSshd.StartInfo.RedirectStandardInput = true;
            processSshd.StartInfo.RedirectStandardOutput = true;
            processSshd.StartInfo.CreateNoWindow = true;
            processSshd.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            processSshd.StartInfo.Verb = "RunAs";
            processSshd.Start();

            // The id is appended rather than overwritten, so ids from repeated starts accumulate
            // until KillExistProcess deletes the file.
            File.AppendAllText(exeDirectory + "process", processSshd.Id.ToString() + "\r\n");
        }

        private void CloseSshd()
        {
            if (processSshd != null)
            {
                // Only the process this instance started is killed. Ids left in the process file
                // are handled later by KillExistProcess.
                processSshd.Kill();
            }
        }

        /// <summary>
        /// 关闭现有的进程
        /// </summary>
        public static void KillExistProcess()
        {
            string temp = exeDirectory + "process";
            if (!File.Exists(temp))
            {
                return;
            }
            // Each line is treated as a process id, and non-numeric lines are skipped. The name
            // check below stops a reused id that now belongs to another program from being killed.
            string[] vs = File.ReadAllLines(exeDirectory + "process");
            if (vs == null || vs.Count() == 0)
            {
                return;
            }
            foreach (string item in vs)
            {
                int processId = 0;
                if (!int.TryParse(item, out processId))
                {
                    continue;
                }

                // GetProcessById throws for a process that has already exited. The empty catch
                // lets the loop continue with the remaining ids.
                try
                {
                    Process process = Process.GetProcessById(processId);
                    if (process != null && process.ProcessName == "sshd")
                    {
                        process.Kill();
                    }
                }
                catch
                {

                }
            }
            // The file is deleted after one pass, so each recorded id is tried only once.
            File.Delete(temp);
        }

        /// <summary>
        /// 检查或者关闭现有的未成功建立connect的sshd进程
        /// </summary>
        /// <param name="bCheck">true-仅检查不关闭。false-检查同时关闭</param>
        /// <returns>未关闭的连接数</returns>
        public int CheckOrKillFailedConnecntProcess(bool bCheck)
        {
            // Counts every process named sshd, including this instance's own, whether or not
            // bCheck is set. When bCheck is false, every sshd except processSshd is killed but
            // still counted. For example, with three sshd processes, one of which is processSshd,
            // and bCheck false: two are killed and the method returns 3.
            Process[] processes = Process.GetProcesses();
            int count = 0;
            foreach (Process process in processes)
            {
                if (process.ProcessName == "sshd")
                {
                    if (!bCheck && (processSshd == null || process.Id != processSshd.Id))
                    {
                        process.Kill();
                    }
                    count++;
                }
            }
            return count;
        }
    }
}
