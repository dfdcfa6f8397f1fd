/*
 * Lists registered exam records in a paged grid beside a collapsible filter panel and an embedded
 * registration form, and starts edit, void or delete, examine, priority and recorder-reading
 * actions on selected rows. A search runs on a thread-pool thread: LoadSearchCondition is
 * marshalled to the UI thread to fill the Search* fields, a count query runs, and SearchData sets
 * up paging. Page rows are fetched only from the PageTurned handler, through
 * SearchDataByCondiction, which rebinds the grid only when the table changed.
 * RefreshCurrentPageData and IsAutoFreshData are set before each asynchronous start and steer
 * paging and prompting. A one-second timer drives automatic refreshes.
 */
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Skin;
using MultiLanguageLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IXSANIX.Core.UI.Setting;
using IXSANIX.Core.UI.Properties;
using static IXSANIX.Core.UI.Setting.RegistDialog;

namespace IXSANIX.Core.UI {
    /// <summary>
    /// 已预约登记
    /// </summary>
    public class UcSearchRegister : IXSANIXControl {
        #region Define

        /// <summary>
        /// The delegate types in this region are targets for Control.Invoke and BeginInvoke calls.
        /// updateRichEditCallback carries one string, such as the formatted record count for
        /// TotalLableText or the menu caption for EmergencyText.
        /// </summary>
        public delegate void updateRichEditCallback(string text);
        public delegate void DgInitTreeData();
        /// <summary>
        /// Static event, so a handler attached through one instance stays attached for every
        /// instance until it is removed. InvokingEvent raises it only when at least one handler is
        /// attached.
        /// </summary>
        public static event DgInitTreeData EventInitData;
        /// <summary>
        /// Used by SearchDataByCondiction, which runs on a worker thread, to marshal BindDataTable
        /// and its fetched table to the grid's UI thread.
        /// </summary>
        public delegate void BindData(System.Data.DataTable dt);

        /// <summary>
        /// Parameterless target used two ways: with Invoke to run LoadSearchCondition on the UI
        /// thread, and with BeginInvoke to run SearchDataByCallback or SearchDataByCondiction on a
        /// thread-pool thread.
        /// </summary>
        private delegate void DelegateSearchData();
        /// <summary>
        /// Carries the record count from the worker thread to SearchData on the UI thread.
        /// </summary>
        private delegate void DelegateSearchDataCount(int count);
        private delegate void ChangDgCurrentRow(int index);
        private delegate void ChangeDatagridview(int index, bool select, string text);
        public delegate void ChangeDgSelect(bool select, int index);
        public delegate void ChangeCellText(string text, int index);
        /// <summary>
        /// Invoke target for ContextMenuStripShow, which opens the row context menu at the cursor.
        /// </summary>
        private delegate void Call();
        /// <summary>
        /// Invoke target for DoChangeDeptName, which takes the department list box to rebuild.
        /// </summary>
        private delegate void ChangeDeptName(IXSANIXCheckListBox cblBox);
        /// <summary>
        /// Invoke target for the button enable helpers and EmergencyEnable, each taking one bool.
        /// </summary>
        private delegate void ChangeBtn(bool f);

        /// <summary>
        /// Although named for the paging panel, this delegate type is used both for
        /// SetBtnsearchEnabled and for SetTurnPageEnabled.
        /// </summary>
        private delegate void SetTunPageEnable(bool f);
        /// <summary>
        /// Invoke target for SetTurnPagePanel, which takes the page count, requested page, paging
        /// visibility and record total.
        /// </summary>
        private delegate void InitTurnPagePanel(int totalPageNumber, int curPageNumber, bool visible, int total);

        private delegate void UpdateDB(object[] obj);
        #endregion

        #region 变量	
        /// <summary>
        /// Set true after a local delete succeeds. BindDataTable reads it when deciding whether to
        /// deselect row 0 after a rebind.
        /// </summary>
        private bool DeleteData;
        /// <summary>
        /// Text of the last technician node chosen in tvFile. InitTreeViewData reselects the node
        /// with this text after it reloads the tree.
        /// </summary>
        private string SelectNode = "";
        /// <summary>
        /// Per-control settings loaded in Load by this control's Name. Load assigns it before
        /// InitWithUserRight and InitControl, which read it, and SaveSearchInfo writes it back.
        /// </summary>
        private UcSearchList customSetting;

        /// <summary>
        /// False only for a search the user starts from the button. ContinueDownload asks about
        /// large results only while it is false and then sets it back to true.
        /// </summary>
        private bool IsAutoFreshData = true;
        /// <summary>
        /// Becomes true in ChangeSkin when a skin instance exists. It then selects the skin images
        /// over the built-in resources whenever an arrow image is swapped.
        /// </summary>
        private bool IsChangeSkin = false;
        /// <summary>
        /// True for a refresh of the current page, false for a new search. SetTurnPagePanel reads
        /// it to decide whether to keep CurrentPageIndex or start at the page it is given.
        /// </summary>
        private bool RefreshCurrentPageData = false;

        /// <summary>
        /// Filter values filled by LoadSearchCondition on the UI thread and read by the count and
        /// page queries on worker threads. Of the four free-text fields, at most the one chosen in
        /// cmbCondition is non-empty.
        /// </summary>
        private string SearchpatientID = "";
        private string SearchpatientName = "";
        private string SearchvisitID = "";
        private string SearchreqDeptName = "";
        private string Searchsex = "";
        /// <summary>
        /// Despite its name, this holds a condition string: the technician condition from tvFile
        /// with the demo patient clause appended in LoadSearchCondition.
        /// </summary>
        private string SearchuserId = "";

        /// <summary>
        /// Seconds left before the next automatic refresh. ListRefreshTimer_Tick decrements it once
        /// per tick, and ResetRefreshTime reloads it from the settings.
        /// </summary>
        private int refreshTime = 60;
        /// <summary>
        /// btnSearchIar holds the pending count search. TrunPageSearchIar holds the pending page
        /// fetch, and PageTurned checks its IsCompleted before starting another one.
        /// </summary>
        private IAsyncResult btnSearchIar;
        private IAsyncResult TrunPageSearchIar;

        /// <summary>
        /// Shared data-access instance used by the page query. Other methods fetch the same
        /// instance again through GetacUcSearchInstance.
        /// </summary>
        private AcUcSearch acUcSearch = AcUcSearch.GetacUcSearchInstance();

        /// <summary>
        /// DataTableExam is the latest fetched and converted page. DataTableExam_old is the table
        /// last bound to the grid, and the two are compared to skip a rebind when nothing changed.
        /// </summary>
        System.Data.DataTable DataTableExam;
        System.Data.DataTable DataTableExam_old;
        /// <summary>
        /// Checked department and exam-class names, as arrays passed to both the count and the page
        /// query.
        /// </summary>
        string[] SearchExamDept;
        string[] SearchExamClass;
        /// <summary>
        /// Date bounds copied from dateSelectorRegist in LoadSearchCondition. They are nullable
        /// because the selector's bounds are nullable.
        /// </summary>
        DateTime? SearchDtStart;
        DateTime? SearchDtEnd;
        public static System.Data.DataTable dtCallNum;
        /// <summary>
        /// Last vertical scroll value from the grid's Scroll event. BindDataTable uses it as the
        /// first displayed row index after a rebind.
        /// </summary>
        int rememberScrollValue = 0;
        /// <summary>
        /// Exam ids of the rows selected now. It is rebuilt on every SelectionChanged and read by
        /// BindDataTable to restore the selection.
        /// </summary>
        List<string> CurrentExamIds = new List<string>();
        /// <summary>
        /// Result of ContinueDownload for the last count. When false, SearchData clears the grid
        /// instead of setting up paging.
        /// </summary>
        public bool downloadData = false;
        Color bgColor = Color.White;
        /// <summary>
        /// Number of page-turn failures. The first two are shown to the user and later ones only
        /// logged; SearchDataByCondiction resets it.
        /// </summary>
        int iExceptionCount = 0;
        /// <summary>
        /// Set through DeleteReason while the void dialog is open. DeleteButton_Click acts only
        /// when it is true and clears it after a successful void or delete.
        /// </summary>
        bool IsDeleteData;
        /// <summary>
        /// Sex flag to display name, filled once per instance by InitSex from the shared sex table.
        /// </summary>
        Hashtable hsSex = new Hashtable();
        /// <summary>
        /// The open receive-data form, or null when none is open. CloseReceivDataForm and
        /// CloseReceivingData both close it and set this back to null.
        /// </summary>
        private ReceivingData receivingData;
        /// <summary>
        /// Set true by CloseReceivingData. ReceiveData shows an existing form again only while this
        /// is true.
        /// </summary>
        private bool ReceivingFormIsClose = false;
        #endregion
        /// <summary>
        /// Priority code of the single row right-clicked last, with an empty code treated as R.
        /// tmsEmergency_Click toggles from it, and does nothing while it is still empty.
        /// </summary>
        string StatusCode = "";
        ArrayList CallDataArray = new ArrayList();
        /// <summary>
        /// Page the user was on when a refresh started. SetTurnPagePanel restores it and lowers it
        /// to the last page when the new result has fewer pages.
        /// </summary>
        int CurrentPageIndex = 1;
        /// <summary>
        /// Void reason typed in the delete dialog, stored in the void history for each voided exam.
        /// </summary>
        private string Reason = "";
        /// <summary>
        /// Department code and name pairs, filled in InitControl and DoChangeDeptName.
        /// </summary>
        private List<DeptInfo> deptList = new List<DeptInfo>();
        private AcUcServerConfig acUcServerConfig = AcUcServerConfig.GetInstance();

        /// <summary>
        /// Dispose aborts each of these threads that is not null.
        /// </summary>
        Thread ThChangeButtonFalse;
        Thread ThChangeDbCallStatus;
        int CurrentRow = 0;
        Thread ThCall;
        Thread thChangeButtonEnable;
        Thread ThChangeBgColor;

        #region dll
        /// <summary>
        /// Win32 SendMessage from user32, used here only with WM_SETREDRAW to pause and resume
        /// painting of the split container.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, IntPtr lParam);

        /// <summary>
        /// 11 is the Win32 WM_SETREDRAW message number. A wParam of 0 stops redrawing and 1 turns
        /// it back on.
        /// </summary>
        const int WM_SETREDRAW = 11;
        #endregion

