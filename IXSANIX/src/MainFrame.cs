/*
 * Main window of the application. The constructor sets the skin, title and user rights. When the
 * user holds the exam right, it also opens the ECG broker control, the shared message center and
 * auto-match. The Load handler hides menu entries for features that are switched off, opens the
 * barcode scanner, prepares the match control, starts the refresh timer and starts SFTP. Search,
 * match and statistics clicks store a menu index in menuVlue and ask work_panel to switch pages,
 * while Activated and OnPaint keep the form maximized to the primary working area. Closing waits
 * for background uploads and lets the current page veto the exit, then stops the HIS adapter, the
 * TCP and SFTP servers, the dialogs, the scanner, auto-match and the broker.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using System.Xml;
using AxECGBrokerOCXLib;
using AxSCANNERLib;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Listener;
using IXSANIX.Core.Scan;
using IXSANIX.Core.UI;
using IXSANIX.Core.UI.Setting;
using MultiLanguageLibrary;

namespace IXSANIX
{
    public partial class MainFrame : FormBase
    {
        private ToolTip tip;
        private SystemSetting systemSetting = new SystemSetting();
        private bool IsChangeToolImage = false;

        /// <summary>
        /// Both registration dialogs are closed and disposed in the closing handler when they are
        /// not null.
        /// </summary>
        private RegisterDialog registerDialog;
        private RegisterDialog batchRegisterDialog;

        /// <summary>
        /// Index of the highlighted menu entry: 0 for search, 2 for match, 3 for statistics, as set
        /// by the click handlers. ChangeMenuImage is called with it again on Load and on every
        /// activation, so a chosen page stays highlighted after other windows take focus.
        /// </summary>
        private int menuVlue;
        public bool IsRestart = false;
        #region 自动登录界面
        public string LoginUser = "";
        public string LoginPwd = "";
        #endregion Done

        /// <summary>
        /// One instance for the whole process, created lazily by GetMessageCenterInstance. The
        /// constructor subscribes RefreshByMessage to it, and the closing handler closes its icon
        /// when it exists.
        /// </summary>
        private static MessageCenter messageCenter;
        #region 字体颜色权限控制
        /// <summary>
        /// Text colors for light and dark backgrounds. The constructor turns the dark-background
        /// color black as well when the skin is not "1".
        /// </summary>
        private Color colorForLightBack = Color.Black;
        private Color colorForDarkBack = Color.White;
        #endregion

        #region 消息提醒线程
        private System.Threading.Thread ThInitMessage;
        #endregion

        //ECGBroker是否打开的标志
        private bool isECGBrokerOCXOpen = false;

        #region 扫描文件夹下有没有远程上传的文件
        /// <summary>
        /// The closing handler aborts this thread if it is still alive, whichever StoreDb branch
        /// ran.
        /// </summary>
        private System.Threading.Thread TimeScanDataFloderFileThread = null;
        private System.Timers.Timer TimeScanDataFloderFileTimer = null;
        #endregion

        #region 是否开启hl7 tcp 监听服务的标志

        /// <summary>
        /// Stopped in the closing handler whenever it is not null, on both StoreDb branches.
        /// </summary>
        private IxsanixTcpServer ixsanixTcpServer;

        #endregion

        #region 是否开启sftp 监听服务的标志

        /// <summary>
        /// Stopped in the closing handler whenever it is not null. Load calls InitializeSftp as its
        /// last service step.
        /// </summary>
        private SftpServer sftpServer;

        #endregion

        private System.ComponentModel.IContainer components;
        private WorkPanel work_panel;
        private System.Windows.Forms.StatusStrip statusStripListening;
        private System.Windows.Forms.Panel panel_ToolBar;
        private System.Windows.Forms.Label label_Search;
        private System.Windows.Forms.Panel pictureBox_Setting;
        private System.Windows.Forms.Panel pictureBox_Statistics;
        private System.Windows.Forms.Panel pictureBox_Register;
        private System.Windows.Forms.Panel pictureBox_Search;
        private System.Windows.Forms.Label label_Setting;
        private System.Windows.Forms.Label label_Statistics;
        private System.Windows.Forms.Label label_Register;
        private System.Windows.Forms.Panel pictureBox_Holter;
        private System.Windows.Forms.Label lblholter;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelExplain;
        private System.Windows.Forms.ToolStripProgressBar StatusProgressBar;
        private System.Windows.Forms.ToolStripStatusLabel StatusLabelPhoto;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Panel pictureBoxLogout;
        private System.Windows.Forms.Label label_RestingECG;
        private System.Windows.Forms.Panel pictureBox_NewPatientBg;
        private System.Windows.Forms.Label label_ShortcutECG;
        private System.Windows.Forms.Panel pictureBox_ShortcutECGBG;
        private System.Windows.Forms.ToolStripStatusLabel DiskStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel DiskStatusLabel1;
        /// <summary>
        /// Disabled in the constructor and enabled only at the end of IXSANIX_Load, so its ticks
        /// start once the match control, status label and disk info are set up.
        /// </summary>
        private System.Windows.Forms.Timer trRefreshCall;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox picNewPatient;
        private System.Windows.Forms.PictureBox picShortcutECG;
        private System.Windows.Forms.PictureBox picStatistics;
        private System.Windows.Forms.PictureBox picSearch;
        private System.Windows.Forms.PictureBox picRegister;
        private System.Windows.Forms.PictureBox picHolter;
        private System.Windows.Forms.PictureBox picsystem;
        private System.Windows.Forms.Panel pictureBox_NewPatient;
        private System.Windows.Forms.Panel pictureBox_ShortcutECG;
        private System.Windows.Forms.Panel pictureBox_RegisterBg;
        private System.Windows.Forms.Panel pictureBox_SearchBg;
        private System.Windows.Forms.Panel pictureBox_StatisticsBg;
        private System.Windows.Forms.Panel pictureBox_HolterBg;
        private System.Windows.Forms.Panel pictureBox_SettingBg;
        private System.Windows.Forms.Panel pictureBoxLogoutBg;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panelcollection;
        private System.Windows.Forms.Panel pancelCollectionData;
        private System.Windows.Forms.Label lblcollection;
        private System.Windows.Forms.PictureBox piccollection;
        private System.Windows.Forms.ToolStripProgressBar DiskProgressBar;
        private System.Windows.Forms.PictureBox systemLogout;
        private System.Windows.Forms.Label labelRestart;
        /// <summary>
        /// Opened by InitECGBrokerOCX. isECGBrokerOCXOpen records a successful open, and the
        /// closing handler closes the control only in that case.
        /// </summary>
        private AxECGBrokerOCX axECGBrokerOCXMain;
        private AxScanner axScanner1;
        private System.Windows.Forms.ToolStripStatusLabel tmserror;
        private System.Windows.Forms.Panel pictureBox_SportsECGBG;
        private System.Windows.Forms.Panel pictureBox_SportsECG;
        private System.Windows.Forms.Label label_SportsECG;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pictureBox_HolterManagementBG;
        private System.Windows.Forms.Panel pictureBox_HolterManagement;
        private System.Windows.Forms.Label label_HolterManagement;
        private System.Windows.Forms.PictureBox pictureBox3;


        public MainFrame()
        {
            // Every step sits in one try block. An exception is reported through
            // ErrorProcessing.ProcessError and skips all later steps, including window sizing, the
            // user name and the license timer.
            try
            {
                // The skin is set before InitializeComponent and ChangeSkin runs after it. Any
                // skin other than "1" leaves both text colors black.
                FormBase.Skin = PcecgXml.CurrentSkin;
                if (FormBase.Skin != "1")
                    this.colorForDarkBack = Color.Black;
                UcSearch.MainForm = this;
                InitializeComponent();

                this.trRefreshCall.Enabled = false;

                ChangeSkin();
                // LoginMode "0" hides the restart label and both logout controls; any other value
                // shows them.
                if (new DbType().LoginMode == "0")
                {
                    this.labelRestart.Visible = pictureBoxLogout.Visible = systemLogout.Visible = false;
                }
                else
                {
                    this.labelRestart.Visible = pictureBoxLogout.Visible = systemLogout.Visible = true;
                }

                // The title comes from the language table, falling back to the built-in text plus
                // the software version.
                this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Title", "SE-1515心电工作站 " + IXSANIX.Core.UI.Common.SoftwareVersion);
                InitWithUserRight();
                #region 登记权限
                // Regist is filled from the user's Register right only while Exam still reads
                // RightNotInitialized. Once Exam holds any other value, Regist is left as it is.
                if (RightManage.Exam == (int)RightManage.RIGHT.RightNotInitialized) RightManage.Regist = IXSANIX.Core.Data.IXSANIXDataCenter.Default.IsUserRightValid(IXSANIX.Core.Data.IXSANIXDataCenter.Default.User, IXSANIX.Core.Data.IXSANIXDataCenter.RightDetail.Register) ? (int)RightManage.RIGHT.HasRight : (int)RightManage.RIGHT.NoRight;
                #endregion Done

                // The HL7 TCP listener is started only for the Braletia build with exam right 2.
                if (IXSANIX.Core.UI.Common.IsBraletia && RightManage.Exam == (int)RightManage.RIGHT.HasRight)
                    InitializeTcpListener();

                #region 升级
                // The broker, the message center subscription and auto-match start only for a user
                // with the exam right. The closing handler allows for their absence through
                // isECGBrokerOCXOpen and the null check on messageCenter.
                if (RightManage.Exam == (int)RightManage.RIGHT.HasRight)
                {
                    //初始化ECGBroker
                    InitECGBrokerOCX();


                    #region 消息提醒
                    try
                    {
                        // The demo build skips the subscription, so messageCenter can stay null
                        // until something calls GetMessageCenterInstance.
                        if (!IXSANIX.Core.UI.Common.IsPcecgDemo)
                        {
                            GetMessageCenterInstance().MessageInEvent += new MessageCenter.NewMessageInlHandler(RefreshByMessage);
                            // Subscribing before StartMessageReceive makes sure no message that
                            // arrives right after the start is missed.
                            messageCenter.StartMessageReceive();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure here is only logged, so InitializeAutoMatch below still runs.
                        ErrorProcessing.WriteErrorLog(ex.ToString());
                    }
                    #endregion//消息提醒

                    InitializeAutoMatch();
                }
                #endregion//升级

                // InitHL7 runs for every user, whatever the exam right.
                InitHL7();

                // Together these three styles make the form draw off-screen first and paint only
                // in WM_PAINT, which reduces flicker.
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.UserPaint, true); //设置双缓冲

                // MaximumSize is limited to the primary screen's working area, so the maximized
                // window leaves the taskbar region free. Activated and OnPaint apply the same
                // limit again later.
                this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                this.WindowState = FormWindowState.Maximized;

                #region 取得登录用户名称
                // An empty user name leaves Common.LoginUserName and UserName unchanged.
                string loginUserName = AcUserManagement.GetInstance().GetUserName(IXSANIXDataCenter.Default.User);
                if (loginUserName != "")
                {
                    Common.LoginUserName = loginUserName;
                    string item = MultiLanguageSet.GetString("LoginUser", "登录用户：");
                    UserName = item + loginUserName;
                }
                #endregion
                // The Holter entry, its background and its picture are hidden unconditionally
                // here.
                this.pictureBox_Holter.Visible = pictureBox_HolterBg.Visible = picHolter.Visible = false;
                // The expiry reminder runs only for an evaluation license that is activated. A
                // remaining count of 5 days or less also shows the notice at once during startup.
                if (IXSANIX.Core.UI.Common.Evaluation_Enable && IXSANIX.Core.UI.Common.hasLicenseActivated)
                {
                    System.Timers.Timer timer = new System.Timers.Timer();
                    timer.AutoReset = true;
                    timer.Interval = 60 * 1000;
                    // System.Timers.Timer raises Elapsed on a thread-pool thread, so the handler
                    // has to reach the UI through Invoke.
                    timer.Elapsed += new ElapsedEventHandler(licenseNotifyTimer_Elapsed);
                    timer.Start();
                    if (IXSANIX.Core.UI.Common.Evaluation_Time <= 5)
                    {
                        ShowMsg();
                    }

                }

            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(ex.Message, ex);
            }

        }

        #region License 到期提醒
        /// <summary>
        /// Runs once a minute and acts only when the day count from LicenseComm differs from the
        /// stored one, so each change shows the notice once. For example, a stored 6 and a new 5
        /// stores 5 and shows the notice; the next tick returning 5 does nothing.
        /// </summary>
        void licenseNotifyTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            int day = LicenseComm.GetLicenseExpiringDays();
            if (IXSANIX.Core.UI.Common.Evaluation_Time != day)
            {
                IXSANIX.Core.UI.Common.Evaluation_Time = day;
                if (IXSANIX.Core.UI.Common.Evaluation_Time <= 5)
                {
                    // Invoke moves ShowMsg onto the form's UI thread, since this handler runs on a
                    // timer thread.
                    this.Invoke(new Action(delegate
                    {
                        this.ShowMsg();
                    }));
                }
                // A count of -1 also passes the check above, so the notice appears (showing 0)
                // before the license activation is closed.
                if (day == -1)
                {
                    IXSANIX.Core.UI.Common.ClosedLicenseActivated();
                }
            }
        }
        private void ShowMsg()
        {
            string str2 = MultiLanguageSet.GetString("SystemMessage", "系统消息");
            // Negative counts are displayed as 0; for example, -1 prints the prefix followed by 0.
            string strMessage = string.Format("{0}{1}", MultiLanguageSet.GetString("ExpiringDate", "试用版，剩余天数："), IXSANIX.Core.UI.Common.Evaluation_Time < 0 ? 0 : IXSANIX.Core.UI.Common.Evaluation_Time);
            // Goes through GetMessageCenterInstance, so the notice works even if the exam-right
            // path never created the message center.
            MainFrame.GetMessageCenterInstance().ShowLicenseNotifyIcon(str2, strMessage, 0x18);
        }
        #endregion Done

        /// <summary>
        /// Subscribes RefreshByMessage and starts receiving on the shared message center, only
        /// outside the demo build and when IsBraletia is set. Each call adds one more subscription
        /// of the same handler.
        /// </summary>
        private void InitHintMessage()
        {
            try
            {
                if (!IXSANIX.Core.UI.Common.IsPcecgDemo && IXSANIX.Core.UI.Common.IsBraletia)
                {
                    GetMessageCenterInstance().MessageInEvent += new MessageCenter.NewMessageInlHandler(RefreshByMessage);
                    messageCenter.StartMessageReceive();
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// Adjusts the menu to the configured features and opens the scanner when barcode use is
        /// on. It then builds the match control, shows its waiting count, hooks Activated, redraws
        /// the current menu, shows disk info, and starts the refresh timer and the SFTP service.
        /// </summary>
        private void IXSANIX_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
            // In the demo build the new-patient and shortcut entries stay visible whatever
            // IsShowNewPatientForm says. The same demo override applies to the exercise and Holter
            // management entries below.
            if (!Common.IsShowNewPatientForm && !Common.IsPcecgDemo)
            {
                pictureBox_NewPatientBg.Visible = false;
                pictureBox_ShortcutECGBG.Visible = false;
            }
            // The scanner opens when barcode use is on and either the new-patient entry is visible
            // or the register list option is set.
            if (pictureBox_NewPatient.Visible)
            {
                if (new BarCode().StartBarcode)
                {
                    InitScanner();
                }
            }
            else if (new ListSort().RegisterList && new BarCode().StartBarcode)
            {
                InitScanner();
            }
            if (!Common.IsShowExerciseForm && !Common.IsPcecgDemo)
            {
                pictureBox_SportsECG.Visible = false;
                pictureBox_SportsECGBG.Visible = false;
            }
            if (!Common.IsShowHolterManagementForm && !Common.IsPcecgDemo)
            {
                pictureBox_HolterManagement.Visible = false;
                pictureBox_HolterManagementBG.Visible = false;
            }
            // Opacity is a fraction of 1.0, so 100 shows the form fully opaque.
            this.Opacity = 100;
            // The match control is set up through work_panel and then hidden; only its refresh
            // event and its waiting-row count are used here.
            work_panel.NewUserControlMatch();
            Common.userMatch.Hide();
            if (Common.userMatch != null)
            {
                Common.userMatch.MatchRefreshEvent += new MatchRefreshEventHandler(control_MatchRefreshEvent);
                int waitMatchCount = Common.userMatch.GetWaitMatchDataTable_MyDept().Rows.Count;
                UpdateStatusLabel(waitMatchCount);
            }
            // Activated is hooked only after loading, so the size check and menu redraw start once
            // the form is built.
            this.Activated += new EventHandler(MainFrame_Activated);
            ChangeMenuImage(menuVlue);
            this.Activate();
            DisplayDiskInfo();
            this.trRefreshCall.Enabled = true;
            InitializeSftp();
            // The main form becomes the parent window for Holter analysis progress windows.
            HolterAnalysisCommon.ProgressParentWindow = this;
        }

        /// <summary>
        /// Handler for the match control's refresh event. It recounts waiting rows, updates the
        /// status label and reloads registration data so both views agree.
        /// </summary>
        private void control_MatchRefreshEvent()
        {
            int waitMatchCount = Common.userMatch.GetWaitMatchDataTable_MyDept().Rows.Count;
            UpdateStatusLabel(waitMatchCount);
            work_panel.RefreshRegisterData();
        }

        /// <summary>
        /// Opens the barcode scanner and keeps Scanner.xml in step with the port in use. A detected
        /// port is opened and, on success, saved into the value attribute of the first child of the
        /// first PortSetting element. When no port is detected (0), the saved value is read back
        /// and opened, with one retry after closing and waiting 2 seconds. Common.InitScanner turns
        /// false on a failed open or an exception; an empty saved port opens nothing and leaves the
        /// flag as it was.
        /// </summary>
        private void InitScanner()
        {
            try
            {
                // The UTF-8 attribute is set before any port is opened.
                axScanner1.SetAttribute("root/BarcodeInfo", "1", "ISUTF8", "TRUE");
                int portNumber = axScanner1.GetPortNumber();
                string scannerXmlPath = AppDomain.CurrentDomain.BaseDirectory + "\\Scanner.xml";
                if (portNumber != 0)
                {
                    if (!axScanner1.Open((short)portNumber))
                    {
                        Common.InitScanner = false;
                        ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("ScannerPortCantUse", "条码扫描仪的端口不可用！"), null);
                    }
                    else
                    {
                        // Common.ScannerPort changes only when the detected port opens.
                        Common.ScannerPort = portNumber;
                        XmlDocument scannerXml = new XmlDocument();
                        scannerXml.LoadXml(File.ReadAllText(scannerXmlPath));
                        // The file is rewritten only after a successful open, so a port that fails
                        // to open is never saved.
                        scannerXml.GetElementsByTagName("PortSetting").Item(0).ChildNodes[0].Attributes["value"].Value = Convert.ToString(portNumber);
                        scannerXml.Save(scannerXmlPath);
                    }
                }
                else
                {
                    XmlDocument scannerXml = new XmlDocument();
                    scannerXml.LoadXml(File.ReadAllText(scannerXmlPath));
                    // Reads the port from the same node that the branch above writes after a
                    // successful open.
                    string savedPort = scannerXml.GetElementsByTagName("PortSetting").Item(0).ChildNodes[0].Attributes["value"].Value;
                    if (!string.IsNullOrEmpty(savedPort))
                    {
                        // Convert.ToInt16 throws on text that is not a number or lies outside
                        // -32768 to 32767, for example "70000". The catch below then clears
                        // Common.InitScanner and logs the error.
                        short port = Convert.ToInt16(savedPort);
                        if (!axScanner1.Open(port))
                        {
                            // The scanner is closed and given 2 seconds before the single retry;
                            // the sleep runs on the calling thread.
                            axScanner1.Close();
                            System.Threading.Thread.Sleep(2000);
                            if (!axScanner1.Open(port))
                            {
                                Common.InitScanner = false;
                                ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("ScannerPortCantUse", "条码扫描仪的端口不可用！"), null);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A missing Scanner.xml or a missing PortSetting node also ends here, through the
                // exception raised while reading it.
                Common.InitScanner = false;
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// Creates the process-wide MessageCenter on the first call and returns the same instance
        /// afterwards, whether called from this form or statically from elsewhere.
        /// </summary>
        public static MessageCenter GetMessageCenterInstance()
        {
            if (messageCenter == null)
            {
                messageCenter = new MessageCenter();
            }
            return messageCenter;
        }
        /// <summary>
        /// Re-applies the maximized size only when the primary working area no longer matches
        /// MaximumSize. It then redraws the menu for menuVlue so the highlight comes back after
        /// activation.
        /// </summary>
        private void MainFrame_Activated(object sender, EventArgs e)
        {
            if (this.MaximumSize.Height != Screen.PrimaryScreen.WorkingArea.Height
                || this.MaximumSize.Width != Screen.PrimaryScreen.WorkingArea.Width)
            {
                this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
                this.WindowState = FormWindowState.Maximized;
            }
            ChangeMenuImage(menuVlue);
        }
        #region 搜索界面的功能

        /// <summary>
        /// Search is menu index 0, stored so that later activations redraw the same highlight.
        /// </summary>
        private void button_search_Click(object sender, EventArgs e)
        {
            menuVlue = 0;
            ChangeMenuImage(menuVlue);
            work_panel.SwitchPanel(PANEL_TYPE.search);
        }
        #endregion

        #region 登记界面功能

        /// <summary>
        /// Shows the registration dialog modally. On OK it moves the search page to its register
        /// list tab and refreshes the match page.
        /// </summary>
        private void button_register_Click(object sender, EventArgs e)
        {
            if (work_panel.IsDiagnosePannel_And_CannotClose()) //上机诊断界面不能关闭
                return;
            
            if (work_panel.IsExaminePannel()) //上机界面
            {
                // In the exam panel a new dialog is built from the selected patient for single
                // entry and diagnosis; otherwise the registration dialog is reused until it has
                // closed, which disposes it.
                registerDialog = new RegisterDialog(work_panel.GetSelectPatientInfoInExamine()); //一录一诊模式
            }
            else if (registerDialog == null || registerDialog.IsDisposed)
            {
                registerDialog = new RegisterDialog();
            }
            // Only the image switches to 1. menuVlue keeps its old value, so the next activation
            // redraws the previous highlight.
            this.ChangeMenuImage(1);
            DialogResult result = registerDialog.ShowDialog();

            // Any result other than OK leaves both pages as they are.
            if (result == DialogResult.OK) //保存成功刷新搜索界面
            {
                UcSearch SearchPage = work_panel.GetPanel(PANEL_TYPE.search) as UcSearch; //在搜索界面切换到登记界面
                if (SearchPage != null)
                {
                    try
                    {
                        // Only direct children of the search page are scanned; the first control
                        // named SearchTabpage gets the register list index.
                        foreach (Control control in SearchPage.Controls)
                        {
                            if (control.Name == "SearchTabpage")
                            {
                                IXSANIXTabControl tabControl = control as IXSANIXTabControl;
                                tabControl.SelectedIndex = SearchPage.RegisterListIndex;
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                UserControlMatch matchPage = work_panel.GetPanel(PANEL_TYPE.match) as UserControlMatch;
                // The match page is refreshed by calling its refresh button handler directly, with
                // a null sender and null arguments.
                if (matchPage != null) matchPage.Button_refresh_Click(null,null);
            }
        }
        /// <summary>
        /// Whatever the message time and type, the search page reloads its current tab when it
        /// exists.
        /// </summary>
        private void RefreshByMessage(DateTime messageTime, int messageType)
        {
            UcSearch SearchPage = work_panel.GetPanel(PANEL_TYPE.search) as UcSearch;
            if (SearchPage != null)
            {
                SearchPage.RefreshCurrentTab();
            }
        }
        #endregion

        #region 机器上使界面功能

        /// <summary>
        /// Switches to the exam page without changing menuVlue or the menu images.
        /// </summary>
        private void button_examine_Click(object sender, EventArgs e)
        {
            work_panel.SwitchPanel(PANEL_TYPE.examine);
        }

        #endregion



        #region 统计界面功能

        /// <summary>
        /// A fresh statistics control is created through work_panel on every click, before index 3
        /// is stored, highlighted and switched to.
        /// </summary>
        private void button_statistics_Click(object sender, EventArgs e)
        {
            work_panel.NewUcStatistic();
            
            menuVlue = 3;
            
            ChangeMenuImage(3);
            work_panel.SwitchPanel(PANEL_TYPE.statistic);
        }

        #endregion

        #region 匹配界面功能

        /// <summary>
        /// Match is menu index 2.
        /// </summary>
        private void button_match_Click(object sender, EventArgs e)
        {
            menuVlue = 2;
            ChangeMenuImage(2);
            work_panel.SwitchPanel(PANEL_TYPE.match);
        }
        #endregion

        #region 设置界面功能

        /// <summary>
        /// Opens the settings dialog, behind a password prompt when one is set, and applies the
        /// changes it reports after it closes.
        /// </summary>
        private void button_setting_Click(object sender, EventArgs e)
        {
            if (work_panel.IsDiagnosePannel_And_CannotClose())//上机诊断界面不能关闭
                return;
            // When a settings password has been set, it must be entered before settings open.
            if (!SettingDialogPasswordManager.IsPasswordEmpty())
            {
                LoginSettingDialog loginSettingDialog = new LoginSettingDialog();
                if (loginSettingDialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            // Index 4 is drawn but not stored in menuVlue, so activation later restores the
            // previous highlight.
            ChangeMenuImage(4);
            // A new dialog is built on each click, so its three subscriptions belong to that
            // instance only. Scanner activation goes to axScanner1_BarcodeArrive, scanner setup to
            // InitScanner, and the refresh time to TimerRefreshEanble.
            SettingDialog settingDialog = new SettingDialog();
            settingDialog.ActiveScannerEvent += new SettingDialog.ActiveScanner(axScanner1_BarcodeArrive);
            settingDialog.InitScannerEvent += new SettingDialog.InitScanner(InitScanner);
            settingDialog.RefreshTimeEvent += new SettingDialog.RefreshTime(TimerRefreshEanble);
            settingDialog.ShowDialog();
            // The Check calls are read after the modal dialog returns. Only the reminder and
            // refresh intervals that changed are reset on work_panel.
            if (settingDialog.CheckHintModified())
            {
                // 系统设置-》消息提醒，修改保存的间隔时间，保存退出时，未进行刷新处理
                work_panel.ResetNotifyIcon();
            }
            if (settingDialog.CheckRefreshTimeRequestModified())
            {
                work_panel.ResetRefreshTimeRequest();
            }
            if (settingDialog.CheckRefreshTimeRegistedModified())
            {
                work_panel.ResetRefreshTimeRegisted();
            }
            if (settingDialog.CheckRefreshTimeExamedModified())
            {
                work_panel.ResetRefreshTimeExamed();
            }
        } 
        #endregion

        #region 状态条处理

        #region 类成员函数定义
        /// <summary>
        /// Returning early drops a title-bar double-click, SC_MOVE and the WParam value 61458
        /// entirely, so base.WndProc never sees them. Custom status messages are forwarded to
        /// HolterAnalysisCommon, and every message that is not dropped still reaches base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == (int)WindowsMsg.WM_NCLBUTTONDBLCLK)//双击窗口缩小
                return;
            if (m.Msg == (int)WindowsMsg.WM_SYSCOMMAND)
            {
                if (m.WParam.ToInt32() == (int)SystemCMD.SC_MOVE || m.WParam.ToInt32() == 61458) //双击窗口、鼠双击窗口和按住窗口标题图标时缩小
                {
                    return;
                }
            }
            // Each status case runs its HolterAnalysisCommon action and then continues to
            // base.WndProc below.
            switch (m.Msg)
            {
                case (int)WindowsMsg.WM_STATUS_CLOSE_UPLOAD:
                    {
                        IXSANIX.Core.UI.HolterAnalysisCommon.CloseUpload();
                        break;
                    }
                case (int)WindowsMsg.WM_STATUS_CONCLUSIONCHANGED:
                    {
                        IXSANIX.Core.UI.HolterAnalysisCommon.ConclusionChanged();
                        break;
                    }
                case (int)WindowsMsg.WM_STATUS_DIAGNOSED:
                    {
                        IXSANIX.Core.UI.HolterAnalysisCommon.CompleteDiagnose();
                        break;
                    }
                case (int)WindowsMsg.WM_STATUS_PRINTED:
                    {
                        IXSANIX.Core.UI.HolterAnalysisCommon.CompletePrint();
                        break;
                    }
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Each paint resets MaximumSize to the current working area and forces the maximized state
        /// after the base paint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            this.MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
            base.OnPaint(pe);
            this.WindowState = FormWindowState.Maximized;
        }
        /// <summary>
        /// Lets other code push a message through the same filtering and Holter status dispatch.
        /// Message is a struct passed by value here, so a Result set during handling does not reach
        /// the caller.
        /// </summary>
        public void SetWndProc(Message m)
        {
            WndProc(ref m);
        }

        /// <summary>
        /// Logs only ex.Message, not the full exception text that the other handlers here log. The
        /// delegate's bool result is discarded.
        /// </summary>
        void TryCatchExecute(Func<bool> fun)
        {
            try
            {
                fun();
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message);
            }
        }

        /// <summary>
        /// Same as above for delegates with no result, used for the TCP and SFTP servers.
        /// </summary>
        void TryCatchExecute(Action fun)
        {
            try
            {
                fun();
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message);
            }
        }


        /// <summary>
        /// When StoreDb is false, this branch asks for confirmation (if Common.showCloseDialog is
        /// set) and calls CloseHolter at the end. When StoreDb is true, both of those are skipped
        /// but the other steps are the same. Either way, demo data are deleted, background uploads
        /// are waited for and the current page may cancel; only then are services, windows,
        /// scanner, auto-match, message icon and broker shut down.
        /// </summary>
        private void MainFrame_FormClosing(object sender, FormClosingEventArgs e)
        {
            Common.ISclickECG = false;
            string strMessage = MultiLanguageSet.GetString("IsQuit", "确定要退出系统？");
            string strHint = MultiLanguageSet.GetString("Hint", "提示");

            if (false == IXSANIXDataCenter.Default.StoreDb)
            {
                // Button2 makes No the default, so pressing Enter keeps the application open.
                if (Common.showCloseDialog && DialogResult.No == MessageBox.Show(strMessage, strHint, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    // Cancelling here returns before any data are deleted or services stopped.
                    e.Cancel = true;
                    return;
                }
                try
                {
                    if (Common.IsPcecgDemo)
                    {
                        AcSystemSetting.GetInstance().DeleteDemoData();
                    }
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog(ex.ToString());
                }

                // Waits only in upload mode "1", polling ThreadList every 600 ms. The loop sleeps
                // 1001 times (i = 0 to 1000), about 600.6 seconds, before i = 1001 shows the
                // timeout notice and cancels the close.
                if ((IXSANIXDataCenter.Default.SystemSetting.BackgroundUploadMode == "1") && (BackgroundUploadFile.ThreadList.Count > 0))
                {
                    string strMsg = MultiLanguageSet.GetString("CancelBackUploadFile", "还有正在上传的数据，不能退出系统，请等待上传完成！");
                    string BackUploadOverTime = MultiLanguageSet.GetString("BackUploadOverTime", "后台上传数据超时，请检查网络！");
                    MessageBox.Show(strMsg, strHint, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    for (int i = 0; ; i++)
                    {
                        if (i > 1000)
                        {
                            MessageBox.Show(BackUploadOverTime, strHint, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                        System.Threading.Thread.Sleep(600);
                        if (BackgroundUploadFile.ThreadList.Count == 0) break;
                    }
                }

                // A page that refuses to close cancels the exit before any shutdown step runs.
                if (work_panel.CloseCurPage() == false)
                {
                    e.Cancel = true;
                    return;
                }

                // The external services are stopped after the current page has closed; each one
                // runs on its own so one failure does not stop the rest.
                TryCatchExecute(() =>
                {
                    return HisIntegrate.Stop();
                });//adapter for HIS


                if (this.ixsanixTcpServer != null)
                {
                    TryCatchExecute(() =>
                    {
                        this.ixsanixTcpServer.Stop();
                    });
                }

                if (this.sftpServer != null)
                {
                    TryCatchExecute(() =>
                    {
                        this.sftpServer.Stop();
                    });
                }

                // Windows kept in Common and the two register dialogs are closed and disposed when
                // they are not null.
                if (Common.FormNewPatientPage != null)
                {
                    Common.FormNewPatientPage.Close();
                    Common.FormNewPatientPage.Dispose();
                }
                if (Common.samleViewer != null)
                {
                    Common.samleViewer.Close();
                    Common.samleViewer.Dispose();
                }
                if (registerDialog != null)
                {
                    registerDialog.Close();
                    registerDialog.Dispose();
                }
                if (batchRegisterDialog != null)
                {
                    batchRegisterDialog.Close();
                    batchRegisterDialog.Dispose();
                }
                if (ThInitMessage != null)
                {
                    ThInitMessage.Abort();
                }

                if (axScanner1 != null)
                {
                    axScanner1.Close();
                }
                DisposeAutoMatch();
                if (messageCenter != null)
                {
                    messageCenter.CloseIcon();
                }

                // The broker is closed only if its Open returned 0 in InitECGBrokerOCX.
                if (isECGBrokerOCXOpen)
                {
                    axECGBrokerOCXMain.Close();
                }
                // CloseHolter runs only on this branch.
                HolterAnalysisCommon.CloseHolter();
            }
            else
            {
                // Same sequence as above, without the exit question and without CloseHolter.
                try
                {
                    if (Common.IsPcecgDemo)
                    {
                        AcSystemSetting.GetInstance().DeleteDemoData();
                    }
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog(ex.ToString());
                }

                // Same upload wait as above: up to about 600.6 seconds of 600 ms polls before the
                // close is cancelled.
                if ((IXSANIXDataCenter.Default.SystemSetting.BackgroundUploadMode == "1") && (BackgroundUploadFile.ThreadList.Count > 0))
                {
                    string strMsg = MultiLanguageSet.GetString("CancelBackUploadFile", "还有正在上传的数据，不能退出系统，请等待上传完成！");
                    string BackUploadOverTime = MultiLanguageSet.GetString("BackUploadOverTime", "后台上传数据超时，请检查网络！");
                    MessageBox.Show(strMsg, strHint, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    for (int i = 0; ; i++)
                    {
                        if (i > 1000)
                        {
                            MessageBox.Show(BackUploadOverTime, strHint, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                            return;
                        }
                        System.Threading.Thread.Sleep(600);
                        if (BackgroundUploadFile.ThreadList.Count == 0) break;
                    }
                }

                if (work_panel.CloseCurPage() == false)
                {
                    e.Cancel = true;
                    return;
                }

                TryCatchExecute(()=>
                {
                    return HisIntegrate.Stop();
                });//adapter for HIS

                if (this.ixsanixTcpServer != null)
                {
                    TryCatchExecute(() =>
                    {
                        this.ixsanixTcpServer.Stop();
                    });
                }

                if (this.sftpServer != null)
                {
                    TryCatchExecute(() =>
                    {
                        this.sftpServer.Stop();
                    });
                }
                if (Common.FormNewPatientPage != null)
                {
                    Common.FormNewPatientPage.Close();
                    Common.FormNewPatientPage.Dispose();
                }
                if (Common.samleViewer != null)
                {
                    Common.samleViewer.Close();
                    Common.samleViewer.Dispose();
                }
                if (registerDialog != null)
                {
                    registerDialog.Close();
                    registerDialog.Dispose();
                }
                if (batchRegisterDialog != null)
                {
                    batchRegisterDialog.Close();
                    batchRegisterDialog.Dispose();
                }
                if (ThInitMessage != null)
                {
                    ThInitMessage.Abort();
                }

                if (axScanner1 != null)
                {
                    axScanner1.Close();
                }
                DisposeAutoMatch();
                if (messageCenter != null)
                {
                    messageCenter.CloseIcon();
                }

                if (isECGBrokerOCXOpen)
                {
                    axECGBrokerOCXMain.Close();
                }
            }
            // The folder-scan thread is stopped on both paths once closing goes ahead.
            if (this.TimeScanDataFloderFileThread != null && this.TimeScanDataFloderFileThread.IsAlive)
            {
                this.TimeScanDataFloderFileThread.Abort();
            }

        }

        /// <summary>
        /// Opens the ECG broker control with an XML settings string, only outside the demo build
        /// and when IsBraletia is set. The ID element holds the trimmed DeviceID when the database
        /// type is "Local" and IsDistinguishDataSource is off, and is empty otherwise. For example,
        /// DeviceID " A1 " on a Local database gives &lt;ID&gt;A1&lt;/ID&gt;.
        /// </summary>
        private void InitECGBrokerOCX()
        {
            PcecgXml PcecgXmlFile = new PcecgXml();

            if (!IXSANIX.Core.UI.Common.IsPcecgDemo && IXSANIX.Core.UI.Common.IsBraletia)
            {
                StringBuilder strBuilder = new StringBuilder();

                strBuilder.Append("<?xml version=\"1.0\" encoding=\"UTF-16\" ?>");
                strBuilder.Append("<root>");
                strBuilder.Append("<Hardware>");
                strBuilder.Append("<ID>");
                if (DbType.GetDbType() == "Local")
                {
                    if (IXSANIXDataCenter.Default.SystemSetting.IsDistinguishDataSource)
                    {
                        strBuilder.Append("");
                    }
                    else
                    {
                        strBuilder.Append(PcecgXmlFile.DeviceID.Trim());
                    }
                }
                else
                {
                    strBuilder.Append("");
                }
                strBuilder.Append("</ID>");
                strBuilder.Append("</Hardware>");
                strBuilder.Append("</root>");
                // A return of 0 is treated as success and sets isECGBrokerOCXOpen. A return of 17
                // shows the FTP-port-in-use message, and any other code is neither flagged nor
                // shown.
                int val = axECGBrokerOCXMain.Open(strBuilder.ToString());
                // 判断是否打开成功
                if (val == 0)
                {
                    isECGBrokerOCXOpen = true;
                }
                else if (val == 17)
                {
                    ErrorProcessing.ShowDialogTopLeftCorner(MultiLanguageSet.GetString("ftpport", "ftp端口被占用，无法启动通讯模块"), "");
                }
                // The receive-completed handler is attached whatever Open returned.
                axECGBrokerOCXMain.EventReceiveCompleted += new EventHandler(axECGBrokerOCXMain_EventReceiveCompleted);
            }
        }
        #endregion

        #endregion
    }
}
