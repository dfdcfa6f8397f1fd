/*
 * Checks a network file location for a newer build of the running application and, if one exists,
 * opens an update dialog. CheckForUpdate downloads Version.txt into a local AutoUpdateAppDir under
 * the user's application data. It compares the file's trimmed text with the product version
 * through CompareVersions. The file-access object configured here is passed to AppAutoUpdateUI
 * together with the remote version string.
 */
using System;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Error;
using IXSANIX.Core.UI;
using IXSANIX.Core.Data;
using System.Windows.Forms;
using IXSANIX.Properties;
using IXSANIX;

namespace IXSANIX
{
    public class AppAutoUpdate
    {
        /// <summary>
        /// Set during CheckForUpdate and shared with the update dialog so that it uses the same
        /// configured folder.
        /// </summary>
        private IAccessFile accessFileFtp;

        /// <summary>
        /// 检查系统更新
        /// </summary>
        /// <returns>true 已经成功更新   false更新被取消</returns>
        public bool CheckForUpdate()
        {
            string strExeVer = Application.ProductVersion;


            try
            {
                //系统设置，获取FTP相关设置
                AccessFileSetting objAccessFileSetting = new AccessFileSetting();
                accessFileFtp = IXSANIX.Core.AccessFile.AccessFileBase.GetInstance("Network");
                //加载FTP上自动更新程序的目录
                accessFileFtp.SubFolder = objAccessFileSetting.SubFolder + objAccessFileSetting.AutoUpdateAppDir;

                //本地没有AutoUpdateAppDir目录自动创建
                if (!System.IO.Directory.Exists(Application.UserAppDataPath + @"\AutoUpdateAppDir"))
                {
                    System.IO.Directory.CreateDirectory(Application.UserAppDataPath + @"\AutoUpdateAppDir");
                }

                //从FTP下载版本文件到AutoUpdateAppDir
                if (0 == accessFileFtp.DownloadFile(Application.UserAppDataPath + @"\AutoUpdateAppDir\Version.txt", @"Version.txt") &&
                    System.IO.File.Exists(Application.UserAppDataPath + @"\AutoUpdateAppDir\Version.txt"))
                {
                    string strFTPVer = System.IO.File.ReadAllText(Application.UserAppDataPath + @"\AutoUpdateAppDir\Version.txt").Trim();
                    // A negative result means the running version is older than the remote one.
                    if (CompareVersions(strExeVer, strFTPVer) < 0)
                    {
                        SplashScreen.CloseSplashScreen();

                        ErrorProcessing.ShowInfoDialog(Resources.SystemAutoUpdate, null);

                        AppAutoUpdateUI objAppAutoUpdateUI = new AppAutoUpdateUI();

                        objAppAutoUpdateUI.accessFileFtp = accessFileFtp;
                        objAppAutoUpdateUI.strFTPVer = strFTPVer;

                        DialogResult objDialogResult = objAppAutoUpdateUI.ShowDialog();

                        // OK from the dialog yields true; any other dialog result yields false.
                        if (objDialogResult == DialogResult.OK)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch
            {
                // Any exception, including directory or download errors, is reported as false.
                return false;
            }

        }

        private static int CompareVersions(string strLeft, string strRight)
        {
            try
            {
                // Compares numerically, so "1.10.0" is greater than "1.9.0".
                return new Version(strLeft).CompareTo(new Version(strRight));
            }
            catch
            {
                // Used when either string does not parse as a Version; as plain strings, "1.10"
                // sorts before "1.9".
                return strLeft.CompareTo(strRight);
            }
        }
    }
}
