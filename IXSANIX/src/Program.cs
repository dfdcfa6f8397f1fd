/*
 * Starts the ECG application as a single instance guarded by a named mutex, then applies culture,
 * language file and skin, and checks or creates the local PostgreSQL database. It then logs a user
 * in, either automatically with fixed local credentials or through LoginDialog, depending on
 * LoginMode. After login it works out demo or licensed mode, stages the user's config file into
 * the per-user .NET config location, and runs MainFrame, rebuilding the form whenever it asks to
 * restart. On exit, settings are copied back, the user data folder is deleted, and thread
 * exceptions are logged or cause a corrupt user.config to be removed.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Formatter;
using IXSANIX.Core.Skin;
using Common = IXSANIX.Core.UI.Common;
using DbType = IXSANIX.Core.Data.DbType;
using IXSANIX.Core.UI;
using MultiLanguageLibrary;

namespace IXSANIX
{
    static class Program 
    {
        /// <summary>
        /// Licence state set by StartControl: 0 until it runs, 1 when the demo prompts must be
        /// passed before MainFrame runs, 2 for a licensed build.
        /// </summary>
        private static int IsDemo = 0;

        // MainFrame;
        private static MainFrame mainFrame = null;

        //单实例应用。
        private static Mutex mutex = new Mutex(true, Application.ProductName + Application.ProductVersion, out createdNew);
        /// <summary>
        /// Set through the out argument of the mutex initializer above, and false when another
        /// process already created a mutex with the same product name and version. Static
        /// initializers run in textual order, so giving this field an initializer of its own would
        /// overwrite the result and break the single-instance check.
        /// </summary>
        private static bool createdNew;

        //启动画面线程
        private static Thread splashthread = new Thread(new ThreadStart(SplashScreen.ShowSplashScreen));

        /// <summary> 应用程序的主入口点。 </summary>
        [STAThread]
        static void Main()
        {
            // Everything runs inside one try whose finally calls ImportSetting, so an import
            // chosen during the session is applied even when startup or shutdown throws. The paths
            // that call Environment.Exit end the process without running that finally.
            try
            {
                bool loadUILanguageError = false;
                //设置当前运行时的语言
                IXSANIX.Core.Data.SystemSetting ss = new SystemSetting();
                CurrentCultureSetting.GetInstance().SetCurrentCulture(ss.CultureInfo);
                // If CurrentCultureSetting ends up with a name different from the stored one, that
                // name is written back, so the next start reads the culture actually in use.
                if (ss.CultureInfo != CurrentCultureSetting.GetInstance().CurrentCultureName)
                {
                    ss.CultureInfo = CurrentCultureSetting.GetInstance().CurrentCultureName;
                    ss.SaveSystemSetting();
                }
                string lcid = CurrentCultureSetting.GetInstance().LCID.ToString();
                // The language file is looked up under the current working directory, not the
                // executable folder. With LCID 2052, for example, the path ends in
                // MultiLanguage\2052.xml.
                MultiLanguageSet.MulilanguageLoad(System.Environment.CurrentDirectory + "\\MultiLanguage\\" + lcid + ".xml");

                // A RunError.log left by an earlier run makes this start skip visual styles.
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "RunError.log"))
                {
                    loadUILanguageError = true;
                }
                // This check runs after the language file is loaded, so the duplicate-instance
                // message is localized. A second start returns before any handler, database check
                // or form is set up.
                if (!createdNew)
                {
                    ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("ErrOneInstance", "  同时只能运行一个Smart ECG Net 软件！").Replace("Smart ECG Net", "SE-1515"), null);
                    return;
                }

                System.GC.KeepAlive(mutex);

                // UnhandledException covers exceptions on any thread, while ThreadException covers
                // those raised on the Windows Forms UI thread during message processing. Both are
                // hooked before any form is created.
                AppDomain.CurrentDomain.UnhandledException += WorkerThreadUnhandledExceptionHandler;
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                //  检查界面UI语言加载是否出错
                if (!loadUILanguageError)
                {
                    System.Windows.Forms.Application.EnableVisualStyles();
                }
                // SetCompatibleTextRenderingDefault must be called before the first window is
                // created, which is why it comes ahead of the splash and login forms.
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

                IXSANIX.Core.Data.DbType cdt = new DbType();
                // LoginMode "0" shows the splash at once and later logs in automatically.
                // LoginMode "1" shows the splash only after the login dialog returns OK.
                if (cdt.LoginMode == "0")
                {                    
                    //显示启动画面。
                    splashthread.IsBackground = true;
                    splashthread.Priority = ThreadPriority.Highest;
                    // A Thread can be started only once. LoginMode is either "0" here or "1" after
                    // the login dialog, so each run starts the splash thread on at most one path.
                    // As a background thread it does not keep the process alive.
                    splashthread.Start();
                }

                IXSANIX.Core.UI.Common.CurrentLanguage = ss.CultureInfo;
                // This call may end the process when the local database cannot be reached or
                // created.
                GetDbLanguage(IXSANIX.Core.UI.Common.CurrentLanguage);
                ControlsSkin.currentSkin = PcecgXml.CurrentSkin = ss.Skin;
                string skinFile = "";
                // Skin "0" selects the light skin; any other value, including an empty one,
                // selects the deep skin.
                if (ss.Skin == "0")
                {
                    skinFile = System.Environment.CurrentDirectory + "\\Skins\\lightColor.Skin";
                }
                else
                {
                    skinFile = System.Environment.CurrentDirectory + "\\Skins\\DeepColor.Skin";
                }

                if (File.Exists(skinFile))
                {
                    ControlsSkin.CreateInstance(skinFile);
                    if (ControlsSkin.GetInstance != null)
                    {
                        string fontName = "Arial";
                        // The font is replaced only when a skin file was loaded: 9 point Microsoft
                        // YaHei for zh-CN and 9 point Arial for every other culture.
                        if (CurrentCultureSetting.GetInstance().CurrentCultureName.Equals("zh-CN"))
                        {
                            fontName = "Microsoft YaHei";
                        }
                        Font skinFont = new Font(fontName, 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                        ControlsSkin.GetInstance.CommonSkin.FontEx = skinFont;
                    }
                }

                bool isLogin = false;               
                
                LoginDialog login = new LoginDialog();
                login.LoginTarget = LoginDialog.Target.Ecgnet;

                //默认用户
                Configuration localUserConfig = null;
                string defaultUserFile = "";
                try
                {
                    defaultUserFile = AppDomain.CurrentDomain.BaseDirectory + "\\DefaultUser.config";
                    // The per-user working copy of the .NET user config. It is seeded from
                    // DefaultUser.config next to the executable and copied back at shutdown.
                    localUserConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);

                    FileInfo defaultInfo = new FileInfo(defaultUserFile);
                    FileInfo destFile = new FileInfo(localUserConfig.FilePath);

                    // The copy is made only when both the default file and the target folder
                    // exist. The target path is saved in settings first, so a later start whose
                    // config open throws can still reseed that path in the catch below.
                    if (defaultInfo.Exists && Directory.Exists(destFile.DirectoryName))
                    {
                        ss.UserConfig = localUserConfig.FilePath;
                        ss.SaveSystemSetting();
                        defaultInfo.CopyTo(localUserConfig.FilePath, true);
                    }
                }
                catch (ConfigurationErrorsException ex)
                {
                    // A ConfigurationErrorsException means the existing user config could not be
                    // parsed. The named file is deleted, and when an earlier start saved its path
                    // in ss.UserConfig, DefaultUser.config is copied back to that path.
                    if (File.Exists(ex.Filename))
                    {
                        File.Delete(ex.Filename);
                    }

                    if (!string.IsNullOrEmpty(ss.UserConfig))
                    {
                        FileInfo defaultInfo = new FileInfo(defaultUserFile);
                        FileInfo destFile = new FileInfo(ss.UserConfig);

                        if (defaultInfo.Exists && Directory.Exists(destFile.DirectoryName))
                        {
                            defaultInfo.CopyTo(ss.UserConfig, true);
                        }
                    }
                }
                
                if (cdt.LoginMode == "1")
                {
                    try
                    {
                        //登陆选择软件
                        login.SoftwareTypeManage();
                        //用户验证。
                        if (login.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        {
                            // Any result other than OK, such as closing the dialog, ends the
                            // process at once.
                            System.Environment.Exit(0);
                            return;
                        }
                        //显示启动画面。
                        splashthread.IsBackground = true;
                        splashthread.Priority = ThreadPriority.Highest;
                        splashthread.Start();
                    }
                    catch (Exception ex)
                    {
                        //关闭启动画面。
                        SplashScreen.CloseSplashScreen();
                        // Writing RunError.log here makes the next start skip visual styles.
                        string pathFile = AppDomain.CurrentDomain.BaseDirectory + "RunError.log";
                        // In .NET format strings the colons in "HH:mm:ss" stand for the culture's
                        // time separator, so any dots are turned back into colons. Each failure is
                        // appended, so the file keeps growing.
                        string strError = System.Environment.NewLine + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':') + ": " + ex.Message + System.Environment.NewLine + ex.StackTrace;
                        File.AppendAllText(pathFile, strError);
                        string caption = MultiLanguageSet.GetString("Hint", "提示");
                        MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        System.Environment.Exit(0);
                        return;
                    }
                }

                // Automatic login happens only for a local database in LoginMode "0". A remote
                // database or LoginMode "1" skips this block and leaves isLogin false, so the
                // credentials from the login dialog are used further down.
                if (IXSANIX.Core.Data.DbType.GetDbType() == "Local" && cdt.LoginMode == "0")
                {
                    try
                    {
                        IXSANIXDataCenter.Default.User = "ECG";
                        IXSANIXDataCenter.Default.UserPwd = "ECG";

                        // On success this branch runs MainFrame itself and sets isLogin, so the
                        // later block that calls Start is skipped.
                        if (login.Login(true))
                        {
                            isLogin = true;
                            // Each user's data lives in a subfolder named after the user. That
                            // folder is deleted at the end of Main.
                            IXSANIXDataCenter.Default.UserDataFolder = Application.UserAppDataPath + "\\" + IXSANIXDataCenter.Default.User;
                            PrePareUserSetting();
                            IsDemo = StartControl();
                            if (IsDemo == 3)
                            {
                                ErrorProcessing.ShowDialogTopLeft( MultiLanguageSet.GetString("Expired", " 注册码已经过期！"), "");
                                Environment.Exit(0);
                                return;
                            }
                            else
                            {
                                mainFrame = new MainFrame();
                                
                                // A non-empty trial text is passed to OnTrial in brackets; for
                                // example "30" becomes "[30]".
                                if (Common.DateCount != "")
                                {
                                    mainFrame.OnTrial = "[" + Common.DateCount + "]";
                                }
                                
                                // The splash stays up while MainFrame is constructed and is closed
                                // only afterwards.
                                SplashScreen.CloseSplashScreen();
                                if (IsDemo == 1)
                                {
                                    if (!ShowPcecgDemoHint())
                                    {
                                        Environment.Exit(0);
                                        return;
                                    }
                                }
                                // The initial settings dialog runs modally after the demo prompt
                                // and before Application.Run.
                                if (!ss.IsInitialized)
                                {
                                    //初始化安装后生成的系统设置文件
                                    FormInitializeSetting fisInit = new FormInitializeSetting();
                                    fisInit.ShowDialog();
                                }

                                // A form already flagged for restart at this point is disposed
                                // without being shown, and Main moves on to shutdown; no restart
                                // loop follows here, unlike in Start.
                                if (mainFrame.IsRestart)// 
                                {
                                    mainFrame.Dispose();
                                }
                                else
                                {
                                    Application.Run(mainFrame);
                                    isLogin = true;
                                }
                            }
                        }
                        else
                        {
                            // Failed automatic login: the login window is shown non-modally at
                            // width 430, and the connection string is refreshed for TestResult -1
                            // or -3. Exit then ends the process, closing that window with it.
                            login.Width = 430;
                            login.ShowInTaskbar = false;
                            login.Show();
                            if (Common.TestResult == -1)
                            {
                                IXSANIX.Core.UI.Common.UpdateConnectionString();
                            }
                            else if (Common.TestResult == -3)
                            {
                                Common.UpdateConnectionString();
                            }
                            Environment.Exit(0);
                        }
                    }
                    catch (Exception ex)
                    {
                        //关闭启动画面。
                        SplashScreen.CloseSplashScreen();
                        // An exception here leaves isLogin unchanged. If it is still false, the
                        // block below goes on with the login dialog's user, although in this mode
                        // the dialog was never shown.
                        ErrorProcessing.WriteErrorLog(ex.Message + " \r\n" + ex.StackTrace);
                    }
                }

                try
                {
                    // Reached when no automatic login ran or it did not complete. The licence
                    // state is computed here, the dialog's user becomes current, that user's
                    // settings are staged and imported, and Start runs MainFrame until a form
                    // closes without a restart request.
                    if (!isLogin)
                    {
                        IXSANIX.Core.UI.Common.IsShowDemo = true;
                        IsDemo = StartControl();
                        if (IsDemo == 3)
                        {
                            ErrorProcessing.ShowDialogTopLeft(MultiLanguageSet.GetString("Expired", " 注册码已经过期！"), "");
                            Environment.Exit(0);
                            return;
                        }
                    }
                    if (!isLogin)
                    {
                        IXSANIXDataCenter.Default.User = login.LoginUser;
                        IXSANIXDataCenter.Default.UserPwd = login.LoginPwd;

                        IXSANIXDataCenter.Default.UserDataFolder = Application.UserAppDataPath + "\\" + IXSANIXDataCenter.Default.User;
                        PrePareUserSetting();
                        //导入用户数据库并配置设置
                        IXSANIX.Core.UI.GZip.ImportCurrentUserSetting();
                        Start();
                    }

                    // On shutdown, SaveUserSetting first moves the working config into the user's
                    // own file. A file is saved to DefaultUser.config and removed only if one
                    // exists at the per-user path again at this point.
                    SaveUserSetting();
                    login.SaveLoginInfo();
                    //创建一个FileInfo对象                       
                    FileInfo fi = new FileInfo(localUserConfig.FilePath);
                    if (fi.Exists)
                    {
                        //用CopyTo一个文件覆盖另一个文件
                        fi.CopyTo(defaultUserFile, true);
                        fi.Delete();
                    }
                    DbType dbConnect = IXSANIXDataCenter.Default;
                }
                catch(Exception ex)
                {
                    SplashScreen.CloseSplashScreen();
                    ErrorProcessing.WriteErrorLog(ex.Message + " \r\n" + ex.StackTrace);
                }

                //删除临时文件夹
                try
                {                        
                    // The per-user data folder is deleted recursively whenever Main gets this far,
                    // so nothing stored in it outlasts the session.
                    DirectoryInfo di = new DirectoryInfo(IXSANIXDataCenter.Default.UserDataFolder);
                    if (di.Exists) di.Delete(true);
                }
                catch (Exception exDel)
                {
                    ErrorProcessing.WriteErrorLog(exDel.Message + " \r\n" + exDel.StackTrace);
                }
            }
            catch (Exception ex)
            {
                SplashScreen.CloseSplashScreen();  
                string caption = MultiLanguageSet.GetString("Hint", "提示");
                // Any failure not caught by the inner handlers shows the full exception text and
                // exits the message loop. The finally block still runs ImportSetting.
                MessageBox.Show(ex.ToString(), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
                Application.Exit();
            }
            finally
            {
                ImportSetting();
            }
        }
        /// <summary>
        /// Applies a settings import chosen during the session: importusersetting001.config in the
        /// executable folder replaces the user's config file and is then deleted. The replacement
        /// happens only when the user's file already exists; errors are only logged.
        /// </summary>
        private static void ImportSetting()
        {
             try
            {
                if (Common.IsClickImportButton)
                {
                    string tem = AppDomain.CurrentDomain.BaseDirectory + "importusersetting001.config";
                    if (File.Exists(IXSANIXDataCenter.Default.UserConfigFilePath))
                    {
                        File.Delete(IXSANIXDataCenter.Default.UserConfigFilePath);
                        File.Copy(tem, IXSANIXDataCenter.Default.UserConfigFilePath);
                        File.Delete(tem);
                    }
                }
            }
            catch (Exception exi)
            {
                ErrorProcessing.WriteErrorLog(exi.ToString());
            }
        }
        /// <summary> 获取数据库版本及连接状态 </summary>
        private static void GetDbLanguage(string currentLanguage)
        {
            try
            {
                // Only a local database is checked. Result codes 5 and 4 reach TestResult through
                // CreateDB.
                if (DbType.GetDbType() == "Local")
                {
                    // CreateDB reports through Common.TestResult instead of a return value, so the
                    // checks below read that shared field after the call.
                    CreateDB();
                    if (Common.TestResult == 5)//数据库服务连接成功 数据库不存在
                    {
                        ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("dbNotExist", " PostgreSQL数据库不存在"), "");
                        Environment.Exit(0);
                    }
                    else if (Common.TestResult == 4)//数据库服务连接失败 重启服务失败
                    {
                        ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("resartServiceFail", " 重启数据库服务失败"), "");
                        Environment.Exit(0);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.ShowDialogTopLeftCorner(ex.Message, ex.ToString());
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }
        #region "function"
        /// <summary>
        /// 启动程序。
        /// </summary>
        private static void Start()
        {
            // Start runs again for each restart. The previous form is closed and disposed before a
            // new MainFrame is built, so mainFrame holds a single instance.
            if (mainFrame != null)
            {
                mainFrame.Close();
                mainFrame.Dispose();
            }
            MainFrame fr = new MainFrame();
            mainFrame = fr;
            if (IsDemo == 1)
            {
                if (!ShowPcecgDemoHint())
                {
                    Environment.Exit(0);
                    return;
                }
            }
            // The flag is cleared so that every new form starts with it false.
            if (IXSANIX.Core.UI.Common.IsShowECGViewer)
            {
                IXSANIX.Core.UI.Common.IsShowECGViewer = false;
            }
            if (Common.DateCount != "")
            {
                fr.OnTrial = "[" + Common.DateCount + "]";
            }
            //运行窗口。        
            Application.Run(fr);
            // Application.Run returns only after the form closes. A restart request then saves the
            // current user's settings, switches to the user the form reports, stages that user's
            // settings and calls Start again. Each restart adds one stack frame, because this is
            // recursion rather than a loop.
            if (fr.IsRestart)//关闭之前处理当前系统设置并保存
            {
                try
                {
                    //保存当前系统设置文件
                    SaveUserSetting();
                    IXSANIXDataCenter.Default.User = fr.LoginUser;
                    IXSANIXDataCenter.Default.UserPwd = fr.LoginPwd;
                    IXSANIXDataCenter.Default.UserDataFolder = Application.UserAppDataPath + "\\" + IXSANIXDataCenter.Default.User;
                    PrePareUserSetting();
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog(ex.Message + System.Environment.NewLine + ex.StackTrace);
                }

                Common.showCloseDialog = true;
                fr.Dispose();
                GC.Collect();
                Thread.Sleep(500);
                Start();
            }
        }

        /// <summary>
        /// 启动程序。
        /// </summary>
        private static void Start_Show()
        {            
            // This variant builds the form before closing the splash and showing the initial
            // settings dialog when it is needed. On restart it switches user and restages
            // settings, but leaves UserDataFolder unchanged.
            MainFrame fr = new MainFrame();
            SplashScreen.CloseSplashScreen();
            //初始化安装后生成的系统设置文件
            SystemSetting ss = new SystemSetting();
            if (!ss.IsInitialized)
            {                
                FormInitializeSetting fisInit = new FormInitializeSetting();
                fisInit.ShowDialog();
            }
            if (IsDemo == 1)
            {
                if (!ShowPcecgDemoHint())
                {
                    Environment.Exit(0);
                    return;
                }
            }
            if (Common.DateCount != "")
            {
                fr.OnTrial = "[" + Common.DateCount + "]";
            }

            //运行窗口。        
            Application.Run(fr);
            if (fr.IsRestart)//关闭之前处理当前系统设置并保存
            {
                try
                {
                    //保存当前系统设置文件
                    SaveUserSetting();
                    IXSANIXDataCenter.Default.User = fr.LoginUser;
                    IXSANIXDataCenter.Default.UserPwd = fr.LoginPwd;
                    PrePareUserSetting();
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog(ex.Message + System.Environment.NewLine + ex.StackTrace);
                }

                Common.showCloseDialog = true;
                fr.Dispose();
                fr = null;
                GC.Collect();
                Thread.Sleep(500);
                Start_Show();
            }

        }
        /// <summary> 加密锁检查 </summary>
        private static void CheckDog()
        {
            // Polls the USB key driver. After DriverInit succeeds, each FindUnit hit tests bit
            // 0x04 of the content word: a set bit gives result 2 at once; otherwise result becomes
            // 1 and polling continues. The loop stops after at most 22 passes, once sofe has
            // reached 21. For example, content 0x0005 has bit 0x04 set, so the first pass yields
            // 2. A failed DriverInit, or no unit found, leaves 0.
            int result = 0;
            int sofe = 0;
            if (DriverInit())
            {
                while (FindUnit())
                {
                    if (Convert.ToBoolean(GetSOFT_ECG_Content() & 0x04))
                    {
                        result = 2;
                        break;
                    }
                    result = 1; //当前USB加密锁为ECG锁
                    
                    if (sofe > 20)
                        break;
                    sofe++;
                }
            }

            // The result maps one to one onto Common.IsSentinel: 0 for no key, 1 for a key without
            // the bit, 2 for a key with it; any other value gives 0.
            if (result == 0) IXSANIX.Core.UI.Common.IsSentinel = 0;
            if (result == 1) { IXSANIX.Core.UI.Common.IsSentinel = 1; }
            else if (result == 2) { IXSANIX.Core.UI.Common.IsSentinel = 2; }
            else { IXSANIX.Core.UI.Common.IsSentinel = 0; }
        }

        /// <summary> 系统设置保存。 </summary>
        private static void SaveUserSetting()
        {
            try
            {
                // Moves the working per-user config back into the user's own file, then removes
                // the working copy. Attributes are reset to Normal first, so a read-only source or
                // target does not block the overwrite or the delete. Nothing changes when no
                // working copy exists. A config that .NET cannot parse is deleted in the catch,
                // and its contents are lost.
                Configuration localUserConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);

                if (File.Exists(localUserConfig.FilePath))
                {
                    //用户配置文件需要修改属性，不能修改则通过该语句修改
                    if (File.Exists(IXSANIXDataCenter.Default.UserConfigFilePath))
                    {
                        File.SetAttributes(IXSANIXDataCenter.Default.UserConfigFilePath, FileAttributes.Normal);
                    }
                    File.SetAttributes(localUserConfig.FilePath, FileAttributes.Normal);
                    File.Copy(localUserConfig.FilePath, IXSANIXDataCenter.Default.UserConfigFilePath, true);
                    File.Delete(localUserConfig.FilePath);
                }
            }
            catch (ConfigurationErrorsException ex)
            {
                //用户配置文件已破损，需要删除配置文件
                if (File.Exists(ex.Filename))
                {
                    File.Delete(ex.Filename);
                }
            }
        }

        /// <summary> 准备用户系统设置文件。只在应用程序启动初期调用 </summary>
        private static void PrePareUserSetting()
        {
            // Stages the current user's config at the location .NET reads user settings from. Any
            // existing working copy is deleted, or its folder is created when missing, and then
            // the user's file is copied in. If the user has no file yet, the location stays empty.
            // Main, Start and Start_Show each set the user before calling this.
            Configuration localUserConfig = null;
            
            try
            {
                localUserConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                if (File.Exists(localUserConfig.FilePath))
                {
                    File.Delete(localUserConfig.FilePath);
                }
                else
                {
                    string dir = Path.GetDirectoryName(localUserConfig.FilePath);
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
                if (File.Exists(IXSANIXDataCenter.Default.UserConfigFilePath))
                {
                    File.SetAttributes(IXSANIXDataCenter.Default.UserConfigFilePath, FileAttributes.Normal);
                    File.Copy(IXSANIXDataCenter.Default.UserConfigFilePath, localUserConfig.FilePath, true);
                }
            }
            catch (ConfigurationErrorsException ex)
            {
                //用户配置文件已破损，需要删除配置文件
                if (File.Exists(ex.Filename))
                {
                    File.Delete(ex.Filename);
                }
            }
        }
        #endregion

        #region "error Handling"
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Exception ex = e.Exception;
            Type type = ex.GetType();

            // Access violations are logged to Error\error_604HHmmss.txt, shown as code 604, and
            // end the application.
            if (type.FullName == "System.AccessViolationException" || type.FullName == "System.Threading.ThreadExceptionEventArgs")
            {
                WriteLog("code:604  " + ex.Message + "\n" + ex.StackTrace + "\n" + ex.ToString(), "error_604" + DateTime.Now.ToString("HHmmss") + ".txt");
                string caption = MultiLanguageSet.GetString("Hint", "提示");
                string msg = MultiLanguageSet.GetString("ErrUnknow", " Unrecoverable program error. Please restart the software or contact the system administrator.");
                MessageBox.Show("code:604  " + msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
            }
            else
            {
                // Otherwise the inner message is checked for user.config first, then the outer
                // message. A match deletes the working per-user config and returns without
                // logging, and nothing is logged either when that file is already gone. Anything
                // else is logged as code 842, and the application keeps running.
                if (ex.InnerException != null && ex.InnerException.Message.ToString().Contains("user.config"))
                {
                    //用户登录配置文件已破损，需要删除配置文件
                    Configuration error = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                    if (File.Exists(error.FilePath))
                    {
                        File.Delete(error.FilePath);
                        return;
                    }
                }
                else
                {
                    if (ex.Message.Contains("user.config"))
                    {
                        Configuration error = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                        if (File.Exists(error.FilePath))
                        {
                            File.Delete(error.FilePath);
                            return;
                        }
                    }
                    else
                    {
                        WriteLog("code:842  " + ex.Message + "\n" + ex.StackTrace + "\n" + ex.ToString(), "error_842" + DateTime.Now.ToString("HHmmss") + ".txt");
                        ErrorProcessing.WriteErrorLog("code:842  " + ex.Message + "\n" + ex.StackTrace);
                    }

                }
            }
        }
        /// <summary>
        /// Appends s as one line to Error\&lt;name&gt; under the executable folder, creating the
        /// folder when needed, in the system's default ANSI code page. Callers build names from
        /// HHmmss, so errors in the same second share a file; for example, error_842103015.txt at
        /// 10:30:15. A write failure is shown in a message box instead.
        /// </summary>
        public static void WriteLog(string s, string name)
        {
            try
            {
                //错误写入log
                string path = AppDomain.CurrentDomain.BaseDirectory + "\\Error\\" + name;
                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\Error\\"))
                {
                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\Error\\");
                }

                StreamWriter sw = new StreamWriter(path, true, System.Text.Encoding.Default);
                sw.WriteLine(s);
                sw.Flush();
                sw.Close();
            }
            catch (Exception exwrite)
            {
                System.Windows.Forms.MessageBox.Show(exwrite.ToString());
            }
        }
        /// <summary> 捕获线程异常的捕获器。(当发生未处理异常事件时) </summary>
        /// <param name="sender"> 事件源 </param>
        /// <param name="args"> 事件参数 </param>
        private static void WorkerThreadUnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Exception ex = args.ExceptionObject as Exception;
            // The branches are the reverse of Application_ThreadException. Any exception other
            // than an access violation is logged as code 885, reported through ProcessError, and
            // ends the application, unless its message contains a caret, in which case it is
            // ignored. Access violations go through the user.config check, and otherwise are
            // logged as code 892, shown, and end the application.
            if (ex.GetType().FullName != "System.AccessViolationException")
            {
                if (!ex.Message.Contains("^"))
                {
                    WriteLog("code:885  " + ex.Message + "\n" + ex.StackTrace + "\n" + ex.ToString(), "error_885" + DateTime.Now.ToString("HHmmss") + ".txt");
                    string msg = MultiLanguageSet.GetString("ErrUnknow", " Unrecoverable program error. Please restart the software or contact the system administrator.");
                    ErrorProcessing.ProcessError("code:885 " + msg, ex);
                    Application.Exit();
                }
            }
            else
            {
                if (ex.InnerException != null && ex.InnerException.Message.ToString().Contains("user.config"))
                {
                    //用户登录配置文件已破损，需要删除配置文件
                    Configuration error1 = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                    if (File.Exists(error1.FilePath))
                    {
                        File.Delete(error1.FilePath);
                        return;
                    }
                }
                else
                {
                    if (ex.Message.Contains("user.config"))
                    {
                        Configuration error = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
                        if (File.Exists(error.FilePath))
                        {
                            File.Delete(error.FilePath);
                            return;
                        }
                    }
                    else
                    {
                        WriteLog("code:892  " + ex.Message + "\n" + ex.StackTrace + "\n" + ex.ToString(), "error_892" + DateTime.Now.ToString("HHmmss") + ".txt");
                        ErrorProcessing.WriteErrorLog("code:892 " + ex.ToString() + "\n" + ex.StackTrace.ToString());
                        
                        string caption = MultiLanguageSet.GetString("Hint", "提示");
                        string msg = MultiLanguageSet.GetString("ErrUnknow", " Unrecoverable program error. Please restart the software or contact the system administrator.");
                        MessageBox.Show("code:892 " + msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Application.Exit();
                    }
                }
            }
        }
        #endregion

        /// <summary> pcecg 提示 </summary>
        private static bool ShowPcecgDemoHint()
        {
            // Returns true only when FormDemo closes with Yes and the password form then closes
            // with OK. The splash is closed first, and the password form is brought to the
            // foreground by its handle before it is shown.
            SplashScreen.CloseSplashScreen();
            FormDemo frmd = new FormDemo();
            if (frmd.ShowDialog() != DialogResult.Yes)
            {
                return false;
            }
            else
            {
                FormPcecgDemoPwd location = new FormPcecgDemoPwd();
                LoginDialog.SetForegroundWindow(location.Handle);
                location.Focus();
                if (location.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (Common.PecegDemoPwd != "")
                    {
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;

        }

        private static int StartControl()
        {
            // The licence codes are stored in Common.ModelFlag. The result is demo (1) when none
            // of "1", "2" or "3" is present and no HL7, DICOM, Holter management or Glasgow module
            // is on; that case also sets IsPcecgDemo. It is also 1 for exactly one code "1" with
            // IsNewDogbroker, which leaves IsPcecgDemo as it was. For example, ["1"] with
            // IsNewDogbroker gives 1, while ["1","2"] gives 2.
            ArrayList forControl = Common.LicenseCode();
            Common.ModelFlag = forControl;
            if (!forControl.Contains("1") && !forControl.Contains("2") && !forControl.Contains("3") && !Common.IsHL7 && !Common.IsDicom && !Common.IsHolterManagement&&!Common.IsGlasgow)
            {
                Common.IsPcecgDemo = true;
                return 1;//PcecgDemo
            }
            else
            {
                if (forControl.Count == 1 && forControl.Contains("1") && IXSANIX.Core.UI.Common.IsNewDogbroker)
                {
                    return 1;//PcecgDemo
                }
                return 2; //Correct version
            }

        }
        /// <summary>
        /// 创建数据库
        /// </summary>
        private static void CreateDB()
        {
            try
            {
                string dbPath = AppDomain.CurrentDomain.BaseDirectory + "\\database";
                // BaseDirectory already ends in a backslash, so joining "\database" doubles the
                // separator, and the Replace collapses it: C:\App\ becomes C:\App\database.
                dbPath = dbPath.Replace("\\\\", "\\");
                string connStr = DbType.GetConnectionStr();
                AcCommon testIsExist = new AcCommon();
                int result = testIsExist.TestConnection(connStr);
                // Result 2 means the server is reachable but the IXSANIX database is not. CREATE
                // DATABASE must run while connected to the postgres maintenance database, and the
                // tables are then created on the new database.
                if (result == 2)
                {
                    // This relies on the connection string containing exactly Database=IXSANIX;
                    // the Replace is case-sensitive and otherwise leaves the string unchanged.
                    connStr = connStr.Replace("Database=IXSANIX", "Database=postgres");
                    if (File.Exists(dbPath + "\\CreateDB.sql"))
                    {
                        //执行创建数据库脚本
                        StreamReader sr = new StreamReader(dbPath + "\\CreateDB.sql");
                        string strSql = sr.ReadToEnd();
                        sr.Close();
                        // A missing, empty or whitespace-only script is skipped without a message.
                        // Only a failed CREATE DATABASE ends the process; a failed table or data
                        // script just shows a message.
                        if (strSql.Trim() != "")
                        {
                            if (testIsExist.ExecuteSqlTran(strSql, "Local", connStr))
                            {
                                connStr = connStr.Replace("Database=postgres", "Database=IXSANIX");
                                if (File.Exists(dbPath + "\\InitDB.sql"))
                                {
                                    //执行创建数据库表脚本
                                    StreamReader sr1 = new StreamReader(dbPath + "\\InitDB.sql");
                                    strSql = sr1.ReadToEnd();
                                    sr1.Close();
                                    if (strSql.Trim() != "")
                                    {
                                        if (testIsExist.ExecuteSqlTran(strSql, "Local", connStr))
                                        {
                                            string cs;
                                            // Seed data comes from the first file in the database
                                            // folder whose name contains both DBData and en-US,
                                            // read in the system default encoding. It is the en-US
                                            // file whatever the current culture is.
                                            cs = GetFileName(dbPath, "en-US", "DBData");
                                            if (File.Exists(cs))
                                            {
                                                //执行初始化数据脚本
                                                StreamReader sr2 = new StreamReader(cs, System.Text.Encoding.Default);
                                                strSql = sr2.ReadToEnd();
                                                sr2.Close();
                                                if (strSql.Trim() != "")
                                                {
                                                    if (!testIsExist.ExecuteSqlTran(strSql, "Local", connStr))
                                                    {
                                                        ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("initDictFail", "初始化数据库字典失败！"), "");
                                                    }
                                                }
                                            }

                                        }
                                        else
                                        {
                                            ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("initDbFail", "初始化数据库失败！"), "");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("createdbfail", "创建数据库失败！"), "");
                                Environment.Exit(0);
                                return;
                            }
                        }
                    }
                }
                else if (result == 0)
                {
                    // Result 0 means the database already exists. TestResult is not set in this
                    // case, and the upgrade-failure text is prepared in the current language.
                    IXSANIX.Core.UI.Common.IsExistDb = true;
                    IXSANIX.Core.UI.Common.upgradeScriptFail = MultiLanguageSet.GetString("upgradeScriptFail", " 升级数据库脚本失败！");
                }
                else
                {
                    // Any other result is published through TestResult. GetDbLanguage ends the
                    // process for 4 and 5, while values such as -1 and -3 are read later in Main
                    // after a failed automatic login.
                    IXSANIX.Core.UI.Common.TestResult = result;
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.ShowDialogTopLeftCorner(ex.Message, ex.ToString());
                ErrorProcessing.WriteErrorLog(ex.ToString());

            }
        }
        /// <summary>
        /// 获取某个文件夹下面的指定后缀的文件
        /// </summary>
        private static string GetFileName(string Path, string postfix, string type)
        {
            // Returns the first file in Path whose name contains both type and postfix. It returns
            // an empty string when the folder is missing, nothing matches, or listing fails.
            // GetFiles promises no order, so with several matches the one chosen is not fixed. The
            // parameter named Path hides System.IO.Path inside this method.
            string fileName = "";
            try
            {
                if (Directory.Exists(Path))
                {
                    DirectoryInfo fdir = new DirectoryInfo(Path);
                    FileInfo[] file = fdir.GetFiles();
                    foreach (FileInfo fi in file)
                    {
                        if (fi.Name.Contains(type) && fi.Name.Contains(postfix))
                        {
                            fileName = fi.FullName;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                fileName = "";
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }

            return fileName;
        }

        static bool CheckRunTime()
        {
            AppRunTime appRunner = new AppRunTime();
            return appRunner.CheckTimeOut();
        }

        #region 读加密锁 API---原始版本

        /// <summary>
        /// Native entry points in ECGDogReader.dll, bound by exact name with the default P/Invoke
        /// rules: the platform's default calling convention, with bool marshalled as a 4-byte Win32
        /// BOOL. The DLL must be loadable when CheckDog first calls them, or a DllNotFoundException
        /// is thrown.
        /// </summary>
        [DllImport("ECGDogReader.dll", EntryPoint = "FindUnit")]
        private static extern bool FindUnit();
        /// <summary>
        /// Returns a 16-bit word, of which CheckDog tests only bit 0x04.
        /// </summary>
        [DllImport("ECGDogReader.dll", EntryPoint = "GetSOFT_ECG_Content")]
        private static extern ushort GetSOFT_ECG_Content();
        [DllImport("ECGDogReader.dll", EntryPoint = "DriverInit")]
        private static extern bool DriverInit();

        #endregion
    }
}
