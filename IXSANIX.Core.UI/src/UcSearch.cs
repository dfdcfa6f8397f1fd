/*
 * A tabbed search panel that shows patient record lists, a registered list and a retrieve list,
 * and adds each tab only when the user's rights and the saved list settings allow it. Each list
 * control is created the first time its tab is refreshed or added, and then hooked to static
 * events of its own class; Dispose unhooks those handlers. Selecting a tab records its index and
 * name, and RefreshCurrentTab uses that name to refresh the matching list and start its timer. The
 * Load handler also builds the tray icon menu and reads the sound and flash hint settings that
 * Hint later uses to drive PlayTimer and IconTimer.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using System.Threading;
using System.Data;
using IXSANIX.Core.Controls;
using IXSANIX.Core.UI.Properties;
using IXSANIX.Core.UI.Setting;
using System.Runtime.InteropServices;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// query ecg record
    /// </summary>
    public class UcSearch : IXSANIXControl
    {
        /// <summary>
        /// Stays null until the registered tab is first added or refreshed, so every caller below
        /// except GetBarCodeData checks it for null before use.
        /// </summary>
        private UcSearchRegister searchRegisteredList;
        private UcSearchRetrieve RetrieveSearchList;
        private int currentTabIndex = 0;
        /// <summary>
        /// Shared by all instances; it is passed to the retrieve list only when that list is
        /// created, so it must be set before the first NewSearchRetrieved call.
        /// </summary>
        public static System.Windows.Forms.Form MainForm;
        #region ContextMenu
        private System.Windows.Forms.ContextMenu notifyiconMnu;
        #endregion

        #region declare components
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_date;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_today;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_two_days;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_three_days;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_none;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_custom;
        private System.Windows.Forms.Timer RegisterListTimer;
        private System.Windows.Forms.NotifyIcon IXSANIXNotifyIcon;
        private System.Windows.Forms.Timer IconTimer;
        private System.Windows.Forms.Timer PlayTimer;
        private System.Windows.Forms.TabPage RetrieveTabPage;
        private System.Windows.Forms.TabPage consultationList;
        private System.Windows.Forms.TabPage ExaminedTabPage;
        private System.Windows.Forms.TabPage page_registered;
        private System.Windows.Forms.TabPage RequestedTabPage;
        private IXSANIXTabControl SearchTabpage;
        #endregion

        #region Tip sound voice

        /// <summary>
        /// Win32 PlaySound flag bits; only SND_ASYNC is passed below, so the call returns at once
        /// and the sound plays without blocking the UI thread.
        /// </summary>
        [Flags()]
        private enum PlaySoundFlags : int
        {
            SND_SYNC = 0x0000,
            SND_ASYNC = 0x0001,
            SND_NODEFAULT = 0x0002,
            SND_MEMORY = 0x0004,
            SND_LOOP = 0x0008,
            SND_NOSTOP = 0x0010,
            SND_NOWAIT = 0x00002000,
            SND_ALIAS = 0x00010000,
            SND_ALIAS_ID = 0x00110000,
            SND_FILENAME = 0x00020000,
            SND_RESOURCE = 0x00040004
        }
        /// <summary>
        /// These values match the voiceMode read from ExaminedHints, which Hint switches on.
        /// </summary>
        private enum HintsType
        {
            HINT_NO = 0,
            HINT_YES = 1,
            HINT_30SEC = 2,
            HINT_120SEC = 3,
        }

        /// <summary>
        /// The returned bool is ignored, so a missing or unplayable sound file fails silently.
        /// </summary>
        [DllImport("WinMM.dll")]
        private static extern bool PlaySound(string szSound, IntPtr hMod, PlaySoundFlags flags);

        #endregion
        #region Init

        public int RegisterListIndex
        {
            get { return registerListIndex; }
        }
        private System.Drawing.Icon iconIXSANIX = IXSANIX.Core.UI.Resources.Bitmap.Smart_ECG_Net;
        private System.Drawing.Icon iconTran = IXSANIX.Core.UI.Resources.Bitmap.Transparent;
        /// <summary>
        /// Both modes stay at -1 until the Load handler reads the settings. -1 matches no HintsType
        /// case, so Hint leaves PlayTimer alone, but it still starts IconTimer because only a flash
        /// mode of 0 stops it.
        /// </summary>
        private int voiceMode = -1;
        private int flashMode = -1;
        private string voiceName = string.Empty;
        private string soundPath = string.Empty;
        /// <summary>
        /// Holds the designer Name of the selected tab. RefreshCurrentTab compares it with the
        /// literals "RetrieveTabPage" and "page_registered", so renaming either page stops its
        /// refresh.
        /// </summary>
        public string selectPageName = "";
        private int registerListIndex = 0;

        public UcSearch()
        {
            InitializeComponent();
        }

        #endregion

        #region Notify event

        /// <summary>
        /// Builds the tray menu as show, separator and exit, marks exit as the default item, and
        /// makes the icon visible; Load calls it once, and a later call would replace the menu.
        /// </summary>
        private void ContextMenu1()
        {
            System.Windows.Forms.MenuItem[] menus = new System.Windows.Forms.MenuItem[3];
            menus[0] = new System.Windows.Forms.MenuItem();
            menus[0].Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ShowMainWindow", "显示主窗口");
            menus[0].Click += new System.EventHandler(this.showMainForm);
            menus[1] = new System.Windows.Forms.MenuItem("-");
            menus[2] = new System.Windows.Forms.MenuItem();
            menus[2].Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ExitSE_1515", "退出系统");
            menus[2].Click += new System.EventHandler(this.closeMainForm);
            menus[2].DefaultItem = true;
            this.notifyiconMnu = new System.Windows.Forms.ContextMenu(menus);
            this.IXSANIXNotifyIcon.ContextMenu = this.notifyiconMnu;
            this.IXSANIXNotifyIcon.Visible = true;
        }
        /// <summary>
        /// Works through ParentForm, so the control must be hosted in a form when the menu is used.
        /// </summary>
        private void showMainForm(Object sender, EventArgs e)
        {
            this.ParentForm.WindowState = FormWindowState.Maximized;
        }

        private void closeMainForm(Object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }

        /// <summary>
        /// Strings and skin fonts are set before the tabs are added. InitWithUserRight then adds
        /// the tabs and selects one, which creates and refreshes its list before the tray menu and
        /// hint settings are set up.
        /// </summary>
        private void UserControlSearch_Load(object sender, EventArgs e)
        {
            this.ReloadControlStringForLanguage();
            this.ChangeSkin();
            this.InitWithUserRight();
            this.ContextMenu1();

            IXSANIX.Core.UI.Setting.ExaminedHints hints = new IXSANIX.Core.UI.Setting.ExaminedHints();
            this.voiceName = hints.VoiceName;
            this.voiceMode = hints.VoiceHint;
            this.flashMode = hints.FlashHint;
            // The sound file name from the hint settings is appended to this folder in
            // PlayTimer_Tick.
            this.soundPath = AppDomain.CurrentDomain.BaseDirectory + @"\Sound\";

            SearchTabpage.Invalidate();
            // The splash closes only after the tabs and their first refresh are done.
            SplashScreen.CloseSplashScreen();

            //首次加载
            IXSANIX.Core.Data.SystemSetting systemSetting = new IXSANIX.Core.Data.SystemSetting();
            // On a first run the modal setup dialog blocks the rest of Load until the user closes
            // it.
            if (systemSetting.IsInitialized == false)
            {
                FormInitializeSetting fis = new FormInitializeSetting();
                fis.ShowDialog();
            }
           
        }

        /// <summary>
        /// Starts the sound and flash reminders from the modes read at Load. For example, voiceMode
        /// 2 plays once at once through a direct tick call, then every 30000 ms. Mode 1 sets a 100
        /// ms interval, and the first tick stops the timer, so the sound plays once. IconTimer runs
        /// at the 500 ms interval set in the designer.
        /// </summary>
        public void Hint()
        {
            switch (this.voiceMode)
            {
                case (int)HintsType.HINT_NO://no reminder
                    this.PlayTimer.Stop();
                    break;
                case (int)HintsType.HINT_YES://one time
                    this.PlayTimer.Interval = 100;
                    this.PlayTimer.Start();
                    break;
                case (int)HintsType.HINT_30SEC://every 30 seconds
                    this.PlayTimer_Tick(null, null);
                    this.PlayTimer.Interval = 30 * 1000;
                    this.PlayTimer.Start();
                    break;
                case (int)HintsType.HINT_120SEC://every 2 minutes
                    this.PlayTimer_Tick(null, null);
                    this.PlayTimer.Interval = 120 * 1000;
                    this.PlayTimer.Start();
                    break;
                default:
                    break;
            }
            if (this.flashMode == 0)
            {
                this.IconTimer.Stop();
            }
            else
            {
                this.IconTimer.Start();
            }
        }

        /// <summary>
        /// Called both by the timer and directly from Hint with null arguments, so it must not use
        /// sender or e.
        /// </summary>
        private void PlayTimer_Tick(object sender, EventArgs e)
        {
            // The one-time mode stops the timer on its first tick, so the next interval never
            // fires.
            if (this.voiceMode == 1)
            {
                this.PlayTimer.Stop();
            }
            PlaySound(this.soundPath + this.voiceName, IntPtr.Zero, PlaySoundFlags.SND_ASYNC);
        }

        /// <summary>
        /// Tab names other than the two lists fall through and do nothing. Each list is created on
        /// demand, then refreshed and given a fresh countdown.
        /// </summary>
        public void RefreshCurrentTab()
        {
            if (selectPageName == "RetrieveTabPage")//retrieved
            {
                if (this.RetrieveSearchList == null)
                {
                    this.NewSearchRetrieved();
                }
                this.RetrieveSearchList.refreshData();
                this.RetrieveSearchList.ResetRefreshTime();
                this.RetrieveSearchList.StartTimer();
            }
            else if (selectPageName == "page_registered")//register
            {
                // The retrieve list, if it exists, is told to stop its department refresh when the
                // registered tab is shown. No matching stop is sent to the registered list when
                // the retrieve tab is shown.
                if (this.RetrieveSearchList != null)
                {
                    this.RetrieveSearchList.StopRefreshRqDept();
                }
                if (this.searchRegisteredList == null)
                {
                    this.NewSearchRegisted();
                }
                this.searchRegisteredList.RefreshCurrentList();
                this.searchRegisteredList.StartTimer();
                this.searchRegisteredList.ResetRefreshTime();
                this.searchRegisteredList.SetFocusToPatientId();
            }
        }

        /// <summary>
        /// Does nothing until the registered list exists.
        /// </summary>
        public void RefreshRegisterData()
        {
            if (this.searchRegisteredList != null)
            {
                this.searchRegisteredList.RefreshCurrentList();
            }
        }

        /// <summary>
        /// A click on the tray icon silences both reminders first, then brings the main window back
        /// to maximized.
        /// </summary>
        private void IXSANIXNotifyIcon_Click(object sender, EventArgs e)
        {
    
            this.ResetNotifyIcon();
            if (this.ParentForm.WindowState != FormWindowState.Maximized)
            {
                this.ParentForm.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// Stops both reminder timers; they run again only when Hint is called.
        /// </summary>
        public void ResetNotifyIcon()
        {
            this.PlayTimer.Stop();
            this.IconTimer.Stop();
        }
        #endregion

        #region New Page
        /// <summary>
        /// New Register List
        /// </summary>
        private void NewSearchRegisted()
        {
            // The list fills the registered tab page. Its tree-loading method is added to a static
            // event, so every creation adds a handler that stays until Dispose removes it.
            searchRegisteredList = new UcSearchRegister();
            this.page_registered.Controls.Add(searchRegisteredList);
            this.searchRegisteredList.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.searchRegisteredList.Name = "searchRegisteredList";
            this.searchRegisteredList.Dock = DockStyle.Fill;
            UcSearchRegister.EventInitData += new UcSearchRegister.DgInitTreeData(this.searchRegisteredList.InitTreeViewData);
        }
        /// <summary>
        /// New Retrieve List
        /// </summary>
        private void NewSearchRetrieved()
        {
            // Same pattern as the registered list, but with three static event subscriptions,
            // which Dispose removes one for one.
            RetrieveSearchList = new UcSearchRetrieve();
            this.RetrieveTabPage.Controls.Add(RetrieveSearchList);
            this.RetrieveSearchList.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.RetrieveSearchList.Name = "RetrieveSearchList";
            this.RetrieveSearchList.Dock = DockStyle.Fill;

            UcSearchRetrieve.EventInitData += new UcSearchRetrieve.DgInitTreeData(this.RetrieveSearchList.InitTreeViewData);
            UcSearchRetrieve.EventRefreshTime += new UcSearchRetrieve.RefreshTime(this.RetrieveSearchList.InitTime);
            UcSearchRetrieve.EventRefreshPatientData += new UcSearchRetrieve.RefreshPatientData(this.RetrieveSearchList.refreshData);

            if (MainForm != null)
            {
                this.RetrieveSearchList.MainForm = UcSearch.MainForm;
            }
        }
        #endregion

        #region Init With UserRight
        /// <summary>
        /// Tabs are added only when GetDbType returns "Local"; otherwise the tab control stays
        /// empty, and the SelectedIndexChanged call at the end finds no selected tab and does
        /// nothing.
        /// </summary>
        private void InitWithUserRight()
        {
            IXSANIXDataCenter dataCenter = IXSANIXDataCenter.Default;
            IXSANIX.Core.UI.Setting.ListSort listSetting = new ListSort();
            if (IXSANIX.Core.Data.DbType.GetDbType() == "Local")
            {
                // The rights are cached in RightManage, so the database lookup runs only while the
                // state is still NotChecked.
                if (RightManage.SearchRegisted == (int)RightState.NotChecked)
                {
                    RightManage.SearchRegisted = IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, IXSANIXDataCenter.RightDetail.RegisterList) ? (int)(RightState.Avaliable) : (int)(RightState.NotAvaliable);
                }
                // Adding the first tab selects it, and the selection makes that tab's list (see
                // RefreshCurrentTab): a list is made here only where there is none yet.
                if (RightManage.SearchRegisted == (int)(RightState.Avaliable))
                {
                    // A user with the system-setting right follows the saved RegisterList choice.
                    // A user without it always gets the registered tab, and RegisterList is forced
                    // to true and saved.
                    if (RightManage.SystemSetting == (int)RightState.Avaliable)
                    {
                        if (listSetting.RegisterList == true)
                        {
                            SearchTabpage.Controls.Add(this.page_registered); if (searchRegisteredList == null) NewSearchRegisted();
                        }
                    }
                    else
                    {
                        SearchTabpage.Controls.Add(this.page_registered); if (searchRegisteredList == null) NewSearchRegisted(); listSetting.RegisterList = true; listSetting.Save();
                    }
                }
                if (RightManage.SearchRetrieved == (int)RightState.NotChecked)
                {
                    RightManage.SearchRetrieved = IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, IXSANIXDataCenter.RightDetail.SearchList) ? (int)(RightState.Avaliable) : (int)(RightState.NotAvaliable);
                }
                // The retrieve tab needs both the search right and the AllList setting; it is
                // added last, so it becomes the last tab.
                if (RightManage.SearchRetrieved == (int)(RightState.Avaliable) && listSetting.AllList == true)
                {
                    SearchTabpage.Controls.Add(this.RetrieveTabPage); if (RetrieveSearchList == null) NewSearchRetrieved();
                }
            }

            // With two tabs, setting SelectedIndex to 1 changes the selection and raises the
            // handler. With one tab, index 0 is already selected and no change event fires, so the
            // handler is called directly.
            if (this.SearchTabpage.TabPages.Contains(this.RetrieveTabPage))
            {
                if (this.SearchTabpage.TabPages.Count == 1)
                {
                    this.SearchTabpage_SelectedIndexChanged(null, null);

                }
                else
                {
                    this.SearchTabpage.SelectedIndex = this.SearchTabpage.TabPages.Count - 1;
                }
            }
            else
            {

                // Without the retrieve tab the selection may not change either, so the handler is
                // called directly to refresh whichever tab, if any, is selected.
                this.SearchTabpage_SelectedIndexChanged(null, null);
            }
        }

        #endregion

        #region Global Event

        private void IconTimer_Tick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Enabled from the designer, it polls a shared flag. Clearing the flag before refreshing
        /// means each successful registration causes one refresh of the registered list.
        /// </summary>
        private void RegisterListTimer_Tick(object sender, EventArgs e)
        {
            if (Common.IsRegisterSuccess)
            {
                Common.IsRegisterSuccess = false;
                if (searchRegisteredList != null)
                {
                    searchRegisteredList.RefreshDataInfo();
                }
            }
        }

        /// <summary>
        /// Passes the call on to whichever of the two lists has been created.
        /// </summary>
        public void TimerRefreshEanble()
        {
            if (this.RetrieveSearchList != null)
            {
                this.RetrieveSearchList.TimerRefreshEanble();
            }
            if (this.searchRegisteredList != null)
            {
                this.searchRegisteredList.TimerRefreshEanble();
            }
        }

        #endregion

        #region SearchTabpage_SelectedIndexChanged
        /// <summary>
        /// SelectedTab is null when no tab was added, and then the stored index and name keep their
        /// old values.
        /// </summary>
        private void SearchTabpage_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SearchTabpage.SelectedTab != null)
            {
                currentTabIndex = SearchTabpage.SelectedIndex;
                selectPageName = SearchTabpage.SelectedTab.Name;
                this.RefreshCurrentTab();
            }
        }
        #endregion

        /// <summary>
        /// True only when the registered tab is selected and the tab control is visible.
        /// </summary>
        public bool SelectPage()
        {
            if (this.SearchTabpage.SelectedTab != null && this.SearchTabpage.SelectedTab.Name == "page_registered" && this.SearchTabpage.Visible == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Passes the scanned fields straight to the registered list, which must already exist.
        /// </summary>
        public void GetBarCodeData(string txtId, string FirstName, string LastName, string Sex, string Year, string Month, string Day, string MCode, string Fcode, string customer1, string customer2)
        {
            searchRegisteredList.GetBarCodeData(txtId, FirstName, LastName, Sex, Year, Month, Day, MCode, Fcode, customer1, customer2);
        }

        /// <summary>
        /// Skinning is skipped when there is no skin instance. The font goes to all five pages,
        /// including ones that were never added to the tab control.
        /// </summary>
        private void ChangeSkin()
        {
            if (IXSANIX.Core.Skin.ControlsSkin.GetInstance != null)
            {
                this.SearchTabpage.IsPaint = true;

                this.RetrieveTabPage.Font = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.consultationList.Font = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.ExaminedTabPage.Font = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.page_registered.Font = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.RequestedTabPage.Font = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.SearchTabpage.Font = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;

             
            }
        }

        /// <summary>
        /// Refreshes the retrieve list directly with no null check, unlike RefreshRegisterData.
        /// </summary>
        public void RefreshData()
        {
            RetrieveSearchList.refreshData();
        }

        /// <summary>
        /// Each lookup passes a resource key and the text to show when that key has no translation.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.consultationList.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("consultationList", "会诊列表");
            this.ExaminedTabPage.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("ExaminedList", "已检查 列表");
            this.page_registered.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("RegisteredList", "已预约 列表");
            this.RequestedTabPage.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("RequestedList", "申请 列表");
            this.RetrieveTabPage.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("RetrieveList", "所有 列表");
            this.toolStripMenuItem_custom.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("tmsCustom", "自定义");
            this.toolStripMenuItem_none.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("tmsNone", "不限");
            this.toolStripMenuItem_three_days.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("tmsThreedays", "三天内");
            this.toolStripMenuItem_today.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("tmsToday", "今天");
            this.toolStripMenuItem_two_days.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("tmsTwodays", "两天内");
           
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The timers and the tray icon were created with this container, so disposing it stops
            // the timers and removes the icon.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }              
                // The lists' handlers sit on static events: they leave with this page, so that a new
                // login's page (MainFrame is built anew) is not followed by the disposed lists.
                if (searchRegisteredList != null)
                {
                    UcSearchRegister.EventInitData -= this.searchRegisteredList.InitTreeViewData;
                }
                if (RetrieveSearchList != null)
                {
                    UcSearchRetrieve.EventInitData -= this.RetrieveSearchList.InitTreeViewData;
                    UcSearchRetrieve.EventRefreshTime -= this.RetrieveSearchList.InitTime;
                    UcSearchRetrieve.EventRefreshPatientData -= this.RetrieveSearchList.refreshData;
                }
            }
            // The base class disposes child controls, including whichever list controls were
            // created.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSearch));
            this.contextMenuStrip_date = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_today = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_two_days = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_three_days = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_none = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_custom = new System.Windows.Forms.ToolStripMenuItem();
            this.RegisterListTimer = new System.Windows.Forms.Timer(this.components);
            this.IXSANIXNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.IconTimer = new System.Windows.Forms.Timer(this.components);
            this.PlayTimer = new System.Windows.Forms.Timer(this.components);
            this.RetrieveTabPage = new System.Windows.Forms.TabPage();
            this.consultationList = new System.Windows.Forms.TabPage();
            this.ExaminedTabPage = new System.Windows.Forms.TabPage();
            this.page_registered = new System.Windows.Forms.TabPage();
            this.RequestedTabPage = new System.Windows.Forms.TabPage();
            this.SearchTabpage = new IXSANIXTabControl();
            this.contextMenuStrip_date.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip_date
            // 
            resources.ApplyResources(this.contextMenuStrip_date, "contextMenuStrip_date");
            this.contextMenuStrip_date.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_today,
            this.toolStripMenuItem_two_days,
            this.toolStripMenuItem_three_days,
            this.toolStripMenuItem_none,
            this.toolStripMenuItem_custom});
            this.contextMenuStrip_date.Name = "contextMenuStrip_date";
            // 
            // toolStripMenuItem_today
            // 
            this.toolStripMenuItem_today.Name = "toolStripMenuItem_today";
            resources.ApplyResources(this.toolStripMenuItem_today, "toolStripMenuItem_today");
            // 
            // toolStripMenuItem_two_days
            // 
            this.toolStripMenuItem_two_days.Name = "toolStripMenuItem_two_days";
            resources.ApplyResources(this.toolStripMenuItem_two_days, "toolStripMenuItem_two_days");
            // 
            // toolStripMenuItem_three_days
            // 
            this.toolStripMenuItem_three_days.Name = "toolStripMenuItem_three_days";
            resources.ApplyResources(this.toolStripMenuItem_three_days, "toolStripMenuItem_three_days");
            // 
            // toolStripMenuItem_none
            // 
            this.toolStripMenuItem_none.Name = "toolStripMenuItem_none";
            resources.ApplyResources(this.toolStripMenuItem_none, "toolStripMenuItem_none");
            // 
            // toolStripMenuItem_custom
            // 
            this.toolStripMenuItem_custom.Name = "toolStripMenuItem_custom";
            resources.ApplyResources(this.toolStripMenuItem_custom, "toolStripMenuItem_custom");
            // 
            // RegisterListTimer
            // 
            this.RegisterListTimer.Enabled = true;
            this.RegisterListTimer.Tick += new System.EventHandler(this.RegisterListTimer_Tick);
            // 
            // IXSANIXNotifyIcon
            // 
            this.IXSANIXNotifyIcon.Click += new System.EventHandler(this.IXSANIXNotifyIcon_Click);
            // 
            // IconTimer
            // 
            this.IconTimer.Interval = 500;
            this.IconTimer.Tick += new System.EventHandler(this.IconTimer_Tick);
            // 
            // PlayTimer
            // 
            this.PlayTimer.Tick += new System.EventHandler(this.PlayTimer_Tick);
            // 
            // RetrieveTabPage
            // 
            this.RetrieveTabPage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.RetrieveTabPage, "RetrieveTabPage");
            this.RetrieveTabPage.Name = "RetrieveTabPage";
            // 
            // consultationList
            // 
            this.consultationList.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.consultationList, "consultationList");
            this.consultationList.Name = "consultationList";
            // 
            // ExaminedTabPage
            // 
            resources.ApplyResources(this.ExaminedTabPage, "ExaminedTabPage");
            this.ExaminedTabPage.Name = "ExaminedTabPage";
            this.ExaminedTabPage.UseVisualStyleBackColor = true;
            // 
            // page_registered
            // 
            this.page_registered.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.page_registered, "page_registered");
            this.page_registered.Name = "page_registered";
            // 
            // RequestedTabPage
            // 
            resources.ApplyResources(this.RequestedTabPage, "RequestedTabPage");
            this.RequestedTabPage.Name = "RequestedTabPage";
            this.RequestedTabPage.UseVisualStyleBackColor = true;
            // 
            // SearchTabpage
            // 
            resources.ApplyResources(this.SearchTabpage, "SearchTabpage");
            this.SearchTabpage.IsPaint = false;
            this.SearchTabpage.Name = "SearchTabpage";
            this.SearchTabpage.SelectedIndex = 0;
            this.SearchTabpage.SelectedIndexChanged += new System.EventHandler(this.SearchTabpage_SelectedIndexChanged);
            // 
            // UcSearch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.SearchTabpage);
            this.Name = "UcSearch";
            this.Load += new System.EventHandler(this.UserControlSearch_Load);
            this.contextMenuStrip_date.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