        public UcSearchRegister() {
            try {
                // The grid type's static skin is set from the current skin before
                // InitializeComponent creates the grid.
                IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
                InitializeComponent();
                // ChangeSkin runs after these lines and sets both controls to Transparent when a
                // skin instance exists, so these fixed colors remain only without a skin.
                picButtonUpDown.BackColor = Color.FromArgb(224, 232, 251);
                lblRegisterList.BackColor = Color.FromArgb(224, 232, 251);
                // The up/down arrow is placed just to the right of the register-list image.
                picButtonUpDown.Left = picRegisterList.Width;
                ChangeSkin();
                // The embedded registration form is shared through Common.
                Common.registerDialog = this.registerDialog;
            } catch (Exception ex) {
                // Errors are logged rather than thrown, so the control is still constructed when
                // skinning fails.
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// isDeptVisible starts false while the other three boxes start true. The properties
        /// further down keep each box, its arrow image and the panel heights in step.
        /// </summary>
        private bool isDeptVisible;
        private bool isExamClassVisible = true;
        private bool isBaseVisible = true;
        private bool istvFileVisible = true;
        /// <summary>
        /// Mirrors textBoxValue's text through TextChanged, and SaveSearchInfo stores it as the
        /// saved search text.
        /// </summary>
        private string conditionValue;
        /// <summary>
        /// Row selection color taken from the grid skin when the skin is not "1". SelectionChanged
        /// uses a fixed blue for skin "1".
        /// </summary>
        private Color selectRowColor;
        /// <summary>
        /// ToolTip created on each mouse entry over textBoxValue and disposed on leaving.
        /// </summary>
        private ToolTip tip;
        /// <summary>
        /// Its Name flag decides whether the first-name/last-name separator hint is shown over
        /// textBoxValue.
        /// </summary>
        private Setting.FormPatientInfoSetting PInfoSetting = new Setting.FormPatientInfoSetting();
        
        private void UcSearchRegister_Load(object sender, EventArgs e) {
            // With an Arial skin font, the combo hosts are sized to the combo height plus 2.
            if (ControlsSkin.GetInstance.CommonSkin.FontEx.Name == "Arial") {
                // The flow panels are grey frames around the combos, so with this font they are
                // sized to hug the combo with one pixel on each side.
                flowLayoutPanel4.Height = comboBoxSex.Height + 2;
                flowLayoutPanel3.Height = cmbCondition.Height + 2;
            }

            // Captions are loaded before the Local check below, which replaces the DeleteButton
            // caption. The reverse order would leave the void caption on a Local database, where
            // the button actually deletes.
            ReloadControlStringForLanguage();
            if (IXSANIX.Core.Data.DbType.GetDbType() == "Local") {
                DeleteButton.Text = MultiLanguageSet.GetString("BtnDelete", "删除");
            }
            splitContainer1.Panel1.AutoScroll = true;
            // customSetting must be loaded before InitWithUserRight and InitControl, which both
            // read it.
            this.customSetting = UcSearchList.CustomSetting(this.Name);
            // Rights are applied first, so buttons and the registration pane are hidden before
            // InitControl restores the filters.
            InitWithUserRight();
            InitControl();
            // CloseReceivDataForm closes the receive form once AutoMatch reports a match for the
            // incoming data.
            AutoMatch.Instance.ReceivingDataEvent += new ReceivingDataEventHandler(CloseReceivDataForm);
            picFile.BackgroundImage = Properties.Resources.down;
            // The Resize handler is attached here rather than in InitializeComponent, so layout
            // changes during construction do not resize the registration panel.
            Resize += new EventHandler(UcSearchRegister_SizeChanged);

            IXSANIX.Core.Data.DbType dbType = new IXSANIX.Core.Data.DbType();

            // The handler removes itself, so the setup below runs only once even if Load is raised
            // again.
            Load -= new EventHandler(UcSearchRegister_Load);
            // Demo mode hides modify and delete. Otherwise, with no model flags and any of the
            // GDT, HL7 or DICOM integrations on, the examine button is hidden; the double-click
            // handler applies the same test.
            if (Common.IsPcecgDemo) {
                this.ModifyButton.Visible = this.DeleteButton.Visible = false;
            } else if (Common.ModelFlag.Count == 0) {
                if (Common.IsGDT || Common.IsHL7 || Common.IsDicom) {
                    this.ExamineButton.Visible = false;
                }
            }
            // The DICOM worklist columns are shown or hidden before the first bind.
            InitDataGridViewList();
            dateSelectorRegist.ChangePosition();
            int panelWidth = tableLayoutPanel4.Width;
            
            try {
                // The header labels of the base and exam-class boxes toggle their boxes like the
                // arrow images do. label4 is wired in InitializeComponent instead.
                label3.Click += new EventHandler(pictureBoxBase_Click);
                label2.Click += new EventHandler(pictureBoxExamClass_Click);
            } catch (Exception ex) {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
            // Sets the exam-class tree height for the primary screen after InitControl has filled
            // it.
            CalculateHeight();
            // This toggles from the field's default of false, so the department box starts
            // expanded. The saved state was applied to the field during InitControl.
            pictureBoxDept_Click(null, null);
            // RefreshExamDept rebuilds the department list when HL7Common raises DoRefresh.
            // UcSearchRegister_Leave removes this handler.
            HL7Common.DoRefresh += new HL7Common.RefreshUcSearchRegisterDept(RefreshExamDept);
        }

        private void InitDataGridViewList() {
            DataGridViewList.ForeColor = SystemColors.ControlText;
            DataGridViewList.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            // The nine DICOM worklist columns follow this single setting, and the grid also
            // records it in isUSEDICOM.
            bool isDicomWorkList = DicomWorkList.Default.UseDicomWorkList;
            DataGridViewList.Columns["requestedProcedureID"].Visible = isDicomWorkList;
            DataGridViewList.Columns["scheduledProcedureStepStartDate"].Visible = isDicomWorkList;
            DataGridViewList.Columns["scheduledStationAETitle"].Visible = isDicomWorkList;
            DataGridViewList.Columns["scheduledProcedureStepLocation"].Visible = isDicomWorkList;

            DataGridViewList.Columns["scheduledProtocolCodeMeaning"].Visible = isDicomWorkList;
            DataGridViewList.Columns["requestedProcedureDescription"].Visible = isDicomWorkList;
            DataGridViewList.Columns["scheduledProcedureStepDescription"].Visible = isDicomWorkList;
            DataGridViewList.Columns["requestedProcedureCodeMeaning"].Visible = isDicomWorkList;
            DataGridViewList.Columns["scheduledProcedureStepStartTime"].Visible = isDicomWorkList;
            DataGridViewList.isUSEDICOM = isDicomWorkList;
            // Header widths are recalculated after the visibility changes above.
            DataGridViewList.AutoHeaderWidth();
        }

        protected override void Dispose(bool disposing) {
            try {
                // The search settings are saved before anything is torn down, while the filter
                // controls still hold their values.
                SaveSearchInfo();
                // Each helper thread is aborted only if it was created. The catch below handles
                // only ThreadAbortException.
                if (ThCall != null) {
                    ThCall.Abort();
                }
                if (ThChangeBgColor != null) {
                    ThChangeBgColor.Abort();
                }
                if (thChangeButtonEnable != null) {
                    thChangeButtonEnable.Abort();
                }
                if (ThChangeButtonFalse != null) {
                    ThChangeButtonFalse.Abort();
                }
                if (ThChangeDbCallStatus != null) {
                    ThChangeDbCallStatus.Abort();
                }
            } catch (ThreadAbortException threadEx) {
                ErrorProcessing.WriteDebugLog(threadEx.Message);
            }

            // components owns the timers, the context menu and the rounded panel created with it
            // in InitializeComponent, so disposing it stops ListRefreshTimer.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 初始化界面
        /// <summary>
        /// These helpers exist so the Invoke calls elsewhere have a delegate target for the UI
        /// thread.
        /// </summary>
        private void SetBtnsearchEnabled(bool f) {
            btnSearch.Enabled = f;
        }

        private void SetTurnPageEnabled(bool f) {
            TurnPagePanel1.Enabled = f;
        }

        /// <summary>
        /// The page shown now is remembered before the asynchronous search starts, so
        /// SetTurnPagePanel can return to it.
        /// </summary>
        private void RefreshCurrentData() {
            RefreshCurrentPageData = true;
            CurrentPageIndex = TurnPagePanel1.CurPageNumber;
        }

        private void SaveSearchInfo() {
            // The department check state is stored as item indices. They are rebuilt as one mark
            // per department and reconciled with the departments the user can see now: for
            // example, a saved list A,B,C checked at 0 and 2, and a current list A,C,D, gives
            // marks 1,0,1; D is appended as 1 and B becomes -1, leaving 1,1,1.
            try {
                // The checked exam-class names are stored besides their indices.
                customSetting.ExamClassItemsCheckedName = treeviewExamClass.GetSelectedItmesArr();
                // This is the shared name list the department list box was filled from, so its
                // positions match the list box indices.
                ArrayList nDeptList = DataDictionary.deptName;
                ArrayList orgDeptCheckedNameList = customSetting.DeptItemsChecked;
                // One slot per department: 0 means unchecked, 1 checked and -1 marks a department
                // to drop.
                List<int> allDeptIndex = new List<int>();
                for (int i = 0; i < nDeptList.Count; i++) {
                    allDeptIndex.Add(0);
                }
                if (orgDeptCheckedNameList != null) {
                    // Saved indices at or beyond the current department count stop the loop, so a
                    // stale setting cannot index past the list.
                    for (int i = 0; i < orgDeptCheckedNameList.Count && allDeptIndex.Count > int.Parse(orgDeptCheckedNameList[i].ToString()); i++) {
                        allDeptIndex[int.Parse(orgDeptCheckedNameList[i].ToString())] = 1;
                    }
                }
                // The current user's departments are fetched from the server again here, so the
                // comparison uses the departments valid now.
                ArrayList curDeptCheckedNameList = new ArrayList();
                foreach (string deptCode in AcCommon.GetDeptCodeList(IXSANIXDataCenter.Default.User)) {
                    string deptName = Common.GetExamDeptNameByCode(deptCode);
                    curDeptCheckedNameList.Add(deptName);
                }
                // Indices come back as objects, so they are compared as strings with i written in
                // the invariant culture.
                ArrayList userCheckedIndex = checkedListBoxDept.CheckItemsIndex;
                // The marks taken from the saved settings are reset here and rebuilt from what is
                // checked in the list box now.
                for (int i = 0; i < allDeptIndex.Count; i++) {
                    allDeptIndex[i] = 0;
                    for (int j = 0; j < userCheckedIndex.Count; j++) {
                        if (i.ToString(System.Globalization.CultureInfo.InvariantCulture).Equals(userCheckedIndex[j].ToString())) {
                            allDeptIndex[i] = 1;
                        }
                    }
                }
                //新登陆权限们比原登陆权限们多出的部门
                for (int i = 1; i < curDeptCheckedNameList.Count; i++) {
                    if (!nDeptList.Contains(curDeptCheckedNameList[i])) {
                        // A department the user can now see, but which was not in the saved list,
                        // is appended as checked.
                        allDeptIndex.Add(1);
                    }
                }
                //原登陆权限们比新登陆权限们多出的部门
                for (int i = 1; i < nDeptList.Count; i++) {
                    if (!curDeptCheckedNameList.Contains(nDeptList[i])) {
                        // A department the user can no longer see is marked -1 and removed below,
                        // so the checked indices shift down to match the new list.
                        allDeptIndex[i] = -1;
                    }
                }
                // A fresh list collects the final indices after the -1 slots are removed.
                userCheckedIndex = new ArrayList();

                for (int i = 0; i < allDeptIndex.Count; i++) {
                    if (allDeptIndex[i] == -1) {
                        // i-- keeps the scan correct after RemoveAt shifts the following items
                        // left. Without it, two adjacent -1 entries would leave one behind.
                        allDeptIndex.RemoveAt(i);
                        i--;
                    }
                }

                // Each surviving 1 slot becomes a checked index in the new ordering.
                for (int i = 0; i < allDeptIndex.Count; i++) {
                    if (allDeptIndex[i] == 1) {
                        userCheckedIndex.Add(i);
                    }
                }
                customSetting.DeptItemsChecked = userCheckedIndex;
                // The remaining values are stored as the controls show them now, ready for the
                // single Save at the end.
                customSetting.ExamClassItemsChecked = treeviewExamClass.CheckItemIndex;
                customSetting.SelectDateRang = dateSelectorRegist.CurrentItem;
                customSetting.DateSelectorStart = dateSelectorRegist.StartDateTime;
                customSetting.DateSelectorEnd = dateSelectorRegist.EndDateTime;
                // The stored value is the SEX_FLAG from the combo's ValueMember, empty with
                // nothing selected. InitControl treats an empty value as the "no limit" choice.
                customSetting.sex = comboBoxSex.SelectedValue == null ? "" : comboBoxSex.SelectedValue.ToString();
                customSetting.SelectSearchNameSickNOReqDepMZT = cmbCondition.SelectedValue == null ? "" : cmbCondition.SelectedValue.ToString();
                customSetting.SearchNameSickNOReqDepMZT = conditionValue;
                customSetting.IsSeachtvFile = IstvFileVisible;
                customSetting.SearchBasic = IsBaseVisible;
                customSetting.SearchClass = IsExamClassVisible;
                customSetting.SearchDept = IsDeptVisible;
                customSetting.leftToRight = panelLeft.Visible;
                // Stored as the opposite of Panel1Collapsed, and InitWithUserRight inverts it
                // again when restoring.
                customSetting.ShowRegisterPage = !splitContainer1.Panel1Collapsed;
                customSetting.SpliterInstance = splitContainer1.SplitterDistance;
                // Without a selected technician node the earlier saved node text is left as it
                // was.
                if (tvFile.SelectedNode != null) {
                    customSetting.SearchTvFileNode = tvFile.SelectedNode.Text;
                }
                customSetting.Save();
            } catch (Exception ex) {
                ErrorProcessing.WriteErrorLog(ex.ToString());
                // Only a connection failure propagates out of saving; every other error is logged
                // and swallowed. Dispose calls this, so such a failure escapes Dispose before the
                // threads are aborted.
                if (ex.GetType().FullName == "System.Net.WebException" && ((System.Net.WebException)ex).Status == System.Net.WebExceptionStatus.ConnectFailure) {
                    throw ex;
                }
            }

        }

        void UcSearchRegister_SizeChanged(object sender, EventArgs e) {
            // Below 50 pixels of height the registration panel is not resized.
            if (Height > 50) {
                // The same call is made with false from splitContainer1_SplitterMoved.
                registerDialog.ChagePanelSize(splitContainer1.Panel1, true);
            }
        }

       
        private void CloseReceivDataForm(object sender, ReceivingDataEventHandlerEventArgs args) {

            try {
                // Nothing is done when no receive form is open.
                if (receivingData != null) {
                    // A successful match (by any ID kind) means the incoming data was assigned
                    // to a record, so the open receive form is closed.
                    if (args.MatchCode == AutoMatch.MATCH_CODE.OK) {
                        string sExamId = IXSANIXDataCenter.Default.ReceivingDataSetting.strExamID;
                        // receivingData is set to null after closing, so the next ReceiveData
                        // creates a new form. Any other match code leaves the form open.
                        receivingData.Close();
                        receivingData = null;
                    }
                }
            } catch (Exception e) {
                ErrorProcessing.WriteErrorLog("CloseReceivDataForm  " + e.Message + "\r\n" + e.StackTrace);
            }
        }
     
        /// <summary>
        /// Handler for DeleteShowDialog's EventReason. It runs while the dialog is open, so
        /// DeleteButton_Click can read both values after ShowDialog returns.
        /// </summary>
        private void DeleteReason(bool flag, string reason) {
            IsDeleteData = flag;
            Reason = reason;
        }

        private void InitSex() {
            // The sex table is cached in DataDictionary, so it is fetched and localised once and
            // then shared by every instance.
            if (DataDictionary.SexDict == null) {
                DataDictionary.SexDict = AcUcSearch.GetacUcSearchInstance().GetSexTable();
                if (DataDictionary.SexDict != null) {
                    for (int i = 0; i < DataDictionary.SexDict.Rows.Count; i++) {
                        // The stored sex_name is replaced with the localised name for each flag.
                        DataDictionary.SexDict.Rows[i]["sex_name"] = Common.GetSexName(DataDictionary.SexDict.Rows[i]["sex_flag"].ToString());
                    }
                }
                // The "no limit" row uses flag N and id -1. Sex filtering later treats the combo
                // text equal to the "no limit" string as no filter. If GetSexTable returns null,
                // this line throws, because SexDict is dereferenced unconditionally.
                DataDictionary.SexDict.Rows.Add(new object[] { -1, MultiLanguageSet.GetString("tmsNone", "不限"), "N" });
            }
            // hsSex is filled only while empty, so it holds one entry per flag for this instance.
            if (DataDictionary.SexDict != null && hsSex.Count == 0) {
                for (int i = 0; i < DataDictionary.SexDict.Rows.Count; i++) {
                    // Duplicate flags are skipped, so the first name read for a flag wins.
                    if (!hsSex.ContainsKey(DataDictionary.SexDict.Rows[i]["SEX_FLAG"].ToString())) {
                        hsSex.Add(DataDictionary.SexDict.Rows[i]["SEX_FLAG"].ToString(), DataDictionary.SexDict.Rows[i]["SEX_NAME"].ToString());
                    }
                }
            }
            // The row filter is set on the shared table's DefaultView, so it stays on that view
            // after this call.
            DataView dv = DataDictionary.SexDict.DefaultView;
            // Rows with flag O are left out of the filter combo. hsSex above still includes them
            // for lookups.
            dv.RowFilter = "sex_flag<>'O'";
            // ToTable copies the filtered rows, so the combo gets its own table rather than a view
            // of the shared one.
            this.comboBoxSex.DataSource = dv.ToTable();
            comboBoxSex.DisplayMember = "SEX_NAME";
            // The combo shows SEX_NAME and returns SEX_FLAG, so the saved sex and the search
            // filter both hold the flag.
            comboBoxSex.ValueMember = "SEX_FLAG";
        }

        /// <summary>
        /// 初始话控件
        /// </summary>
        private void InitControl() {

            InitSex();
            // The left panel is restored from the saved setting. The arrow image comes from the
            // skin only when ChangeSkin ran with a skin.
            panelLeft.Visible = customSetting.leftToRight;
            if (panelLeft.Visible) {
                this.picMove.BackgroundImage = IsChangeSkin ? ControlsSkin.GetInstance.ImageSourceSkin.SplitLeftImage : Properties.Resources.open;
            } else {
                this.picMove.BackgroundImage = IsChangeSkin ? ControlsSkin.GetInstance.ImageSourceSkin.SplitRightImage : Properties.Resources.open_right;
            }

            // Panel1Collapsed was restored in InitWithUserRight, which runs before this, so the
            // arrow matches the restored state.
            if (!splitContainer1.Panel1Collapsed) {
                this.picButtonUpDown.BackgroundImage = IsChangeSkin ? Properties.Resources.up : Properties.Resources.Up_registerList;
            } else {
                this.picButtonUpDown.BackgroundImage = IsChangeSkin ? Properties.Resources.down : Properties.Resources.down_registerList;
            }



            SearchConfig cs = SearchConfig.Default;

            // An empty saved sex shows the "no limit" text; otherwise the saved flag is selected
            // through ValueMember.
            if (customSetting.sex == "") {
                comboBoxSex.Text = MultiLanguageSet.GetString("tmsNone", "不限");
            } else {
                comboBoxSex.SelectedValue = customSetting.sex;
            }

            DataView dv = Common.GetKeyData().DefaultView;
            // Only these four keys are offered. They are the same keys LoadSearchCondition
            // switches on to pick the filter field.
            dv.RowFilter = "key in ('patient_id','patient_name','visit_id','req_dept_name')";
            cmbCondition.DataSource = dv;
            cmbCondition.DisplayMember = "value";
            cmbCondition.ValueMember = "key";

            // The saved condition key is selected only when one was saved, so the combo otherwise
            // keeps its first item.
            if (!string.IsNullOrEmpty(customSetting.SelectSearchNameSickNOReqDepMZT)) {
                cmbCondition.SelectedValue = customSetting.SelectSearchNameSickNOReqDepMZT;
            }
            if (!string.IsNullOrEmpty(customSetting.NameSickNOReqDepMZT)) {
                textBoxValue.Text = customSetting.NameSickNOReqDepMZT;
            }

            // Department codes and names are cached in DataDictionary and loaded only when empty.
            // A later user change is picked up only through DoChangeDeptName.
            if (DataDictionary.deptCode.Count == 0) {
                DataDictionary.deptCode = AcCommon.GetDeptCodeList(IXSANIXDataCenter.Default.User);
            }
            // A new instance starts with an empty deptList, so it rebuilds the names even when the
            // shared cache has them and overwrites DataDictionary.deptName.
            if (DataDictionary.deptName.Count == 0 || deptList.Count == 0) {
                ArrayList deptArray = new ArrayList();
                foreach (string deptCode in DataDictionary.deptCode) {
                    string deptName = Common.GetExamDeptNameByCode(deptCode);
                    deptList.Add(new DeptInfo { DeptCode = deptCode, DeptName = deptName });
                    deptArray.Add(deptName);
                }
                DataDictionary.deptName = deptArray;
            }
            // The list box is refilled from the shared names, so its indices line up with
            // DataDictionary.deptName, which SaveSearchInfo relies on.
            checkedListBoxDept.Items.Clear();
            foreach (string deptName in DataDictionary.deptName) {
                checkedListBoxDept.Items.Add(deptName);
            }
            Common.InitExamClassAndItemsTreeView(ref treeviewExamClass);
            // Every exam class is checked first; refresh() then replaces this with the saved
            // checked indices.
            treeviewExamClass.CheckAll();

            // Column layout settings are loaded before any width change below.
            InitDataGridviewColumns();
            // Each of these property setters also sets the box's visibility and arrow image and
            // calls CalculateHeight.
            this.IstvFileVisible = customSetting.IsSeachtvFile;
            this.IsBaseVisible = customSetting.SearchBasic;
            this.IsExamClassVisible = customSetting.SearchClass;
            this.IsDeptVisible = customSetting.SearchDept;

            // The left search panel is given a fixed allowance of 230 pixels. Any spare width goes
            // to one column named by CalculateWidth. For example, a 1920-pixel working area leaves
            // 1690; a list needing 1500 pixels gets 190 pixels added to that column.
            int ScreenWidth = Screen.PrimaryScreen.WorkingArea.Width - 230;
            // This local Name hides the control's Name property inside this method. CalculateWidth
            // fills it with the column that takes the spare width.
            string Name = "";
            int ListWidth = Common.CalculateWidth(DataGridViewList, out Name);
            if (ScreenWidth > ListWidth) {
                DataGridViewList.Columns[Name].Width = DataGridViewList.Columns[Name].Width + ScreenWidth - ListWidth;
            }

            // The technician tree is built from the technician list, showing user_name.
            Common.InitTreeView(this.tvFile, "technician", "user_name");
            if (customSetting.SearchTvFileNode != "") {
                Common.SelectTreeNode(this.tvFile, customSetting.SearchTvFileNode);
                if (tvFile.SelectedNode != null) {
                    // White text marks the restored technician node, as tvFile_Leave does after a
                    // selection.
                    tvFile.SelectedNode.ForeColor = Color.White;
                }
            }
            // The default "today" range is set here so that refresh, which comes next, can replace
            // it with the saved range.
            InitTime();
            // The saved filter selections are applied last, after the department list and
            // exam-class tree have been filled, because they refer to item indices.
            refresh();
        }

        private void InitDataGridviewColumns() {
            // This local customSetting hides the field of the same name. It holds only the grid's
            // column layout for the registered list.
            UcSearchListRegistered customSetting = new UcSearchListRegistered();
            DataGridViewList.Settings = customSetting;
            DataGridViewList.LoadColumnsSettings();
        }

        /// <summary>
        /// 初始化时间
        /// </summary>
        private void InitTime() {
            SystemSetting systemSetting = new SystemSetting();
            // The selector's preset items are loaded before CurrentItem is set, so the "today"
            // item exists.
            Common.InitDateTimePickerSelectItems(dateSelectorRegist);
            dateSelectorRegist.CustomFormate = systemSetting.DateFormat;
            dateSelectorRegist.Title = MultiLanguageSet.GetString("OrderTime", "预约时间");
            dateSelectorRegist.CurrentItem = MultiLanguageSet.GetString("DateTimeToday", "最近一天");
            // The four date columns share one date and time format taken from the system settings.
            DataGridViewList.Columns["Col_ORDER_DATE_TIME"].DefaultCellStyle.Format = systemSetting.DateFormat + " " + systemSetting.TimeFormat;
            DataGridViewList.Columns["Col_REGIST_DATE_TIME"].DefaultCellStyle.Format = systemSetting.DateFormat + " " + systemSetting.TimeFormat;
            DataGridViewList.Columns["REQ_DATE_TIME"].DefaultCellStyle.Format = systemSetting.DateFormat + " " + systemSetting.TimeFormat;
            DataGridViewList.Columns["cellcheckTime"].DefaultCellStyle.Format = systemSetting.DateFormat + " " + systemSetting.TimeFormat;
        }

        public static void InvokingEvent() {
            if (EventInitData != null) {
                EventInitData();
            }
        }

        /// <summary>
        /// Reloads the request departments in the embedded form and the technician tree, then
        /// reselects the node last chosen, by its text.
        /// </summary>
        public void InitTreeViewData()
        {
            this.registerDialog.InitReqDept();
            Common.InitTreeView(this.tvFile, "technician", "user_name");
            Common.SelectTreeNode(this.tvFile, SelectNode);
            if (tvFile.SelectedNode != null) {
                tvFile.SelectedNode.ForeColor = Color.White;
            }
        }

        private void refresh() {
            try {
                // The saved exam-class and department indices replace the "check all" default set
                // in InitControl.
                treeviewExamClass.CheckItemIndex = customSetting.ExamClassItemsChecked;
                checkedListBoxDept.CheckItemsIndex = customSetting.DeptItemsChecked;
                try {
                    // An invalid saved date range is ignored, and the selector keeps its default.
                    dateSelectorRegist.SetDataRange(customSetting.DateSelectorStart, customSetting.DateSelectorEnd);

                } catch {

                }
                if (!string.IsNullOrEmpty(customSetting.SelectDateRang)) {
                    dateSelectorRegist.CurrentItem = customSetting.SelectDateRang;
                }


            } catch (Exception ex) {
                ErrorProcessing.WriteErrorLog("refresh " + ex.ToString());
                // Only a connection failure is rethrown. Load reaches this through InitControl, so
                // that failure leaves Load.
                if (ex.GetType().FullName == "System.Net.WebException" && ((System.Net.WebException)ex).Status == System.Net.WebExceptionStatus.ConnectFailure) {
                    throw ex;
                }
            }
        }

        public void RefreshCurrentList() {
            try {
                // Any error from starting the refresh is logged and not passed on.
                RefreshDataInfo();
            } catch (Exception ex) {
                ErrorProcessing.WriteErrorLog("RefreshCurrentList " + ex.ToString());
            }
        }
        #endregion

        #region 检索
        /// <summary>
        /// 查询按钮别点击			
        /// </summary>
        public void SearchButton_Click(object sender, EventArgs e) {
            try {
                // A new search clears RefreshCurrentPageData so paging starts at page 1, and
                // clears IsAutoFreshData so a result over one page can prompt.
                RefreshCurrentPageData = false;
                IsAutoFreshData = false;
                if (btnSearch.InvokeRequired) {
                    btnSearch.Invoke(new SetTunPageEnable(SetBtnsearchEnabled), new object[] { false });
                } else {
                    SetBtnsearchEnabled(false);
                }
                if (TurnPagePanel1.InvokeRequired) {
                    // The paging panel is enabled here. SearchDataByCondiction's finally block
                    // enables it again after the page fetch.
                    TurnPagePanel1.Invoke(new SetTunPageEnable(SetTurnPageEnabled), new object[] { true });
                } else {
                    SetTurnPageEnabled(true);
                }
                // The count query runs asynchronously so the UI stays responsive. The button is
                // disabled first, so a second click cannot start an overlapping search.
                DelegateSearchData fn_DelegateAddFamilyHistory = SearchDataByCallback;
                AsyncCallback callback = new AsyncCallback(CallBackData);
                // The delegate itself is passed as the async state, so CallBackData can call
                // EndInvoke on it.
                btnSearchIar = fn_DelegateAddFamilyHistory.BeginInvoke(callback, fn_DelegateAddFamilyHistory);
            } catch (Exception ex) {
                // If starting the search fails, the button is re-enabled here; otherwise it stays
                // disabled until the page fetch or SearchData re-enables it.
                if (btnSearch.InvokeRequired) {
                    btnSearch.Invoke(new SetTunPageEnable(SetBtnsearchEnabled), new object[] { true });
                } else {
                    SetBtnsearchEnabled(true);
                }
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        public void RefreshDataInfo() {
            // Marks this as a refresh of the current page rather than a new search, so
            // SetTurnPagePanel keeps the current page number.
            RefreshCurrentData();
            // A refresh never prompts about large results, because ContinueDownload asks only when
            // this flag is false.
            IsAutoFreshData = true;
            if (btnSearch.InvokeRequired) {
                btnSearch.Invoke(new SetTunPageEnable(SetBtnsearchEnabled), new object[] { false });
            } else {
                SetBtnsearchEnabled(false);
            }
            // Unlike SearchButton_Click, this does not enable the paging panel before the search
            // starts.
            DelegateSearchData fn_DelegateAddFamilyHistory = SearchDataByCallback;
            AsyncCallback callback = new AsyncCallback(CallBackData);
            btnSearchIar = fn_DelegateAddFamilyHistory.BeginInvoke(callback, fn_DelegateAddFamilyHistory);
        }

        private void CallBackData(IAsyncResult ar) {
            // The async state is the delegate passed to BeginInvoke in each caller.
            DelegateSearchData sampleViewer_DelegateDissState = (DelegateSearchData)ar.AsyncState;
            // EndInvoke must be called for every BeginInvoke. It also rethrows any exception from
            // the worker method on this callback thread, where it is logged.
            try {
                sampleViewer_DelegateDissState.EndInvoke(ar);
            } catch (Exception ex) {
                ErrorProcessing.WriteErrorLog("CallBackData " + ex.ToString());
            }
        }

        public void SearchData(int nCount) {
            // Stays 1 when ContinueDownload returns false, so the paging panel is then hidden.
            int totalPageNumber = 1;
            if (label_total.InvokeRequired) {
                // When reached through SearchDataByCallback this already runs on the UI thread, so
                // the direct branch below is the one taken.
                label_total.Invoke(new updateRichEditCallback(TotalLableText),
                        new object[] { string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("TextRecordCount", "总共{0}条记录"), nCount) });
            } else {
                label_total.Text = string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("TextRecordCount", "总共{0}条记录"), nCount);
                // The total label is shown only when all records fit on one page. Otherwise the
                // paging control shows the count.
                if (nCount < Settings.Default.RecordPerPage) {
                    label_total.Visible = true;
                } else {
                    label_total.Visible = false;
                }
            }
            // ContinueDownload both decides whether to load and computes the page count through
            // the ref parameter.
            if (ContinueDownload(nCount, ref totalPageNumber)) {
                downloadData = true;
            } else {
                downloadData = false;
            }
            // The paging panel is shown only for more than one page; SetTurnPagePanel sets its
            // visibility again.
            if (totalPageNumber > 1) {
                TurnPagePanel1.Visible = true;
            } else {
                TurnPagePanel1.Visible = false;
            }
            if (downloadData) {
                if (TurnPagePanel1.InvokeRequired) {
                    // Page 1 is always passed, and SetTurnPagePanel keeps the remembered page
                    // instead on a refresh. The search button is re-enabled later in
                    // SearchDataByCondiction's finally block.
                    TurnPagePanel1.Invoke(new InitTurnPagePanel(SetTurnPagePanel), new object[] { totalPageNumber, 1, true, nCount });
                } else {
                    SetTurnPagePanel(totalPageNumber, 1, true, nCount);
                }
            } else {
                // With nothing to load, the grid is emptied and the search button re-enabled here,
                // since no page fetch will do it.
                ClearData();
                TurnPagePanel1.Visible = false;
                if (btnSearch.InvokeRequired) {
                    btnSearch.Invoke(new SetTunPageEnable(SetBtnsearchEnabled), new object[] { true });
                } else {
                    SetBtnsearchEnabled(true);
                }
            }
        }

        private void LoadSearchCondition() {
            try {
                // A new SearchConfig is used each time. Save and Reload persist the selections
                // before they are copied into the Search* fields.
                SearchConfig cs = new SearchConfig();
                // The sex flag from the combo, or empty with nothing selected.
                cs.sex = comboBoxSex.SelectedValue == null ? "" : comboBoxSex.SelectedValue.ToString();
                // Departments and exam items are searched by the names the list shows
                // (dept_name, exam_item_name), as the web service's deptNames and examClassNames.
                cs.DeptItemsCheckedName = TypeConverter.ToStringCollection(checkedListBoxDept.GetSelectedItmes());
                cs.ExamClassItemsCheckedName = TypeConverter.ToStringCollection(treeviewExamClass.GetSelectedItmes());
                // The date range is kept in this method's fields, not in SearchConfig, so the
                // stored dates are reset to MinValue.
                cs.DateSelectorEnd = DateTime.MinValue;
                cs.DateSelectorStart = DateTime.MinValue;
                DateTime datetime = cs.DateSelectorEnd;
                cs.Save();
                cs.Reload();

                Common Cm = new Common();
                // GetSelectDoctor builds the technician condition from the node selected in
                // tvFile, on the technician_name column.
                SearchuserId = Cm.GetSelectDoctor(tvFile, "technician_name");
                // The demo patient filter is appended to the technician condition string, so the
                // count and page queries both exclude or restrict to the demo patient.
                if (Common.IsPcecgDemo) {
                    SearchuserId += " and patient_id='DEMOTest'";
                } else {
                    SearchuserId += " and patient_id<>'DEMOTest'";
                }
                // The sex filter is dropped when the combo shows the "no limit" text. This
                // compares display text, so it relies on the same language string used in InitSex.
                if (comboBoxSex.Text != MultiLanguageSet.GetString("RegisterTimeNone", "不限")) {
                    Searchsex = cs.sex;
                } else {
                    Searchsex = "";
                }
                // All four text filters are cleared first, so a field from an earlier search never
                // carries over.
                SearchpatientName = SearchpatientID = SearchreqDeptName = SearchvisitID = string.Empty;
                // Only the field chosen in cmbCondition is searched, and the other three are
                // cleared. Whitespace-only input counts as empty and clears all four.
                if (textBoxValue.Text.Trim() != string.Empty) {
                    // Each key matches one of the four values bound to cmbCondition in
                    // InitControl.
                    switch (cmbCondition.SelectedValue.ToString()) {
                        case "patient_name":
                            SearchpatientName = textBoxValue.Text.Trim();
                            break;
                        case "patient_id":
                            SearchpatientID = textBoxValue.Text.Trim();
                            break;
                        case "req_dept_name":
                            SearchreqDeptName = textBoxValue.Text.Trim();
                            break;
                        case "visit_id":
                            SearchvisitID = textBoxValue.Text.Trim();
                            break;
                    }
                    // The trimmed text is stored, so leading and trailing spaces are not restored
                    // later.
                    cs.NameSickNOReqDepMZT = textBoxValue.Text.Trim();
                    cs.Save();
                } else {
                    SearchpatientID = SearchpatientName = SearchreqDeptName = SearchvisitID = cs.NameSickNOReqDepMZT = "";

                }
                // The display text of the condition is stored, not its key.
                cs.SelectNameSickNOReqDepMZT = cmbCondition.Text;
                cs.Save();
                // Names come from the saved config, so the query gets the same names that were
                // just saved.
                SearchExamDept = TypeConverter.ToStringArray(cs.DeptItemsCheckedName);
                SearchExamClass = TypeConverter.ToStringArray(cs.ExamClassItemsCheckedName);
                // The date bounds are read straight from the selector.
                SearchDtStart = dateSelectorRegist.StartDateTime;
                SearchDtEnd = dateSelectorRegist.EndDateTime;
            } catch (Exception ex) {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// 检索
        /// </summary>
        public void SearchDataByCallback() {
            try {

                // This runs on a thread-pool thread through BeginInvoke. The filter values are
                // read from the controls by marshalling LoadSearchCondition to the UI thread, and
                // only the count query runs off it.
                if (this.IsHandleCreated) {
                    // Invoke blocks this worker thread until LoadSearchCondition finishes, so the
                    // Search* fields are filled before the count query reads them.
                    this.Invoke(new DelegateSearchData(LoadSearchCondition));
                    // The count query takes the same filters as the page query in
                    // SearchDataByCondiction, so the page count matches the pages fetched.
                    int nCount = AcUcSearch.GetacUcSearchInstance().GetRegistedExamTableCount(SearchExamDept, SearchExamClass, SearchDtStart, SearchDtEnd, Searchsex, SearchpatientID, SearchpatientName, SearchvisitID, SearchreqDeptName, SearchuserId);
                    // SearchData touches controls, so it is sent back to the UI thread with the
                    // count.
                    this.Invoke(new DelegateSearchDataCount(SearchData), new object[] { nCount });
                }
            } catch (Exception ex) {
                // On failure both the search button and the paging panel are enabled again, so the
                // user can retry.
                if (btnSearch.InvokeRequired) {
                    btnSearch.Invoke(new SetTunPageEnable(SetBtnsearchEnabled), new object[] { true });
                } else {
                    SetBtnsearchEnabled(true);
                }
                if (TurnPagePanel1.InvokeRequired) {
                    TurnPagePanel1.Invoke(new SetTunPageEnable(SetTurnPageEnabled), new object[] { true });
                } else {
                    SetTurnPageEnabled(true);
                }
                // Exception types are compared by full name, so the database driver's type need
                // not be referenced here.
                Type typeEx = ex.GetType();
                if (typeEx.FullName == "System.Net.WebException") {
                    if (((System.Net.WebException)ex).Status == System.Net.WebExceptionStatus.ConnectFailure) {
                        // A connection failure is rethrown rather than logged. On this worker
                        // thread it surfaces through EndInvoke in CallBackData.
                        throw ex;
                    }
                } else if (typeEx.FullName == "Npgsql.NpgsqlException") {   //数据库连接失败的异常
                    ErrorProcessing.WriteErrorLog(ex.ToString());
                } else {
                    ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace.ToString());
                }
            }
        }

        #region 结果列表处理
        /// <summary>
        /// 清除结果列表行
        /// </summary>
        private void ClearData() {
            // The bound table's rows are cleared in place, so the grid keeps its columns and
            // binding, and the count label shows 0.
            System.Data.DataTable dt = DataGridViewList.DataSource as System.Data.DataTable;
            if (dt != null) {
                dt.Rows.Clear();
            }
            label_total.Text = string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("TextRecordCount", "总共{0}条记录"), 0);
        }

        /// <summary>
        /// 设置结果列表
        /// </summary>
        /// <param name="totalPageNumber">页总数</param>
        /// <param name="curPageNumber">当前页码</param>
        /// <param name="visible">分页控件可见属性</param>
        /// <param name="count">记录总数</param>
        private void SetTurnPagePanel(int totalPageNumber, int curPageNumber, bool visible, int count) {
            // The page count is set before the current page, so the page number is set within the
            // new total.
            TurnPagePanel1.TotalPageNumber = totalPageNumber;
            int recordCount = Settings.Default.RecordPerPage;
            if (RefreshCurrentPageData) {
                // If every record fits on one page, a refresh always goes back to page 1, whatever
                // page was remembered.
                if (count <= recordCount) {
                    TurnPagePanel1.CurPageNumber = 1;
                } else {
                    // On a refresh the page the user was on is kept. If the new result set has
                    // shrunk, it is clamped to the last page. For example, page 5 of what is now 3
                    // pages shows page 3.
                    if (CurrentPageIndex > totalPageNumber) {		//若当前页码比总页码大
                        CurrentPageIndex = totalPageNumber;		//则设置当前页码为总页码
                    }
                    TurnPagePanel1.CurPageNumber = CurrentPageIndex;	//刷新将会执行页刷新
                }
            } else {
                // A new search, as opposed to a refresh, always starts at the page number passed
                // in, which callers give as 1.
                TurnPagePanel1.CurPageNumber = curPageNumber;		//非刷新则执行页转动
            }
            // With more than one page the paging control shows the record count; otherwise the
            // label shows it.
            if (totalPageNumber > 1) {
                TurnPagePanel1.DataRecords = count;
                TurnPagePanel1.Visible = visible;
            } else {
                if (label_total.InvokeRequired) {
                    label_total.Invoke(new updateRichEditCallback(TotalLableText),
                            new object[] { string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("TextRecordCount", "总共{0}条记录"), count) });
                } else {
                    label_total.Text = string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("TextRecordCount", "总共{0}条记录"), count);
                    if (count <= recordCount) {
                        label_total.Visible = true;
                    } else {
                        label_total.Visible = false;
                    }
                }
            }
        }

        private void TotalLableText(object obj) {
            if (obj != null && obj.ToString() != "") {
                // The argument is converted to a number to choose the label's visibility, and its
                // text becomes the label text.
                int num = Convert.ToInt32(obj);
                if (num < Settings.Default.RecordPerPage) {
                    label_total.Visible = true;
                } else {
                    label_total.Visible = false;
                }
            }
            label_total.Text = obj.ToString();
        }
        #endregion

        #endregion

        private void picMove_Click(object sender, EventArgs e) {
            // The left panel's visibility is toggled and the arrow image swapped to point the
            // other way.
            if (panelLeft.Visible) {
                panelLeft.Visible = false;
                picMove.BackgroundImage = IsChangeSkin ? ControlsSkin.GetInstance.ImageSourceSkin.SplitRightImage : Properties.Resources.select_right;
            } else {
                panelLeft.Visible = true;
                picMove.BackgroundImage = IsChangeSkin ? ControlsSkin.GetInstance.ImageSourceSkin.SplitLeftImage : Properties.Resources.select;
            }
            // WM_SETREDRAW 0 stops the split container from painting while the registration layout
            // is reloaded. 1 turns painting back on, and the main form is refreshed once.
            SendMessage(splitContainer1.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
            // Hiding or showing the left panel changes the registration area's width, so its
            // layout is reloaded while painting is off.
            registerDialog.LoadPatientInfoSetting();
            SendMessage(splitContainer1.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
            UcSearch.MainForm.Refresh();
        }

        private void DataGridViewList_SelectionChanged(object sender, System.EventArgs e) {
            #region 改变按钮按下状态

            try {
                // With no selection all three action buttons are disabled.
                if (DataGridViewList.SelectedRows.Count == 0) {
                    if (ModifyButton.InvokeRequired) {
                        ModifyButton.Invoke(new ChangeBtn(ModifyButtonEnable), new object[] { false });
                    } else {
                        ModifyButtonEnable(false);
                    }
                    if (ExamineButton.InvokeRequired) {
                        ExamineButton.Invoke(new ChangeBtn(ExamineButtonEnable), new object[] { false });
                    } else {
                        ExamineButtonEnable(false);
                    }
                    if (DeleteButton.InvokeRequired) {
                        DeleteButton.Invoke(new ChangeBtn(DeleteButtonEnable), new object[] { false });
                    } else {
                        DeleteButtonEnable(false);
                    }

                } else if (DataGridViewList.SelectedRows.Count == 1) {
                    AcServerConfigBaseSetting acServerConfigBaseSetting = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting();
                    // Rights are checked against the row's performed_by value, bound to
                    // cellSerialNo. The user rights are reloaded from the server on every
                    // single-row selection.
                    string PermissionsCode = DataGridViewList.CurrentRow.Cells["cellSerialNo"].Value.ToString();
                    IXSANIXDataCenter Ds = IXSANIXDataCenter.Default;
                    AcUcLogin acUcLogin = AcUcLogin.GetAcLoginInstance();
                    IXSANIXDataCenter.Default.UserRight = acUcLogin.GetUserRight(Ds.User);
                    bool editAction = Ds.IsUserRightValid(Ds.User, PermissionsCode, IXSANIXDataCenter.RightDetail.EditAction);
                    bool excuteAction = Ds.IsUserRightValid(Ds.User, PermissionsCode, IXSANIXDataCenter.RightDetail.ExcuteAction);
                    bool deleteAction = Ds.IsUserRightValid(Ds.User, PermissionsCode, IXSANIXDataCenter.RightDetail.DeleteAction);

                    if (ModifyButton.InvokeRequired) {
                        ModifyButton.Invoke(new ChangeBtn(ModifyButtonEnable), new object[] { editAction });
                    } else {
                        ModifyButtonEnable(editAction);
                    }
                    if (ModifyButton.InvokeRequired) {
                        ModifyButton.Invoke(new ChangeBtn(ExamineButtonEnable), new object[] { excuteAction });
                    } else {
                        ExamineButtonEnable(excuteAction);
                    }
                    if (DeleteButton.InvokeRequired) {
                        DeleteButton.Invoke(new ChangeBtn(DeleteButtonEnable), new object[] { deleteAction });
                    } else {
                        DeleteButtonEnable(deleteAction);
                    }

                } else {

                    if (ModifyButton.InvokeRequired) {
                        ModifyButton.Invoke(new ChangeBtn(ModifyButtonEnable), new object[] { false });
                    } else {
                        ModifyButtonEnable(false);
                    }
                    if (ExamineButton.InvokeRequired) {
                        ExamineButton.Invoke(new ChangeBtn(ExamineButtonEnable), new object[] { true });
                    } else {
                        ExamineButtonEnable(true);
                    }
                    if (DeleteButton.InvokeRequired) {
                        DeleteButton.Invoke(new ChangeBtn(DeleteButtonEnable), new object[] { true });
                    } else {
                        DeleteButtonEnable(true);
                    }
                }
            } catch (Exception ex) {
                ErrorProcessing.WriteErrorLog("DataGridViewList_SelectionChanged " + ex.ToString());
            }
            #endregion

            // The list is rebuilt even when the button update above failed.
            CurrentExamIds = new List<string>();
            if (DataGridViewList.SelectedRows != null) {
                // Skin "1" uses this fixed blue for selected rows; other skins use the color read
                // in ChangeSkin.
                Color c = Color.FromArgb(1, 122, 211);
                if (PcecgXml.CurrentSkin != "1") {
                    c = this.selectRowColor;
                }
                for (int i = 0; i < DataGridViewList.SelectedRows.Count; i++) {
                    DataGridViewList.SelectedRows[i].DefaultCellStyle.SelectionBackColor = c;
                    if (DataGridViewList.Columns.Contains("cellHide")) {
                        // Urgent rows, code E, keep red text when selected, so urgency stays
                        // visible.
                        if (DataGridViewList.SelectedRows[i].Cells["cellHide"].Value.ToString() == "E") {
                            DataGridViewList.SelectedRows[i].DefaultCellStyle.SelectionForeColor = Color.Red;
                        } else {
                            DataGridViewList.SelectedRows[i].DefaultCellStyle.SelectionForeColor = Color.White;
                        }
                    }
                    // CurrentExamIds is rebuilt on every selection change. BindDataTable uses it
                    // to restore the selection after a rebind.
                    CurrentExamIds.Add(DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value.ToString());
                }

            }
        }

        #region ButtonEnable
        /// <summary>
        /// Invoke targets for ChangeBtn; each sets one button's Enabled.
        /// </summary>
        private void ModifyButtonEnable(bool enable) {
            ModifyButton.Enabled = enable;
        }

        private void ExamineButtonEnable(bool enable) {
            ExamineButton.Enabled = enable;
        }

        private void DeleteButtonEnable(bool enable) {
            DeleteButton.Enabled = enable;
        }

        #endregion


        #region 初始化用户对界面访问配置
        /// <summary>
        /// 初始化用户对界面访问配置
        /// </summary>
        private void InitWithUserRight() {
            // The cached rights below decide whether buttons exist at all. SelectionChanged then
            // enables the visible ones per selected row.
            IXSANIXDataCenter core = IXSANIXDataCenter.Default;
            if (RightManage.DelRegistData == (int)RightState.NotChecked) {
                // RightManage values are a three-state cache: 0 means not yet checked, 1 means
                // denied and 2 means allowed. Each right is looked up only once and reused by
                // later instances.
                RightManage.DelRegistData = core.IsUserRightValid(core.User, IXSANIXDataCenter.RightDetail.DeleteAction) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            }
            if (RightManage.DelRegistData == (int)RightState.NotAvaliable) {
                this.DeleteButton.Visible = false;
            }

            // Without the examine right both examine and modify are hidden.
            if (RightManage.Exam == (int)RightState.NotChecked) {
                RightManage.Exam = core.IsUserRightValid(core.User, IXSANIXDataCenter.RightDetail.ExcuteAction) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            }
            if (RightManage.Exam == (int)RightState.NotAvaliable) {
                this.ExamineButton.Visible = false;
                this.ModifyButton.Visible = false;
            }
            IXSANIX.Core.Data.DbType dbType = new IXSANIX.Core.Data.DbType();

            if (RightManage.Regist == (int)RightState.NotChecked) {
                RightManage.Regist = core.IsUserRightValid(core.User, IXSANIXDataCenter.RightDetail.RegistAction) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            }
            // Without registration rights the registration pane above the list is hidden and the
            // splitter is moved to 0.
            if (RightManage.Regist == (int)RightState.NotAvaliable) {//移除此界面
                this.splitContainer1.SplitterDistance = 0;
                this.panel2.Visible = false;
                this.registerDialog.Visible = false;
            } else {
                // With registration rights, the saved collapsed state of the pane is restored
                // first and the splitter is placed only when the pane is shown.
                splitContainer1.Panel1Collapsed = !customSetting.ShowRegisterPage;
                if (!splitContainer1.Panel1Collapsed) {
                    if (customSetting.SpliterInstance == 0) {
                        // With no saved splitter position, the registration form's height plus 240
                        // is used. With 347, the value set in InitializeComponent, the splitter
                        // sits at 587.
                        this.splitContainer1.SplitterDistance = registerDialog.GetHeight + 240;
                    } else {
                        // A saved position is restored as it was stored.
                        this.splitContainer1.SplitterDistance = customSetting.SpliterInstance;
                    }
                }
            }
        }


        /// <summary>
        /// 文件箱
        /// </summary>
        private bool IstvFileVisible {
            get {
                return istvFileVisible;
            }
            // Every path that toggles the file box goes through this setter, which also shows or
            // hides the tree, swaps the arrow and recalculates heights.
            set {
                istvFileVisible = value;
                tvFile.Visible = value;
                if (istvFileVisible) {
                    picFile.BackgroundImage = Properties.Resources.up;
                } else {
                    picFile.BackgroundImage = Properties.Resources.down;
                }
                CalculateHeight();
            }
        }

        /// <summary>
        /// 基本信息折叠箱
        /// </summary>
        private bool IsBaseVisible {
            get {
                return isBaseVisible;
            }
            // Shows or hides the basic filter panel and swaps its arrow image, then recalculates
            // heights.
            set {
                isBaseVisible = value;
                panelBase.Visible = value;
                if (isBaseVisible) {
                    pictureBoxBase.BackgroundImage = Properties.Resources.up;
                } else {

                    pictureBoxBase.BackgroundImage = Properties.Resources.down;
                }
                CalculateHeight();
            }
        }

        /// <summary>
        /// 检查分类折叠箱
        /// </summary>
        private bool IsExamClassVisible {
            get {
                return isExamClassVisible;
            }
            // Shows or hides the exam-class tree and swaps its arrow image, then recalculates
            // heights.
            set {
                isExamClassVisible = value;
                treeviewExamClass.Visible = value;
                if (isExamClassVisible) {
                    pictureBoxExamClass.BackgroundImage = Properties.Resources.up;
                } else {
                    pictureBoxExamClass.BackgroundImage = Properties.Resources.down;
                }
                CalculateHeight();
            }
        }

        /// <summary>
        /// 科室折叠箱
        /// </summary>
        private bool IsDeptVisible {
            get {
                return isDeptVisible;
            }
            // Shows or hides the frame around the department list box and swaps its arrow image,
            // then recalculates heights.
            set {
                isDeptVisible = value;
                checkedListBoxDept_bg.Visible = value;
                if (isDeptVisible) {
                    pictureBoxDept.BackgroundImage = Properties.Resources.up;
                } else {
                    pictureBoxDept.BackgroundImage = Properties.Resources.down;
                }
                CalculateHeight();
            }
        }
        #endregion

        private void pictureBoxBase_Click(object sender, EventArgs e) {

            // Header panels and labels call these handlers too, so each box has one toggle path.
            IsBaseVisible = !IsBaseVisible;
        }

        private void pictureBoxExamClass_Click(object sender, EventArgs e) {
            IsExamClassVisible = !IsExamClassVisible;
        }

         private void pictureBoxDept_Click(object sender, EventArgs e) {
            IsDeptVisible = !IsDeptVisible;
        }

        /// <summary>
        /// 离开事件
        /// </summary>
        private void UcSearchRegister_Leave(object sender, EventArgs e) {
            // These values go to a fresh settings object that is not saved here; Dispose saves the
            // field's copy.
            UcSearchList customSetting = UcSearchList.CustomSetting(this.Name);
            customSetting.IsSeachtvFile = this.IstvFileVisible;
            customSetting.SearchBasic = this.IsBaseVisible;
            customSetting.SearchClass = this.IsExamClassVisible;
            customSetting.SearchDept = this.IsDeptVisible;
            // This handler is removed when focus leaves, and it is added only once, in Load.
            HL7Common.DoRefresh -= new HL7Common.RefreshUcSearchRegisterDept(RefreshExamDept);
        }

        private void ModifyButton_Click(object sender, EventArgs e) {
            if (DataGridViewList.SelectedRows != null) {
                if (DataGridViewList.SelectedRows.Count == 1) {
                    // Editing works on one row, identified by its exam id.
                    string strExamItem = DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
                    IXSANIX.Core.Data.DbType dbType = new IXSANIX.Core.Data.DbType();

                    // IsCheckRecord is cleared before the dialog opens.
                    Common.IsCheckRecord = false;
                    // The edit dialog is modal. The flags read after it, PatientInfo and
                    // RegisterPageInfoModify, are set by the dialog through Common.
                    RegisterDialog RegisterDialog = new RegisterDialog(strExamItem); //调用登记界面，含病人基本情况，检查记录，图像文件，补充说明文字
                    RegisterDialog.ShowDialog();
                    if (Common.PatientInfo != null) {
                        // Patient data the dialog left in Common is cleared after it closes.
                        Common.PatientInfo = null;
                    }

                    if (Common.RegisterPageInfoModify) {
                        // The change flag is reset first, so a later cancelled edit does not look
                        // changed.
                        Common.RegisterPageInfoModify = false;

                        RegistDialog config = new RegistDialog();
                        // With auto-examination on, a record that was actually changed goes
                        // straight to recording, except class 3. isDoubleClick is false here, so
                        // the PCSample path does nothing.
                        if (config.Checked_AutoExamination) {
                            // The record is read again after the edit, so the exam class tested is
                            // the saved one.
                            PatientInformation patientInfo = new Common().GetPatientInfoByExamID(strExamItem, true);
                            if (patientInfo.ExamClass != "3") {
                                CheckSingleData(strExamItem, false);
                            }
                        }
                    }

                } else {
                    ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("selectOneRecord", "请选择一条记录"), "");
                }
                // The list refreshes even when the dialog was cancelled or the selection count was
                // wrong.
                RefreshDataInfo();
            } else {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("selectOneRecord", "请选择一条记录"), "");
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e) {

            // Nothing is deleted without at least one selected row; an info dialog asks for a
            // selection.
            if (DataGridViewList.SelectedRows.Count != 0) {
                // A Local database deletes the rows outright. Any other type only voids them,
                // after asking for a reason that is recorded per exam in the void history.
                if (IXSANIX.Core.Data.DbType.GetDbType() == "Local") {
                    DialogResult dr = MessageBox.Show(MultiLanguageSet.GetString("deleteHint", "确定需要删除选中的记录"), MultiLanguageSet.GetString("Hint", "提示"), MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes) {
                        // The exam ids of all selected rows are collected first and passed in one
                        // call.
                        int row = DataGridViewList.SelectedRows.Count;
                        string[] ExamId = new string[row];
                        for (int i = 0; i < row; i++) {
                            ExamId[i] = DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value.ToString();
                        }
                        // true selects outright deletion, and a result above 0 counts as success.
                        if (AcUcSearch.GetacUcSearchInstance().DeleteExamInfoById(ExamId, true) > 0) {
                            IsDeleteData = false;
                            RefreshDataInfo();
                            // DeleteData is set after the refresh call. The refresh only starts an
                            // asynchronous search, so the flag is in place when the new data is
                            // bound.
                            DeleteData = true;
                            if (DataGridViewList.Rows.Count > 0) {
                                // Row 0 is selected in the grid as it is now, before the new data
                                // is bound.
                                DataGridViewList.Rows[0].Selected = true;
                            }
                        } else {
                            ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("DeleteRecordFails", "删除记录失败！"), "");
                        }
                    }
                } else {

                    DeleteShowDialog deleteShow = new DeleteShowDialog(MultiLanguageSet.GetString("ConfirmDelete", "确定需要作废选中的记录吗？"));
                    // DeleteReason sets IsDeleteData and Reason from the dialog, so IsDeleteData
                    // is only true here if the user confirmed in this dialog.
                    deleteShow.EventReason += new DeleteShowDialog.Reason(DeleteReason);
                    deleteShow.ShowDialog();
                    if (IsDeleteData) {
                        int row = DataGridViewList.SelectedRows.Count;
                        string[] strArr = new string[row];
                        for (int i = 0; i < row; i++) {
                            strArr[i] = DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value.ToString();
                        }
                        // false selects voiding rather than deletion, and a result above 0 counts
                        // as success.
                        if (AcUcSearch.GetacUcSearchInstance().DeleteExamInfoById(strArr, false) > 0) {
                            IsDeleteData = false;
                            for (int i = 0; i < strArr.Length; i++) {
                                if (!Common.IsPcecgDemo) {
                                    // One history entry is written per voided exam with the same
                                    // reason, except in demo mode.
                                    AcSystemSetting.GetInstance().InsertOperateRecord(strArr[i], IXSANIXDataCenter.Default.User, Reason, "EXAM_DISABLE_HISTORY");
                                }
                            }
                            RefreshDataInfo();
                        } else {
                            ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("disableRecordFail", "作废记录失败！"), "");
                        }
                    }
                }
            } else {
                ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("DeleteRecord", "请选择需要删除的记录！"), "");
            }
        }

        public void CheckSingleData(string ExamID, bool isDoubleClick) {
            List<PatientInformation> patientInfoList = new List<PatientInformation>();
            Common cm = new Common();
            // Routing depends on the exam class and items of the record as stored.
            PatientInformation patientInfo = cm.GetPatientInfoByExamID(ExamID, true);
            // In demo mode a double-click on a class 3 record is refused before any setting
            // changes.
            if (Common.IsPcecgDemo&&isDoubleClick&& patientInfo.ExamClass == "3") {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("NoneSupportedExamItem", "不支持此检查项目"), "");
                return;
            }

            SystemSetting systemSetting = new SystemSetting();
            if (!Common.IsPcecgDemo) {
                // The device path is chosen and saved before the record is routed. A fresh
                // SystemSetting is read below so that the saved value is what decides the branch.
                if(Common.IsBraletia && !Common.IsShowNewPatientForm)
                {
                    systemSetting.ExamDeviceRelease = "ECG";
                    systemSetting.SaveSystemSetting();
                } else if(!Common.IsBraletia)
                {
                    systemSetting.ExamDeviceRelease = "PCSample";
                    systemSetting.SaveSystemSetting();
                }
            }
    
            SystemSetting systemSetting1 = new SystemSetting();
            if (patientInfo!=null) {
                // Exam class 3 goes to the Holter recorder registration. Other classes go either
                // to the receive-data form or, with PCSample, to direct sampling.
                if (patientInfo.ExamClass != "3") {

                    // Any saved value other than PCSample, ECG included, takes the receive path.
                    if (systemSetting1.ExamDeviceRelease != "PCSample") {
                        // The ^ separator in stored names is shown as a space on the receive path.
                        patientInfo.PatientName = patientInfo.PatientName.Replace("^", " ");
                        ReceiveData(patientInfo);
                    } else {
                        // Direct sampling only starts from an explicit examine action. Class 8, or
                        // item 3, is refused there.
                        if (isDoubleClick) {
                            if (patientInfo.ExamClass == "8" || patientInfo.ExamItem == "3") {
                                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("NoneSupportedExamItem", "不支持此检查项目"), "");
                                return;
                            }
                            patientInfoList.Add(patientInfo);
                            Sample(patientInfoList);
                        }
                    }
                } else {
                    // Class 3 goes to recorder registration, whichever device path is saved.
                    RegisterRecorder(patientInfo);
                }
            }
        }

        private void RegisterRecorder(PatientInformation patInfo)
        {
            // The recorder box path is read from the Holter integration settings.
            HolterIntegration holter = new HolterIntegration();
            // With no recorder box path configured, registration is silently skipped.
            if (string.IsNullOrEmpty(holter.GetRecorderBoxPath())) 
            {
                return;
            }
            // The booked patient details are handed to the recorder registration.
            holter.RegistRecord(patInfo);
        }

        /// <summary>
        /// 接收数据
        /// </summary>
        private void ExamineButton_Click(object sender, EventArgs e) {	//选择一条数据情况下可用
            List<PatientInformation> patientInfos = new List<PatientInformation>();

            Common cm = new Common();
            // A single row is checked and routed through CheckSingleData. Several rows are
            // accepted only for batch sampling.
            if (DataGridViewList.SelectedRows.Count == 1) {
                RegistDialog config = new RegistDialog();
                // When configured, the registration form is shown before recording. An error while
                // opening it cancels the examine.
                if (config.IsShowRegisterBeforeExam) {
                    try {
                        // The form is modal and opened for the selected exam id; the examine
                        // continues after it closes.
                        RegisterDialog rd = new RegisterDialog(DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString());
                        rd.ShowDialog();
                    } catch (Exception ex) {
                        ErrorProcessing.ShowErrorDialog(ex.Message, ex.ToString());
                        return;
                    }
                }
                if (DataGridViewList.SelectedRows != null && DataGridViewList.SelectedRows.Count > 0) {
                    // true marks an explicit examine, so the PCSample path in CheckSingleData can
                    // start sampling.
                    CheckSingleData(DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString(), true);
                }
            } else if (DataGridViewList.SelectedRows.Count > 1) {
                SystemSetting s = new SystemSetting();//取出系统配置
                // Batch examination uses ExamDevice, not the ExamDeviceRelease that
                // CheckSingleData reads.
                if (s.ExamDevice == "PCSample") {
                    int count = DataGridViewList.SelectedRows.Count;
                    string[] ExamStr = new string[count];
                    ArrayList examItemArray = new ArrayList();
                    //检验所选择的记录中是否有非常规心电检查
                    for (int i = count - 1; i >= 0; i--) {
                        ExamStr[i] = DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value.ToString();
                        string examItem = DataGridViewList.SelectedRows[i].Cells["Col_EXAM_CLASS_NAME"].Value.ToString();
                        if (!examItemArray.Contains(examItem)) {
                            examItemArray.Add(examItem);
                        }
                        if (examItemArray.Count > 1) {
                            ErrorProcessing.ShowErrorDialog(String.Format(MultiLanguageSet.GetString("NotRestingCannot", "非静态常规心电检查项目不能进行{0}。"), MultiLanguageSet.GetString("BatchSample", "批量检查")), MultiLanguageSet.GetString("HasItemNotResting", "选中的预约检查记录含有非静态心电检查项目。"));
                            return;
                        }

                    }
                    for (int i = 0; i < ExamStr.Length; ++i) {
                        // Each record is read from the server, and the examine right is checked
                        // against its performed department.
                        PatientInformation pi = cm.GetPatientInfoByExamID(ExamStr[i], true);
                        patientInfos.Add(pi);
                        if (!IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, pi.PerformedDept, IXSANIXDataCenter.RightDetail.ExcuteAction)) {
                            ErrorProcessing.ShowErrorDialog(String.Format(MultiLanguageSet.GetString("HaveNoExamRight", "当前登陆用户对检查号为{0}的记录没有检查权限"), ExamStr[i]), "");
                            return;
                        }

                        //检验所检查的设备是否是3导
                        if (pi.ExamClass != "1" || ((pi.ExamItem == "3") || (pi.ExamItem == "4") || (pi.ExamItem == "5"))) {
                            ErrorProcessing.ShowErrorDialog(String.Format(MultiLanguageSet.GetString("NotRestingCannot", "非静态常规心电检查项目不能进行{0}。"), MultiLanguageSet.GetString("BatchSample", "批量检查")), MultiLanguageSet.GetString("HasItemNotResting", "选中的预约检查记录含有非静态心电检查项目。"));
                            return;
                        }

                    }
                    // All selected records go to one sampling viewer.
                    Sample(patientInfos);
                } else {
                    // Without PCSample, several rows cannot be examined at once, and the list is
                    // not refreshed.
                    ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("CanReceiveOnlyOneRecordOnce", "每次只能接收一条记录的数据"), "");
                    return;
                }
            }
            // The list refreshes after a single or batch examine, since either may change record
            // state.
            RefreshDataInfo();
        }

        private void Sample(List<PatientInformation> patientInfos) {
            // At least 209715200 bytes, which is 200 MiB, of free space is needed before sampling
            // starts.
            if (!Common.CheckIsFreeSpaceEnough(209715200L, true)) {
                return;
            }
            try {
                // Every record is checked before the viewer opens, so one unsupported record stops
                // the whole batch.
                foreach (PatientInformation patientInfo in patientInfos) //传送“非常规心电检查”模式的数据
                {
                    // Outside demo mode, class 2 exams need model flag 3.
                    if (!Common.IsPcecgDemo &&patientInfo.ExamClass =="2" && !Common.ModelFlag.Contains("3")) { //不支持开机不检，和开机只采状态
                        ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("NoneSupportedExamItem", "不支持此检查项目"), "");
                        return;
                    }
                }
                // Any viewer still held in Common is closed first, so only one sampling viewer is
                // open.
                if(Common.samleViewer != null) {
                    Common.samleViewer.Close();
                    Common.samleViewer = null;
                }
               FormSampleViewer samleViewer = new FormSampleViewer(patientInfos);
              // ListRefreshTimer_Tick checks isSampleViewer and skips refreshes while it is true.
              Common.isSampleViewer = true;
             // ShowDialog is modal, so this call returns only when the viewer closes.
             samleViewer.ShowDialog();
            } catch (Exception ex) {
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 接收数据（切换到接收数据选项卡）
        /// </summary>
        /// <param name="patientInfo">病人检查信息</param>
        private void ReceiveData(PatientInformation patientInfo) {
            try {
                SystemSetting s = new SystemSetting();//取出系统配置
                IXSANIXDataCenter core = IXSANIXDataCenter.Default;
                string Name = string.Empty;
                string info = string.Empty;
                string patid = MultiLanguageSet.GetString("PatientID", "病人ID");
                try {
                    //打开选项页
                    if (s.IsRegister.Trim() == "0") {//是本医院登录
                        AcUserManagement acUM = AcUserManagement.GetInstance();
                        Name = acUM.GetUserName(core.User);
                    } else {//是其他医院登录
                        AcUserManagement acUM = AcUserManagement.GetInstance();
                        Name = acUM.GetUserName(core.User);
                    }
                } catch (Exception ex) {
                    ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                }
                try {
                    //获得检查信息
                    if (s.IDTypeFromECG == "0") {
                        info = patientInfo.PatientID;
                        patid = MultiLanguageSet.GetString("PatientID", "病人ID");

                    } else if (s.IDTypeFromECG == "1") {
                        info = patientInfo.ExamID;
                        patid = MultiLanguageSet.GetString("ExamID", "检查号");
                    } else if (s.IDTypeFromECG == "4") {
                        info = patientInfo.VisitID;
                        patid = MultiLanguageSet.GetString("Visit_ID", "住院/体检/门诊号");
                    } else if (s.IDTypeFromECG == "5") {
                        info = patientInfo.AppointID;
                        patid = MultiLanguageSet.GetString("Req_ID", "申请号");
                    } else {
                        info = patientInfo.PatientID;
                        patid = MultiLanguageSet.GetString("PatientID", "病人ID");
                    }
                } catch (Exception ex) {
                    ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                    // A failure here ends the receive before any state is set or a form opens.
                    return;
                }

                // The receiving state and patient ids are set in IXSANIXDataCenter before the
                // form opens. AutoMatch matches incoming data against them and closes the form
                // through CloseReceivDataForm.
                core.ReceivingDataSetting.bReceived = true;
                // true makes UpdateReceivingDataSetting copy this patient's ids rather than the
                // grid selection.
                UpdateReceivingDataSetting(true, patientInfo);
                try {
                    if (receivingData == null) {
                        receivingData = new ReceivingData();
                        ReceivingFormIsClose = false;
                        receivingData.CloseEvent += new ReceivingData.CloseForm(CloseReceivingData);
                        // The form is modal, so the refresh below runs only after it closes.
                        receivingData.ShowDialog();
                    } else {
                        // An existing form is shown again only after CloseReceivingData has run.
                        // Otherwise it is still open and nothing is done.
                        if (ReceivingFormIsClose == true)
                            receivingData.ShowDialog();
                    }

                } catch (Exception ex) {
                    ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                    // If showing the form fails, it is closed and receivingData cleared, so a
                    // later receive starts a fresh form.
                    CloseReceivingData();
                }
                // There is a short pause before the list is refreshed after receiving.
                Thread.Sleep(200);
                RefreshDataInfo();
                // EnableConsult is set after a receive, whether or not data arrived.
                Common.EnableConsult = true;
            } catch (Exception ex) {
                ErrorProcessing.WriteErrorLog("ReceiveData " + ex.ToString());
            }
        }

        private void HolterReceiveData(PatientInformation patientInfo)
        {
            try
            {
                // AutoMatch is closed first so it does not compete for the recorder while it is
                // scanned and read.
                AutoMatch.Instance.Close();
                // The holter integration object scans the recorder and reads its data.
                HolterIntegration holterIntegration = new HolterIntegration();
                PatientInformation para = new PatientInformation();
                RECORD_INFO recordInfo = new RECORD_INFO();
                // para receives the patient data stored on the recorder, and recordInfo the
                // recording format and location. A failed scan ends here quietly.
                if (!holterIntegration.ScanRecord(ref para, ref recordInfo))
                {
                    return;
                }

                // The free-space check uses the path where this recording will be stored.
                if (!Common.CheckIsFreeSpaceEnoughForReadHolter(HolterIntegration.GetHolterRecordPath(recordInfo), true))
                {
                    return;
                }

                // The exam item comes from the recorder's format, not from the booking.
                patientInfo.ExamItem = HolterIntegration.GetHolterExamItem((RECORDFORMAT)recordInfo.nRecordFormat);
                // Device values are merged into the booked record before it is saved.
                UpdateHolterInfo(para,patientInfo);
                // The merged record is saved through UpdateRecord before reading, and the returned
                // copy is what ReadRecord is given.
                patientInfo = Common.UpdateRecord(patientInfo);
                holterIntegration.ReadRecord(patientInfo, recordInfo, IntPtr.Zero, true);
                
                // A short pause comes before the list refresh, as in ReceiveData.
                Thread.Sleep(200);
                RefreshDataInfo();
                Common.EnableConsult = true;

            }
            catch (Exception ex)
            {
                // Any failure in the receive is shown to the user, not just logged.
                ErrorProcessing.ShowErrorDialog(ex.Message.ToString(), "");
            }

        }

        /// <summary>
        /// 接收HOLTER时，把设备中读取文件的病人信息更新到数据库中
        /// 已存在的信息不允许更改
        /// </summary>
        /// <param name="srcPatientInfo">设备中读取的病人信息</param>
        /// <param name="dstPatientInfo">待更新的病人信息</param>
        private void UpdateHolterInfo(PatientInformation srcPatientInfo, PatientInformation dstPatientInfo) {
            // A null device record leaves the booked record unchanged.
            if (null == srcPatientInfo) {
                return;
            }
            try {
                // Recording-specific values from the device always replace the stored ones. The
                // four offset, channel and rate fields are copied even when zero.
                if (srcPatientInfo.ExamDateTime.HasValue) {
                    dstPatientInfo.ExamDateTime = srcPatientInfo.ExamDateTime;
                }
                if (!string.IsNullOrEmpty(srcPatientInfo.FileGUID)) {
                    dstPatientInfo.FileGUID = srcPatientInfo.FileGUID;
                }
                if (!string.IsNullOrEmpty(srcPatientInfo.RecorderNumber)) {
                    dstPatientInfo.RecorderNumber = srcPatientInfo.RecorderNumber;
                }
                dstPatientInfo.WaveStartOffset = srcPatientInfo.WaveStartOffset;
                dstPatientInfo.WaveStopOffset = srcPatientInfo.WaveStopOffset;
                dstPatientInfo.ChannalNum = srcPatientInfo.ChannalNum;
                dstPatientInfo.SampleRate = srcPatientInfo.SampleRate;
                // Patient demographics from the device only fill fields that are still empty, so
                // values already registered are never overwritten.
                if (!string.IsNullOrEmpty(srcPatientInfo.PatientName)) {
                    if (string.IsNullOrEmpty(dstPatientInfo.PatientName)) {
                        dstPatientInfo.PatientName = srcPatientInfo.PatientName;
                    }
                }
                if (srcPatientInfo.BirthDate.HasValue) {
                    if (!dstPatientInfo.BirthDate.HasValue) {
                        dstPatientInfo.BirthDate = srcPatientInfo.BirthDate;
                    }
                }
                if (srcPatientInfo.Age.HasValue) {
                    if (!dstPatientInfo.Age.HasValue) {
                        dstPatientInfo.Age = srcPatientInfo.Age;
                        // Age and its unit are copied together, so a stored age never gets a unit
                        // taken from another source.
                        dstPatientInfo.AgeUnit = srcPatientInfo.AgeUnit;//标识不同，unit需要一同修改
                    }
                }
                if (!string.IsNullOrEmpty(srcPatientInfo.PatientSex)) {
                    if (string.IsNullOrEmpty(dstPatientInfo.PatientSex)) {
                        dstPatientInfo.PatientSex = srcPatientInfo.PatientSex;
                    }
                }
                // For the fields from here on, the device value is copied whenever the booked
                // value is empty, even if the device value is empty too.
                if (string.IsNullOrEmpty(dstPatientInfo.VisitID)) {
                    dstPatientInfo.VisitID = srcPatientInfo.VisitID;
                }
                if (string.IsNullOrEmpty(dstPatientInfo.SickbedNo)) {
                    dstPatientInfo.SickbedNo = srcPatientInfo.SickbedNo;
                }
                if (string.IsNullOrEmpty(dstPatientInfo.DiagnosticianName)) {
                    dstPatientInfo.DiagnosticianName = srcPatientInfo.DiagnosticianName;
                }
                if (string.IsNullOrEmpty(dstPatientInfo.ClinDiag)) {
                    dstPatientInfo.ClinDiag = srcPatientInfo.ClinDiag;
                }
                if (string.IsNullOrEmpty(dstPatientInfo.ExamReason)) {
                    dstPatientInfo.ExamReason = srcPatientInfo.ExamReason;
                }
                if (string.IsNullOrEmpty(dstPatientInfo.AppointID)) {
                    dstPatientInfo.AppointID = srcPatientInfo.AppointID;
                }

                if (string.IsNullOrEmpty(dstPatientInfo.RequestDeptName)) {
                    dstPatientInfo.RequestDeptName = srcPatientInfo.RequestDeptName;
                }
                if (string.IsNullOrEmpty(dstPatientInfo.TechnicianName)) {
                    dstPatientInfo.TechnicianName = srcPatientInfo.TechnicianName;
                }
                if (string.IsNullOrEmpty(dstPatientInfo.DiseaseHistory)) {
                    dstPatientInfo.DiseaseHistory = srcPatientInfo.DiseaseHistory;
                }
            } catch {
            }
        }

        /// <summary>
        /// 改变光标所在行
        /// </summary>
        private void ChangeDataGridViewListSelect() {
            // This has no effect when CurrentRow is past the last row.
            if (DataGridViewList.Rows.Count > CurrentRow) {
                // Selecting the row leaves the other selected rows as they are.
                DataGridViewList.Rows[CurrentRow].Selected = true;
            }
        }

        private void KillProcess(string processName) {
            try {
                Process[] theProcesses = Process.GetProcesses();
                // An exception from one process ends the loop, so later matching processes are not
                // killed.
                foreach (Process theProcess in theProcesses) {
                    // Process names are compared exactly after trimming, and every matching
                    // process is killed.
                    if (theProcess.ProcessName.Trim() == processName) {
                        theProcess.Kill();
                    }
                }
            } catch (Exception ex) {
                ErrorProcessing.WriteErrorLog("KillProcess " + ex.ToString());
            }
        }

        //数据接收时用户设置中保存的信息_并清除病人信息
        private void UpdateReceivingDataSetting(bool f, PatientInformation patientInfo) {
            try {
                // With f false nothing is written.
                if (f) {
                    // An explicit patient takes precedence over the grid. The first selected row
                    // is used only when none is given.
                    if (patientInfo != null) {
                        IXSANIXDataCenter.Default.ReceivingDataSetting.strPatID = patientInfo.PatientID;
                        IXSANIXDataCenter.Default.ReceivingDataSetting.strExamID = patientInfo.ExamID;
                        IXSANIXDataCenter.Default.ReceivingDataSetting.strPatName = patientInfo.PatientName;
                        IXSANIXDataCenter.Default.ReceivingDataSetting.strVisitID = patientInfo.VisitID;
                    } else if (DataGridViewList.SelectedRows != null && DataGridViewList.SelectedRows.Count > 0) {
                        // Values come from the first selected row's cells for patient id, exam id,
                        // name and visit id.
                        IXSANIXDataCenter.Default.ReceivingDataSetting.strPatID = DataGridViewList.SelectedRows[0].Cells["PATIENT_IDColumn"].Value.ToString();
                        IXSANIXDataCenter.Default.ReceivingDataSetting.strExamID = DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
                        IXSANIXDataCenter.Default.ReceivingDataSetting.strPatName = DataGridViewList.SelectedRows[0].Cells["Col_PATIENT_NAME"].Value.ToString();
                        IXSANIXDataCenter.Default.ReceivingDataSetting.strVisitID = DataGridViewList.SelectedRows[0].Cells["VISIT_IDColumn"].Value.ToString();
                    }
                }
            } catch (Exception ex) {
                ErrorProcessing.WriteErrorLog("UpdateReceivingDataSetting " + ex.ToString());
            }
        }

        /// <summary>
        /// 关闭接收数据窗体
        /// </summary>
        private void CloseReceivingData() {
            try {
                // Also handles the receive form's CloseEvent, so it runs however the form was
                // closed.
                if (receivingData != null) {
                    receivingData.Close();
                    receivingData = null;
                    ReceivingFormIsClose = true;
                }
            } catch (Exception Ex) {
                ErrorProcessing.WriteErrorLog(Ex.Message + "  CloseReceivingData  \r\n" + Ex.StackTrace);
            }
        }

        private void DataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            if (e != null) {
                if (e.RowIndex >= 0) {
                    // Double-click examines only while the examine button is enabled, so the same
                    // selection and rights rules apply.
                    if (this.ExamineButton.Enabled == true) {
                        // No examination starts while the analysis viewer is open.
                        if (Common.IsShowECGViewer) {
                            ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("showOCX", "该操作需要关闭分析界面后才能操作。"), "");
                            return;
                        }
                        // This matches the condition under which Load hides the examine button.
                        if (!Common.IsPcecgDemo && Common.ModelFlag.Count == 0) {
                            if (Common.IsGDT || Common.IsHL7 || Common.IsDicom) {
                                return;
                            }
                        }
                        this.ExamineButton_Click(null, null);
                    }
                }
            }
        }

        private void cmbCondition_SelectedIndexChanged(object sender, EventArgs e) {
            // The typed value is cleared whenever the search field changes, so text never applies
            // to another field.
            textBoxValue.Text = "";
        }

        private int GetRowIndexAt(DataGridView datagridview, int mouseLocation_Y) {
            int rowIndex = -1;
            // This returns -1 for an empty view or a click on the header. Otherwise it returns the
            // count of displayed rows, not the row under the mouse, and the caller only tests it
            // for being non-negative.
            if (datagridview.FirstDisplayedScrollingRowIndex < 0) {
                rowIndex = -1;
            } else if (datagridview.ColumnHeadersVisible && mouseLocation_Y <= datagridview.ColumnHeadersHeight) {
                rowIndex = -1;
            } else {
                rowIndex = datagridview.DisplayedRowCount(true);
            }

            return rowIndex;
        }

        private void ReceiveDataEnable(bool bEnable) {
            toolStripMenuItem_Receive.Visible = bEnable;
        }

        private void ReceiveDataText(string strText) {
            toolStripMenuItem_Receive.Text = strText;
        }

        private void EmergencyEnable(bool enable) {
            tmsEmergency.Visible = enable;
        }

        private void EmergencyText(string text) {
            tmsEmergency.Text = text;
        }

        private void DataGridViewList_MouseDown(object sender, MouseEventArgs e) {
            // Only its sign matters here, as a test that the click was over the rows.
            int RowIndex = GetRowIndexAt(DataGridViewList, e.Y);
            if (e.Button == MouseButtons.Right && RowIndex >= 0) {
                if (DataGridViewList.SelectedRows != null) {
                    // The urgent and receive items are offered only for a single selected row.
                    if ((DataGridViewList.SelectedRows.Count == 0) || (DataGridViewList.SelectedRows.Count > 1)) {
                        if (this.InvokeRequired) {
                            this.Invoke(new ChangeBtn(EmergencyEnable), new object[] { false });
                        } else {
                            EmergencyEnable(false);
                        }
                        ReceiveDataEnable(false);
                    } else {
                        if (this.InvokeRequired) {
                            this.Invoke(new ChangeBtn(EmergencyEnable), new object[] { true });
                        } else {
                            EmergencyEnable(true);
                        }
                        // The record is read from the server on every right-click of a single row
                        // to learn its exam class.
                        string strExamID = this.DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
                        List<PatientInformation> patients = new List<PatientInformation>();
                        Common cm = new Common();
                        PatientInformation pi = cm.GetPatientInfoByExamID(strExamID, true);
                        // Reading recorder data is offered only for class 3 exams outside demo
                        // mode.
                        if (!Common.IsPcecgDemo &&pi.ExamClass == "3") {
                            ReceiveDataEnable(true);
                            ReceiveDataText(MultiLanguageSet.GetString("ReceiveData", "数据接收"));
                        } else {
                            ReceiveDataEnable(false);
                        }
                        // StatusCode is set here for tmsEmergency_Click; a null cell counts as
                        // routine.
                        if (this.DataGridViewList.SelectedRows[0].Cells["cellHide"].Value != null) {
                            StatusCode = this.DataGridViewList.SelectedRows[0].Cells["cellHide"].Value.ToString();
                            // An empty priority code is treated as routine, R.
                            if (StatusCode == "")
                                StatusCode = "R";
                            // The caption offers the opposite of the current priority.
                            if (StatusCode == "R") {
                                string textEmergency = MultiLanguageSet.GetString("Setproirity", "置为紧急");
                                if (this.InvokeRequired) {
                                    this.Invoke(new updateRichEditCallback(EmergencyText), new object[] { textEmergency });
                                } else {
                                    EmergencyText(textEmergency);
                                }
                            } else if (StatusCode == "E") {
                                string Routine = MultiLanguageSet.GetString("Routine", "置为常规");
                                if (this.InvokeRequired) {
                                    this.Invoke(new updateRichEditCallback(EmergencyText), new object[] { Routine });
                                } else {
                                    EmergencyText(Routine);
                                }
                            }
                        } else {
                            StatusCode = "R";
                        }
                    }
                } else {
                    if (this.InvokeRequired) {
                        this.Invoke(new ChangeBtn(EmergencyEnable), new object[] { false });
                    } else {
                        EmergencyEnable(false);
                    }
                    EmergencyEnable(false);
                }
                // The menu is shown for any right-click over the rows, with the item visibility
                // set above.
                if (this.InvokeRequired) {
                    this.Invoke(new Call(ContextMenuStripShow));
                } else {
                    ContextMenuStripShow();
                }
            }
        }

        private void ContextMenuStripShow() {
            contextMenuStrip_Right.Show(System.Windows.Forms.Cursor.Position);
        }

        private void tmsEmergency_Click(object sender, EventArgs e) {
            try {
                // StatusCode is empty until a single row has been right-clicked, so the menu item
                // does nothing before that.
                if (StatusCode != "") {
                    string Status = "";
                    // The priority toggles between R and E. The status is written only if the
                    // record does not already have it.
                    if (StatusCode == "R") {
                        Status = "E";
                    } else if (StatusCode == "E") {
                        Status = "R";
                    }
                    // The priority menu item is visible only for a single selected row, so the
                    // first selected row is the target.
                    string ExamID = this.DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
                    if (!AcUcSearch.GetacUcSearchInstance().CheckExamRecordStatus(Status, ExamID)) {
                        AcUcSearch.GetacUcSearchInstance().UpdateRecordStatus(Status, ExamID);
                    }
                    // Only raising a record to urgent sends the instant message; lowering it does
                    // not.
                    if (Status=="E") {
                        // The instant message for raising a record to urgent goes out even when
                        // the stored status already matched.
                        AcInstantMessage.getAcInstantMessageInstance().InsertRegistMessage(ExamID, Status);
                    }
                    // The list refreshes so the row's color and priority column update.
                    RefreshDataInfo();
                }
            } catch (Exception ex) {
                ErrorProcessing.ProcessError(ex.Message, ex.ToString());
            }
        }

        private void picFile_Click(object sender, EventArgs e) {
            IstvFileVisible = !IstvFileVisible;
        }

        /// <summary>
        /// DataGridView错误处理
        /// </summary>
        private void DataGridViewList_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            ErrorProcessing.WriteDebugLog(e.Exception.StackTrace);
            // Grid data errors are logged at debug level and suppressed, so a bad cell value does
            // not raise the default dialog.
            e.ThrowException = false;
        }

        #region 结果检索
        /// <summary>
        /// 用检索条件检索数据
        /// </summary>
        private void SearchDataByCondiction() {
            try {
                // Urgent records sort first because the priority comes first, then the newest
                // booking time and exam id.
                string orderBySql = " order by priority asc ,order_date_time desc ,exam_id desc";
                ListSort listSort = new ListSort();
                // For example, a saved sort of "sex_name asc,exam_id asc" gives " order by
                // priority asc,sex_name asc,exam_id asc"; a bare "asc", "desc" or empty value
                // keeps the default.
                if (listSort.RegisterCellSort.Trim() != "desc" && listSort.RegisterCellSort.Trim() != "asc" && listSort.RegisterCellSort.Trim() != "") {
                    if (listSort.RegisterCellSort.Contains("desc") || listSort.RegisterCellSort.Contains("asc")) {
                        // Priority always sorts first. A saved column sort from the header click
                        // is applied only after it, and only when it names a column as well as a
                        // direction.
                        orderBySql = " order by priority asc," + listSort.RegisterCellSort;
                    }
                }
                iExceptionCount = 0;
                // The page size and page number come from the settings and the paging control,
                // with the filters set by the last LoadSearchCondition.
                System.Data.DataView dataView = acUcSearch.GetRegistedExamTable(Settings.Default.RecordPerPage, TurnPagePanel1.CurPageNumber, SearchExamDept, SearchExamClass, SearchDtStart, SearchDtEnd, Searchsex, SearchpatientID, SearchpatientName, SearchvisitID, SearchreqDeptName, SearchuserId, orderBySql).DefaultView;
                if (!Common.IsPcecgDemo) {
                    // Outside demo mode these fixed exam ids are filtered out client-side after
                    // the page is fetched. A page can therefore show fewer rows than
                    // RecordPerPage.
                    dataView.RowFilter = "exam_id not in('200012300001','200012300002','200012300003','200012300004','200012300005','200012300006')";
                }
                // The codes are converted to names before the comparison below, so the comparison
                // sees the displayed values.
                DataTableExam= ReplaceExamDatatableCode(dataView.ToTable());
                // date_of_birth is removed only now, because ReplaceExamDatatableCode needed it to
                // compute the age.
                if (DataTableExam.Columns.Contains("date_of_birth")) {
                    DataTableExam.Columns.Remove("date_of_birth");
                }
                // These DICOM code and identifier columns are fetched but not shown, so they are
                // dropped before binding.
                if (DataTableExam.Columns.Contains("scheduled_protocol_code_value")) {
                    DataTableExam.Columns.Remove("scheduled_protocol_code_value");
                }
                if (DataTableExam.Columns.Contains("scheduled_protocol_coding_scheme_designator")) {
                    DataTableExam.Columns.Remove("scheduled_protocol_coding_scheme_designator");
                }
                if (DataTableExam.Columns.Contains("requested_procedure_code_value")) {
                    DataTableExam.Columns.Remove("requested_procedure_code_value");
                }
                if (DataTableExam.Columns.Contains("requested_procedure_coding_scheme_designator")) {
                    DataTableExam.Columns.Remove("requested_procedure_coding_scheme_designator");
                }
                if (DataTableExam.Columns.Contains("scheduled_procedure_step_id")) {
                    DataTableExam.Columns.Remove("scheduled_procedure_step_id");
                }
                if (DataTableExam.Columns.Contains("referenced_sop_class_uid")) {
                    DataTableExam.Columns.Remove("referenced_sop_class_uid");
                }
                if (DataTableExam.Columns.Contains("referenced_sop_instance_uid")) {
                    DataTableExam.Columns.Remove("referenced_sop_instance_uid");
                }
                // The grid is rebound only when the fetched table differs from the one last bound.
                // An unchanged timed refresh therefore leaves selection, scroll and colours
                // untouched.
                if (!Common.CompareDataTable(DataTableExam, DataTableExam_old)) {
                    if (DataGridViewList.InvokeRequired) {
                        // This runs on a worker thread, so binding is marshalled to the grid's UI
                        // thread.
                        DataGridViewList.Invoke(new BindData(BindDataTable), new object[] { DataTableExam });
                    } else
                        BindDataTable(DataTableExam);
                }
                iExceptionCount = 0;
            } catch (Exception ex) {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            } finally {
                // Both controls are enabled again whether the fetch succeeded or failed.
                if (btnSearch.InvokeRequired) {
                    btnSearch.Invoke(new SetTunPageEnable(SetBtnsearchEnabled), new object[] { true });
                } else {
                    SetBtnsearchEnabled(true);
                }
                if (TurnPagePanel1.InvokeRequired) {
                    TurnPagePanel1.Invoke(new SetTunPageEnable(SetTurnPageEnabled), new object[] { true });
                } else {
                    SetTurnPageEnabled(true);
                }
            }

        }

        /// <summary>
        /// 将检查数据表中的代码转换为显示名称
        /// </summary>
        private System.Data.DataTable ReplaceExamDatatableCode(System.Data.DataTable info) {
            // The table is changed in place and the same instance is returned; a null table is
            // returned as is.
            if (info != null) {
                try {

                    for (int i = 0; i < info.Rows.Count; i++) {

                        // Codes in the fetched page are replaced by display names before binding.
                        // Sorting on the server uses the underlying code columns; see the header
                        // click handler.
                        info.Rows[i]["sex"] = Common.GetSexName(info.Rows[i]["sex"].ToString());

                        if (!string.IsNullOrEmpty(info.Rows[i]["date_of_birth"].ToString())) {
                            DateTime bir = Convert.ToDateTime(info.Rows[i]["date_of_birth"].ToString());
                            string age;
                            string ageUnit;
                            // Age is recalculated from date_of_birth when one is present, and
                            // overrides the stored age. The last argument is true for a birth date
                            // in the future.
                            CalculateAgeCls.ParseAgeAndUnit(CalculateAgeCls.GetAgeString(bir),  out age, out ageUnit, DateTime.Compare(DateTime.Now, bir) < 0);
                            info.Rows[i]["age"] = age;
                            info.Rows[i]["age_unit"] = ageUnit;
                        }
                        // age_unit becomes the age shown in the grid, for example "35" followed by
                        // the unit name. An empty age shows as 0.
                        info.Rows[i]["age_unit"] = (info.Rows[i]["age"].ToString() == "" ? "0" : info.Rows[i]["age"].ToString()) + Common.GetAgeUnitName(info.Rows[i]["age_unit"].ToString());
                        // The fee and the currency name are merged into one display string in
                        // currency_unit_name.
                        info.Rows[i]["currency_unit_name"] = info.Rows[i]["fee"].ToString() + Common.GetCurrencyUnitName(info.Rows[i]["currency_unit_name"].ToString());
                        // The priority, source, class, item, department and device codes are
                        // replaced by their names in the same columns.
                        info.Rows[i]["priority_name"] = Common.GetPriorityName(info.Rows[i]["priority_name"].ToString());
                        info.Rows[i]["patient_source_name"] = Common.GetPatientSourceName(info.Rows[i]["patient_source_name"].ToString());
                        info.Rows[i]["exam_class_name"] = Common.GetExamClassName(info.Rows[i]["exam_class_name"].ToString());
                        info.Rows[i]["exam_item_name"] = Common.GetExamItemName(info.Rows[i]["exam_item_name"].ToString());
                        info.Rows[i]["dept_name"] = Common.GetExamDeptNameByCode(info.Rows[i]["dept_name"].ToString());
                        info.Rows[i]["device_name"] = Common.GetDeviceName(info.Rows[i]["device_name"].ToString());
                        // The patient name is reformatted with ChangeName.
                        string name = Common.ChangeName(info.Rows[i]["patient_name"].ToString());
                        info.Rows[i]["patient_name"] = name;
                        // req_physician is converted only when the fetched table has that column.
                        if (info.Columns.Contains("req_physician")) {
                            name = IXSANIX.Core.CommonSettings.CommonFunc.ChangeOtherName(info.Rows[i]["req_physician"].ToString());
                            info.Rows[i]["req_physician"] = name;
                        }
                    }
                } catch (Exception ex) {
                    ErrorProcessing.WriteErrorLog(ex.ToString());
                } finally {
                    // age and fee are removed even if the conversion failed part way, so the bound
                    // table never carries those columns. date_of_birth is removed by the caller.
                    if (info.Columns.Contains("age")) {
                        info.Columns.Remove("age");//如果有，将其移除
                    }
                    if (info.Columns.Contains("fee")) {
                        info.Columns.Remove("fee");//如果有，将其移除
                    }
                }
            }
            return info;
        }

        private void TurnPagePanel1_PageTurned(object sender, EventArgs e) {
            try {

                // Auto-refresh runs only on page 1. Paging further disables the timer, so the list
                // does not jump while the user browses later pages.
                if (TurnPagePanel1.CurPageNumber > 1) {
                    // Paging past page 1 disables the timer but does not stop the fetch below.
                    ListRefreshTimer.Enabled = false;

                } else {
                    UcSearchList Config = new UcSearchList();
                    // An empty refresh-time setting means auto-refresh is off, even on page 1.
                    if (Config.UCSearchRefreshTimeRegisted == "") {
                        ListRefreshTimer.Enabled = false;
                    } else {
                        ListRefreshTimer.Enabled = true;
                    }
                }

                if (TurnPagePanel1.InvokeRequired) {
                    // The paging panel is disabled while the fetch runs; SearchDataByCondiction's
                    // finally block enables it again.
                    TurnPagePanel1.Invoke(new SetTunPageEnable(SetTurnPageEnabled), new object[] { false });
                } else {
                    SetTurnPageEnabled(false);
                }
                // On the first page turn nothing has run yet, so the fetch starts at once.
                if (TrunPageSearchIar != null) {
                    if (TrunPageSearchIar.IsCompleted) {
                        // A new page query starts only when the previous one has completed. A page
                        // turn made while a fetch is running starts no new query.
                        DelegateSearchData fn_DelegateAddFamilyHistory = SearchDataByCondiction;
                        AsyncCallback callback = new AsyncCallback(CallBackData);
                        TrunPageSearchIar = fn_DelegateAddFamilyHistory.BeginInvoke(callback, fn_DelegateAddFamilyHistory);
                    }
                } else {
                    DelegateSearchData fn_DelegateAddFamilyHistory = SearchDataByCondiction;
                    AsyncCallback callback = new AsyncCallback(CallBackData);
                    TrunPageSearchIar = fn_DelegateAddFamilyHistory.BeginInvoke(callback, fn_DelegateAddFamilyHistory);
                }
            } catch (Exception ex) {
                if (btnSearch.InvokeRequired) {
                    btnSearch.Invoke(new SetTunPageEnable(SetBtnsearchEnabled), new object[] { true });
                } else {
                    SetBtnsearchEnabled(true);
                }
                if (TurnPagePanel1.InvokeRequired) {
                    TurnPagePanel1.Invoke(new SetTunPageEnable(SetTurnPageEnabled), new object[] { true });
                } else {
                    SetTurnPageEnabled(true);
                }
                // A connection failure while starting the fetch is rethrown rather than counted.
                if (ex.GetType().FullName == "System.Net.WebException") {
                    if (((System.Net.WebException)ex).Status == System.Net.WebExceptionStatus.ConnectFailure) {
                        throw ex;
                    }
                }
                // Only the first two consecutive failures are shown to the user; later ones are
                // just logged. SearchDataByCondiction resets the counter to 0 when a fetch runs.
                iExceptionCount++;
                if (iExceptionCount > 2) {
                    ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                } else {
                    ErrorProcessing.ProcessError(MultiLanguageSet.GetString("UnknoweError", "未知错误"), ex);
                }
            }
        }

        private void BindDataTable(System.Data.DataTable dt) {
            // The horizontal scroll position is captured before binding, because assigning
            // DataSource resets it.
            int offset = DataGridViewList.HorizontalScrollingOffset;
            List<string> curExamIds = new List<string>();
            // The ids are copied first because assigning DataSource raises SelectionChanged, which
            // rebuilds CurrentExamIds. Without the copy, the previous selection would be lost
            // before it can be restored.
            curExamIds.AddRange(CurrentExamIds);
            DataGridViewList.DataSource = dt;
            // The bound table is remembered, so SearchDataByCondiction can skip the next rebind
            // when nothing changed.
            DataTableExam_old = dt;
            // Urgent rows, priority code E, get red text.
            for (int i = 0; i < DataGridViewList.Rows.Count; i++) {	//应急事件显示成红色
                string strHide = "";
                if (DataGridViewList.Rows[i].Cells["cellHide"].Value != null) {
                    strHide = DataGridViewList.Rows[i].Cells["cellHide"].Value.ToString();
                }
                if (strHide == "E") {
                    DataGridViewList.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
                // Rows whose exam id was selected before the rebind are selected again, so a timed
                // refresh does not drop the user's selection.
                if (curExamIds.Contains(DataGridViewList.Rows[i].Cells["EXAM_IDColumn"].Value.ToString())) {
                    DataGridViewList.Rows[i].Selected = true;
                }
            }
            if (DataGridViewList.Rows.Count > 0) {
                // A rebind auto-selects row 0. When row 0 was not part of the earlier selection,
                // and something else was selected, it is deselected so the restored selection
                // stays exact.
                if (!curExamIds.Contains(DataGridViewList.Rows[0].Cells["EXAM_IDColumn"].Value.ToString())) {
                    if (!DeleteData) {
                        DeleteData = false;
                        if (curExamIds.Count > 0) {
                            DataGridViewList.Rows[0].Selected = false;
                        }
                    }
                }
            }
            // performed_by and the call status are bound but kept hidden after each bind.
            if (DataGridViewList.Columns.Contains("cellSerialNo")) {	//显示关联的操作员，但不显示列
                DataGridViewList.Columns["cellSerialNo"].Visible = false;
            }
            if (DataGridViewList.Columns.Contains("cellCallStatus")) {	//“是否叫号”列不显示
                DataGridViewList.Columns["cellCallStatus"].Visible = false;
            }
            if (DataGridViewList.Rows.Count > 0) {
                try {
                    // The horizontal offset and the first visible row are put back after the
                    // rebind. Setting FirstDisplayedScrollingRowIndex past the new row count
                    // throws, which is why this is wrapped and only logged.
                    DataGridViewList.HorizontalScrollingOffset = offset;
                    DataGridViewList.FirstDisplayedScrollingRowIndex = rememberScrollValue;
                } catch (Exception ex) {
                    IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// 记录总数大于每页记录数时是否继续下载检索结果
        /// </summary>
        /// <param name="dataCount">记录总数</param>
        /// <param name="totalPageNumber">输出参数，页总数</param>
        /// <returns></returns>
        private bool ContinueDownload(int dataCount, ref int totalPageNumber) {
            try {
                // A count of 0 or below loads nothing.
                if (dataCount > 0) {
                    // The "too many records" prompt appears only for a search the user started,
                    // which clears IsAutoFreshData. Timer and refresh calls set the flag to true,
                    // so they never stop to ask. The flag is set back to true here so the next
                    // automatic refresh does not prompt.
                    if (!IsAutoFreshData) {
                        IsAutoFreshData = true; //复原
                        // The prompt appears only when the results need more than one page.
                        if (dataCount > Settings.Default.RecordPerPage) {
                            StringBuilder infoBuilder = new StringBuilder();
                            infoBuilder.AppendFormat(MultiLanguageSet.GetString("MoreRecords", "检索结果数量超过{0}条，共有{1}条，显示速度可能会减慢。是否继续？"),
                            Settings.Default.RecordPerPage, dataCount);
                            // Declining returns false. SearchData then clears the grid rather than
                            // loading the first page.
                            if (MessageBox.Show(infoBuilder.ToString(), MultiLanguageSet.GetString("Hint", "提示"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) != DialogResult.Yes) {
                                return false;
                            }
                        }
                    }
                    // Ceiling division on the page size. With 45 records and 20 per page, 45 / 20
                    // gives 2, and the remainder of 5 adds a third page. An exact multiple such as
                    // 40 stays at 2 pages.
                    totalPageNumber = dataCount / Settings.Default.RecordPerPage;
                    if (dataCount % Settings.Default.RecordPerPage != 0) {
                        totalPageNumber++;
                    }
                    return true;
                }
            } catch (Exception ex) {
                ErrorProcessing.WriteErrorLog("ContinueDownload " + ex.ToString());
            }
            // A count of zero, or an exception, also lands here as "don't download", and
            // totalPageNumber keeps the caller's value of 1.
            return false;
        }
        #endregion

        private void ListRefreshTimer_Tick(object sender, EventArgs e) {
            try {
                // The countdown only advances while the control is visible, so a hidden screen
                // never refreshes.
                if (this.Visible) {
                    // One tick is one second, from the 1000 ms interval set in
                    // InitializeComponent.
                    this.refreshTime--;
                    // When the countdown runs out, the timer is switched off before
                    // ResetRefreshTime restarts it. No refresh is attempted while a sampling
                    // viewer is open; the countdown just stays at or below zero until it closes.
                    if (this.refreshTime <= 0) {
                        if (!Common.isSampleViewer) {
                            IsAutoFreshData = true;
                            Common.IsRead001File = true;
                            // The timer is off during the refresh and turned back on by
                            // ResetRefreshTime when a refresh time is set.
                            ListRefreshTimer.Enabled = false;
                            ResetRefreshTime();
                        }
                    }
                }
            } catch (Exception ex) {
                if (ex.GetType().FullName == "System.Net.WebException" && ((System.Net.WebException)ex).Status == System.Net.WebExceptionStatus.ConnectFailure) {
                    ListRefreshTimer.Stop();
                    throw ex;
                }
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public void TimerRefreshEanble() {
            // Loads the countdown, enables the timer and refreshes at once.
            ResetRefreshTime();
        }

        public void ResetRefreshTime() {
            try {
                UcSearchList Config = new UcSearchList();
                // An empty refresh time turns automatic refresh off.
                if (Config.UCSearchRefreshTimeRegisted != "") {
                    // The setting is read as seconds, because the timer ticks every 1000 ms and
                    // each tick decrements refreshTime by one. A value above 600 is replaced by 10
                    // rather than capped at 600. Convert.ToInt32 throws on non-numeric text, and
                    // that is caught and logged below.
                    if (Convert.ToInt32(Config.UCSearchRefreshTimeRegisted) > 600) {
                        // For example, "30" counts down 30 seconds, while "900" is above 600 and
                        // counts down 10.
                        this.refreshTime = 10;
                    } else {
                        this.refreshTime = Convert.ToInt32(Config.UCSearchRefreshTimeRegisted);
                    }

                    ListRefreshTimer.Enabled = true;
                    // Resetting the countdown also triggers an immediate refresh, so the timer
                    // tick reaches a refresh through this call.
                    RefreshDataInfo();
                } else {
                    ListRefreshTimer.Enabled = false;
                }
            } catch (Exception ex) {
                ErrorProcessing.WriteErrorLog("ResetRefreshTime " + ex.ToString());
            }
        }

        public void StartTimer() {
            // Start is called only when the timer is not already enabled.
            if (!ListRefreshTimer.Enabled) {
                ListRefreshTimer.Start();
            }
        }
        public void StopTimer() {
            // Stops the countdown without changing refreshTime.
            ListRefreshTimer.Stop();
        }

        private void DataGridViewList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            if (e.Button == MouseButtons.Left)      //检测是否是点击列头
            {
                if (e.RowIndex == -1) {
                    // The sort uses the column's data property, the server-side column name.
                    string sortColumn = DataGridViewList.Columns[e.ColumnIndex].DataPropertyName;
                    ListSort listSort = new ListSort();
                    string orderString = "";

                    //排序时替换
                    if (sortColumn == "age_unit") {
                        sortColumn="age_unit_name,age";
                    } else if (sortColumn == "currency_unit_name") {
                        sortColumn = "currency_unit_name,fee";
                    }

                    if (sortColumn == "SEX") {
                        sortColumn = "sex_name";
                    }
                    // The direction toggles on every header click. exam_id is added as a
                    // tie-breaker in the same direction, so rows with equal values keep a stable
                    // order between pages.
                    if (IXSANIXDataGridView.ExamRegisterList != "asc") {
                        if (sortColumn == "EXAM_ID") {
                            orderString = sortColumn + " asc";
                        } else {
                            orderString = sortColumn + " asc,exam_id asc";
                        }
                        IXSANIXDataGridView.ExamRegisterList="asc";
                    } else {
                        if (sortColumn == "EXAM_ID") {
                            orderString = sortColumn + " desc";
                        } else {
                            orderString = sortColumn + " desc,exam_id desc";
                        }
                        IXSANIXDataGridView.ExamRegisterList = "desc";
                    }

                    IXSANIXDataGridView.DataFlag = 2;
                    listSort.RegisterCellSort = orderString;
                    // The sort is saved to ListSort, where SearchDataByCondiction reads it,
                    // placing priority ahead of it.
                    listSort.Save();
                    
                    // The rows of the current table get their red color again before the list is
                    // cleared and refetched.
                    for (int i = 0; i < DataGridViewList.Rows.Count; i++) {
                        string strHide = "";
                        if (DataGridViewList.Rows[i].Cells["cellHide"].Value != null) {
                            strHide = DataGridViewList.Rows[i].Cells["cellHide"].Value.ToString();
                        }
                        if (strHide == "E") {
                            DataGridViewList.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                        }
                    }
                    // Clearing first makes the next bind differ from the previous table, so
                    // CompareDataTable cannot skip it.
                    this.ClearData();
                    // This refresh counts again and keeps the current page, so the new sort
                    // applies to the page the user was on.
                    RefreshCurrentList();
                }
            }
        }

        private void buttonUpDown_Click(object sender, EventArgs e) {
            // Collapses or expands the registration pane above the list and swaps the arrow image.
            if (!this.splitContainer1.Panel1Collapsed) {
                this.splitContainer1.Panel1Collapsed = true;
                this.picButtonUpDown.BackgroundImage = IsChangeSkin ? Properties.Resources.down : Properties.Resources.down_registerList;
            } else {
                this.splitContainer1.Panel1Collapsed = false;
                this.picButtonUpDown.BackgroundImage = IsChangeSkin ? Properties.Resources.up : Properties.Resources.Up_registerList;

            }
        }

        public void GetBarCodeData(string txtId, string FirstName, string LastName, string Sex, string Year, string Month, string Day, string MCode, string Fcode, string customer1, string customer2) {
            // Barcode fields go to the embedded registration form.
            registerDialog.GetBarCodeData(txtId, FirstName, LastName, Sex, Year, Month, Day, MCode, Fcode, customer1, customer2);
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e) {
            // The panel is resized only above 50 pixels of control height; the page is redrawn in
            // any case.
            if (Height > 50) {
                registerDialog.ChagePanelSize(splitContainer1.Panel1, false);
            }
            registerDialog.RefreshPage();
        }

        private void textBoxValue_TextChanged(object sender, EventArgs e) {
            // SaveSearchInfo saves this mirror of the typed text.
            conditionValue = textBoxValue.Text;
        }

        private void DataGridViewList_Scroll(object sender, ScrollEventArgs e) {
            // Only vertical scrolling is remembered, for BindDataTable to restore the top row.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) {
                rememberScrollValue = e.NewValue;
            }
        }

        private void label4_Click(object sender, EventArgs e) {
            // The header label and panel of each box reuse the arrow-image handler, so every
            // toggle path is the same.
            picFile_Click(null, null);
        }

        private void panel4_Click(object sender, EventArgs e) {
            pictureBoxBase_Click(null, null);
        }

        private void panel5_Click(object sender, EventArgs e) {
            pictureBoxExamClass_Click(null, null);
        }

        private void panel7_Click(object sender, EventArgs e) {
            pictureBoxDept_Click(null, null);
        }

        private void pnlFile_Click(object sender, EventArgs e) {
            picFile_Click(null, null);
        }

        private void picRegisterList_Click(object sender, EventArgs e) {
            buttonUpDown_Click(null, null);
        }

        private void ChangeSkin() {
            // With no skin instance nothing changes and IsChangeSkin stays false.
            if (ControlsSkin.GetInstance != null) {
                if (ControlsSkin.currentSkin != "1") {
                    // The skin's selected-row color is used for skins other than "1".
                    this.selectRowColor = ControlsSkin.GetInstance.DgvSkin.SelectRowsColor;
                }
                IsChangeSkin = true;
                Color mainBgColor = ControlsSkin.GetInstance.CommonSkin.FormBgColor;
                Color groupBgColor = ControlsSkin.GetInstance.CommonSkin.GroupBoxBgColor;
                Color btnBgColor = ControlsSkin.GetInstance.CommonSkin.CheckBoxBgColor;
                Color commonFontColor = ControlsSkin.GetInstance.CommonSkin.CommonFontColor;
                this.BackColor = mainBgColor;
                tableLayoutPanel3.BackColor = mainBgColor;
                label_total.ForeColor = Color.Black;
                registerDialog.BackColor = mainBgColor;
                tableLayoutPanel4.BackColor = pnllefttop.BackColor = ControlsSkin.GetInstance.CommonSkin.SearchPancelBG;
                pnlFile.BackgroundImage = ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;
                panel4.BackgroundImage = ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;
                panel5.BackgroundImage = ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;
                panel7.BackgroundImage = ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;
                panel2.BackgroundImage = ControlsSkin.GetInstance.ImageSourceSkin.HorizontalBgImage;
                // With a skin, the register-list image is hidden and the up/down arrow docks right
                // with the caption beside it.
                picRegisterList.BackgroundImage = null;
                picRegisterList.Dock = DockStyle.None;
                picRegisterList.Visible = false;
                picButtonUpDown.BackColor = Color.Transparent;
                picButtonUpDown.BackgroundImage = Properties.Resources.up;
                picButtonUpDown.Dock = DockStyle.Right;
                lblRegisterList.BackColor = Color.Transparent;
                lblRegisterList.Left = 25;
                lblRegisterList.ForeColor = Color.White;
                checkedListBoxDept_bg.BackColor = treeviewExamClass.BackColor = checkedListBoxDept.BackColor = ControlsSkin.GetInstance.CommonSkin.SearchPancelTabBG;
                panelBase.BackColor = checkedListBoxDept_bg.BackColor = tvFile.BackColor = ControlsSkin.GetInstance.CommonSkin.SearchPancelTabBG;
                // The alpha channel is dropped, so the font color is drawn fully opaque.
                tvFile.ForeColor = Color.FromArgb(commonFontColor.R,commonFontColor.G,commonFontColor.B);
                treeviewExamClass.ForeColor = Color.FromArgb(commonFontColor.R, commonFontColor.G, commonFontColor.B);
                checkedListBoxDept.ForeColor = Color.FromArgb(commonFontColor.R, commonFontColor.G, commonFontColor.B);
                Common.InitButton(btnSearch, mainBgColor);
                Common.InitButton(this.DeleteButton, mainBgColor);
                
                Common.InitButton(ModifyButton, mainBgColor);
                ModifyButton.BackgroundColor = mainBgColor;
                Common.InitButton(this.ExamineButton, mainBgColor);
                TurnPagePanel1.BackColor = Color.Transparent;
                
                picMove.BackgroundImage = ControlsSkin.GetInstance.ImageSourceSkin.SplitRightImage;
                DataGridViewList.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                DataGridViewList.DefaultCellStyle.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                // These fixed sizes apply at construction. CalculateHeight runs later from Load
                // and the box setters and replaces the exam-class tree height.
                TurnPagePanel1.Width = 290;
                treeviewExamClass.Height = 120;
                checkedListBoxDept.Height = 100;
                tableLayoutPanel4.Height = 130;
                Common.SetControlFont(tableLayoutPanel3, ControlsSkin.GetInstance.CommonSkin.FontEx);

                label4.Width = 150;
                label3.Width = 150;
                label2.Width = 150;
                label5.Width = 150;
                panelBase.ForeColor = Color.Black;

            }
        }


        private void panel2_Click(object sender, EventArgs e) {
            buttonUpDown_Click(null, null);
        }

        // 设置树状图不获取焦点是的背景色
        private void tvFile_Click(object sender, EventArgs e) {
            if (tvFile.SelectedNode != null) {
                // A click resets the selected node's colors; tvFile_Leave sets the highlight again
                // when focus leaves.
                tvFile.SelectedNode.BackColor = Color.Empty;
                tvFile.SelectedNode.ForeColor = Color.Black;
            }
        }

        // 设置树状图不获取焦点是的背景色
        private void tvFile_Leave(object sender, EventArgs e) {
            if (tvFile.SelectedNode != null) {
                // The selected technician stays highlighted when the tree loses focus. A click
                // clears the highlight until focus leaves again.
                tvFile.SelectedNode.BackColor = Color.FromArgb(49, 106, 197);
                tvFile.SelectedNode.ForeColor = Color.White;
            }
        }

        // 设置当前选中的样式
        private void tvFile_AfterSelect(object sender, TreeViewEventArgs e) {
            // SelectNode is read before the null check below, so it assumes a node is selected
            // when this event fires.
            SelectNode = tvFile.SelectedNode.Text;
            if (tvFile.SelectedNode != null) {
                // The selected node is highlighted in blue.
                tvFile.SelectedNode.BackColor = Color.FromArgb(49, 106, 197);
            }
        }
        public void CalculateHeight() {
            // The heights are chosen from the primary screen's full height.
            int heigh = this.pnlleft.Height;
            int height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;

            // The exam-class tree height depends only on the primary screen's full height. For
            // example, 1080 falls in the band above 1024 and gives 180.
            if (height < 800) {
                // The bounds are inclusive: 800 and 900 give 120, 960 gives 130 and 1024 gives
                // 160.
                this.treeviewExamClass.Height = 80;
            } else if (height >= 800 && height <= 900) {
                this.treeviewExamClass.Height = 120;
            } else if (height > 900 && height <= 960) {
                this.treeviewExamClass.Height = 130;
            } else if (height > 960 && height <= 1024) {
                this.treeviewExamClass.Height = 160;
            } else if (height > 1024) {
                this.treeviewExamClass.Height = 180;
            }
        }

        private void ReloadControlStringForLanguage() {
            // Each caption is looked up by key, with the given text as fallback.
            this.label4.Text = MultiLanguageSet.GetString("FileBox", "收件篮");
            this.label3.Text = MultiLanguageSet.GetString("BasicInfo", "基本信息");
            this.label2.Text = MultiLanguageSet.GetString("Exam_Type_Name", "检查类别");
            this.label5.Text = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            this.label6.Text = MultiLanguageSet.GetString("Sex", "性别");
            this.lblRegisterList.Text = MultiLanguageSet.GetString("lblRegisterList", "已预约列表");
            this.dateSelectorRegist.Title = MultiLanguageSet.GetString("OrderTime", "预约时间");
            this.btnSearch.Text = MultiLanguageSet.GetString("BtnSearch", "检索");
            this.DeleteButton.Text = MultiLanguageSet.GetString("BtnDelete", "作废");
            this.ModifyButton.Text = MultiLanguageSet.GetString("BtnModify", "修改");
            this.ExamineButton.Text = MultiLanguageSet.GetString("BtnExamine", "检查");
            this.Col_APPOINT_ID.HeaderText = MultiLanguageSet.GetString("Req_ID", "申请号");
            this.EXAM_IDColumn.HeaderText = MultiLanguageSet.GetString("ExamID", "检查号");
            PATIENT_IDColumn.HeaderText = MultiLanguageSet.GetString("PatientID", "病人ID");
            this.Col_PATIENT_NAME.HeaderText = MultiLanguageSet.GetString("Chinese_Name", "姓名");
            this.Col_SEX.HeaderText = MultiLanguageSet.GetString("Sex", "性别");
            this.Col_AGE.HeaderText = MultiLanguageSet.GetString("Age", "年龄");
            this.PATIENT_SOURCE_NAMEColumn.HeaderText = MultiLanguageSet.GetString("PatientSource", "病人来源");
            this.cellvisitId.HeaderText = MultiLanguageSet.GetString("Visit_ID", "住院/门诊/体检号");
            this.cellSickBed.HeaderText = MultiLanguageSet.GetString("Sickbed_No", "病床号");
            this.cellReqdeptName.HeaderText = MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
            this.Col_EXAM_CLASS_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Type_Name", "检查类别");
            this.Col_EXAM_ITEM_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Item_Name", "检查项目");
            this.Col_FEE.HeaderText = MultiLanguageSet.GetString("Fee", "费用");
            this.Col_DOCTOR_ADVICE.HeaderText = MultiLanguageSet.GetString("DoctorAdvice", "医嘱");
            this.Col_DEPT_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            this.DEVICE_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Device_Name", "检查设备");
            this.Col_REQ_PHYSICIAN.HeaderText = MultiLanguageSet.GetString("RequestDoctor", "申请医生");
            this.REQ_DATE_TIME.HeaderText = MultiLanguageSet.GetString("Req_Datetime", "申请时间");
            this.Col_ORDER_DATE_TIME.HeaderText = MultiLanguageSet.GetString("OrderTime", "预约时间");
            this.Col_REGIST_DATE_TIME.HeaderText = MultiLanguageSet.GetString("Registered_Datetime", "登记时间");
            this.ColumnPriority.HeaderText = MultiLanguageSet.GetString("Priority", "优先级");
            // Custom columns use their configured title when one is set, otherwise the localised
            // default.
            this.cellCustom1.HeaderText = string.IsNullOrEmpty(IXSANIX.Core.UI.Common.Custom1Title) ? MultiLanguageSet.GetString("Custom_1", "自定义1") : IXSANIX.Core.UI.Common.Custom1Title;
            this.cellCustom2.HeaderText = string.IsNullOrEmpty(IXSANIX.Core.UI.Common.Custom2Title) ? MultiLanguageSet.GetString("Custom_2", "自定义2") : IXSANIX.Core.UI.Common.Custom2Title;

            this.lblRegisterList.Text = MultiLanguageSet.GetString("lblRegisterList", "已预约列表");
            this.tmsEmergency.Text = MultiLanguageSet.GetString("tmsEmergency", "紧急");
            this.ToolStripMenuItem_Assign.Text = MultiLanguageSet.GetString("tmbAssign", "指派");
            this.ToolStripMenuItem_BatchDiagnose.Text = MultiLanguageSet.GetString("checkBox_BatchDiagnose","批量诊断");
            this.ToolStripMenuItem_Compare.Text = MultiLanguageSet.GetString("TSM_Compare", "比较");
            this.cellcheckmsg.HeaderText = MultiLanguageSet.GetString("ckcheckmsg", "检查描述");
            this.cellcheckTime.HeaderText = MultiLanguageSet.GetString("cellcheckTime", "接收时间");
            this.requestedProcedureID.HeaderText = MultiLanguageSet.GetString("requested_procedure_id", "请求流程ID");
            this.scheduledProcedureStepStartDate.HeaderText = MultiLanguageSet.GetString("sps_start_time", "预约流程步骤的开始日期");
            this.scheduledStationAETitle.HeaderText = MultiLanguageSet.GetString("scheduled_station_AETitle", "预约站点AE");
            this.scheduledProcedureStepLocation.HeaderText = MultiLanguageSet.GetString("scheduled_procedure_step_location", "预约流程步骤的执行地点");
           
            this.scheduledProtocolCodeMeaning.HeaderText = MultiLanguageSet.GetString("scheduled_protocol_code_meaning", "预约方案的代码含义");
            this.requestedProcedureDescription.HeaderText = MultiLanguageSet.GetString("requested_procedure_description", "请求流程的描述");
            this.scheduledProcedureStepDescription.HeaderText = MultiLanguageSet.GetString("scheduled_procedure_step_description", "预约流程步骤的描述");
            this.requestedProcedureCodeMeaning.HeaderText = MultiLanguageSet.GetString("requested_procedure_code_meaning", "请求流程的代码含义");
            this.scheduledProcedureStepStartTime.HeaderText = MultiLanguageSet.GetString("scheduled_procedure_step_start_time", "预约流程步骤的开始时间");
        }

        private void splitContainer1_Panel1_Scroll(object sender, ScrollEventArgs e) {
            // The embedded form is redrawn when its panel scrolls.
            registerDialog.RefreshPage();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
            try {

                if (keyData == System.Windows.Forms.Keys.Return) {
                    // Enter in the search text box moves focus to the search button. The key is
                    // then still passed on, so the button can act on it.
                    if (textBoxValue.Focused) {
                        btnSearch.Focus();
                    }
                }
            } catch (Exception ex) {
                ErrorProcessing.WriteErrorLog("ProcessCmdKey  " + ex.ToString());
            }
            // The base class still handles every key, so Enter is not swallowed here.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void textBoxValue_MouseEnter(object sender, EventArgs e)
        {
            // The hint about the ^ separator between first and last name is shown only when the
            // name setting is on. A new ToolTip is created on each mouse entry and disposed on
            // leaving.
            if (PInfoSetting.Name) {
                // A new ToolTip is created on each entry, and the one from the previous entry is
                // disposed on leaving.
                tip = new ToolTip();
                string toolTipMessage = MultiLanguageSet.GetString("NameMsg", "Please insert a ^ mark between the first name and last name.");
                tip.SetToolTip(textBoxValue, toolTipMessage);
                tip.ShowAlways = true;
            }

        }

        private void textBoxValue_MouseLeave(object sender, EventArgs e)
        {
            if(tip !=null) {
                // The field keeps the disposed reference until the next mouse entry replaces it.
                tip.Dispose();
            }

        }

        public void SetFocusToPatientId() {
            // The control is focused first, then focus passes to the patient id field of the
            // embedded form.
            this.Focus();
            registerDialog.SetFocusToPatientId();
        }

        private void toolStripMenuItem_Receive_Click(object sender, EventArgs e) {
            if (DataGridViewList.SelectedRows != null && DataGridViewList.SelectedRows.Count > 0) {
                string strExamID = this.DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
                SystemSetting systemSetting = new SystemSetting();
                Common cm = new Common();
                // The record is read from the server for its exam class.
                PatientInformation patientInfo = cm.GetPatientInfoByExamID(strExamID, true);

                // Only class 3 records read recorder data. The menu item is shown only for them
                // outside demo mode.
                if ((null != patientInfo) && (patientInfo.ExamClass == "3")) {
                    HolterReceiveData(patientInfo);
                }

            }
        }

        public void RefreshExamDept() {
            // This can be raised from another thread, so the list is rebuilt on the list box's UI
            // thread.
            this.checkedListBoxDept.Invoke(new ChangeDeptName(DoChangeDeptName), this.checkedListBoxDept);
        }

        private void DoChangeDeptName(IXSANIXCheckListBox cblBox) {
            // The list is cleared and the user's departments fetched again from the server.
            cblBox.Items.Clear();
            DataDictionary.deptCode = AcCommon.GetDeptCodeList(IXSANIXDataCenter.Default.User);
            ArrayList deptIndexArray = new ArrayList();
            ArrayList deptArray = new ArrayList();
            foreach (string deptCode in DataDictionary.deptCode) {
                string deptName = Common.GetExamDeptNameByCode(deptCode);
                // deptList is appended to, not cleared, so names from earlier loads stay in it.
                deptList.Add(new DeptInfo { DeptCode = deptCode, DeptName = deptName });
                deptArray.Add(deptName);
                // Department codes must be numeric here; a non-numeric code throws. The parsed
                // codes are used as the checked item indices.
                deptIndexArray.Add(int.Parse(deptCode));
            }
            // The shared name cache is replaced, so later instances fill their lists from these
            // names.
            DataDictionary.deptName = deptArray;
            foreach (string deptName in DataDictionary.deptName) {
                cblBox.Items.Add(deptName);
            }
            cblBox.CheckItemsIndex = deptIndexArray;
            // The list is refreshed so the new department filter applies.
            RefreshCurrentList();
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Owns the timers, the context menu and the rounded panel, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelLeft;
        private IXSANIX.Core.Controls.DateSelector dateSelectorRegist;
        private System.Windows.Forms.Label label6;
        private IXSANIX.Core.Controls.IXSANIXCheckTreeView treeviewExamClass;
        private IXSANIX.Core.Controls.IXSANIXCheckListBox checkedListBoxDept;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label_total;
        /// <summary>
        /// Paging control. Setting CurPageNumber and TotalPageNumber drives paging, and its
        /// PageTurned event starts the page fetch.
        /// </summary>
        private IXSANIX.Core.Controls.TurnPageControl TurnPagePanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private IXSANIX.Core.Controls.IXSANIXButton ModifyButton;
        private IXSANIX.Core.Controls.IXSANIXButton DeleteButton;
        private IXSANIX.Core.Controls.IXSANIXButton ExamineButton;
        private System.Windows.Forms.PictureBox picMove;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Right;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_BatchDiagnose;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Assign;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Compare;
        private System.Windows.Forms.Panel panelBase;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pictureBoxBase;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBoxExamClass;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.PictureBox pictureBoxDept;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem tmsEmergency;
        private System.Windows.Forms.Panel pnlFile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox picFile;
        private IXSANIX.Core.Controls.IXSANIXTreeView tvFile;
        private System.Windows.Forms.Timer trRefreshCallButton;
        private System.Windows.Forms.Timer trRefreshCall;
        /// <summary>
        /// The one-second countdown timer for automatic refresh. It is created with a 1000 ms
        /// interval and not started in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Timer ListRefreshTimer;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Registration form embedded as a child of the upper split panel. The constructor
        /// publishes it through Common.registerDialog.
        /// </summary>
        private RegisterDialog registerDialog;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private IXSANIX.Core.Controls.IXSANIXButton btnSearch;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        /// <summary>
        /// Read-only, full-row selection grid. Its columns are bound by data property name to the
        /// converted page table.
        /// </summary>
        private IXSANIX.Core.Controls.IXSANIXDataGridView DataGridViewList;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblRegisterList;
        private System.Windows.Forms.PictureBox picButtonUpDown;
        private System.Windows.Forms.PictureBox picRegisterList;
        private System.Windows.Forms.Panel panel3;
        private IXSANIX.Core.Controls.ENSpanel pnlleft;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.Panel pnllefttop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel checkedListBoxDept_bg;
        /// <summary>
        /// Free-text search value. Its text is mirrored to conditionValue and applied to the field
        /// chosen in cmbCondition.
        /// </summary>
        private IXSANIX.Core.Controls.TextBoxEx textBoxValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_APPOINT_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EXAM_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_PATIENT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_SEX;
        /// <summary>
        /// Bound to age_unit, which ReplaceExamDatatableCode fills with the age and unit text.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_AGE;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_SOURCE_NAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellvisitId;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellSickBed;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellReqdeptName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_EXAM_CLASS_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_EXAM_ITEM_NAME;
        /// <summary>
        /// Bound to currency_unit_name, which holds the fee followed by the currency name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_FEE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DOCTOR_ADVICE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DEPT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEVICE_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_REQ_PHYSICIAN;
        private System.Windows.Forms.DataGridViewTextBoxColumn REQ_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_ORDER_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_REGIST_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPriority;
        /// <summary>
        /// Bound to performed_by, hidden after each bind, and used as the key for the per-row
        /// rights check.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cellSerialNo;
        /// <summary>
        /// Bound to priority_code and read for the red color of urgent rows and the priority menu
        /// caption.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cellHide;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellCustom1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellCustom2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellcheckmsg;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellcheckTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn requestedProcedureID;
        private System.Windows.Forms.DataGridViewTextBoxColumn scheduledStationAETitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn scheduledProcedureStepLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn scheduledProtocolCodeMeaning;
        private System.Windows.Forms.DataGridViewTextBoxColumn requestedProcedureDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn scheduledProcedureStepDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn requestedProcedureCodeMeaning;
        private System.Windows.Forms.DataGridViewTextBoxColumn scheduledProcedureStepStartDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn scheduledProcedureStepStartTime;
        /// <summary>
        /// Chooses which field textBoxValue searches. It is a drop-down list, so only bound keys
        /// can be picked.
        /// </summary>
        private IXSANIX.Core.Controls.ComboBoxRegex cmbCondition;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBoxSex;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Receive;

        /// <summary>
        /// Creates and lays out every child control and wires its events. Layout is suspended
        /// during setup and resumed at the end, and resources.ApplyResources supplies localized
        /// sizes, positions and texts.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcSearchRegister));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.registerDialog = new RegisterDialog(true);
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblRegisterList = new System.Windows.Forms.Label();
            this.picButtonUpDown = new System.Windows.Forms.PictureBox();
            this.picRegisterList = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.ExamineButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ModifyButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.DeleteButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label_total = new System.Windows.Forms.Label();
            this.TurnPagePanel1 = new IXSANIX.Core.Controls.TurnPageControl();
            this.DataGridViewList = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.Col_APPOINT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EXAM_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_PATIENT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_SEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_AGE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_SOURCE_NAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellvisitId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellSickBed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellReqdeptName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_EXAM_CLASS_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_EXAM_ITEM_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_FEE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DOCTOR_ADVICE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DEPT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEVICE_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_REQ_PHYSICIAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REQ_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_ORDER_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_REGIST_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellSerialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellHide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellCustom1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellCustom2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellcheckmsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellcheckTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.requestedProcedureID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scheduledStationAETitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scheduledProcedureStepLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scheduledProtocolCodeMeaning = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.requestedProcedureDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scheduledProcedureStepDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.requestedProcedureCodeMeaning = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scheduledProcedureStepStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scheduledProcedureStepStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.pnlleft = new IXSANIX.Core.Controls.ENSpanel(this.components);
            this.panel30 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlFile = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.picFile = new System.Windows.Forms.PictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pictureBoxDept = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tvFile = new IXSANIX.Core.Controls.IXSANIXTreeView();
            this.treeviewExamClass = new IXSANIX.Core.Controls.IXSANIXCheckTreeView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBoxBase = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pictureBoxExamClass = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelBase = new System.Windows.Forms.Panel();
            this.textBoxValue = new IXSANIX.Core.Controls.TextBoxEx();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbCondition = new IXSANIX.Core.Controls.ComboBoxRegex();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.comboBoxSex = new IXSANIX.Core.Controls.ComboBoxRegex();
            this.dateSelectorRegist = new IXSANIX.Core.Controls.DateSelector();
            this.label6 = new System.Windows.Forms.Label();
            this.checkedListBoxDept_bg = new System.Windows.Forms.FlowLayoutPanel();
            this.checkedListBoxDept = new IXSANIX.Core.Controls.IXSANIXCheckListBox();
            this.pnllefttop = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSearch = new IXSANIX.Core.Controls.IXSANIXButton();
            this.picMove = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip_Right = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_BatchDiagnose = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Assign = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Compare = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsEmergency = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.trRefreshCallButton = new System.Windows.Forms.Timer(this.components);
            this.trRefreshCall = new System.Windows.Forms.Timer(this.components);
            this.ListRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.toolStripMenuItem_Receive = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picButtonUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRegisterList)).BeginInit();
            this.panel3.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewList)).BeginInit();
            this.panelLeft.SuspendLayout();
            this.pnlleft.SuspendLayout();
            this.panel30.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.pnlFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDept)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBase)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExamClass)).BeginInit();
            this.panelBase.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.checkedListBoxDept_bg.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMove)).BeginInit();
            this.contextMenuStrip_Right.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.registerDialog);
            this.splitContainer1.Panel1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.splitContainer1_Panel1_Scroll);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel6);
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // registerDialog
            // 
            resources.ApplyResources(this.registerDialog, "registerDialog");
            this.registerDialog.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.registerDialog.ExamID = "";
            this.registerDialog.ExamStatus = "";
            this.registerDialog.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.registerDialog.GetHeight = 347;
            this.registerDialog.MaximizeBox = false;
            this.registerDialog.MinimizeBox = false;
            this.registerDialog.Name = "registerDialog";
            this.registerDialog.ShowIcon = false;
            this.registerDialog.ShowInTaskbar = false;
            this.registerDialog.Tag = 0;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.panel3, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.DataGridViewList, 0, 2);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.lblRegisterList);
            this.panel2.Controls.Add(this.picButtonUpDown);
            this.panel2.Controls.Add(this.picRegisterList);
            this.panel2.Name = "panel2";
            this.panel2.Click += new System.EventHandler(this.panel2_Click);
            // 
            // lblRegisterList
            // 
            resources.ApplyResources(this.lblRegisterList, "lblRegisterList");
            this.lblRegisterList.BackColor = System.Drawing.Color.Transparent;
            this.lblRegisterList.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblRegisterList.Name = "lblRegisterList";
            // 
            // picButtonUpDown
            // 
            this.picButtonUpDown.BackColor = System.Drawing.Color.Transparent;
            this.picButtonUpDown.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.Up_registerList;
            resources.ApplyResources(this.picButtonUpDown, "picButtonUpDown");
            this.picButtonUpDown.Name = "picButtonUpDown";
            this.picButtonUpDown.TabStop = false;
            this.picButtonUpDown.Click += new System.EventHandler(this.buttonUpDown_Click);
            // 
            // picRegisterList
            // 
            this.picRegisterList.BackColor = System.Drawing.Color.Transparent;
            this.picRegisterList.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.split_registerList;
            resources.ApplyResources(this.picRegisterList, "picRegisterList");
            this.picRegisterList.Name = "picRegisterList";
            this.picRegisterList.TabStop = false;
            this.picRegisterList.Click += new System.EventHandler(this.picRegisterList_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.flowLayoutPanel1);
            this.panel3.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.ExamineButton);
            this.flowLayoutPanel1.Controls.Add(this.ModifyButton);
            this.flowLayoutPanel1.Controls.Add(this.DeleteButton);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // ExamineButton
            // 
            this.ExamineButton.AutoEllipsis = true;
            this.ExamineButton.BackgroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ExamineButton, "ExamineButton");
            this.ExamineButton.FocusImage = null;
            this.ExamineButton.ForegroundColor = System.Drawing.Color.Empty;
            this.ExamineButton.IsPaintImage = false;
            this.ExamineButton.Name = "ExamineButton";
            this.ExamineButton.NormalImage = null;
            this.ExamineButton.Click += new System.EventHandler(this.ExamineButton_Click);
            // 
            // ModifyButton
            // 
            resources.ApplyResources(this.ModifyButton, "ModifyButton");
            this.ModifyButton.AutoEllipsis = true;
            this.ModifyButton.BackgroundColor = System.Drawing.Color.Empty;
            this.ModifyButton.FocusImage = null;
            this.ModifyButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ModifyButton.ForegroundColor = System.Drawing.Color.Empty;
            this.ModifyButton.IsPaintImage = true;
            this.ModifyButton.Name = "ModifyButton";
            this.ModifyButton.NormalImage = null;
            this.ModifyButton.Click += new System.EventHandler(this.ModifyButton_Click);
            // 
            // DeleteButton
            // 
            this.DeleteButton.AutoEllipsis = true;
            this.DeleteButton.BackgroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.DeleteButton, "DeleteButton");
            this.DeleteButton.FocusImage = null;
            this.DeleteButton.ForegroundColor = System.Drawing.Color.Empty;
            this.DeleteButton.IsPaintImage = false;
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.NormalImage = null;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label_total, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.TurnPagePanel1, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label_total
            // 
            resources.ApplyResources(this.label_total, "label_total");
            this.label_total.Name = "label_total";
            // 
            // TurnPagePanel1
            // 
            resources.ApplyResources(this.TurnPagePanel1, "TurnPagePanel1");
            this.TurnPagePanel1.CurPageNumber = 1;
            this.TurnPagePanel1.DataRecords = 0;
            this.TurnPagePanel1.Name = "TurnPagePanel1";
            this.TurnPagePanel1.TotalPageNumber = 1;
            this.TurnPagePanel1.PageTurned += new System.EventHandler(this.TurnPagePanel1_PageTurned);
            // 
            // DataGridViewList
            // 
            this.DataGridViewList.AllowUserToAddRows = false;
            this.DataGridViewList.AllowUserToDeleteRows = false;
            this.DataGridViewList.AllowUserToOrderColumns = true;
            this.DataGridViewList.AllowUserToResizeRows = false;
            this.DataGridViewList.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.DataGridViewList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            resources.ApplyResources(this.DataGridViewList, "DataGridViewList");
            this.DataGridViewList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_APPOINT_ID,
            this.EXAM_IDColumn,
            this.PATIENT_IDColumn,
            this.Col_PATIENT_NAME,
            this.Col_SEX,
            this.Col_AGE,
            this.PATIENT_SOURCE_NAMEColumn,
            this.cellvisitId,
            this.cellSickBed,
            this.cellReqdeptName,
            this.Col_EXAM_CLASS_NAME,
            this.Col_EXAM_ITEM_NAME,
            this.Col_FEE,
            this.Col_DOCTOR_ADVICE,
            this.Col_DEPT_NAME,
            this.DEVICE_NAME,
            this.Col_REQ_PHYSICIAN,
            this.REQ_DATE_TIME,
            this.Col_ORDER_DATE_TIME,
            this.Col_REGIST_DATE_TIME,
            this.ColumnPriority,
            this.cellSerialNo,
            this.cellHide,
            this.cellCustom1,
            this.cellCustom2,
            this.cellcheckmsg,
            this.cellcheckTime,
            this.requestedProcedureID,
            this.scheduledStationAETitle,
            this.scheduledProcedureStepLocation,
            this.scheduledProtocolCodeMeaning,
            this.requestedProcedureDescription,
            this.scheduledProcedureStepDescription,
            this.requestedProcedureCodeMeaning,
            this.scheduledProcedureStepStartDate,
            this.scheduledProcedureStepStartTime});
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.FromArgb(38, 34, 97);
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewList.DefaultCellStyle = dataGridViewCellStyle24;
            this.DataGridViewList.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.DataGridViewList.IsShowCellmeasure = false;
            this.DataGridViewList.IsShowColumnDisableDoctor = false;
            this.DataGridViewList.IsShowColumnDisableTime = false;
            this.DataGridViewList.IsShowColumnHeader = true;
            this.DataGridViewList.IsShowColumnReason = false;
            this.DataGridViewList.IsShowConsultationStatus = false;
            this.DataGridViewList.IsShowSerialNo = false;
            this.DataGridViewList.Name = "DataGridViewList";
            this.DataGridViewList.ReadOnly = true;
            this.DataGridViewList.RowHeadersVisible = false;
            this.DataGridViewList.RowStatusPropertyName = null;
            this.DataGridViewList.RowTemplate.Height = 23;
            this.DataGridViewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridViewList.Settings = null;
            this.DataGridViewList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridViewList_CellDoubleClick);
            this.DataGridViewList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataGridViewList_ColumnHeaderMouseClick);
            this.DataGridViewList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridViewList_DataError);
            this.DataGridViewList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DataGridViewList_Scroll);
            this.DataGridViewList.SelectionChanged += new System.EventHandler(this.DataGridViewList_SelectionChanged);
            this.DataGridViewList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGridViewList_MouseDown);
            // 
            // Col_APPOINT_ID
            // 
            this.Col_APPOINT_ID.DataPropertyName = "APPOINT_ID";
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Col_APPOINT_ID.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Col_APPOINT_ID, "Col_APPOINT_ID");
            this.Col_APPOINT_ID.Name = "Col_APPOINT_ID";
            this.Col_APPOINT_ID.ReadOnly = true;
            // 
            // EXAM_IDColumn
            // 
            this.EXAM_IDColumn.DataPropertyName = "EXAM_ID";
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.EXAM_IDColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.EXAM_IDColumn, "EXAM_IDColumn");
            this.EXAM_IDColumn.Name = "EXAM_IDColumn";
            this.EXAM_IDColumn.ReadOnly = true;
            // 
            // PATIENT_IDColumn
            // 
            this.PATIENT_IDColumn.DataPropertyName = "PATIENT_ID";
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.PATIENT_IDColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.PATIENT_IDColumn, "PATIENT_IDColumn");
            this.PATIENT_IDColumn.Name = "PATIENT_IDColumn";
            this.PATIENT_IDColumn.ReadOnly = true;
            // 
            // Col_PATIENT_NAME
            // 
            this.Col_PATIENT_NAME.DataPropertyName = "PATIENT_NAME";
            dataGridViewCellStyle4.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Col_PATIENT_NAME.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.Col_PATIENT_NAME, "Col_PATIENT_NAME");
            this.Col_PATIENT_NAME.Name = "Col_PATIENT_NAME";
            this.Col_PATIENT_NAME.ReadOnly = true;
            // 
            // Col_SEX
            // 
            this.Col_SEX.DataPropertyName = "SEX";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_SEX.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.Col_SEX, "Col_SEX");
            this.Col_SEX.Name = "Col_SEX";
            this.Col_SEX.ReadOnly = true;
            // 
            // Col_AGE
            // 
            this.Col_AGE.DataPropertyName = "age_unit";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_AGE.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.Col_AGE, "Col_AGE");
            this.Col_AGE.Name = "Col_AGE";
            this.Col_AGE.ReadOnly = true;
            // 
            // PATIENT_SOURCE_NAMEColumn
            // 
            this.PATIENT_SOURCE_NAMEColumn.DataPropertyName = "PATIENT_SOURCE_NAME";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PATIENT_SOURCE_NAMEColumn.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.PATIENT_SOURCE_NAMEColumn, "PATIENT_SOURCE_NAMEColumn");
            this.PATIENT_SOURCE_NAMEColumn.Name = "PATIENT_SOURCE_NAMEColumn";
            this.PATIENT_SOURCE_NAMEColumn.ReadOnly = true;
            // 
            // cellvisitId
            // 
            this.cellvisitId.DataPropertyName = "VISIT_ID";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cellvisitId.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.cellvisitId, "cellvisitId");
            this.cellvisitId.Name = "cellvisitId";
            this.cellvisitId.ReadOnly = true;
            // 
            // cellSickBed
            // 
            this.cellSickBed.DataPropertyName = "SICKBED_NO";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cellSickBed.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.cellSickBed, "cellSickBed");
            this.cellSickBed.Name = "cellSickBed";
            this.cellSickBed.ReadOnly = true;
            // 
            // cellReqdeptName
            // 
            this.cellReqdeptName.DataPropertyName = "REQ_DEPT_NAME";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cellReqdeptName.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.cellReqdeptName, "cellReqdeptName");
            this.cellReqdeptName.Name = "cellReqdeptName";
            this.cellReqdeptName.ReadOnly = true;
            // 
            // Col_EXAM_CLASS_NAME
            // 
            this.Col_EXAM_CLASS_NAME.DataPropertyName = "EXAM_CLASS_NAME";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_EXAM_CLASS_NAME.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.Col_EXAM_CLASS_NAME, "Col_EXAM_CLASS_NAME");
            this.Col_EXAM_CLASS_NAME.Name = "Col_EXAM_CLASS_NAME";
            this.Col_EXAM_CLASS_NAME.ReadOnly = true;
            // 
            // Col_EXAM_ITEM_NAME
            // 
            this.Col_EXAM_ITEM_NAME.DataPropertyName = "EXAM_ITEM_NAME";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_EXAM_ITEM_NAME.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.Col_EXAM_ITEM_NAME, "Col_EXAM_ITEM_NAME");
            this.Col_EXAM_ITEM_NAME.Name = "Col_EXAM_ITEM_NAME";
            this.Col_EXAM_ITEM_NAME.ReadOnly = true;
            // 
            // Col_FEE
            // 
            this.Col_FEE.DataPropertyName = "currency_unit_name";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.Format = "N2";
            dataGridViewCellStyle13.NullValue = null;
            this.Col_FEE.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.Col_FEE, "Col_FEE");
            this.Col_FEE.Name = "Col_FEE";
            this.Col_FEE.ReadOnly = true;
            // 
            // Col_DOCTOR_ADVICE
            // 
            this.Col_DOCTOR_ADVICE.DataPropertyName = "DOCTOR_ADVICE";
            dataGridViewCellStyle14.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Col_DOCTOR_ADVICE.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.Col_DOCTOR_ADVICE, "Col_DOCTOR_ADVICE");
            this.Col_DOCTOR_ADVICE.Name = "Col_DOCTOR_ADVICE";
            this.Col_DOCTOR_ADVICE.ReadOnly = true;
            // 
            // Col_DEPT_NAME
            // 
            this.Col_DEPT_NAME.DataPropertyName = "DEPT_NAME";
            dataGridViewCellStyle15.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Col_DEPT_NAME.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.Col_DEPT_NAME, "Col_DEPT_NAME");
            this.Col_DEPT_NAME.Name = "Col_DEPT_NAME";
            this.Col_DEPT_NAME.ReadOnly = true;
            // 
            // DEVICE_NAME
            // 
            this.DEVICE_NAME.DataPropertyName = "DEVICE_NAME";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DEVICE_NAME.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(this.DEVICE_NAME, "DEVICE_NAME");
            this.DEVICE_NAME.Name = "DEVICE_NAME";
            this.DEVICE_NAME.ReadOnly = true;
            // 
            // Col_REQ_PHYSICIAN
            // 
            this.Col_REQ_PHYSICIAN.DataPropertyName = "REQ_PHYSICIAN";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Col_REQ_PHYSICIAN.DefaultCellStyle = dataGridViewCellStyle17;
            resources.ApplyResources(this.Col_REQ_PHYSICIAN, "Col_REQ_PHYSICIAN");
            this.Col_REQ_PHYSICIAN.Name = "Col_REQ_PHYSICIAN";
            this.Col_REQ_PHYSICIAN.ReadOnly = true;
            // 
            // REQ_DATE_TIME
            // 
            this.REQ_DATE_TIME.DataPropertyName = "REQ_DATE_TIME";
            dataGridViewCellStyle18.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.REQ_DATE_TIME.DefaultCellStyle = dataGridViewCellStyle18;
            resources.ApplyResources(this.REQ_DATE_TIME, "REQ_DATE_TIME");
            this.REQ_DATE_TIME.Name = "REQ_DATE_TIME";
            this.REQ_DATE_TIME.ReadOnly = true;
            // 
            // Col_ORDER_DATE_TIME
            // 
            this.Col_ORDER_DATE_TIME.DataPropertyName = "ORDER_DATE_TIME";
            dataGridViewCellStyle19.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Col_ORDER_DATE_TIME.DefaultCellStyle = dataGridViewCellStyle19;
            resources.ApplyResources(this.Col_ORDER_DATE_TIME, "Col_ORDER_DATE_TIME");
            this.Col_ORDER_DATE_TIME.Name = "Col_ORDER_DATE_TIME";
            this.Col_ORDER_DATE_TIME.ReadOnly = true;
            // 
            // Col_REGIST_DATE_TIME
            // 
            this.Col_REGIST_DATE_TIME.DataPropertyName = "REGIST_DATE_TIME";
            dataGridViewCellStyle20.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.Col_REGIST_DATE_TIME.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(this.Col_REGIST_DATE_TIME, "Col_REGIST_DATE_TIME");
            this.Col_REGIST_DATE_TIME.Name = "Col_REGIST_DATE_TIME";
            this.Col_REGIST_DATE_TIME.ReadOnly = true;
            // 
            // ColumnPriority
            // 
            this.ColumnPriority.DataPropertyName = "priority_name";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ColumnPriority.DefaultCellStyle = dataGridViewCellStyle21;
            resources.ApplyResources(this.ColumnPriority, "ColumnPriority");
            this.ColumnPriority.Name = "ColumnPriority";
            this.ColumnPriority.ReadOnly = true;
            // 
            // cellSerialNo
            // 
            this.cellSerialNo.DataPropertyName = "performed_by";
            resources.ApplyResources(this.cellSerialNo, "cellSerialNo");
            this.cellSerialNo.Name = "cellSerialNo";
            this.cellSerialNo.ReadOnly = true;
            // 
            // cellHide
            // 
            this.cellHide.DataPropertyName = "priority_code";
            resources.ApplyResources(this.cellHide, "cellHide");
            this.cellHide.Name = "cellHide";
            this.cellHide.ReadOnly = true;
            // 
            // cellCustom1
            // 
            this.cellCustom1.DataPropertyName = "custom_1";
            dataGridViewCellStyle22.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.cellCustom1.DefaultCellStyle = dataGridViewCellStyle22;
            resources.ApplyResources(this.cellCustom1, "cellCustom1");
            this.cellCustom1.Name = "cellCustom1";
            this.cellCustom1.ReadOnly = true;
            // 
            // cellCustom2
            // 
            this.cellCustom2.DataPropertyName = "custom_2";
            dataGridViewCellStyle23.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.cellCustom2.DefaultCellStyle = dataGridViewCellStyle23;
            resources.ApplyResources(this.cellCustom2, "cellCustom2");
            this.cellCustom2.Name = "cellCustom2";
            this.cellCustom2.ReadOnly = true;
            // 
            // cellcheckmsg
            // 
            this.cellcheckmsg.DataPropertyName = "CONSULTATION_PURPOSE";
            resources.ApplyResources(this.cellcheckmsg, "cellcheckmsg");
            this.cellcheckmsg.Name = "cellcheckmsg";
            this.cellcheckmsg.ReadOnly = true;
            // 
            // cellcheckTime
            // 
            this.cellcheckTime.DataPropertyName = "chk_date_time";
            resources.ApplyResources(this.cellcheckTime, "cellcheckTime");
            this.cellcheckTime.Name = "cellcheckTime";
            this.cellcheckTime.ReadOnly = true;
            // 
            // requestedProcedureID
            // 
            this.requestedProcedureID.DataPropertyName = "requested_procedure_id";
            dataGridViewCellStyle25.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.requestedProcedureID.DefaultCellStyle = dataGridViewCellStyle25;
            this.requestedProcedureID.Name = "requestedProcedureID";
            this.requestedProcedureID.ReadOnly = true;
            this.requestedProcedureID.HeaderText = "Requested Procedure ID";
            // 
            // scheduledStationAETitle
            // 
            this.scheduledStationAETitle.DataPropertyName = "scheduled_station_AETitle";
            dataGridViewCellStyle26.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.scheduledStationAETitle.DefaultCellStyle = dataGridViewCellStyle26;
            this.scheduledStationAETitle.Name = "scheduledStationAETitle";
            this.scheduledStationAETitle.ReadOnly = true;
            this.scheduledStationAETitle.HeaderText = "Scheduled Station AE Title";
            // 
            // scheduledProcedureStepLocation
            // 
            this.scheduledProcedureStepLocation.DataPropertyName = "scheduled_procedure_step_location";
            dataGridViewCellStyle27.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.scheduledProcedureStepLocation.DefaultCellStyle = dataGridViewCellStyle27;
            this.scheduledProcedureStepLocation.Name = "scheduledProcedureStepLocation";
            this.scheduledProcedureStepLocation.ReadOnly = true;
            this.scheduledProcedureStepLocation.HeaderText = "Scheduled Procedure Step Location";
            // 
            // scheduledProtocolCodeMeaning
            // 
            this.scheduledProtocolCodeMeaning.DataPropertyName = "scheduled_protocol_code_meaning";
            dataGridViewCellStyle28.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.scheduledProtocolCodeMeaning.DefaultCellStyle = dataGridViewCellStyle28;
            this.scheduledProtocolCodeMeaning.Name = "scheduledProtocolCodeMeaning";
            this.scheduledProtocolCodeMeaning.ReadOnly = true;
            this.scheduledProtocolCodeMeaning.HeaderText = "Scheduled Protocol Code Meaning";
            // 
            // requestedProcedureDescription
            // 
            this.requestedProcedureDescription.DataPropertyName = "requested_procedure_description";
            dataGridViewCellStyle29.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.requestedProcedureDescription.DefaultCellStyle = dataGridViewCellStyle29;
            this.requestedProcedureDescription.Name = "requestedProcedureDescription";
            this.requestedProcedureDescription.ReadOnly = true;
            this.requestedProcedureDescription.HeaderText = "Requested Procedure Description";
            // 
            // scheduledProcedureStepDescription
            // 
            this.scheduledProcedureStepDescription.DataPropertyName = "scheduled_procedure_step_description";
            dataGridViewCellStyle30.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.scheduledProcedureStepDescription.DefaultCellStyle = dataGridViewCellStyle30;
            this.scheduledProcedureStepDescription.Name = "scheduledProcedureStepDescription";
            this.scheduledProcedureStepDescription.ReadOnly = true;
            this.scheduledProcedureStepDescription.HeaderText = "Scheduled Procedure Step Description";
            // 
            // requestedProcedureCodeMeaning
            // 
            this.requestedProcedureCodeMeaning.DataPropertyName = "requested_procedure_code_meaning";
            dataGridViewCellStyle31.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.requestedProcedureCodeMeaning.DefaultCellStyle = dataGridViewCellStyle31;
            this.requestedProcedureCodeMeaning.Name = "requestedProcedureCodeMeaning";
            this.requestedProcedureCodeMeaning.ReadOnly = true;
            this.requestedProcedureCodeMeaning.HeaderText = "Requested Procedure Code Meaning";
            // 
            // scheduledProcedureStepStartDate
            // 
            this.scheduledProcedureStepStartDate.DataPropertyName = "sps_start_time";
            dataGridViewCellStyle32.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.scheduledProcedureStepStartDate.DefaultCellStyle = dataGridViewCellStyle32;
            this.scheduledProcedureStepStartDate.Name = "scheduledProcedureStepStartDate";
            this.scheduledProcedureStepStartDate.ReadOnly = true;
            this.scheduledProcedureStepStartDate.HeaderText = "Scheduled Procedure Step Start Time";
            // 
            // scheduledProcedureStepStartTime
            // 
            this.scheduledProcedureStepStartTime.DataPropertyName = "scheduled_procedure_step_start_time";
            dataGridViewCellStyle33.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.scheduledProcedureStepStartTime.DefaultCellStyle = dataGridViewCellStyle33;
            this.scheduledProcedureStepStartTime.Name = "scheduledProcedureStepStartTime";
            this.scheduledProcedureStepStartTime.ReadOnly = true;
            this.scheduledProcedureStepStartTime.HeaderText = "Scheduled Procedure Step Start Time";
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.pnlleft);
            this.panelLeft.Controls.Add(this.panel1);
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Name = "panelLeft";
            // 
            // pnlleft
            // 
            this.pnlleft.Back = System.Drawing.Color.FromArgb(185, 185, 185);
            this.pnlleft.Controls.Add(this.panel30);
            this.pnlleft.Controls.Add(this.pnllefttop);
            resources.ApplyResources(this.pnlleft, "pnlleft");
            this.pnlleft.MatrixRound = 18;
            this.pnlleft.Name = "pnlleft";
            // 
            // panel30
            // 
            resources.ApplyResources(this.panel30, "panel30");
            this.panel30.BackColor = System.Drawing.Color.Transparent;
            this.panel30.Controls.Add(this.tableLayoutPanel4);
            this.panel30.Name = "panel30";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.pnlFile, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel7, 0, 9);
            this.tableLayoutPanel4.Controls.Add(this.tvFile, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.treeviewExamClass, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.panel4, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.panel5, 0, 6);
            this.tableLayoutPanel4.Controls.Add(this.panelBase, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.checkedListBoxDept_bg, 0, 10);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // pnlFile
            // 
            this.pnlFile.BackColor = System.Drawing.Color.Transparent;
            this.pnlFile.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.pnlFile, "pnlFile");
            this.pnlFile.Controls.Add(this.label4);
            this.pnlFile.Controls.Add(this.picFile);
            this.pnlFile.Name = "pnlFile";
            this.pnlFile.Click += new System.EventHandler(this.pnlFile_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // picFile
            // 
            this.picFile.BackColor = System.Drawing.Color.Transparent;
            this.picFile.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.up;
            resources.ApplyResources(this.picFile, "picFile");
            this.picFile.Name = "picFile";
            this.picFile.TabStop = false;
            this.picFile.Click += new System.EventHandler(this.picFile_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Controls.Add(this.pictureBoxDept);
            this.panel7.Controls.Add(this.label5);
            this.panel7.Name = "panel7";
            this.panel7.Click += new System.EventHandler(this.panel7_Click);
            // 
            // pictureBoxDept
            // 
            this.pictureBoxDept.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxDept.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.up;
            resources.ApplyResources(this.pictureBoxDept, "pictureBoxDept");
            this.pictureBoxDept.Name = "pictureBoxDept";
            this.pictureBoxDept.TabStop = false;
            this.pictureBoxDept.Click += new System.EventHandler(this.pictureBoxDept_Click);
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tvFile
            // 
            this.tvFile.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.tvFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.tvFile, "tvFile");
            this.tvFile.Name = "tvFile";
            this.tvFile.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvFile_AfterSelect);
            this.tvFile.Click += new System.EventHandler(this.tvFile_Click);
            this.tvFile.Leave += new System.EventHandler(this.tvFile_Leave);
            // 
            // treeviewExamClass
            // 
            this.treeviewExamClass.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeviewExamClass.CheckBoxes = true;
            this.treeviewExamClass.CheckItemIndex = ((System.Collections.ArrayList)(resources.GetObject("treeviewExamClass.CheckItemIndex")));
            resources.ApplyResources(this.treeviewExamClass, "treeviewExamClass");
            this.treeviewExamClass.Name = "treeviewExamClass";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.pictureBoxBase);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Name = "panel4";
            this.panel4.Click += new System.EventHandler(this.panel4_Click);
            // 
            // pictureBoxBase
            // 
            this.pictureBoxBase.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBase.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.up;
            resources.ApplyResources(this.pictureBoxBase, "pictureBoxBase");
            this.pictureBoxBase.Name = "pictureBoxBase";
            this.pictureBoxBase.TabStop = false;
            this.pictureBoxBase.Click += new System.EventHandler(this.pictureBoxBase_Click);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.pictureBoxExamClass);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Name = "panel5";
            this.panel5.Click += new System.EventHandler(this.panel5_Click);
            // 
            // pictureBoxExamClass
            // 
            this.pictureBoxExamClass.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxExamClass.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.up;
            resources.ApplyResources(this.pictureBoxExamClass, "pictureBoxExamClass");
            this.pictureBoxExamClass.Name = "pictureBoxExamClass";
            this.pictureBoxExamClass.TabStop = false;
            this.pictureBoxExamClass.Click += new System.EventHandler(this.pictureBoxExamClass_Click);
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panelBase
            // 
            this.panelBase.Controls.Add(this.textBoxValue);
            this.panelBase.Controls.Add(this.flowLayoutPanel3);
            this.panelBase.Controls.Add(this.flowLayoutPanel4);
            this.panelBase.Controls.Add(this.dateSelectorRegist);
            this.panelBase.Controls.Add(this.label6);
            resources.ApplyResources(this.panelBase, "panelBase");
            this.panelBase.Name = "panelBase";
            // 
            // textBoxValue
            // 
            this.textBoxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxValue, "textBoxValue");
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.MouseEnter += new System.EventHandler(this.textBoxValue_MouseEnter);
            this.textBoxValue.MouseLeave += new System.EventHandler(this.textBoxValue_MouseLeave);
            this.textBoxValue.TextChanged += new System.EventHandler(this.textBoxValue_TextChanged);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.BackColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel3.Controls.Add(this.cmbCondition);
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // cmbCondition
            // 
            this.cmbCondition.AdjustListWidth = true;
            this.cmbCondition.AllowEmpty = true;
            this.cmbCondition.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCondition.DropDownWidth = 200;
            resources.ApplyResources(this.cmbCondition, "cmbCondition");
            this.cmbCondition.FormattingEnabled = true;
            this.cmbCondition.InputLength = 0;
            this.cmbCondition.InvalidTextBackColor = System.Drawing.Color.Empty;
            this.cmbCondition.Name = "cmbCondition";
            this.cmbCondition.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.None;
            this.cmbCondition.PatternString = "";
            this.cmbCondition.UseColors = false;
            this.cmbCondition.UseInvalidTextException = false;
            this.cmbCondition.UseTooltip = false;
            this.cmbCondition.ValidTextBackColor = System.Drawing.Color.LightGreen;
            this.cmbCondition.SelectedIndexChanged += new System.EventHandler(this.cmbCondition_SelectedIndexChanged);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.BackColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel4.Controls.Add(this.comboBoxSex);
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // comboBoxSex
            // 
            this.comboBoxSex.AdjustListWidth = true;
            this.comboBoxSex.AllowEmpty = true;
            this.comboBoxSex.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxSex, "comboBoxSex");
            this.comboBoxSex.FormattingEnabled = true;
            this.comboBoxSex.InputLength = 0;
            this.comboBoxSex.InvalidTextBackColor = System.Drawing.Color.Empty;
            this.comboBoxSex.Name = "comboBoxSex";
            this.comboBoxSex.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.None;
            this.comboBoxSex.PatternString = "";
            this.comboBoxSex.UseColors = false;
            this.comboBoxSex.UseInvalidTextException = false;
            this.comboBoxSex.UseTooltip = false;
            this.comboBoxSex.ValidTextBackColor = System.Drawing.Color.LightGreen;
            // 
            // dateSelectorRegist
            // 
            this.dateSelectorRegist.CurrentItem = "指定";
            this.dateSelectorRegist.CustomFormate = null;
            this.dateSelectorRegist.DefaultButtonTitle = "指定";
            resources.ApplyResources(this.dateSelectorRegist, "dateSelectorRegist");
            this.dateSelectorRegist.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dateSelectorRegist.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateSelectorRegist.Name = "dateSelectorRegist";
            this.dateSelectorRegist.Title = "预约时间";
            this.dateSelectorRegist.ToolTipMessage = "指定";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // checkedListBoxDept_bg
            // 
            this.checkedListBoxDept_bg.Controls.Add(this.checkedListBoxDept);
            resources.ApplyResources(this.checkedListBoxDept_bg, "checkedListBoxDept_bg");
            this.checkedListBoxDept_bg.Name = "checkedListBoxDept_bg";
            // 
            // checkedListBoxDept
            // 
            this.checkedListBoxDept.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.checkedListBoxDept.CheckItemsIndex = ((System.Collections.ArrayList)(resources.GetObject("checkedListBoxDept.CheckItemsIndex")));
            this.checkedListBoxDept.CheckOnClick = true;
            this.checkedListBoxDept.FormattingEnabled = true;
            resources.ApplyResources(this.checkedListBoxDept, "checkedListBoxDept");
            this.checkedListBoxDept.Name = "checkedListBoxDept";
            // 
            // pnllefttop
            // 
            this.pnllefttop.BackColor = System.Drawing.Color.FromArgb(185, 185, 185);
            resources.ApplyResources(this.pnllefttop, "pnllefttop");
            this.pnllefttop.Name = "pnllefttop";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.flowLayoutPanel2, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.btnSearch);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.AutoEllipsis = true;
            this.btnSearch.BackgroundColor = System.Drawing.Color.Empty;
            this.btnSearch.FocusImage = null;
            this.btnSearch.ForegroundColor = System.Drawing.Color.Empty;
            this.btnSearch.IsPaintImage = false;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormalImage = null;
            this.btnSearch.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // picMove
            // 
            resources.ApplyResources(this.picMove, "picMove");
            this.picMove.BackColor = System.Drawing.Color.Transparent;
            this.picMove.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.select;
            this.picMove.Name = "picMove";
            this.picMove.TabStop = false;
            this.picMove.Click += new System.EventHandler(this.picMove_Click);
            // 
            // contextMenuStrip_Right
            // 
            this.contextMenuStrip_Right.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_BatchDiagnose,
            this.ToolStripMenuItem_Assign,
            this.ToolStripMenuItem_Compare,
            this.tmsEmergency,
            this.toolStripMenuItem_Receive});
            this.contextMenuStrip_Right.Name = "contextMenuStrip_BatchDiagnose";
            resources.ApplyResources(this.contextMenuStrip_Right, "contextMenuStrip_Right");
            // 
            // ToolStripMenuItem_BatchDiagnose
            // 
            this.ToolStripMenuItem_BatchDiagnose.Name = "ToolStripMenuItem_BatchDiagnose";
            resources.ApplyResources(this.ToolStripMenuItem_BatchDiagnose, "ToolStripMenuItem_BatchDiagnose");
            // 
            // ToolStripMenuItem_Assign
            // 
            this.ToolStripMenuItem_Assign.Name = "ToolStripMenuItem_Assign";
            resources.ApplyResources(this.ToolStripMenuItem_Assign, "ToolStripMenuItem_Assign");
            // 
            // ToolStripMenuItem_Compare
            // 
            this.ToolStripMenuItem_Compare.Name = "ToolStripMenuItem_Compare";
            resources.ApplyResources(this.ToolStripMenuItem_Compare, "ToolStripMenuItem_Compare");
            // 
            // tmsEmergency
            // 
            this.tmsEmergency.Name = "tmsEmergency";
            resources.ApplyResources(this.tmsEmergency, "tmsEmergency");
            this.tmsEmergency.Click += new System.EventHandler(this.tmsEmergency_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.splitContainer1, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.panelLeft, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.picMove, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ListRefreshTimer
            // 
            this.ListRefreshTimer.Interval = 1000;
            this.ListRefreshTimer.Tick += new System.EventHandler(this.ListRefreshTimer_Tick);
            // 
            // toolStripMenuItem_Receive
            // 
            this.toolStripMenuItem_Receive.Name = "toolStripMenuItem_Receive";
            resources.ApplyResources(this.toolStripMenuItem_Receive, "toolStripMenuItem_Receive");
            this.toolStripMenuItem_Receive.Click += new System.EventHandler(this.toolStripMenuItem_Receive_Click);
            // 
            // UcSearchRegister
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "UcSearchRegister";
            this.Load += new System.EventHandler(this.UcSearchRegister_Load);
            this.Leave += new System.EventHandler(this.UcSearchRegister_Leave);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picButtonUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRegisterList)).EndInit();
            this.panel3.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewList)).EndInit();
            this.panelLeft.ResumeLayout(false);
            this.pnlleft.ResumeLayout(false);
            this.panel30.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.pnlFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFile)).EndInit();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDept)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBase)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExamClass)).EndInit();
            this.panelBase.ResumeLayout(false);
            this.panelBase.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.checkedListBoxDept_bg.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMove)).EndInit();
            this.contextMenuStrip_Right.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
