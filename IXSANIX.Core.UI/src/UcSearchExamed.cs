/*
 * Drives the search list of examined records: a left panel of filters, a paged grid of results, a
 * button bar and a right-click menu. A search starts on the UI thread, which sets flags and starts
 * RefreshCurrentList on a thread-pool delegate. That method reads the filters back on the UI
 * thread into a UnitedSearchCondition, fetches a record count and hands it to SearchData, which
 * sets up paging. Page rows are fetched by SearchDataByCondiction and bound through
 * BindDataSource, which restores the remembered selection, scroll position and row colours. The
 * fields condition, DataTableExam, IsCancelData and the paging flags are shared across these
 * steps. A one-second timer repeats the search on a configurable countdown, and the filter choices
 * are saved on Dispose and restored at load.
 */
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;

using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Skin;
using IXSANIX.Core.UI.Properties;
using IXSANIX.Core.UI.Resources;
using IXSANIX.Core.UI.Setting;
using IXSANIX.Core.Scan;
using IXSANIX.Core.AccessFile;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    public partial class UcSearchExamed : IXSANIXControl
    {
        /// <summary>
        /// Holder for a few text values of the last quick search. GetSearchCondition writes status
        /// and free-text values into it while it builds the real condition.
        /// </summary>
        private SearchCondition sCondition = new SearchCondition();
        /// <summary>
        /// Exam IDs of the rows selected before a rebind. SelectPatientCurrentRecord fills it and
        /// SelectCheckRecordRows reselects the matching rows after new data is bound.
        /// </summary>
        private ArrayList checkRecordCurrentSelect = new ArrayList();
        /// <summary>
        /// Seconds left before the timer triggers an automatic refresh. It starts at 60 and is
        /// reloaded from the refresh setting by ResetRefreshTime after each refresh.
        /// </summary>
        int refreshTime = 60;
        private Setting.UcSearchExamed ucSearchExamedSetting = Setting.UcSearchExamed.Default;
        AcUcSearch acUcSearch = AcUcSearch.GetacUcSearchInstance();
        /// <summary>
        /// Saved filter choices for this control, loaded by refresh() and written back by
        /// SaveSearchInfo. It stays null until refresh has run.
        /// </summary>
        private Setting.UcSearchList customSetting;
        /// <summary>
        /// Handle of the page fetch started by TurnPagePanel1_PageTurned. A new fetch starts only
        /// once this one reports IsCompleted.
        /// </summary>
        private IAsyncResult TrunPagePanelIar = null;
        /// <summary>
        /// Handle of the count query started by SearchDataByClick. It keeps a second search from
        /// starting while this one is still running.
        /// </summary>
        private IAsyncResult btnSearchIar = null;
        /// <summary>
        /// True after a search from the advanced dialog. RefreshCurrentList then keeps the dialog's
        /// condition instead of rebuilding it from the left panel.
        /// </summary>
        private bool IsAdvanced = false;
        /// <summary>
        /// Table of the current page as last fetched by SearchDataByCondiction. BindDataSource
        /// binds it to the grid.
        /// </summary>
        private DataTable DataTableExam;
        /// <summary>
        /// The table that was last bound. SearchDataByCondiction compares the new fetch with it and
        /// skips a rebind when Common.CompareDataTable reports them equal.
        /// </summary>
        private DataTable DataTableExam_old;
        /// <summary>
        /// When true, SearchData keeps the page number saved in CurrentPageIndex instead of going
        /// back to page 1. RefreshData sets it, and a new search clears it.
        /// </summary>
        private bool RefreshCurrentPageData = false;
        /// <summary>
        /// Static, so it is shared by every instance of the control. RefreshCurrentList queries
        /// only while it is true and clears it on every pass.
        /// </summary>
        private static bool isSearchDataByClick = false;
        /// <summary>
        /// Set by ChangeSkin when a skin is loaded. picMove_Click then takes its arrow images from
        /// the skin instead of the built-in resources.
        /// </summary>
        private bool IsChangeSkin = false;
        /// <summary>
        /// Priority code of the row that was right-clicked, set in DataGridViewList_MouseDown.
        /// tmsPriority_Click flips it between "R" and "E".
        /// </summary>
        String StatusCode = "";
        /// <summary>
        /// Text the user entered in the void dialog, received through DeleteReason. It is written
        /// into each voided exam's operation record.
        /// </summary>
        String Reason = "";
        List<string> CurrentExamIds = new List<string>();
        /// <summary>
        /// True while BindDataSource swaps the data source. This stops SelectionChanged from
        /// overwriting the remembered selection with the transient selection made during binding.
        /// </summary>
        private bool IsRefreshData = false;
        /// <summary>
        /// Maps a sex flag to its display name. It is built once from DataDictionary.SexDict, and
        /// UnExamButton_Click uses it in reverse to turn a grid name back into a flag.
        /// </summary>
        private Hashtable hsSex = new Hashtable();
        /// <summary>
        /// Set when a column header is clicked. SelectionChanged then stops refreshing
        /// checkRecordCurrentSelect.
        /// </summary>
        private bool IsClickHeader = false;

        /// <summary>
        /// Import window, reused until it is disposed so only one is open at a time.
        /// </summary>
        FormExamImport examImportForm;

        public delegate void DgInitTreeData();
        /// <summary>
        /// Static event raised by InvokingEvent so other code can ask every subscriber to rebuild
        /// its tree data.
        /// </summary>
        public static event DgInitTreeData EventInitData;
        /// <summary>
        /// Text of the inbox tree node last selected. InitTreeViewData uses it to reselect that
        /// node after the tree is rebuilt.
        /// </summary>
        string SelectNode = "";
        /// <summary>
        /// Display name of the result status with code '3', taken from GetExamResultCode.
        /// ChangeRowFont gives rows that carry this name a special colour. An empty value turns
        /// that rule off.
        /// </summary>
        private string SearchIsDiagnose = "";
        /// <summary>
        /// Display text for printed records, from Common.GetPrintStatus. ChangeRowFont colours rows
        /// whose print column equals it blue, and an empty value turns that rule off.
        /// </summary>
        private string SearchIsPrinted = "";

        FormUnitedSearch formUnitedSearch;

        /// <summary>
        /// Vertical scroll position from the last grid scroll, restored as
        /// FirstDisplayedScrollingRowIndex after a rebind.
        /// </summary>
        private int RememberScroll = 0;

        /// <summary>
        /// 是否检查某些病例数据已经被下载
        /// </summary>
        public bool downloadData = false;

        /// <summary>
        /// GetSearchCondition fills it from the selected inbox node, and it goes with each
        /// GetExamedTable call as the doctor filter.
        /// </summary>
        string SearchUserId = "";  // 初始化的时候记录树的节点ID值



        /// <summary>
        /// 当前数据第几页（页码）
        /// </summary>
        int CurrentPageIndex = 1;

        /// <summary>
        /// 是否为刷新数据
        /// </summary>
        private bool IsAutoFreshData = true;
        /// <summary>
        /// Counts failures in GetSearchCondition. The first two show a dialog, and later ones are
        /// only logged, so a repeating timer failure does not keep raising dialogs. Only this code
        /// increments it.
        /// </summary>
        private int iExceptionCount = 0;
        /// <summary>
        /// 检索条件
        /// </summary>
        UnitedSearchCondition condition;
        /// <summary>
        /// 是否作废数据
        /// </summary>
        private bool IsDeleteData = false;
        /// <summary>
        /// Read from SystemSetting.IsExecuteHolter at load. When true, BindDataSource marks rows
        /// that have local holter files.
        /// </summary>
        bool IsHolter = false;
        /// <summary>
        /// True when the current condition asks for status "4". ControlSetForCancelData sets it,
        /// and it disables editing buttons, the context menu and double-click.
        /// </summary>
        private bool IsCancelData = false;

        /// <summary>
        /// Backing fields for the IsExamDeptVisible and IsReqDeptVisible properties, whose setters
        /// also update the panel layout.
        /// </summary>
        bool isExamDeptVisible = false;
        bool isReqDeptVisible = false;

        /// <summary>
        /// The skin is applied right after the designer controls exist and before Load, so
        /// InitControl and the visibility setters measure the skinned sizes. The holter column and
        /// its menu item start hidden.
        /// </summary>
        public UcSearchExamed()
        {
            InitializeComponent();
            ChangeSkin();
            // The Tag value "false" is presumably read by the grid's column-settings logic. This
            // line only stores it.
            this.DataGridViewList.Columns["cellholter"].Visible = false;
            this.DataGridViewList.Columns["cellholter"].Tag = "false";
            tmsholter.Visible = false;
        }

        /// <summary>
        /// 加载用户控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSearchExam_Load(object sender, EventArgs e)
        {
            // Load order matters. The language strings are applied first, then rights (which hide
            // buttons), then InitControl binds the lists and restores the saved filters, and the
            // layout is recalculated last.
            ReloadControlStringForLanguage();
            IsCancelData = false;
            // In Network database mode the grid also shows the measurement column.
            if (IXSANIX.Core.Data.DbType.GetDbType() == "Network")
            {
                DataGridViewList.IsShowCellmeasure = true;
            }
            // 初始化用户权限
            if (RightManage.ConsultationList == (int)RightState.NotChecked)
                RightManage.ConsultationList = IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, IXSANIXDataCenter.RightDetail.ConsultationList) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;


            // Resets the grid text colour so the per-row colours from ChangeRowFont start from a
            // known base.
            DataGridViewList.ForeColor = System.Drawing.SystemColors.ControlText;
            DataGridViewList.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            // Rights must be resolved before InitControl so that hidden buttons stay hidden when
            // the saved settings are applied.
            InitWithUserRight();
            InitControl();

            if (RightManage.JuniorDiagnose == (int)RightState.Avaliable || RightManage.SeniorDiagnose == (int)RightState.Avaliable || RightManage.MidDiagnose == (int)RightState.Avaliable) // 有诊断权限
                ToolStripMenuItemConsultation.Visible = true;
            else
                ToolStripMenuItemConsultation.Visible = false;

            // 应用到收藏
            if (RightManage.SearchCollectionData == (int)RightState.Avaliable)
            {
                tmsCollection.Visible = true;
            }
            else
            {
                tmsCollection.Visible = false;
            }
            // The collection menu is hidden in Local work mode even when the user has the right.
            IXSANIX.Core.Data.DbType dbtype = new IXSANIX.Core.Data.DbType();
            if (dbtype.WorkMode == "Local")
            {
                tmsCollection.Visible = false;
            }

            // Header widths and heights are computed after InitControl, because that is where the
            // column settings and the visible panels are restored.
            DataGridViewList.AutoHeaderWidth();
            dateSelectorExam.ChangePosition();
            CalculateHeight();
            // IsHolter and the two colour keys are set last in Load. Any binding done inside
            // InitControl runs before they exist.
            SystemSetting systemsetting = new SystemSetting();
            if (systemsetting.IsExecuteHolter == "1")
            {
                IsHolter = true;
            }
            else
            {
                IsHolter = false;
            }
            // These strings are compared by ChangeRowFont on each bind. Both come from the
            // database once per load.
            SearchIsDiagnose = GetExamResultCode();
            Common comm = new Common();
            SearchIsPrinted = comm.GetPrintStatus();
        }

        /// <summary>
        /// Raises EventInitData if anything has subscribed. Because the event is static, this
        /// reaches all instances.
        /// </summary>
        public static void InvokingEvent()
        {
            if (EventInitData != null)
                EventInitData();
        }
        /// <summary>
        /// Rebuilds the inbox tree from reporter data, then reselects the node whose text was saved
        /// in SelectNode and gives it the white selected text.
        /// </summary>
        public void InitTreeViewData()
        {
            Common.InitTreeView(tvFile, "reporter", "diagnoseDoctor");

            Common.SelectTreeNode(tvFile, SelectNode);
            if (tvFile.SelectedNode != null)
                tvFile.SelectedNode.ForeColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Rebuilds the inbox tree for the given departments. On a failure the tree can be left
        /// partly built, and the error goes through ErrorProcessing.
        /// </summary>
        private void InitTreeView(string[] dept)
        {
            try
            {
                tvFile.Nodes.Clear();
                DataTable dtExam = AcUcSearch.GetacUcSearchInstance().AllPatient(dept);
                TreeNode currentPatientNode;
                // The "current patient" root node is added only in Network mode. The "all
                // patients" root is always added.
                if (IXSANIX.Core.Data.DbType.GetDbType() == "Network")
                {
                    currentPatientNode = new TreeNode();
                    currentPatientNode.Name = "currentTechnician";
                    currentPatientNode.Text = UcSearchRetrieveRes.CurrentPatient;
                    tvFile.Nodes.Add(currentPatientNode);
                }

                TreeNode allPatientNode = new TreeNode();
                allPatientNode.Name = "allPatientTechnician";
                allPatientNode.Text = UcSearchRetrieveRes.AllPatient;
                tvFile.Nodes.Add(allPatientNode);
                if (dtExam != null)
                {
                    // arl holds the reporter IDs already added, so a doctor who appears on several
                    // exam rows gets only one child node. Rows with a blank ID or a blank display
                    // name are skipped.
                    ArrayList arl = new ArrayList();
                    for (int i = 0; i < dtExam.Rows.Count; i++)
                    {
                        if (dtExam.Rows[i]["reporter"] != null && dtExam.Rows[i]["reporter"].ToString() != "")
                        {
                            TreeNode tn = new TreeNode();
                            tn.Name = dtExam.Rows[i]["reporter"].ToString();
                            tn.Text = dtExam.Rows[i]["diagnoseDoctor"].ToString();
                            if (!arl.Contains(tn.Name) && tn.Name.Trim() != "" && tn.Text.Trim() != "")
                            {
                                arl.Add(tn.Name);
                                allPatientNode.Nodes.Add(tn);
                            }
                        }
                    }
                }

                // The "other" node is appended last under "all patients", after every reporter
                // node.
                TreeNode otherTn = new TreeNode();
                otherTn.Name = "otherDoctor";
                otherTn.Text = UcSearchRetrieveRes.OtherPatient;
                allPatientNode.Nodes.Add(otherTn);
            }
            catch (Exception Earge)
            {
                // 记录错误日志
                ErrorProcessing.ProcessError(UcSearchRetrieveRes.InitTreeViewFail, Earge.ToString());
            }

        }




        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            SystemSetting systemSetting = new SystemSetting();

            // The sex table is cached in DataDictionary and shared. The extra row (-1,
            // "unlimited", "N") is added only when the table is first loaded, so it is never added
            // twice.
            if (DataDictionary.SexDict == null)
            {
                DataDictionary.SexDict = AcUcSearch.GetacUcSearchInstance().GetSexTable();
                DataDictionary.SexDict.Rows.Add(new object[] { -1, UcSearchRetrieveRes.Infinit, "N" });
            }

            // Only the first name seen for each flag is kept. hsSex is filled once per control.
            if (hsSex.Count == 0)
            {
                for (int i = 0; i < DataDictionary.SexDict.Rows.Count; i++)
                {

                    if (!hsSex.ContainsKey(DataDictionary.SexDict.Rows[i]["SEX_FLAG"].ToString()))
                    {
                        hsSex.Add(DataDictionary.SexDict.Rows[i]["SEX_FLAG"].ToString(), DataDictionary.SexDict.Rows[i]["SEX_NAME"].ToString());
                    }
                }
            }
            DataView dvSex = DataDictionary.SexDict.DefaultView;
            // The filtered view is copied with ToTable, so the combo gets its own table and the
            // filter does not affect other users of SexDict.
            dvSex.RowFilter = "sex_flag<>'O'";
            comboBoxSex.DataSource = dvSex.ToTable();
            comboBoxSex.DisplayMember = "SEX_NAME";
            comboBoxSex.ValueMember = "SEX_FLAG";

            Setting.UcSearchRetrieve customRetrieveSetting = Setting.UcSearchRetrieve.Default;
            DataTable dt = Common.GetKeyData();
            DataView defaultView1 = dt.DefaultView;
            // Requesting department is left out of the free-text field list, because it is
            // filtered through its own checked list.
            defaultView1.RowFilter = "key<>'req_dept_name'";

            cmbCondition.DataSource = defaultView1;
            cmbCondition.DisplayMember = "value";
            cmbCondition.ValueMember = "key";

            // Both department lists are loaded once for the current user and then reused from
            // DataDictionary.
            if (DataDictionary.deptCode.Count == 0)
            {
                DataDictionary.deptCode = AcCommon.GetDeptCodeList(IXSANIXDataCenter.Default.User);
            }
            if (DataDictionary.deptName.Count == 0)
            {
                DataDictionary.deptName = AcCommon.GetDeptNameList(DataDictionary.deptCode);
            }
            // Each exam department is checked by default. CheckItemsIndex gets every index 0..n-1,
            // for example [0,1,2] for three departments. refresh() may replace it with the saved
            // set.
            ArrayList alExamDept = new ArrayList();
            int countExamDept = 0;
            foreach (string s in DataDictionary.deptName)
            {

                this.checkedListBoxExamDept.Items.Add(s);
                alExamDept.Add(countExamDept);
                countExamDept++;
            }
            this.checkedListBoxExamDept.CheckItemsIndex = alExamDept;

            // Reloads the requesting-department list from the cached ReqDeptData.
            RefreshReqDept();

            DataView dv = Common.GetStatusData().DefaultView;
            // Status codes 2, 3, 6 and 7 are left out of the status filter on this screen.
            dv.RowFilter = "Code<>'2' and Code<>'6' and Code<>'7' and Code<>'3'";
            cmbStatus.DataSource = dv;
            cmbStatus.DisplayMember = "Name";
            cmbStatus.ValueMember = "Code";
            cmbStatus.Text = UcSearchRetrieveRes.Infinit;

            // The "N" row gives the doctor combo an "unlimited" choice. GetSearchCondition treats
            // that text as "no doctor filter".
            DataTable dtExamDoctor = AcDiagnosing.GetAcDiagnosing().GetAllUsers();
            dtExamDoctor.Rows.Add(new object[] { "N", UcSearchRetrieveRes.Infinit });
            cboExamDoctor.DataSource = dtExamDoctor;
            cboExamDoctor.DisplayMember = "user_name";
            cboExamDoctor.ValueMember = "user_id";
            cboExamDoctor.Text = UcSearchRetrieveRes.Infinit;

            // Every exam class and item starts checked. refresh() can then narrow this to the
            // saved set.
            BindExamClass();

            treeviewExamClass.CheckAll();

            Common.InitDateTimePickerSelectItems(dateSelectorExam);

            dateSelectorExam.CustomFormate = systemSetting.DateFormat;
            dateSelectorExam.Title = UcSearchRetrieveRes.ExamTime;
            dateSelectorExam.CurrentItem = UcSearchListRes.DateTimeToday;

            // Restores the grid columns and the open or closed state of each filter section. Each
            // section setter recalculates the left panel height.
            UcSearchListExamined systemConfig = UcSearchListExamined.Default;
            this.DataGridViewList.Settings = systemConfig;
            this.DataGridViewList.LoadColumnsSettings();
            IsBaseVisible = systemConfig.basicVisible;
            IsExamClassVisible = systemConfig.ExamClassVisible;
            IsExamDeptVisible = systemConfig.examDeptVisible;
            IsReqDeptVisible = systemConfig.ReqDeptVisible;
            this.tvFile.Visible = systemConfig.fileVisible;

            panelLeft.Visible = systemConfig.leftToRight;

            //根据屏幕分辨率调整控件位置
            int maxWidth = Screen.PrimaryScreen.WorkingArea.Width - 230;
            string columnName = "";
            int curWidth = Common.CalculateWidth(DataGridViewList, out columnName);
            // If the grid is narrower than the screen work area minus 230 pixels, the column named
            // by CalculateWidth absorbs the difference. For example, 1920−230=1690 against a
            // current width of 1500 widens that column by 190.
            if (maxWidth > curWidth)
            {
                DataGridViewList.Columns[columnName].Width = DataGridViewList.Columns[columnName].Width + (maxWidth - curWidth);
            }
            Common.InitTreeView(tvFile, "reporter", "diagnoseDoctor");
            // refresh() runs after every combo and list is bound, because it restores choices by
            // index and by text, which needs the items to be present.
            refresh();

            // Both date columns use the system's date and time formats joined by a space.
            DataGridViewList.Columns["REPORT_DATE_TIMEColumn"].DefaultCellStyle.Format = systemSetting.DateFormat + " " + systemSetting.TimeFormat;
            DataGridViewList.Columns["EXAM_DATE_TIME"].DefaultCellStyle.Format = systemSetting.DateFormat + " " + systemSetting.TimeFormat;
        }

        /// <summary>
        /// 加载申请科室列表
        /// </summary>
        public void RefreshReqDept()
        {
            // Clears the list first so a second call does not duplicate the department names.
            checkedListBoxReqDept.Items.Clear();
            // The department table is fetched once and cached in DataDictionary.ReqDeptData.
            if (DataDictionary.ReqDeptData == null)
            {
                AcUcStatistic uctic = AcUcStatistic.GetAcUcStatisticInstance();
                DataDictionary.ReqDeptData = uctic.GetReqDeptList();
            }
            foreach (DataRow dr in DataDictionary.ReqDeptData.Rows)
            {
                this.checkedListBoxReqDept.Items.Add(dr["DEPT_NAME"]);
            }
        }

        /// <summary>
        /// 刷新设置
        /// </summary>
        private void refresh()
        {
            try
            {
                // The settings are keyed by the control's Name, so each named instance keeps its
                // own saved filters.
                customSetting = Setting.UcSearchList.CustomSetting(this.Name);
                // "-1" is what SaveSearchInfo stores when nothing is selected. It is shown as the
                // "unlimited" text. Any other value is treated as a list index.
                if (customSetting.MySearchSex == "-1")
                {
                    comboBoxSex.Text = UcSearchRetrieveRes.Infinit;
                }
                else
                {
                    comboBoxSex.SelectedIndex = Convert.ToInt32(customSetting.MySearchSex);
                }

                // An empty saved status leaves the default "unlimited" set by InitControl. A value
                // that is not a number clears the selection.
                if (customSetting.MySearchStatus == "-1")
                {
                    cmbStatus.Text = UcSearchRetrieveRes.Infinit;
                }
                else
                {
                    if (customSetting.MySearchStatus != "")
                    {
                        int num = -1;
                        if (int.TryParse(customSetting.MySearchStatus, out num))
                        {
                            cmbStatus.SelectedIndex = num;
                        }
                        else
                        {
                            cmbStatus.SelectedIndex = -1;
                        }
                    }
                }

                // Saved check sets replace the check-all defaults only when they hold at least one
                // index, so an empty saved list keeps everything checked.
                if (customSetting.ExamClassItemsChecked != null && customSetting.ExamClassItemsChecked.Count > 0)
                {
                    this.treeviewExamClass.CheckItemIndex = customSetting.ExamClassItemsChecked;
                }
                if (customSetting.DeptItemsChecked != null && customSetting.DeptItemsChecked.Count > 0)
                {
                    this.checkedListBoxExamDept.CheckItemsIndex = customSetting.DeptItemsChecked;
                }
                // A saved field index is reselected. "-1" falls back to the first field when the
                // list has any.
                if (customSetting.MySearchSelNameAndMore != "-1")
                {
                    int num = -1;
                    if (int.TryParse(customSetting.MySearchSelNameAndMore, out num))
                    {
                        cmbCondition.SelectedIndex = num;
                    }
                    else
                    {
                        cmbCondition.SelectedIndex = -1;
                    }
                }
                else
                {
                    if (this.cmbCondition.Items.Count > 0)
                    {
                        cmbCondition.SelectedIndex = 0;
                    }
                }

                if (!String.IsNullOrEmpty(customSetting.SelectDateRang))
                {
                    dateSelectorExam.CurrentItem = customSetting.SelectDateRang;
                }

                // Unlike the other lists, the requesting-department set is applied whenever it is
                // not null, even when it is empty.
                if (customSetting.ReqDeptItemsChecked != null)
                {
                    checkedListBoxReqDept.CheckItemsIndex = customSetting.ReqDeptItemsChecked;
                }

                // The inbox node is matched by its saved display text and highlighted in white.
                if (customSetting.SearchTvFile != "")
                {
                    string selnode = customSetting.SearchTvFile;
                    Common.SelectTreeNode(tvFile, selnode);
                    if (tvFile.SelectedNode != null)
                        tvFile.SelectedNode.ForeColor = System.Drawing.Color.White;
                }

                // The doctor is restored by name only if the list holds that name. Otherwise the
                // combo shows "unlimited".
                if (customSetting.Diagnose != "")
                {
                    if (cboExamDoctor.Items.Contains(customSetting.Diagnose))
                    {
                        this.cboExamDoctor.Text = customSetting.Diagnose;
                    }
                    else
                    {
                        this.cboExamDoctor.Text = UcSearchRetrieveRes.Infinit;
                    }
                }


            }
            catch (Exception exce)
            {
                // 添加错误日志
                ErrorProcessing.WriteErrorLog(exce.ToString());
            }
        }

        /// <summary>
        /// The filter choices are saved before the components are disposed, while the controls can
        /// still be read.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // If refresh() never ran, customSetting is null. The save then throws inside
            // SaveSearchInfo, which only logs the error.
            SaveSearchInfo();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// 保存检索条件记忆
        /// </summary>
        private void SaveSearchInfo()
        {
            try
            {
                // Stores both the names and the indexes of the checked items. refresh() restores
                // from the indexes.
                customSetting.DeptItemsCheckedName = checkedListBoxExamDept.GetSelectedItmesArr();
                customSetting.ExamClassItemsCheckedName = treeviewExamClass.GetSelectedItmesArr();
                customSetting.DeptItemsChecked = checkedListBoxExamDept.CheckItemsIndex;
                customSetting.ExamClassItemsChecked = treeviewExamClass.CheckItemIndex;
                customSetting.ReqDeptItemsChecked = checkedListBoxReqDept.CheckItemsIndex;

                customSetting.SelectDateRang = dateSelectorExam.CurrentItem;
                customSetting.DateSelectorStart = dateSelectorExam.StartDateTime;
                customSetting.DateSelectorEnd = dateSelectorExam.EndDateTime;
                // The combo values are saved as SelectedIndex strings, so -1 (nothing selected)
                // comes back as "-1" and refresh() reads that as "unlimited".
                customSetting.MySearchSex = comboBoxSex.SelectedIndex.ToString();
                customSetting.MySearchStatus = cmbStatus.SelectedIndex.ToString();
                customSetting.MySearchSelNameAndMore = cmbCondition.SelectedIndex.ToString();
                customSetting.Diagnose = cboExamDoctor.Text;

                // The inbox node is saved by its text, which SelectTreeNode later matches.
                if (tvFile.SelectedNode != null) customSetting.SearchTvFile = tvFile.SelectedNode.Text;

                customSetting.Save();
            }
            catch (Exception ex)
            {
                // 添加错误日志
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// 点击检索 检索结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            // A button search reads the left panel again (IsAdvanced false), starts at page 1
            // (RefreshCurrentPageData false), and asks before loading more than one page
            // (IsAutoFreshData false).
            this.IsAdvanced = false;
            RefreshCurrentPageData = false;
            IsAutoFreshData = false;
            SearchDataByClick();
        }

        /// <summary>
        /// 加载当前数据列表
        /// </summary>
        public void LoadCurrentList()
        {
            // Public entry point that forces a query and runs it on the caller's thread.
            // RefreshCurrentList uses Invoke for its UI work, so a call from another thread also
            // works.
            isSearchDataByClick = true;
            RefreshCurrentList();
        }




        /// <summary>
        /// 刷新当前数据列表
        /// </summary>
        public void RefreshCurrentList()
        {
            try
            {
                // The condition is rebuilt from the controls on the UI thread via Invoke, which
                // blocks until it is done. An advanced search keeps the condition from the dialog.
                if (!IsAdvanced)
                {
                    this.Invoke(new DelegateSearchData(GetSearchCondition));
                }
                // Only a pass started by SearchDataByClick or LoadCurrentList goes on to query.
                // Any other call just clears the flag.
                if (!isSearchDataByClick)
                {
                    isSearchDataByClick = false;
                    return;
                }
                isSearchDataByClick = false;
                int count;

                // GetExamedTable returns the total record count through count. This method passes
                // on only that count, and the page rows come later from SearchDataByCondiction.
                DataTable dt = acUcSearch.GetExamedTable(condition, SearchUserId, out count);
                if (dt != null)
                {
                    // These four columns are dropped when present, which matches the trimming done
                    // in SearchDataByCondiction.
                    if (dt.Columns.Contains("age1")) dt.Columns.Remove("age1");
                    if (dt.Columns.Contains("age_unit_name")) dt.Columns.Remove("age_unit_name");
                    if (dt.Columns.Contains("fee1")) dt.Columns.Remove("fee1");
                    if (dt.Columns.Contains("currency_unit_name")) dt.Columns.Remove("currency_unit_name");
                }

                // SearchData changes the pager and labels, so it is marshalled to the UI thread
                // with the count.
                this.Invoke(new DelegateSearchDataCount(SearchData), count);
            }
            catch (Exception err)
            {
                //检查是否正工作在远程访问模式，并且网络中断
                Type exceptionType = err.GetType();
                // The exception type is compared by full name. Only a WebException with
                // ConnectFailure stops the refresh timer, so a remote link that is down does not
                // keep retrying each countdown.
                if (exceptionType.FullName == typeof(System.Net.WebException).FullName)
                {
                    System.Net.WebException webException = (System.Net.WebException)err;
                    //远程连接异常
                    if (webException.Status == System.Net.WebExceptionStatus.ConnectFailure)
                    {
                        //停止计时器
                        ListRefreshTimer.Stop();
                    }
                }
                //显示错误信息
                ErrorProcessing.ProcessError(err.Message, err.ToString());
            }
        }


        /// <summary>
        /// Carries the record count from the background query to SearchData on the UI thread.
        /// </summary>
        private delegate void DelegateSearchDataCount(int count);

        /// <summary>
        /// 检索数据 并且显示对应的结果数量
        /// </summary>
        /// <param name="count"></param>
        private void SearchData(int count)
        {
            // Turns the record count into pager state, or clears the grid when there is nothing to
            // show or the user declines the multi-page prompt.
            int totalPageNumber = 1;
            // -1 is treated as "no answer". Nothing is changed, not even the cancel-data button
            // state.
            if (count == -1) return;
            // ContinueDownload computes totalPageNumber and may ask the user. downloadData keeps
            // the outcome where other code can read it.
            if (ContinueDownload(count, ref totalPageNumber)) downloadData = true;
            else downloadData = false;

            if (downloadData)
            {

                this.TurnPagePanel1.TotalPageNumber = totalPageNumber;

                // A refresh keeps the current page unless everything now fits on one page. For
                // example, with 50 per page a count of 40 goes back to page 1, while 120 stays on
                // the saved page.
                if (RefreshCurrentPageData)
                {
                    if (count <= Settings.Default.RecordPerPage)
                        this.TurnPagePanel1.CurPageNumber = 1;
                    else
                        this.TurnPagePanel1.CurPageNumber = CurrentPageIndex;
                }
                else
                {
                    this.TurnPagePanel1.CurPageNumber = 1;
                }

                // The pager is shown only for more than one page. A single page shows the total
                // label instead.
                if (totalPageNumber > 1)
                {
                    this.TurnPagePanel1.DataRecords = count;
                    this.TurnPagePanel1.Visible = true;
                    this.label_total.Visible = false;
                }
                else
                {
                    this.label_total.Visible = true;
                    this.TurnPagePanel1.Visible = false;
                }
                this.label_total.Text = string.Format(UcSearchListRes.TextRecordCount, count);
            }
            else
            {
                // Zero records, or a declined prompt, empties the bound table but leaves the grid
                // bound.
                this.label_total.Text = string.Format(UcSearchListRes.TextRecordCount, count);
                this.label_total.Visible = true;
                this.TurnPagePanel1.Visible = false;
                ClearData();
            }
            // Runs after every count, so the button states follow the status in the condition just
            // used.
            ControlSetForCancelData();
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        private void ClearData()
        {
            // Removes the rows from the bound table instead of unbinding it. The columns and the
            // binding stay in place for the next fetch.
            DataTable dt = DataGridViewList.DataSource as DataTable;
            if (dt != null)
            {
                dt.Rows.Clear();
            }
        }




        /// <summary>
        /// 根据状态检索数据
        /// </summary>
        private void SearchDataByClick()
        {
            // Setting the static flag first lets the background RefreshCurrentList continue past
            // its gate.
            isSearchDataByClick = true;
            try
            {
                // Status "4" shows the void doctor, time and reason columns. Any other status
                // hides them.
                if (cmbStatus.SelectedValue != null && cmbStatus.SelectedValue.ToString() == Convert.ToString("4"))
                {
                    DataGridViewList.IsShowColumnDisableDoctor = true;
                    DataGridViewList.IsShowColumnDisableTime = true;
                    DataGridViewList.IsShowColumnReason = true;
                }
                else
                {
                    DataGridViewList.IsShowColumnDisableDoctor = false;
                    DataGridViewList.IsShowColumnDisableTime = false;
                    DataGridViewList.IsShowColumnReason = false;
                }
                // 如果列表内数据没有加载完成， 点击检索按钮 需要重新检索
                if (TurnPagePanel1.InvokeRequired)
                {
                    TurnPagePanel1.Invoke(new SetTunPageEnable(SetTurnPageEnabled), new object[] { true });
                }
                else
                {
                    SetTurnPageEnabled(true);
                }
                // A new count query starts only when the previous one has finished and any page
                // fetch has also finished (or never started). Otherwise this click is dropped.
                if (btnSearchIar != null)
                {
                    if (btnSearchIar.IsCompleted && TrunPagePanelIar == null)
                    {
                        DelegateSearchData searcher = new DelegateSearchData(RefreshCurrentList);
                        AsyncCallback cb = new AsyncCallback(CallBackData);
                        btnSearchIar = searcher.BeginInvoke(cb, searcher);
                    }
                    else if (btnSearchIar.IsCompleted && TrunPagePanelIar != null && TrunPagePanelIar.IsCompleted)
                    {
                        DelegateSearchData searcher = new DelegateSearchData(RefreshCurrentList);
                        AsyncCallback cb = new AsyncCallback(CallBackData);
                        btnSearchIar = searcher.BeginInvoke(cb, searcher);
                    }
                }
                else
                {
                    // First search for this control, so there is no earlier handle to wait for.
                    DelegateSearchData searcher = new DelegateSearchData(RefreshCurrentList);
                    AsyncCallback cb = new AsyncCallback(CallBackData);
                    btnSearchIar = searcher.BeginInvoke(cb, searcher);
                }
            }
            catch (Exception er)
            {
                // On a failure the pager is enabled again so it is not left locked.
                if (this.TurnPagePanel1.InvokeRequired)
                {
                    this.TurnPagePanel1.Invoke(new SetTunPageEnable(SetTurnPageEnabled), new object[] { true });
                }
                else
                {
                    this.SetTurnPageEnabled(true);
                }
                ErrorProcessing.WriteErrorLog(er.ToString());
            }
        }

        private delegate void SetTunPageEnable(bool f);
        /// <summary>
        /// 设置翻页控件是否可用
        /// </summary>
        /// <param name="f"></param>
        private void SetTurnPageEnabled(bool f)
        {
            // Changes the pager's Enabled state. The callers marshal to it through
            // SetTunPageEnable when they are off the UI thread.
            this.TurnPagePanel1.Enabled = f;
        }

        private void CallBackData(IAsyncResult ar)
        {
            // EndInvoke completes the asynchronous delegate call that BeginInvoke started. The
            // delegate comes back through AsyncState.
            DelegateSearchData myDelegateSearch = (DelegateSearchData)ar.AsyncState;
            myDelegateSearch.EndInvoke(ar);
        }



        /// <summary>
        /// 获取检查数据的检索条件
        /// </summary>
        /// <returns></returns>
        private void GetSearchCondition()
        {
            try
            {
                // Builds a new condition on every call. IsSearchData false marks it as a count
                // query, and SearchDataByCondiction sets it true for page fetches.
                condition = new UnitedSearchCondition();
                condition.IsSearchData = false;
                Common common = new Common();
                // The selected inbox node decides which reporter the query is limited to.
                SearchUserId = common.GetSelectDoctor(tvFile, "reporter");
                if (TurnPagePanel1.CurPageNumber > 1)   //判断是否下一页
                {
                    condition.CurPageNumber = TurnPagePanel1.CurPageNumber;
                }
                else
                {
                    condition.CurPageNumber = 1;
                }
                // The date range comes from the selector's current item, for example "today" or a
                // custom range.
                condition.ExamStartDateTime = dateSelectorExam.StartDateTime;
                condition.ExamEndDateTime = dateSelectorExam.EndDateTime;
                // The "unlimited" text means no filter, which is sent as an empty string.
                if (comboBoxSex.Text != UcSearchRetrieveRes.Infinit)
                {
                    condition.Sex = comboBoxSex.Text;
                }
                else
                {
                    condition.Sex = "";
                }

                // First pass over the status choice. It fills the print, upload and export filters
                // from the selected value.
                if (cmbStatus.Text != UcSearchRetrieveRes.Infinit)
                {
                    if (cmbStatus.SelectedValue != null)
                    {
                        if (cmbStatus.SelectedValue.ToString() == "UNPRINTED")
                        {
                            condition.PrintStatus = cmbStatus.Text;
                        }
                        else
                        {
                            condition.PrintStatus = "";
                        }
                        if (cmbStatus.SelectedValue.ToString() == "UNUPLOADED")
                        {
                            condition.UploadStatus = cmbStatus.Text;
                        }
                        else
                        {
                            condition.UploadStatus = "";
                        }
                        if (cmbStatus.SelectedValue.ToString() == "UNEXPORTED")
                        {
                            condition.ExportStatus = cmbStatus.Text;
                        }
                        else
                        {
                            condition.ExportStatus = "";
                        }
                        if (cmbStatus.SelectedValue.ToString() == "UNDELIVERIED")
                        {
                            condition.ExportStatus = cmbStatus.Text;
                        }
                        else
                        {
                            condition.ExportStatus = "";
                        }
                        // Status "4" is sent as an exam status array. ControlSetForCancelData
                        // reads its first element afterwards.
                        if (cmbStatus.SelectedValue.ToString() == "4")
                        {
                            condition.ExamStatus = new string[] { "4" };
                        }
                    }
                    else
                    {
                        condition.ExportStatus = "";
                        condition.UploadStatus = "";
                        condition.PrintStatus = "";
                    }
                }
                else
                {
                    condition.PrintStatus = "";
                    condition.UploadStatus = "";
                    condition.ExportStatus = "";
                }
                // Second pass: exactly one of the four status filters takes the combo's text and
                // the other three are cleared. For example, "UNUPLOADED" sets UploadStatus and
                // blanks the print, export and delivery filters.
                if (cmbStatus.Text != UcSearchRetrieveRes.Infinit)
                {
                    if (cmbStatus.SelectedValue != null)
                    {
                        if (cmbStatus.SelectedValue.ToString() == "UNPRINTED")
                        {
                            condition.PrintStatus = cmbStatus.Text;
                            condition.UploadStatus = "";
                            condition.ExportStatus = "";
                            condition.FileDeliveryStatus = "";
                        }
                        else if (cmbStatus.SelectedValue.ToString() == "UNUPLOADED")
                        {
                            condition.UploadStatus = cmbStatus.Text;
                            condition.PrintStatus = "";
                            condition.ExportStatus = "";
                            condition.FileDeliveryStatus = "";
                        }
                        else if (cmbStatus.SelectedValue.ToString() == "UNEXPORTED")
                        {
                            condition.ExportStatus = cmbStatus.Text;
                            condition.UploadStatus = "";
                            condition.PrintStatus = "";
                            condition.FileDeliveryStatus = "";
                        }
                        else if (cmbStatus.SelectedValue.ToString() == "UNDELIVERIED")
                        {
                            condition.FileDeliveryStatus = cmbStatus.Text;
                            condition.ExportStatus = "";
                            condition.UploadStatus = "";
                            condition.PrintStatus = "";
                        }
                        else
                        {
                            sCondition.SearchStatus = "";
                        }
                    }
                    else
                    {
                        sCondition.SearchStatus = "";
                    }
                }
                else
                {
                    sCondition.SearchStatus = "";
                }

                // The doctor filter uses the displayed user name, not the user ID.
                if (cboExamDoctor.Text != UcSearchRetrieveRes.Infinit)
                {
                    condition.DiagPhysician = cboExamDoctor.Text;
                }
                else
                {
                    condition.DiagPhysician = "";
                }

                if (textBoxValue.Text.Trim() != string.Empty)
                {
                    var value = textBoxValue.Text.Trim();
                    // Single quotes are stripped from the value, so "O'Neil" is searched as
                    // "ONeil".
                    value = value.Replace("'", "");
                    if (cmbCondition.SelectedValue != null)
                    {
                        switch (cmbCondition.SelectedValue.ToString())
                        {
                            case "patient_name":
                                condition.PatientName = value;
                                break;
                            case "patient_id":
                                condition.PatientID = value;
                                break;
                            case "req_dept_name":
                                condition.ReqDept = value;
                                break;
                            case "visit_id":
                                condition.VisitID = value;
                                break;
                            case "diag_result":
                                condition.DiagResult = value;
                                break;
                            case "exam_id":
                                condition.ExamId = value;
                                break;
                            case "appoint_id":
                                condition.AppointID = value;
                                break;
                            case "sickbed_no":
                                condition.SickBedNo = value;
                                break;
                        }
                    }

                    // The stripped value is also kept in sCondition.
                    sCondition.SearchNameAndMore = value;

                }
                else
                {
                    sCondition.SearchNameAndMore = "";
                }
                // Patient name, patient ID and visit ID are reset on every build. Only the field
                // chosen in cmbCondition keeps the typed text, so a value typed under one field
                // never carries over to another.
                if (cmbCondition.SelectedValue != null)
                {
                    if (cmbCondition.SelectedValue.ToString() == "patient_name")
                    {
                        condition.PatientName = textBoxValue.Text.Trim().Replace("'", "");
                    }
                    else
                    {
                        condition.PatientName = "";
                    }
                    if (cmbCondition.SelectedValue.ToString() == "patient_id")
                    {
                        condition.PatientID = textBoxValue.Text.Trim().Replace("'", "");
                    }
                    else
                    {
                        condition.PatientID = "";
                    }
                    if (cmbCondition.SelectedValue.ToString() == "visit_id")
                    {
                        condition.VisitID = textBoxValue.Text.Trim().Replace("'", "");
                    }
                    else
                    {
                        condition.VisitID = "";
                    }
                }
                // The name of the chosen field, as displayed, is kept in sCondition.
                if (!string.IsNullOrEmpty(cmbCondition.Text.Trim()))
                {
                    sCondition.SearchSelNameAndMore = cmbCondition.Text.Trim();
                }
                else
                {
                    sCondition.SearchSelNameAndMore = "";
                }
                // Checked exam classes and items from the tree become the class filter.
                condition.ExamClass = treeviewExamClass.GetSelectedItmes();

                // With no department checked, an empty array is sent instead of null.
                if (checkedListBoxExamDept.GetSelectedItmes().Length > 0)
                {
                    condition.ExamDepts = checkedListBoxExamDept.GetSelectedItmes();
                }
                else
                {
                    condition.ExamDepts = new string[0];
                }
                // When nothing is checked, ReqDepts is left as the new condition created it.
                if (checkedListBoxReqDept.GetSelectedItmes().Length > 0)
                {
                    condition.ReqDepts = checkedListBoxReqDept.GetSelectedItmes();
                }

                // The page size comes from the UcSearchList settings.
                condition.RecordPerPage = Setting.UcSearchList.Default.RecordPerPage;

                // 根据优先级排序
                condition.SortOrder = " priority_code asc ,exam_date_time desc";
                Setting.UcSearchExamed c = Setting.UcSearchExamed.Default;
                if (c.CellSort != "")
                {
                    //由于要首先按优先级排序故需要加入  priority_code asc
                    condition.SortOrder = "  priority_code asc ," + c.CellSort;
                }
            }
            catch (Exception ex)
            {
                // Failures are counted across calls. The first two show an error dialog, and later
                // ones are only written to the log.
                iExceptionCount++;
                if (iExceptionCount > 2)
                {
                    ErrorProcessing.WriteErrorLog(ex.Message + Environment.NewLine + ex.StackTrace);
                }
                else
                {
                    ErrorProcessing.ProcessError(Properties.Resource.ErrUnknow, ex);
                }
            }
        }

        /// <summary>
        /// 撤销以检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UnExamButton_Click(object sender, EventArgs e)
        {
            // Works on exactly one selected row. After a Yes, the record is set back to
            // registered, its item data is deleted, consultation is reset and the record is
            // requeued.
            if (DataGridViewList.SelectedRows.Count == 1)
            {
                if (MessageBox.Show(UcSearchListRes.IsCancelExamined, UcSearchListRes.TilteInfo, MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    string strExamClassCode = "";
                    string strSEX = "";
                    string ClinicID = "";
                    string queueExamId = "";
                    // The exam ID, exam item code and sex name are read from the grid before
                    // anything is changed.
                    string examid = DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString().Trim();
                    strExamClassCode = DataGridViewList.SelectedRows[0].Cells["cellexamclasscode1"].Value.ToString();
                    strSEX = DataGridViewList.SelectedRows[0].Cells["Col_SEX"].Value.ToString();

                    // The status is set back to registered, and the exam's item data is deleted
                    // before any requeueing.
                    acUcSearch.UpdateResultStatusToRegister(examid);
                    acUcSearch.DeleteItemDataByExamID(examid);

                    string exceptionMsg = "";
                    // Both consultation codes are looked up. An empty result is logged unless the
                    // message is "1".
                    string result = acUcSearch.GetConsultation("CONSULTED", ref exceptionMsg);
                    if (result == "" && exceptionMsg != "1")
                    {
                        ErrorProcessing.WriteErrorLog((exceptionMsg));
                    }
                    result = acUcSearch.GetConsultation("NONCONSULT", ref exceptionMsg);
                    if (result == "" && exceptionMsg != "1")
                    {
                        ErrorProcessing.WriteErrorLog((exceptionMsg));
                    }
                    // The record's consultation status is set to NONCONSULT. A "1" reply shows the
                    // dialog without details, and any other text is shown and logged.
                    exceptionMsg = acUcSearch.UpdateConsultation("NONCONSULT", examid);
                    if (exceptionMsg != "")
                    {
                        if (exceptionMsg == "1")
                        {
                            ErrorProcessing.ShowErrorDialog(UcSearchListRes.ConsultationStatus, "");
                        }
                        else
                        {
                            ErrorProcessing.ShowErrorDialog(UcSearchListRes.ConsultationStatus, exceptionMsg);
                            ErrorProcessing.WriteErrorLog((exceptionMsg));
                        }
                    }
                    // Any sex name found in the dictionary is replaced with its flag before the
                    // queue is renumbered.
                    if (hsSex.ContainsValue(strSEX))
                    {
                        foreach (string flag in hsSex.Keys)
                        {
                            if (hsSex[flag].ToString() == strSEX)
                            {
                                strSEX = flag;
                                break;
                            }
                        }
                    }
                    // ResetOrder returns a new queue number and fills ClinicID and queueExamId by
                    // reference. Those values are needed if the queue update fails.
                    string queueNo = Common.ResetOrder(strExamClassCode, strSEX, ref ClinicID, ref queueExamId);

                    // If the queue row cannot be updated, RegainNumber is given the clinic and
                    // exam IDs from ResetOrder.
                    if (!acUcSearch.UpdateQueue(queueNo, System.DateTime.Now, examid))
                    {
                        Common.RegainNumber(ClinicID, queueExamId, strExamClassCode, strSEX);
                    }

                    // Moves the selection to the last row before the list is refreshed.
                    DataGridViewList.SelectLastRow();
                }
                // This refresh is outside the confirmation check, so the list is refreshed even
                // when the user answers No.
                RefreshData();
            }
        }

        /// <summary>
        /// 点击更多弹出的弹出框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SerchMoreButton_Click(object sender, EventArgs e)
        {
            // A new dialog is created whenever the stored one is not open modally. The dialog's
            // result is read from Common.Condition after it closes.
            if (formUnitedSearch == null || formUnitedSearch.Modal == false)
            {
                formUnitedSearch = new FormUnitedSearch();

                if (formUnitedSearch.ShowDialog() == DialogResult.Yes)
                {
                    formUnitedSearch.Dispose();
                    // The dialog is disposed and a collection forced before the search. The
                    // condition is used only when the dialog closed with Yes.
                    GC.Collect();
                    if (Common.Condition != null)
                    {
                        formUnitedSearch_QueryEvent(Common.Condition);
                    }
                }
            }
        }

        /// <summary>
        /// 点击左下角高级检索弹出的页面查询后的响应
        /// </summary>
        /// <param name="searchCondition"></param>
        void formUnitedSearch_QueryEvent(UnitedSearchCondition searchCondition)
        {
            // The dialog's condition object is used directly. The page size and sort set below
            // change that same object.
            condition = searchCondition;

            // When the dialog filled only the single department, it is wrapped into the array the
            // query reads.
            if (searchCondition.ExamDepts == null && !string.IsNullOrEmpty(searchCondition.ExamDept))
            {
                condition.ExamDepts = new string[] { searchCondition.ExamDept };
            }
            // Marking the search as advanced keeps RefreshCurrentList from replacing this
            // condition with the left-panel filters until a normal search clears the flag.
            this.IsAdvanced = true;
            RefreshCurrentPageData = false;
            IsAutoFreshData = false;

            // The page size and sort order are set the same way GetSearchCondition sets them, with
            // priority_code always first.
            condition.RecordPerPage = Setting.UcSearchList.Default.RecordPerPage;

            condition.SortOrder = " priority_code asc ,exam_date_time desc";
            Setting.UcSearchExamed c = Setting.UcSearchExamed.Default;
            if (c.CellSort != "")
            {
                //由于要首先按优先级排序故需要加入  priority_code asc
                condition.SortOrder = "  priority_code asc ," + c.CellSort;
            }
            SearchDataByClick();
        }

        /// <summary>
        /// 数据导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImportButton_Click(object sender, EventArgs e)
        {
            // The import window is reused while it is open and recreated after it has been closed
            // and disposed.
            if (examImportForm == null || examImportForm.IsDisposed)
            {
                examImportForm = new FormExamImport();
            }
            // The handler is attached on every click. When the window is reused, each attached
            // handler refreshes the list once when the import completes.
            examImportForm.CompletedEvent += new CompletedEventHandler(examImportForm_CompletedEvent);
            examImportForm.Show();
            examImportForm.Activate();
        }

        void examImportForm_CompletedEvent()
        {
            // The import completes on its own thread, so the refresh is sent back to the UI
            // thread.
            this.Invoke(new CompletedEventHandler(DownloadFileCompleted));
        }

        private void DownloadFileCompleted()
        {
            RefreshData();
        }

        /// <summary>
        /// 选中的数据发生了变化（单击） （双击）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridViewList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With no selection, every row action is disabled. With a selection, the actions
                // follow IsCancelData, so voided-record results stay read-only.
                if (DataGridViewList.SelectedRows.Count == 0)
                {
                    ImportButton.Enabled = Exportbutton.Enabled = ClearButton.Enabled = ModifyButton.Enabled = PrintButton.Enabled = UnExamButton.Enabled = DeleteButton.Enabled = tmsOperator.Enabled = false;//将作废按钮变灰色否则会出现异常

                }
                else if (DataGridViewList.SelectedRows.Count > 0)
                {
                    ClearButton.Enabled = true;
                    this.ToolStripMenuItemConsultation.Enabled = DeleteButton.Enabled = ImportButton.Enabled = ModifyButton.Enabled = UnExamButton.Enabled = DeleteButton.Enabled = PrintButton.Enabled = Exportbutton.Enabled = tmsOperator.Enabled = !IsCancelData;
                }

                // Consultation works on one record, so a multi-row selection disables it.
                if (DataGridViewList.SelectedRows.Count > 1) this.ToolStripMenuItemConsultation.Enabled = false;
                int row;
                // The remembered selection is updated only by user selection. Changes during
                // BindDataSource (IsRefreshData) and after a header click are ignored.
                if (DataGridViewList.Rows.Count > 0 && !IsRefreshData)
                {
                    if (!IsClickHeader)
                    {
                        //记忆选择行用于处理页面在后台自动刷新后再选择原来记忆行
                        SelectPatientCurrentRecord();
                    }
                    for (row = 0; row < DataGridViewList.SelectedRows.Count; row++)
                    {
                        // Selected rows whose priority code is "E" keep red text while selected,
                        // matching the colour ChangeRowFont gives them when not selected.
                        if (DataGridViewList.Rows[row].Cells["cellHide"].Value != null)
                        {
                            string colHide = DataGridViewList.SelectedRows[row].Cells["cellHide"].Value.ToString();
                            if (colHide.ToString() == "E" && DataGridViewList.SelectedRows[row].Selected)
                            {
                                DataGridViewList.SelectedRows[row].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Red;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                ErrorProcessing.WriteErrorLog("DataGridViewList_SelectionChanged " + err.ToString());
            }
        }

        /// <summary>
        /// 按用户权限进行相关控件和菜单项的显示
        /// </summary>
        private void InitWithUserRight()
        {
            // Each right is checked once. A NotChecked value is resolved against the user and
            // cached in RightManage as Avaliable or NotAvaliable, and later loads reuse it.
            IXSANIXDataCenter cn = IXSANIXDataCenter.Default;
            // Without the right to modify exam data, the modify button is hidden.
            if (RightManage.ModifyRegist == (int)RightState.NotChecked)
                RightManage.ModifyRegist = IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, IXSANIXDataCenter.RightDetail.ModifyExamInfo) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            if (RightManage.ModifyRegist == (int)RightState.NotAvaliable)
                ModifyButton.Visible = false;
            if (RightManage.DelExamData == (int)RightState.NotChecked)
                RightManage.DelExamData = IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, IXSANIXDataCenter.RightDetail.DelExamData) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            if (RightManage.DelExamData == (int)RightState.NotAvaliable)
                DeleteButton.Visible = false;
            if (RightManage.Exam == (int)RightState.NotChecked)
                RightManage.Exam = IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, IXSANIXDataCenter.RightDetail.Exam) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            // Without the exam right, assign and undo-exam are hidden. The check below shows
            // assign again when the user has any diagnose level.
            if (RightManage.Exam == (int)RightState.NotAvaliable)
            {
                ToolStripMenuItem_Assign.Visible = false;
                UnExamButton.Visible = false;
            }

            //权限初始化
            if (RightManage.JuniorDiagnose == (int)RightState.NotChecked)
                RightManage.JuniorDiagnose = IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, IXSANIXDataCenter.RightDetail.JuniorDiagnose) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            if (RightManage.SeniorDiagnose == (int)RightState.NotChecked)
                RightManage.SeniorDiagnose = IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, IXSANIXDataCenter.RightDetail.SeniorDiagnose) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            if (RightManage.MidDiagnose == (int)RightState.NotChecked)
                RightManage.MidDiagnose = IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, IXSANIXDataCenter.RightDetail.MidDiagnose) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            // Any of the three diagnose levels is enough to show assign.
            if (RightManage.JuniorDiagnose == (int)RightState.Avaliable || RightManage.SeniorDiagnose == (int)RightState.Avaliable || RightManage.MidDiagnose == (int)RightState.Avaliable)
                ToolStripMenuItem_Assign.Visible = true;

            if (RightManage.PrintReceipt == (int)RightState.NotChecked)
                RightManage.PrintReceipt = IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, IXSANIXDataCenter.RightDetail.PrintReceipt) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            if (RightManage.PrintReceipt == (int)RightState.NotAvaliable)
                PrintButton.Visible = false;
            //批量诊断菜单项
            if (RightManage.JuniorDiagnose == (int)RightState.Avaliable && new SystemSetting().IsBatchDiagnose)
                ToolStripMenuItem_BatchDiagnose.Visible = true;
            else
                ToolStripMenuItem_BatchDiagnose.Visible = false;


            //导出文件按钮权限
            if (RightManage.Export == (int)RightState.NotChecked)
                RightManage.Export = IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, IXSANIXDataCenter.RightDetail.ExportExamByHand) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            if (RightManage.Export == (int)RightState.NotAvaliable)
                Exportbutton.Visible = false;
            //导入按钮权限

            if (RightManage.Import == (int)RightState.NotChecked)
                RightManage.Import = IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, IXSANIXDataCenter.RightDetail.DataImport) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            if (RightManage.Import == (int)RightState.NotAvaliable)
                ImportButton.Visible = false;

            if (RightManage.PrintReceipt == (int)RightState.NotChecked)
                RightManage.PrintReceipt = IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, IXSANIXDataCenter.RightDetail.PrintReceipt) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
            if (RightManage.PrintReceipt == (int)RightState.NotAvaliable)
                PrintButton.Visible = false;
        }

        /// <summary>
        /// The setter shows or hides the exam-department list, switches the arrow image and
        /// recalculates the panel height. The click handler saves the state.
        /// </summary>
        private bool IsExamDeptVisible
        {
            get
            {
                return this.isExamDeptVisible;

            }
            set
            {
                this.isExamDeptVisible = value;
                this.checkedListBoxExamDept.Visible = value;
                if (isExamDeptVisible)
                {
                    pictureBoxExamDept.BackgroundImage = Properties.Resources.up;
                }
                else
                {
                    pictureBoxExamDept.BackgroundImage = Properties.Resources.down;
                }
                CalculateHeight();
            }
        }

        private bool IsReqDeptVisible
        {
            get
            {
                return this.isReqDeptVisible;

            }
            set
            {
                // Unlike the other section setters, this one also saves the state itself, so the
                // save also happens during the restore in InitControl.
                UcSearchListExamined ucSearchExamSetting = UcSearchListExamined.Default;
                this.isReqDeptVisible = value;
                this.checkedListBoxReqDept.Visible = value;
                if (isReqDeptVisible)
                {
                    this.pictureBoxReqDept.BackgroundImage = Properties.Resources.up;
                }
                else
                {
                    this.pictureBoxReqDept.BackgroundImage = Properties.Resources.down;
                }
                CalculateHeight();

                //保存
                ucSearchExamSetting.ReqDeptVisible = isReqDeptVisible;
                ucSearchExamSetting.Save();
            }
        }

        private void pictureBoxBase_Click(object sender, EventArgs e)
        {
            // The section is toggled through its property, which also updates the layout, and the
            // new state is saved for the next load.
            IsBaseVisible = !IsBaseVisible;
            UcSearchListExamined ucSearchExamSetting = UcSearchListExamined.Default;

            //保存
            ucSearchExamSetting.basicVisible = this.IsBaseVisible;
            ucSearchExamSetting.Save();

        }

        /// <summary>
        /// The base-filter section property. The setter shows or hides panelBase, swaps the arrow
        /// image and recalculates the height.
        /// </summary>
        private bool IsBaseVisible
        {
            get
            {
                return this.isBaseVisible;

            }
            set
            {
                this.isBaseVisible = value;
                this.panelBase.Visible = value;
                if (isBaseVisible)
                {
                    this.pictureBoxBase.BackgroundImage = Properties.Resources.up;
                }
                else
                {
                    this.pictureBoxBase.BackgroundImage = Properties.Resources.down;
                }
                CalculateHeight();
            }
        }
        private bool IsExamClassVisible
        {
            get
            {
                return this.isExamClassVisible;

            }
            set
            {
                this.isExamClassVisible = value;
                this.treeviewExamClass.Visible = value;
                if (isExamClassVisible)
                {
                    this.pictureBoxExamClass.BackgroundImage = Properties.Resources.up;
                }
                else
                {
                    this.pictureBoxExamClass.BackgroundImage = Properties.Resources.down;
                }
                CalculateHeight();
            }
        }
        private void pictureBoxExamClass_Click(object sender, EventArgs e)
        {
            IsExamClassVisible = !IsExamClassVisible;
            UcSearchListExamined ucSearchExamSetting = UcSearchListExamined.Default;

            //保存
            ucSearchExamSetting.ExamClassVisible = this.IsExamClassVisible;
            ucSearchExamSetting.Save();

        }

        private void pictureBoxDept_Click(object sender, EventArgs e)
        {

            IsExamDeptVisible = !IsExamDeptVisible;
            UcSearchListExamined ucSearchExamSetting = UcSearchListExamined.Default;

            //保存
            ucSearchExamSetting.examDeptVisible = isExamDeptVisible;
            ucSearchExamSetting.Save();
        }

        private void pictureBoxReqDept_Click(object sender, EventArgs e)
        {
            IsReqDeptVisible = !IsReqDeptVisible;
            UcSearchListExamined ucSearchExamSetting = UcSearchListExamined.Default;

            //保存
            ucSearchExamSetting.ReqDeptVisible = isReqDeptVisible;
            ucSearchExamSetting.Save();
        }

        /// <summary>
        /// Both sections start open. InitControl replaces these values from the saved settings.
        /// </summary>
        bool isBaseVisible = true;
        bool isExamClassVisible = true;

        /// <summary>
        /// Collapses or expands the whole filter panel. The arrow image comes from the skin when
        /// one is loaded, and the state is saved.
        /// </summary>
        private void picMove_Click(object sender, EventArgs e)
        {
            UcSearchListExamined ucSearchExamSetting = UcSearchListExamined.Default;
            if (panelLeft.Visible)
            {
                this.panelLeft.Visible = false;
                picMove.BackgroundImage = IsChangeSkin ? ControlsSkin.GetInstance.ImageSourceSkin.SplitRightImage : Properties.Resources.select_right;
            }
            else
            {
                this.panelLeft.Visible = true;
                picMove.BackgroundImage = IsChangeSkin ? ControlsSkin.GetInstance.ImageSourceSkin.SplitLeftImage : Properties.Resources.select;
            }
            //保存
            ucSearchExamSetting.leftToRight = panelLeft.Visible;
            ucSearchExamSetting.Save();
        }

        private void UcSearchExamed_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Exportbutton_Click(object sender, EventArgs e)
        {

            // Only records in departments where the user holds the delete-exam right are exported.
            // The others keep an empty ID slot, so the array stays as long as the selection.
            if (DataGridViewList.SelectedRows.Count >= 1)
            {
                int null_count = 0;
                IXSANIXDataCenter dataCenter = IXSANIXDataCenter.Default;
                string[] examIDs = new string[DataGridViewList.SelectedRows.Count];
                for (int i = 0; i < DataGridViewList.SelectedRows.Count; i++)
                {
                    string examDept = DataGridViewList.SelectedRows[i].Cells["cellexamDeptId2"].Value.ToString();
                    // The right is checked per record against its exam department ID
                    // (PERFORMED_BY).
                    if (dataCenter.IsUserRightValid(dataCenter.User, examDept, IXSANIXDataCenter.RightDetail.DelExamData))
                    {
                        examIDs[i] = DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value.ToString();
                    }
                    else
                    {
                        null_count++;
                        examIDs[i] = "";
                    }
                }
                // When no selected record passes the check, a hint is shown and the export window
                // is not opened.
                if (examIDs.Length == null_count)
                {
                    // 导出按钮优化权限
                    ErrorProcessing.ShowErrorDialog(UcSearchRetrieveRes.ExportHint, "");
                    return;
                }
                FormExamExport FRM = new FormExamExport();
                FRM.ExamIDs = examIDs;
                FRM.ShowDialog();
            }
        }

        void DeleteReason(bool flag, String reason)
        {
            IsDeleteData = flag;
            Reason = reason;
        }

        /// <summary>
        /// 作废按钮事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (DataGridViewList.SelectedRows.Count != 0)
            {
                //获取数据中心对象
                IXSANIXDataCenter cm = IXSANIXDataCenter.Default;

                // The dialog reports its answer through EventReason, which DeleteReason stores in
                // IsDeleteData and Reason before ShowDialog returns.
                DeleteShowDialog deleteShowDialog = new DeleteShowDialog(UcSearchListRes.ConfirmDelete);
                deleteShowDialog.EventReason += new IXSANIX.Core.UI.DeleteShowDialog.Reason(DeleteReason);
                deleteShowDialog.ShowDialog();
                // Records go on only after the dialog reports a confirm. Records in departments
                // without the delete right stay as empty IDs.
                if (IsDeleteData)
                {
                    int count = DataGridViewList.SelectedRows.Count;
                    string[] examIDList = new string[count];
                    int null_count = 0;
                    for (int i = 0; i < count; i++)
                    {
                        // The department right is checked per record, the same way the export
                        // check works.
                        string examDeptId = DataGridViewList.SelectedRows[i].Cells["cellexamDeptId2"].Value.ToString();
                        if (cm.IsUserRightValid(cm.User, examDeptId, IXSANIXDataCenter.RightDetail.DelExamData))
                        {
                            examIDList[i] = DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value.ToString();
                        }
                        else
                        {
                            null_count++;
                            examIDList[i] = "";
                        }
                    }
                    if (count == null_count)
                    {
                        ErrorProcessing.ShowErrorDialog(UcSearchRetrieveRes.deleteRight, "");
                        return;
                    }

                    // The returned count is the number of records voided. Zero or less shows a
                    // failure and ends the handler.
                    int voidedCount = AcUcSearch.GetacUcSearchInstance().DeleteExamInfoById(examIDList, false);

                    if (voidedCount <= 0)
                    {
                        //提示不使其失败
                        ErrorProcessing.ShowErrorDialog(UcSearchRetrieveRes.disableRecordFail, "");
                        return;
                    }
                    //作废记录重置为false
                    IsDeleteData = false;
                    //写检查作废日志
                    for (int i = 0; i < examIDList.Length; i++)
                    {
                        // The void history is written per ID with the reason from the dialog. This
                        // is skipped in demo mode.
                        if (!Common.IsPcecgDemo)
                        {
                            AcSystemSetting.GetInstance().InsertOperateRecord(examIDList[i], IXSANIXDataCenter.Default.User, Reason, "EXAM_DISABLE_HISTORY");
                        }
                    }
                    // 刷新当前页

                    RefreshData();
                }

            }
            else
            {
                ErrorProcessing.ShowInfoDialog(UcSearchListRes.DeleteRecord, "");

            }
        }

        /// <summary>
        /// 修改检查信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ModifyButton_Click(object sender, EventArgs e)
        {
            // Editing is allowed when the user's top diagnosis level for the department is at
            // least the record's current level, or when the user has the exam right for that
            // department.
            bool isTopLevel = false; // 顶级诊断医师具有修改权限
            if (DataGridViewList.SelectedRows != null)
            {
                if (DataGridViewList.SelectedRows.Count == 1)
                {
                    string selectExamId = DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
                    var dept = DataGridViewList.SelectedRows[0].Cells["cellexamDeptId2"].Value;
                    if (dept != null)
                    {
                        // For example, a record at level 2 can be edited by a user whose top level
                        // in that department is 2 or 3.
                        int diagLevel = AcDiagnosing.GetAcDiagnosing().GetDiagnosisLevelByExamId(selectExamId);
                        isTopLevel = IXSANIXDataCenter.Default.GetTopDiagnosisRight(dept.ToString()) >= diagLevel;
                        if (isTopLevel || IXSANIXDataCenter.Default.IsUserRightValid(IXSANIXDataCenter.Default.User, dept.ToString(), IXSANIXDataCenter.RightDetail.Exam))
                        {
                            // IsCheckRecord is set before the edit form opens. The form is opened
                            // in modify-by-exam-ID mode.
                            Common.IsCheckRecord = true;
                            IXSANIX.Core.UI.FormNewPatient patientInfoModify = new IXSANIX.Core.UI.FormNewPatient(selectExamId, Common.ShowPatientInfoType.ModifyPatientInfoByExamID, false);
                            patientInfoModify.ShowDialog();
                            // A non-null Common.PatientInfo after the form closes means something
                            // was saved. It is cleared so the next edit starts clean.
                            if (Common.PatientInfo != null)
                            {
                                RefreshData();
                                Common.PatientInfo = null;
                            }
                        }
                        else
                        {
                            string msg = string.Format(UcSearchExamedRes.HaveNoDiagnoseRight + "\r\n" + UcSearchExamedRes.HaveNoExamRight, selectExamId.ToString());
                            ErrorProcessing.ShowInfoDialog(msg, "");
                            return;
                        }
                    }
                    else
                    {
                        string msg = string.Format(UcSearchExamedRes.HaveNoDiagnoseRight + "\r\n" + UcSearchExamedRes.HaveNoExamRight, selectExamId.ToString());
                        ErrorProcessing.ShowInfoDialog(msg, "");
                        return;
                    }
                }
                else
                {
                    ErrorProcessing.ShowErrorDialog(UcSearchListRes.OneRecord, "");
                    return;
                }
            }
            else
            {
                ErrorProcessing.ShowErrorDialog(UcSearchListRes.OneRecord, "");
            }
        }

        /// <summary>
        /// 刷新当前页数据
        /// </summary>
        private void RefreshData()
        {
            // Keeps the current page (RefreshCurrentData) and then runs the normal search path, so
            // actions that change data reload the same page.
            RefreshCurrentData();
            SearchDataByClick();

        }

        /// <summary>
        /// 更新当前页码
        /// </summary>
        private void RefreshCurrentData()
        {
            // Stores the pager's page for SearchData to restore after the count query.
            RefreshCurrentPageData = true;
            CurrentPageIndex = TurnPagePanel1.CurPageNumber;
        }

        /// <summary>
        /// 双击 DataGridView 的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // 作废数据不响应双击
            if (IsCancelData) return;
            // Only a double-click on a data row with exactly one row selected opens the viewer.
            if (e != null && e.RowIndex >= 0 && DataGridViewList.SelectedRows.Count == 1) //确保选中一行
            {
                string examID = DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
                try
                {
                    // 判断初始化页面传过来的参数 show报告界面用 如果为空 则不能show报告界面
                    if (UcSearch.MainForm != null)
                    {
                        // While the viewer control is already in use, the user is told and nothing
                        // else opens.
                        if (Common.IsShowOCX)
                        {
                            ErrorProcessing.ShowInfoDialog(Properties.Resource.showOCX, "");
                            return;
                        }
                        // The department data decides the viewer's title, and the exam item and
                        // performing department are passed to the viewer.
                        DataTable dtDept = AcUcSearch.GetacUcSearchInstance().GetDeptNoByExamID(examID);
                        ViewOcxTile tile = ViewOcxTile.GetObject(dtDept);
                        object exam_Item = DataGridViewList.SelectedRows[0].Cells["cellExamItem"].Value; // 添加检查项目Code
                        object Performed_By = DataGridViewList.SelectedRows[0].Cells["cellexamDeptId2"].Value;  // 添加处方科室ID
                        bool isHolterDownload = false;
                        // For exam item "7", the local holter data is compared with the server and
                        // downloaded again when it differs, before the viewer opens.
                        if (exam_Item.ToString() == "7")
                        {
                            SystemSetting setting = new SystemSetting();
                            //需要下载holter数据 比较本地文件与服务器上是否一致，不一致重新下载
                            isHolterDownload = Common.CheckFileIsChange(examID, setting.TranferFolder + Common.holterData, true);
                            if (isHolterDownload)
                            {
                                HolterDownload();
                            }
                        }
                        // Null item or department values are passed as empty strings.
                        Common.LoadFormEcgViewPage(examID, exam_Item == null ? "" : exam_Item.ToString(), Performed_By == null ? "" : Performed_By.ToString(), tile, isHolterDownload);
                    }
                    else
                    {
                        // 检查报告界面加载出错记录错误日志
                        ErrorProcessing.WriteErrorLog("Object MainForm is null! At UcSearchExamed DataGridViewList_CellDoubleClick()()!");
                    }
                }
                catch (Exception er)
                {
                    ErrorProcessing.ShowWarningDialog(UcSearchRetrieveRes.FtpDownloadFail, er.Message + Environment.NewLine + er.StackTrace);
                    return;
                }
            }
        }

        /// <summary>
        /// 列标题单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridViewList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// 获取检查结果中诊断结果的代码
        /// </summary>
        /// <returns></returns>
        private string GetExamResultCode()
        {
            // Returns the display name of the result status with code '3', or an empty string when
            // the table is missing, empty or has no such row. An empty result turns off the
            // matching colour rule in ChangeRowFont.
            DataTable dtExamResultStatus = AcUcSearch.GetacUcSearchInstance().GetExamResultStatusTable();
            if (dtExamResultStatus != null)
            {
                if (dtExamResultStatus.Rows.Count > 0)
                {
                    DataRow[] drs = dtExamResultStatus.Select("exam_result_status_code='3'");
                    if (drs != null && drs.Length > 0)
                    {
                        return drs[0]["exam_result_status_name"].ToString();
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 设置选中右键菜单的行
        /// </summary>
        private void SelectCheckRecordRows()
        {
            try
            {
                // Reselects rows by exam ID only when something was remembered and the grid has at
                // least as many rows. Otherwise the first row is selected.
                if (checkRecordCurrentSelect.Count > 0 && checkRecordCurrentSelect.Count <= DataGridViewList.Rows.Count)
                {
                    DataGridViewList.Rows[0].Selected = false;
                    bool isExist = false;
                    // Each remembered ID is matched against every row. Rows whose ID is not in the
                    // remembered list are deselected.
                    for (int j = checkRecordCurrentSelect.Count - 1; j >= 0; j--)
                    {
                        for (int i = 0; i < DataGridViewList.Rows.Count; i++)
                        {
                            string examId = DataGridViewList.Rows[i].Cells["EXAM_IDColumn"].Value.ToString();
                            if (examId == checkRecordCurrentSelect[j].ToString())
                            {
                                DataGridViewList.Rows[i].Selected = true;
                                isExist = true;
                            }
                            else
                            {
                                // Rows that match another remembered ID are left as they are, so
                                // several remembered rows can stay selected.
                                if (!checkRecordCurrentSelect.Contains(examId))
                                {
                                    DataGridViewList.Rows[i].Selected = false;
                                }
                            }
                        }
                    }
                    // If none of the remembered IDs is on the new page, the first row is selected
                    // instead.
                    if (!isExist)
                    {
                        DataGridViewList.Rows[0].Selected = true;
                    }

                }
                else
                {
                    if (DataGridViewList.Rows.Count > 0)
                    {
                        DataGridViewList.Rows[0].Selected = true;
                    }

                }
            }
            catch (Exception er)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(er.ToString());
            }
        }

        /// <summary>
        /// 变更字体颜色
        /// </summary>
        /// <param name="dgCheckPatient"></param>
        /// <param name="cellResultStatus"></param>
        /// <param name="print"></param>
        /// <param name="ExamStatusColumn"></param>
        /// <param name="cellHide"></param>
        private void ChangeRowFont(DataGridView dgCheckPatient, string cellResultStatus, string print, string ExamStatusColumn, string cellHide)
        {
            // Rows are coloured in a fixed order and later rules win: voided gray, then the
            // status-'3' colour, then printed blue, then priority "E" red. For example, a printed
            // "E" row ends up red.
            int count = dgCheckPatient.Rows.Count;
            for (int i = 0; i < count; i++)
            {
                var diagResult = dgCheckPatient.Rows[i].Cells["DIAG_RESULTColumn"].Value;
                if (diagResult != null)
                {
                    // The diagnosis text is passed through Common.FilterDiagResult and written
                    // back into the cell.
                    dgCheckPatient.Rows[i].Cells["DIAG_RESULTColumn"].Value = Common.FilterDiagResult(diagResult.ToString());
                }
                if (dgCheckPatient.Rows[i].Cells[cellResultStatus].Value != null)
                {
                    string value = dgCheckPatient.Rows[i].Cells[cellResultStatus].Value.ToString();
                    // Result status "4" gives gray text. A selected row keeps white selection
                    // text.
                    if (value == "4")
                    {
                        dgCheckPatient.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
                        if (dgCheckPatient.Rows[i].Selected)
                        {
                            dgCheckPatient.Rows[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
                        }

                    }
                }
                // Rows whose status name equals SearchIsDiagnose get the purple text.
                if (SearchIsDiagnose != "")
                {
                    if (SearchIsDiagnose == dgCheckPatient.Rows[i].Cells[ExamStatusColumn].Value.ToString())
                    {
                        //当检索结果为已经诊断时候，给出特殊字体
                        dgCheckPatient.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(133, 0, 233);
                        if (dgCheckPatient.Rows[i].Selected)
                        {
                            dgCheckPatient.Rows[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
                        }
                    }
                }
                if (SearchIsPrinted != "")
                {
                    if (SearchIsPrinted == dgCheckPatient.Rows[i].Cells[print].Value.ToString())
                    {
                        dgCheckPatient.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                        if (dgCheckPatient.Rows[i].Selected)
                        {
                            dgCheckPatient.Rows[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
                        }
                    }
                }
                // Priority "E" gives red text, even when the row is selected.
                if (dgCheckPatient.Rows[i].Cells[cellHide].Value != null)
                {
                    string value = dgCheckPatient.Rows[i].Cells[cellHide].Value.ToString();
                    if (value == "E")
                    {
                        dgCheckPatient.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                        if (dgCheckPatient.Rows[i].Selected)
                        {
                            dgCheckPatient.Rows[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Red;
                        }
                    }
                }
            }
        }




        /// <summary>
        /// 选择病历记录
        /// </summary>
        private void SelectPatientCurrentRecord()
        {
            // Rebuilds the remembered exam IDs from the current selection. If reading a cell
            // fails, the list is emptied instead of being left half-filled.
            checkRecordCurrentSelect.Clear();
            if (DataGridViewList.Rows.Count > 0)
            {
                try
                {
                    if (DataGridViewList.SelectedRows != null && DataGridViewList.SelectedRows.Count > 0)
                    {
                        for (int j = 0; j < DataGridViewList.SelectedRows.Count; j++)
                        {
                            checkRecordCurrentSelect.Add(DataGridViewList.SelectedRows[j].Cells["EXAM_IDColumn"].Value.ToString());
                        }
                    }
                }
                catch (Exception er)
                {
                    checkRecordCurrentSelect.Clear();
                    // 添加错误日志
                    ErrorProcessing.WriteErrorLog(er.ToString());
                }
            }
        }

        /// <summary>
        /// 切换检查记录的优先级（常规/紧急）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmsPriority_Click(object sender, EventArgs e)
        {
            try
            {
                // The action depends on the code stored by the right-click. "R" becomes "E", "E"
                // becomes "R", and nothing happens when no code was stored.
                string codeType = "";    //置为常规 = R
                //置为紧急 = E
                if (StatusCode != "")
                {
                    if (StatusCode == "R")
                    {
                        codeType = "E";
                    }
                    else if (StatusCode == "E")
                    {
                        codeType = "R";
                    }
                    string examID = DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
                    // The status is written only when CheckExamRecordStatus says the record does
                    // not already have it.
                    if (!acUcSearch.CheckExamRecordStatus(codeType, examID))
                    {
                        acUcSearch.UpdateRecordStatus(codeType, examID);
                    }
                    // 置为紧急后，写入消息发送到记录表
                    if (codeType == "E")
                    {
                        AcInstantMessage.getAcInstantMessageInstance().InsertExamedMessage(examID, codeType);
                    }
                    RefreshData();
                }
            }
            catch (Exception er)
            {
                ErrorProcessing.ProcessError(er.Message, er.ToString());
            }
        }

        /// <summary>
        /// Returns -1 when no row is shown or the pointer is inside the column header. Otherwise it
        /// returns the number of rows on screen, which the caller only tests for &gt;= 0.
        /// </summary>
        private int GetRowIndexAt(DataGridView datagridview, int mouseLocation_Y)
        {
            int index = -1;
            if (datagridview.FirstDisplayedScrollingRowIndex < 0)
            {
                index = -1;
            }
            else
            {
                if (datagridview.ColumnHeadersVisible && mouseLocation_Y <= datagridview.ColumnHeadersHeight)
                {
                    index = -1;
                }
                else
                {
                    // The value is the visible row count, not the row under the pointer.
                    index = datagridview.DisplayedRowCount(true);
                }
            }
            return index;

        }

        /// <summary>
        /// 鼠标单击事件
        /// 在dataGridViewList的空白处按下鼠标右键，右键菜单不可用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridViewList_MouseDown(object sender, MouseEventArgs e)
        {
            // The menu opens only for a right-click below the header while rows are shown.
            int RowIndex = GetRowIndexAt(DataGridViewList, e.Y);
            if (e.Button == MouseButtons.Right && RowIndex >= 0)
            {
                if (DataGridViewList.SelectedRows != null)
                {
                    // Priority, assign and collection work on one record and are disabled for any
                    // other selection count.
                    if (DataGridViewList.SelectedRows.Count == 0 || DataGridViewList.SelectedRows.Count > 1)
                    {
                        tmsPriority.Enabled = false;
                        ToolStripMenuItem_Assign.Enabled = false;
                        tmsCollection.Enabled = false;

                    }
                    else
                    {
                        tmsCollection.Enabled = true;
                        ToolStripMenuItem_Assign.Enabled = true;
                        tmsPriority.Enabled = true;
                        if (DataGridViewList.SelectedRows[0].Cells["cellHide"].Value != null)
                        {

                            // An empty priority code counts as "R". The menu text then offers the
                            // opposite priority.
                            StatusCode = DataGridViewList.SelectedRows[0].Cells["cellHide"].Value.ToString();
                            if (StatusCode == "")
                            {
                                StatusCode = "R";
                            }
                            if (StatusCode == "R")
                            {
                                tmsPriority.Text = UcSearchListRes.proirity;
                            }
                            else if (StatusCode == "E")
                            {
                                tmsPriority.Text = UcSearchListRes.Routine;
                            }
                        }
                        else
                        {
                            StatusCode = "R";
                        }
                    }
                }
                else
                {
                    tmsPriority.Enabled = false;
                }
                // The menu is shown at the pointer position, not the click position from the
                // event.
                contextMenuStrip_Right.Show(Cursor.Position);
            }

        }

        /// <summary>
        /// 批量诊断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_BatchDiagnose_Click(object sender, EventArgs e)
        {
            // Diagnoses each selected record in turn: it downloads the exam files, rewrites the
            // XML with the current user as reporter, uploads the files and marks the record
            // diagnosed.
            if (DataGridViewList.SelectedRows.Count >= 1)
            {
                int selCount = DataGridViewList.SelectedRows.Count;
                int successCount = 0;           // 诊断成功的条数 
                int writeHISSuccess = 0;        //将诊断记录写入His成功 的条数
                int writeHISFail = 0;           //将诊断记录写入His失败 的条数
                int sendHISFail = 0;            //向pIs传输状态的出错的条数

                // 显示进度提示信息
                FormProcessBar FPB = new FormProcessBar(0, 100);
                // The progress window is owned by this control, and it is closed on every exit
                // path below.
                FPB.Show(this);

                FileDownloader ftpHelper = new FileDownloader();

                try
                {
                    // 获取当前登陆用户
                    string strUser = IXSANIXDataCenter.Default.User;
                    AcUserManagement UserManagement = AcUserManagement.GetInstance();
                    string reporterName = UserManagement.GetUserName(IXSANIXDataCenter.Default.User);
                    AcUcExam acUcExam = AcUcExam.GetUcExamInstance();

                    // Records are handled in selection order, and each one is checked separately.
                    for (int i = 0; i < selCount; i++)
                    {
                        IXSANIXDataCenter cm = IXSANIXDataCenter.Default;
                        string selectExamId = DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value.ToString().Trim();
                        string AppointId = DataGridViewList.SelectedRows[i].Cells["Col_APPOINT_ID"].Value.ToString().Trim();
                        bool diagnoseRight = false;
                        string performedBy = acUcExam.GetExamDeptByExamID(selectExamId);

                        // Any diagnose level in the record's exam department is enough.
                        if (cm.IsUserRightValid(strUser, performedBy, IXSANIXDataCenter.RightDetail.JuniorDiagnose))
                        {
                            diagnoseRight = true;
                        }
                        else if (cm.IsUserRightValid(strUser, performedBy, IXSANIXDataCenter.RightDetail.MidDiagnose))
                        {
                            diagnoseRight = true;
                        }
                        else if (cm.IsUserRightValid(strUser, performedBy, IXSANIXDataCenter.RightDetail.SeniorDiagnose))
                        {
                            diagnoseRight = true;
                        }
                        // The first record without the right ends the whole batch. Records already
                        // done stay diagnosed, and the list is refreshed.
                        if (!diagnoseRight)
                        {
                            ErrorProcessing.ShowErrorDialog(string.Format(UcSearchExamedRes.HaveNoDiagnoseRight, selectExamId), "");
                            FPB.Close();
                            RefreshData();
                            return;
                        }

                        List<string> localFiles = new List<string>();
                        AccessFile.AccessFile ftpHelper1 = new AccessFile.AccessFile();
                        // The file count comes back with the list of local paths.
                        int fileCount = ftpHelper1.DownloadFilesByExamID(selectExamId, out localFiles);

                        // The XML rewrite and upload run only when the download returns 0.
                        if (fileCount == 0)
                        {
                            string xmlFile = string.Empty;//有时候检查数据会有多个xml数据
                            // When there are several files, the last one whose name ends in "XML"
                            // (any case) is used.
                            foreach (String localFile in localFiles)
                            {
                                if ((localFile.ToUpper().Trim()).Substring(localFile.Length - 3) == "XML")
                                {
                                    xmlFile = localFile;
                                }
                            }
                            IXSANIX.Core.Scan.ExamInformation eInfo = new IXSANIX.Core.Scan.ExamInformation();
                            eInfo.LoadXMLFile(xmlFile);
                            eInfo.Reporter = strUser;
                            eInfo.ReporterName = reporterName;
                            // The report time is set to now, and the status string is set to
                            // DIAGNOSED.
                            eInfo.ReportDateTime = System.DateTime.Now;
                            eInfo.ResultStatus = "DIAGNOSED";
                            if (string.IsNullOrEmpty(eInfo.Age.ToString()))
                                eInfo.AgeUnit = "Y";
                            string date = eInfo.ReportDateTime.ToString();
                            string ReportDateTime = eInfo.ReportDateTime.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':');  // 检查文件报告时间
                            // The XML is saved before the upload, so the uploaded file carries the
                            // new reporter and status.
                            eInfo.SaveXMLFile();

                            List<string> uploadedFiles = new List<string>();
                            // All the downloaded local files are uploaded for the exam, and then
                            // the database status is set.
                            ftpHelper1.UploadFiles(selectExamId, localFiles, out  uploadedFiles);
                            acUcSearch.UpdateResultStatusToDiagnosed(selectExamId, IXSANIXDataCenter.Default.User, System.DateTime.Now);
                            successCount++;
                            // Progress is based on the index. For 4 records the bar shows 0, 25,
                            // 50 and 75, and then 100 after the loop.
                            FPB.setPos(i * 100 / selCount);
                        }
                    }

                    FPB.setPos(100);
                    // 为使进度条的效果明显
                    System.Threading.Thread.Sleep(500);
                    FPB.Close();
                    // The summary adds the HIS lines only when the system is set up with a HIS.
                    if (IXSANIXDataCenter.Default.SystemSetting.IsHaveHIS)
                    {
                        if (sendHISFail > 0)
                        {
                            ErrorProcessing.ShowWarningDialog(UcSearchListRes.CompeleteBatchDiagnose, UcSearchListRes.BatchSelectCount + selCount.ToString()
                                + Environment.NewLine + UcSearchListRes.DiagnosedCount + successCount.ToString() + Environment.NewLine + UcSearchListRes.WriteHisSuccessCount + writeHISSuccess.ToString() + Environment.NewLine + UcSearchListRes.WriteHisFailedCount + writeHISFail.ToString() +
                                Environment.NewLine + UCDiagnoseRes.UpdateHisFailed + UCDiagnoseRes.CheckLog);
                        }
                        else
                        {
                            ErrorProcessing.ShowInfoDialog(UcSearchListRes.CompeleteBatchDiagnose, UcSearchListRes.BatchSelectCount + selCount.ToString()
                                + Environment.NewLine + UcSearchListRes.DiagnosedCount + successCount.ToString() + Environment.NewLine + UcSearchListRes.WriteHisSuccessCount + writeHISSuccess.ToString() + Environment.NewLine + UcSearchListRes.WriteHisFailedCount + writeHISFail.ToString());
                        }
                    }
                    else
                    {
                        ErrorProcessing.ShowInfoDialog(UcSearchListRes.CompeleteBatchDiagnose, UcSearchListRes.BatchSelectCount + selCount.ToString()
                                + Environment.NewLine + UcSearchListRes.DiagnosedCount + successCount.ToString());                          
                    }      
                }
                catch (Exception er)
                {
                    // 提示信息
                    System.Threading.Thread.Sleep(500);
                    // A failure part way through still closes the progress window and shows the
                    // counts reached so far, then logs the exception.
                    FPB.Close();
                    if (IXSANIXDataCenter.Default.SystemSetting.IsHaveHIS)
                    {
                        if (sendHISFail > 0)
                        {
                            ErrorProcessing.ShowWarningDialog(UcSearchListRes.CompeleteBatchDiagnose, UcSearchListRes.BatchSelectCount + selCount.ToString()
                                + Environment.NewLine + UcSearchListRes.DiagnosedCount + successCount.ToString() + Environment.NewLine + UcSearchListRes.WriteHisSuccessCount + writeHISSuccess.ToString() + Environment.NewLine + UcSearchListRes.WriteHisFailedCount + writeHISFail.ToString() +
                                Environment.NewLine + UCDiagnoseRes.UpdateHisFailed + UCDiagnoseRes.CheckLog);
                        }
                        else
                        {
                            ErrorProcessing.ShowInfoDialog(UcSearchListRes.CompeleteBatchDiagnose, UcSearchListRes.BatchSelectCount + selCount.ToString()
                                + Environment.NewLine + UcSearchListRes.DiagnosedCount + successCount.ToString() + Environment.NewLine + UcSearchListRes.WriteHisSuccessCount + writeHISSuccess.ToString() + Environment.NewLine + UcSearchListRes.WriteHisFailedCount + writeHISFail.ToString());
                        }
                    }
                    else
                    {
                        ErrorProcessing.ShowInfoDialog(UcSearchListRes.CompeleteBatchDiagnose, UcSearchListRes.BatchSelectCount + selCount.ToString()
                                + Environment.NewLine + UcSearchListRes.DiagnosedCount + successCount.ToString());
                    }


                    ErrorProcessing.WriteErrorLog(er.Message + Environment.NewLine + er.StackTrace);
                }
                // Refreshes after both the normal and the failed path.
                RefreshData();
            }
        }

        /// <summary>
        /// 指派 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_Assign_Click(object sender, EventArgs e)
        {
            try
            {
                // Assign needs exactly one record. Its details are read from the grid and the
                // diagnose field starts empty.
                if (DataGridViewList.SelectedRows.Count == 1)
                {
                    string examID; // 检查号ID
                    string examClass, examItem; // 检查类别名称,检查项目名称
                    string examDateTime; // 检查时间
                    string technician; // 检查医生
                    string diagnose; // 诊断医生 为空
                    string diagResult; // 诊断结果
                    examID = DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
                    examClass = DataGridViewList.SelectedRows[0].Cells["Col_EXAM_CLASS_NAME"].Value.ToString();
                    examItem = DataGridViewList.SelectedRows[0].Cells["Col_EXAM_ITEM_NAME"].Value.ToString();
                    examDateTime = DataGridViewList.SelectedRows[0].Cells["EXAM_DATE_TIME"].Value.ToString();
                    technician = DataGridViewList.SelectedRows[0].Cells["TECHNICIAN"].Value.ToString().Trim();
                    diagResult = DataGridViewList.SelectedRows[0].Cells["DIAG_RESULTColumn"].Value.ToString().Trim();
                    diagnose = "";
                    // The grid shows the technician's name, and it is turned back into a user ID
                    // for the assign form.
                    if (technician != null && technician != string.Empty)
                        technician = AcUserManagement.GetInstance().GetUserID(technician);

                    FormAssign fa = new FormAssign(examID, examClass, examItem, examDateTime, technician, diagResult, diagnose);
                    // The list is refreshed only when the assign form returns OK.
                    if (fa.ShowDialog() == DialogResult.OK)
                    {
                        RefreshData();
                    }
                }

            }
            catch (Exception er)
            {
                ErrorProcessing.WriteErrorLog(er.Message + "  ToolStripMenuItem_Assign_Click  \r\n" + er.StackTrace);
            }
        }

        /// <summary>
        /// 点击了收件篮的标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picFile_Click(object sender, EventArgs e)
        {
            // Toggles the inbox tree and saves the state. The height is recalculated only when the
            // tree is hidden.
            UcSearchListExamined ucSearchExamSetting = UcSearchListExamined.Default;
            if (tvFile.Visible)
            {
                tvFile.Visible = false;
                picFile.BackgroundImage = Properties.Resources.down;
                CalculateHeight();
            }
            else
            {
                tvFile.Visible = true;
                picFile.BackgroundImage = Properties.Resources.up;
            }
            //保存
            ucSearchExamSetting.fileVisible = tvFile.Visible;
            ucSearchExamSetting.Save();
        }

        private void CallBackMethod(IAsyncResult ar)
        {
            // Completes the asynchronous page fetch that TurnPagePanel1_PageTurned started.
            DelegateSearchData myDelegateSearch = (DelegateSearchData)ar.AsyncState;
            myDelegateSearch.EndInvoke(ar);
        }



        /// <summary>
        /// turnPagePanel 的页码改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TurnPagePanel1_PageTurned(object sender, EventArgs e)
        {
            try
            {
                // Auto-refresh stays off past page 1. On page 1 it follows whether a refresh
                // interval is configured.
                if (TurnPagePanel1.CurPageNumber > 1)
                {
                    ListRefreshTimer.Enabled = false;
                }
                else
                {
                    Setting.UcSearchList setting = new Setting.UcSearchList();
                    if (setting.UCSearchRefreshTimeExamed == "")
                    {
                        ListRefreshTimer.Enabled = false;
                    }
                    else
                    {
                        ListRefreshTimer.Enabled = true;
                    }
                }


                // 列表动态刷新问题处理
                if (TurnPagePanel1.InvokeRequired)
                {
                    TurnPagePanel1.Invoke(new SetTunPageEnable(SetTurnPageEnabled), new object[] { false });
                }
                else
                {
                    SetTurnPageEnabled(false);
                }
                // The pager stays disabled until the fetch's finally block enables it again. A
                // page turn during a running fetch starts no new one.
                if (TrunPagePanelIar != null)
                {
                    if (TrunPagePanelIar.IsCompleted)
                    {
                        DelegateSearchData searcher = new DelegateSearchData(SearchDataByCondiction);
                        AsyncCallback cb = new AsyncCallback(CallBackMethod);
                        TrunPagePanelIar = searcher.BeginInvoke(cb, searcher);
                    }
                }
                else
                {
                    DelegateSearchData searcher = new DelegateSearchData(SearchDataByCondiction);
                    AsyncCallback cb = new AsyncCallback(CallBackMethod);
                    TrunPagePanelIar = searcher.BeginInvoke(cb, searcher);
                }
            }
            catch (Exception er)
            {
                if (this.TurnPagePanel1.InvokeRequired)
                {
                    this.TurnPagePanel1.Invoke(new SetTunPageEnable(SetTurnPageEnabled), new object[] { true });
                }
                else
                {
                    this.SetTurnPageEnabled(true);
                }
                ErrorProcessing.WriteErrorLog(er.ToString());
            }
        }


        private delegate void DelegateSearchData();

        /// <summary>
        /// Runs on the UI thread. It binds DataTableExam, marks holter rows and restores the
        /// selection, the scroll position and the row colours.
        /// </summary>
        private void BindDataSource()
        {

            if (DataTableExam != null)
            {
                // Blocks SelectionChanged from changing the remembered selection while the binding
                // changes rows.
                IsRefreshData = true;
                #region   解决刷新的时候下拉滚动条自动跳到上面的问题
                // The horizontal offset is kept so that rebinding does not scroll the grid back to
                // the left.
                int RememberHorizontalScrolling = this.DataGridViewList.HorizontalScrollingOffset;
                #endregion
                this.DataGridViewList.DataSource = DataTableExam;

                // Holter markers come from two local lists. A row's ID in the "old" list overrides
                // a match in the first list.
                if (IsHolter)//在本地查找holter文件 
                {
                    ArrayList holterTxt = Common.ReadHolterTxt();
                    ArrayList holterOld = Common.ReadHolterOld();
                    if ((holterTxt != null && holterTxt.Count > 0) || (holterOld != null && holterOld.Count > 0))
                    {
                        if (DataGridViewList.Rows.Count > 0)
                        {
                            for (int i = 0; i < DataGridViewList.Rows.Count; i++)
                            {
                                string examid = DataGridViewList.Rows[i].Cells["EXAM_IDColumn"].Value.ToString();
                                if (holterTxt.Contains(examid))
                                {
                                    DataGridViewList.Rows[i].Cells["cellholter"].Value = Properties.Resource.localholter;
                                }
                                if (holterOld.Contains(examid))
                                {
                                    DataGridViewList.Rows[i].Cells["cellholter"].Value = Properties.Resource.holterdownloadfails;
                                }

                            }
                        }

                    }
                }



                // This table becomes the comparison base for the next fetch.
                DataTableExam_old = DataTableExam;
                // Reselects the remembered rows before IsRefreshData is cleared, so these
                // selection changes are ignored.
                SelectCheckRecordRows();

                IsRefreshData = false;

                #region   解决刷新的时候下拉滚动条自动跳到上面的问题

                try
                {
                    this.DataGridViewList.HorizontalScrollingOffset = RememberHorizontalScrolling;

                }
                catch (Exception Ex)
                {
                    ErrorProcessing.WriteErrorLog(Ex.ToString());
                }

                #endregion

                // The column names passed here are the grid's result-status, print, status-name
                // and priority columns.
                ChangeRowFont(DataGridViewList, "cellResultStatus", "PRINT_NAME", "RESULT_STATUSColumn", "cellHide");
                if (DataGridViewList.Rows.Count > 0)
                {
                    try
                    {
                        // The vertical scroll is restored only when a row is selected. A failure
                        // is only logged.
                        if (DataGridViewList.SelectedRows != null && DataGridViewList.SelectedRows.Count > 0)
                            DataGridViewList.FirstDisplayedScrollingRowIndex = RememberScroll;
                    }
                    catch (Exception er)
                    {
                        ErrorProcessing.WriteErrorLog(er.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 根据检索条件检索数据
        /// </summary>
        private void SearchDataByCondiction()
        {
            try
            {
                try
                {
                    // Runs on a thread-pool thread. It takes the pager's page and marks the
                    // condition as a data fetch instead of a count query.
                    condition.CurPageNumber = TurnPagePanel1.CurPageNumber;
                    condition.IsSearchData = true;
                    int count;
                    // The same four extra columns are removed here as after the count query.
                    DataTable dt = acUcSearch.GetExamedTable(condition, SearchUserId, out count);
                    if (dt != null)
                    {
                        if (dt.Columns.Contains("age1")) dt.Columns.Remove("age1");
                        if (dt.Columns.Contains("age_unit_name")) dt.Columns.Remove("age_unit_name");
                        if (dt.Columns.Contains("fee1")) dt.Columns.Remove("fee1");
                        if (dt.Columns.Contains("currency_unit_name")) dt.Columns.Remove("currency_unit_name");

                        // DataTableExam is replaced only when the query returns a table.
                        DataTableExam = dt;
                        if (DataTableExam.Rows.Count > 0)
                        {
                            for (int i = 0; i < DataTableExam.Rows.Count; i++)
                            {
                                string orienName = "";
                                try
                                {
                                    orienName = DataTableExam.Rows[i]["patient_name"].ToString();
                                    // Each patient name goes through Common.ChangeName. If it
                                    // throws, the original name is kept.
                                    string result = Common.ChangeName(orienName);
                                    DataTableExam.Rows[i]["patient_name"] = result;
                                }
                                catch
                                {
                                    DataTableExam.Rows[i]["patient_name"] = orienName;
                                }
                            }
                        }
                    }
                    // The grid is rebound only when the new page differs from the bound one, so a
                    // timer refresh with no changes keeps the selection and scroll untouched.
                    if (!Common.CompareDataTable(DataTableExam, DataTableExam_old))
                    {
                        this.Invoke(new DelegateSearchData(BindDataSource));
                    }
                }
                catch (Exception er)
                {
                    ErrorProcessing.WriteErrorLog(er.ToString());
                }
            }
            finally
            {
                // The pager is always enabled again, whether the fetch succeeded, failed or found
                // nothing new.
                if (this.TurnPagePanel1.InvokeRequired)
                {
                    this.TurnPagePanel1.Invoke(new SetTunPageEnable(SetTurnPageEnabled), new object[] { true });
                }
                else
                {
                    this.SetTurnPageEnabled(true);
                }
            }
        }

        /// <summary>
        /// 持续下载的检查数据提示
        /// </summary>
        /// <param name="dataCount"></param>
        private bool ContinueDownload(int dataCount, ref int totalPageNumber)
        {

            // Returns true and sets totalPageNumber when there are records to show. A manual
            // search over one page asks first, and a No returns false.
            if (dataCount > 0)
            {
                if (!IsAutoFreshData)
                {
                    //只刷新一次
                    IsAutoFreshData = true;
                    // The prompt appears only once per manual search, because IsAutoFreshData is
                    // set true before asking. Timer refreshes never ask.
                    if (dataCount > Settings.Default.RecordPerPage)
                    {
                        StringBuilder tmpShow = new StringBuilder();
                        tmpShow.AppendFormat(UcSearchRetrieveRes.MoreRecords, Settings.Default.RecordPerPage, dataCount);
                        if (MessageBox.Show(tmpShow.ToString(), UcSearchRetrieveRes.TilteInfo, MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                        {
                            return false;
                        }
                    }
                }
                // Rounds up the page count. For example, 120 records at 50 per page gives 120/50=2
                // with 20 left over, so 3 pages. Exactly 100 gives 2.
                totalPageNumber = (dataCount / Settings.Default.RecordPerPage);
                if (dataCount % Settings.Default.RecordPerPage != 0) totalPageNumber = totalPageNumber + 1;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The one-second timer counts down only while the control is visible. Hidden time
                // does not bring a refresh closer.
                if (this.Visible)
                {
                    // For example, with an interval of 30 the list refreshes after about 30
                    // visible seconds, and the count restarts.
                    refreshTime = refreshTime - 1;
                    if (refreshTime <= 0)
                    {
                        IsAutoFreshData = true;
                        //刷新数据
                        RefreshData();
                        ResetRefreshTime();
                    }
                }
            }
            catch (Exception er)
            {
                ErrorProcessing.WriteErrorLog(er.Message + Environment.NewLine + er.StackTrace);

                //检查是否正工作在远程访问模式，并且网络中断
                Type exceptionType = er.GetType();
                // A ConnectFailure stops the timer and is thrown again. Other failures are only
                // logged.
                if (exceptionType.FullName == typeof(System.Net.WebException).FullName)
                {
                    System.Net.WebException webException = (System.Net.WebException)er;
                    //远程连接异常
                    if (webException.Status == System.Net.WebExceptionStatus.ConnectFailure)
                    {
                        //停止计时器
                        ListRefreshTimer.Stop();
                        throw (er);
                    }
                }
            }
        }

        /// <summary>
        /// 重置倒数秒
        /// </summary>
        public void ResetRefreshTime()
        {
            try
            {
                Setting.UcSearchList setting = new Setting.UcSearchList();
                // An empty setting turns auto-refresh off. Values above 600 are replaced by 10, so
                // "900" gives 10 seconds and "45" gives 45. A setting that is not a number only
                // writes a log entry.
                if (setting.UCSearchRefreshTimeExamed != "")
                {
                    if (Convert.ToInt32(setting.UCSearchRefreshTimeExamed) > 600)
                    {
                        refreshTime = 10;
                    }
                    else
                    {
                        refreshTime = Convert.ToInt32(setting.UCSearchRefreshTimeExamed);
                    }

                    ListRefreshTimer.Enabled = true;
                }
                else
                {
                    ListRefreshTimer.Enabled = false;
                }
            }
            catch (Exception er)
            {
                // 添加错误日志
                ErrorProcessing.WriteErrorLog("ResetRefreshTime " + er.ToString());
            }
        }

        /// <summary>
        /// 启动倒计时
        /// </summary>
        public void StartTimer()
        {
            // Starts the one-second timer. refreshTime decides when a refresh happens.
            ListRefreshTimer.Start();
        }

        string strPrint = "";
        /// <summary>
        /// 打印检查报告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            try
            {
                // 已经实现批量打印功能，添加选择打印条数后的提示操作
                if (1 > DataGridViewList.SelectedRows.Count)
                {
                    // With nothing selected, a tooltip shows near the button for two seconds and
                    // nothing is printed.
                    ToolTip tooltip = new ToolTip();
                    tooltip.Show(UcSearchListRes.OneRecord, PrintButton, 2000);
                }
                else
                {
                    int successCount = 0;
                    string failedPrinted = "";
                    AcSystemSetting Ac = AcSystemSetting.GetInstance();
                    // 加载ocx文件进行操作
                    FormECGViewer formViewer = new FormECGViewer(UcSearch.MainForm.Text, null);
                    // 批量打印的时候无论是否设置记录打印前询问操作人是否需要打印诊断报告都因为没有存储病例的诊断医生 屏蔽此项设置
                    foreach (DataGridViewRow dr in DataGridViewList.SelectedRows)
                    {
                        // One viewer prints every selected record. Each record's class, item and
                        // diagnostician come from its patient information.
                        string curExamId = dr.Cells["EXAM_IDColumn"].Value.ToString();
                        Common common = new Common();
                        PatientInformation curExamInfo = common.GetPatientInfoByExamID(curExamId, false);
                        // The variable names stand as they are: physician_Id holds the exam class
                        // and exerItemId holds the exam item.
                        string physician_Id = curExamInfo.ExamClass;
                        string exerItemId = curExamInfo.ExamItem;
                        if (formViewer.PrintReport(curExamId, physician_Id, exerItemId, curExamInfo.Diagnostician))
                        {
                            successCount++;
                            // 判断打印成功之后如果设置了打印后修改报告状态 则将诊断状态改为已打印
                            int i = acUcSearch.UpdatePrintStatus(curExamId);
                            // A positive result from UpdatePrintStatus means the print status was
                            // updated. Only then is the post-print setting checked.
                            if (i > 0)
                            {
                                SystemSetting systemSetting = new SystemSetting();
                                //判断是否打印后修改状态，如果没有选中，则不修改
                                string changeStatus = systemSetting.ChangeStatus;
                                // When ChangeStatus is "0", the record's priority is set back to
                                // "R" after printing.
                                if (changeStatus == "0")
                                {
                                    IXSANIX.Core.AccessData.AcUcSearch.GetacUcSearchInstance().UpdateRecordStatus("R", curExamId);
                                }
                                Common.WriteLog("打印成功" + curExamId);
                            }
                            else
                            {
                                Common.WriteLog("打印失败" + curExamId);
                            }
                        }
                        else
                        {
                            Common.WriteLog("PrintReport方法返回false");
                            failedPrinted += curExamId + ",";
                        }
                        // A print history entry is written for every selected record, whether it
                        // printed or not.
                        Ac.InsertOperateRecord(curExamId, IXSANIXDataCenter.Default.User, "", "EXAM_PRINT_HISTORY");
                    }
                    // Failed IDs are listed with commas, for example "A1,B2,". The list refreshes
                    // only when everything printed.
                    if (failedPrinted != "")
                    {
                        ErrorProcessing.ShowErrorDialog(PrintRegisterInformationRes.PrintFailed, failedPrinted);
                    }
                    else
                    {
                        RefreshData();
                    }
                }
            }
            catch (Exception er)
            {
                ErrorProcessing.ProcessError(er.Message, "PrintButton_Click  " + er.ToString());
            }

        }

        private void AutoRefreshCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Restarts the countdown from the configured interval.
            ResetRefreshTime();
        }

        /// <summary>
        /// 查看该检查的操作记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmsOperator_Click(object sender, EventArgs e)
        {
            //需要把申请记录传入，以便查看属于该病例的操作记录
            string selectExamId = "";
            // The operation history opens only for exactly one selected record with a non-empty
            // ID.
            if (DataGridViewList.SelectedRows != null && DataGridViewList.SelectedRows.Count == 1)
            {
                selectExamId = DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
                if (selectExamId != "")
                {
                    FormOperateHis frmHis = new FormOperateHis(selectExamId);
                    frmHis.ShowDialog();
                }
            }
        }

        private void cmbCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the value box whenever the field changes, so text typed for one field is not
            // applied to another.
            textBoxValue.Text = "";
        }

        public void BindExamClass()
        {
            // Fills the check tree with one node per exam class and its exam items. Both tables
            // are cached in DataDictionary, so later loads do not query again.
            AcRgExam acExam = AcRgExam.GetAcRgExam();
            if (DataDictionary.ExamClass == null)
            {
                DataDictionary.ExamClass = acExam.GetExamClassListTable();
            }
            // BeginUpdate and EndUpdate stop the tree from repainting for each added node.
            treeviewExamClass.BeginUpdate();
            foreach (DataRow dr in DataDictionary.ExamClass.Rows)
            {
                IXSANIXCheckTreeNode newnode = new IXSANIXCheckTreeNode();
                newnode.Name = dr["exam_class_code"].ToString();
                newnode.Text = dr["exam_class_name"].ToString();
                treeviewExamClass.Nodes.Add(newnode);
            }
            foreach (IXSANIXCheckTreeNode bigTN in treeviewExamClass.Nodes)
            {
                DataTable dt = null;
                string bigTNName = bigTN.Name;
                // Item lists are cached per class code in ExamClassHs.
                if (!DataDictionary.ExamClassHs.ContainsKey(bigTNName))
                {
                    dt = acExam.GetExamItemListTableByExam_Class_Code(bigTNName);
                    DataDictionary.ExamClassHs.Add(bigTNName, dt);
                }
                else
                {
                    dt = (DataTable)DataDictionary.ExamClassHs[bigTNName];
                }
                // A class with several items gets one child per item.
                if (dt.Rows.Count > 1)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        IXSANIXCheckTreeNode SmallTN = new IXSANIXCheckTreeNode();
                        SmallTN.Name = dr["exam_item_code"].ToString();
                        SmallTN.Text = dr["exam_item_name"].ToString();
                        bigTN.Nodes.Add(SmallTN);
                    }
                }
                else if (dt.Rows.Count == 1)
                {
                    // A class with exactly one item becomes that item. Its Name is replaced by the
                    // item code and the item name goes in Tag. A class with no items stays a leaf
                    // keyed by its class code.
                    bigTN.Name = dt.Rows[0]["exam_item_code"].ToString();
                    bigTN.Tag = dt.Rows[0]["exam_item_name"];
                }
            }

            treeviewExamClass.EndUpdate();

        }

        public void StopTimer()
        {
            this.ListRefreshTimer.Stop();
        }

        private void tsmFileDeliveryToECG_Click(object sender, EventArgs e)
        {
            // Sends the selected records' files on. All records must share one exam class and have
            // an allowed item, and the status is updated only when every file was delivered.
            int count = DataGridViewList.SelectedRows.Count;
            string[] examIds = new string[count];
            //避免选中不同检查项目的报告
            ArrayList examItems = new ArrayList();
            for (int i = count - 1; i >= 0; i--)
            {
                examIds[i] = DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value.ToString();
                string examitem = DataGridViewList.SelectedRows[i].Cells["Col_EXAM_CLASS_NAME"].Value.ToString();
                // Records are collected from last to first, and more than one distinct class name
                // stops the action with an error.
                if (!examItems.Contains(examitem))
                {
                    examItems.Add(examitem);
                }
                if (examItems.Count > 1)
                {
                    ErrorProcessing.ShowErrorDialog(string.Format(UcSearchExamedRes.NotRestingCannot, tsmFileDeliveryToECG.Text), UcSearchExamedRes.HasItemNotResting);
                    return;
                }
            }
            //检查项目需要满足“心电图”,“动态心电图”,"远程心电图","动态血压“
            Common common = new Common();
            for (int i = 0; i < examIds.Length; i++)
            {
                PatientInformation patient = common.GetPatientInfoByExamID(examIds[i], true);
                // Only items 1, 2, 8, 9 and 11 pass. The first record with another item stops the
                // action before anything is downloaded.
                if (patient.ExamItem != "1" && patient.ExamItem != "2" && patient.ExamItem != "8" && patient.ExamItem != "9" && patient.ExamItem != "11")
                {
                    //心电图、动态心电图、远程心电图、动态血压
                    ErrorProcessing.ShowErrorDialog(String.Format(UcSearchExamedRes.NotRestingCannot, tsmFileDeliveryToECG.Text), UcSearchExamedRes.HasItemNotResting);
                    return;
                }
            }
            AccessFile.AccessFile accessfile = new AccessFile.AccessFile();
            // The returned number counts delivered records, and only a full match updates the
            // delivery status.
            int num = accessfile.DownloadToLocalFtp(examIds);
            if (num == examIds.Length)
            {
                AcUcExam acUcExam = AcUcExam.GetUcExamInstance();
                num = acUcExam.UpdateFileDeliveryStatus(examIds);
                ErrorProcessing.ShowInfoDialog(UcSearchExamedRes.FileDeliveried, "");
            }
        }

        private void AddData(DataTable workTable, int i)
        {
            // Adds one row to the merge table in its column order: patient ID, name, exam ID and
            // exam time.
            workTable.Rows.Add(new object[] { this.DataGridViewList.SelectedRows[i].Cells["PATIENT_IDColumn"].Value, this.DataGridViewList.SelectedRows[i].Cells["Col_PATIENT_NAME"].Value, this.DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value, this.DataGridViewList.SelectedRows[i].Cells["EXAM_DATE_TIME"].Value });
        }

        /// <summary>
        ///图谱合并
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmsrecordmerge_Click(object sender, EventArgs e)
        {
            //只能选择同一检查项目的记录
            if (this.DataGridViewList.SelectedRows != null && this.DataGridViewList.SelectedRows.Count > 0)
            {
                // The table that goes to the merge form has one row for each selected record whose
                // item code is 1, 8, 2, 9 or 11.
                DataTable workTable = new DataTable("Customers");

                workTable.Columns.Add("pid", typeof(string));
                workTable.Columns.Add("pname", typeof(string));
                workTable.Columns.Add("examid", typeof(object));
                workTable.Columns.Add("examdatetime", typeof(string));
                int count = 0;
                int holtercount = 0;
                int holter24count = 0;
                int hrvcount = 0;
                int viewcount = 0;
                // Each allowed item code is counted separately. Rows with other codes are left out
                // of the table.
                for (int i = 0; i < this.DataGridViewList.SelectedRows.Count; i++)
                {
                    if (this.DataGridViewList.SelectedRows[i].Cells["cellexamclasscode1"].Value.ToString() == "1")
                    {
                        count++;
                        AddData(workTable, i);
                    }
                    else if (this.DataGridViewList.SelectedRows[i].Cells["cellexamclasscode1"].Value.ToString() == "8")
                    {
                        holtercount++;
                        AddData(workTable, i);
                    }
                    else if (this.DataGridViewList.SelectedRows[i].Cells["cellexamclasscode1"].Value.ToString() == "2")
                    {
                        holter24count++;
                        AddData(workTable, i);
                    }
                    else if (this.DataGridViewList.SelectedRows[i].Cells["cellexamclasscode1"].Value.ToString() == "9")
                    {
                        hrvcount++;
                        AddData(workTable, i);
                    }
                    else if (this.DataGridViewList.SelectedRows[i].Cells["cellexamclasscode1"].Value.ToString() == "11")
                    {
                        viewcount++;
                        AddData(workTable, i);
                    }
                }
                // All added rows must share one item code. For example, two records with code 1
                // and one with code 8 give counts 2 and 1 against three rows, so the merge is
                // refused.
                if ((count > 0 && count != workTable.Rows.Count) || (holter24count > 0 && holter24count != workTable.Rows.Count) || (hrvcount > 0 && hrvcount != workTable.Rows.Count) || (viewcount > 0 && viewcount != workTable.Rows.Count) || ((holtercount > 0 && holtercount != workTable.Rows.Count)))
                {
                    ErrorProcessing.ShowInfoDialog(UcSearchRetrieveRes.ExamItem, "");
                    return;
                }
                // At most 10 records can be merged. No records with an allowed code gives its own
                // message.
                if (workTable.Rows.Count > 10)
                {
                    ErrorProcessing.ShowInfoDialog(UcSearchRetrieveRes.recordmerge, "");
                    return;
                }
                if (workTable.Rows.Count == 0)
                {
                    ErrorProcessing.ShowInfoDialog(UcSearchRetrieveRes.norecordmerge, "");
                    return;
                }
                FormRecordMerge FR = new FormRecordMerge(workTable);
                FR.ShowDialog();

            }
        }

        /// <summary>
        /// 会诊
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItemConsultation_Click(object sender, EventArgs e)
        {
            // Uses the first selected row. The department code is looked up from the displayed
            // department name.
            if (this.DataGridViewList.SelectedRows.Count == 0)
                return;
            try
            {
                string examID = "";
                string exam_Dept_No = "";
                AcServerConfigBaseSetting Ac = AcServerConfigBaseSetting.GetAcServerConfigBaseSetting();
                examID = DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
                // The department name shown in the grid is turned back into a code for the user
                // lookups.
                exam_Dept_No = Ac.GetDeptCodeByName(DataGridViewList.SelectedRows[0].Cells["Col_DEPT_NAME"].Value.ToString());

                AcUserManagement userData = AcUserManagement.GetInstance();
                // The consultation form gets the users of that department at each of the three
                // diagnose levels.
                DataTable dtJunior = userData.GetUserDataByDeptAndRight(IXSANIXDataCenter.RightDetail.JuniorDiagnose, exam_Dept_No);
                DataTable dtMiddle = userData.GetUserDataByDeptAndRight(IXSANIXDataCenter.RightDetail.MidDiagnose, exam_Dept_No);
                DataTable dtSenior = userData.GetUserDataByDeptAndRight(IXSANIXDataCenter.RightDetail.SeniorDiagnose, exam_Dept_No);

                FormConsultation formConsultation = new FormConsultation(examID, dtJunior, dtMiddle, dtSenior);
                formConsultation.ShowDialog();
            }
            catch (Exception ePerformed)
            {
                ErrorProcessing.ProcessError(ePerformed.Message, ePerformed.ToString());
            }
        }

        private void pnlFile_Click(object sender, EventArgs e)
        {
            // Clicking a section header does the same as clicking its arrow. The handlers do not
            // use their arguments, so nulls are passed.
            picFile_Click(null, null);
        }

        private void panel4_Click(object sender, EventArgs e)
        {
            pictureBoxBase_Click(null, null);
        }

        private void panel5_Click(object sender, EventArgs e)
        {
            pictureBoxExamClass_Click(null, null);
        }

        private void panel7_Click(object sender, EventArgs e)
        {
            pictureBoxDept_Click(null, null);
        }

        private void panel1_Click(object sender, EventArgs e)
        {
            pictureBoxReqDept_Click(null, null);
        }

        private void DataGridViewList_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // Only vertical scrolling is remembered; BindDataSource restores it after a
                // rebind.
                RememberScroll = e.NewValue;
            }
        }

        private void DataGridViewList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row. Once set, this flag keeps SelectionChanged from
            // refreshing the remembered selection.
            if (e != null && e.RowIndex == -1)
            {
                IsClickHeader = true;
            }
        }
        /// <summary>
        /// Applies the loaded skin's colours, images, fonts and fixed sizes. With no skin, the
        /// designer values stay.
        /// </summary>
        private void ChangeSkin()
        {
            if (ControlsSkin.GetInstance != null)
            {
                IsChangeSkin = true;
                Color bg = ControlsSkin.GetInstance.CommonSkin.FormBgColor;
                Color groupBoxBG = ControlsSkin.GetInstance.CommonSkin.GroupBoxBgColor;
                Color checkBoxBg = ControlsSkin.GetInstance.CommonSkin.CheckBoxBgColor;
                Color fotcolor = ControlsSkin.GetInstance.CommonSkin.CommonFontColor;
                this.BackColor = bg;
                this.tableLayoutPanel3.BackColor = bg;
                label_total.ForeColor = Color.Black;
                pnlFile.BackgroundImage = ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;
                panel1.BackgroundImage = ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;
                panel4.BackgroundImage = ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;
                panel5.BackgroundImage = ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;
                panel7.BackgroundImage = ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;
                groupBox1.BackColor = groupBoxBG;
                groupBox1.ForeColor = fotcolor;
                // The colours are rebuilt from their RGB parts only, so the skin's alpha is
                // dropped and the panels draw opaque.
                this.panelBase.BackColor = Color.FromArgb(checkBoxBg.R, checkBoxBg.G, checkBoxBg.B);
                this.tvFile.BackColor = Color.FromArgb(checkBoxBg.R, checkBoxBg.G, checkBoxBg.B);
                this.tvFile.ForeColor = Color.FromArgb(fotcolor.R, fotcolor.G, fotcolor.B);
                this.treeviewExamClass.BackColor = Color.FromArgb(checkBoxBg.R, checkBoxBg.G, checkBoxBg.B);
                this.treeviewExamClass.ForeColor = Color.FromArgb(fotcolor.R, fotcolor.G, fotcolor.B);
                this.checkedListBoxExamDept.BackColor = Color.FromArgb(checkBoxBg.R, checkBoxBg.G, checkBoxBg.B);
                this.checkedListBoxExamDept.ForeColor = Color.FromArgb(fotcolor.R, fotcolor.G, fotcolor.B);
                this.checkedListBoxReqDept.BackColor = Color.FromArgb(checkBoxBg.R, checkBoxBg.G, checkBoxBg.B);
                this.checkedListBoxReqDept.ForeColor = Color.FromArgb(fotcolor.R, fotcolor.G, fotcolor.B);
                SerchMoreButton.IsPaintImage = true;
                // The buttons get fixed sizes, 98×28 for most and 108×28 for undo-exam, and are
                // painted with the skin images.
                SerchMoreButton.Size = new System.Drawing.Size(98, 28);
                SerchMoreButton.NormalImage = ControlsSkin.GetInstance.BtnSkin.NormalImage;
                SerchMoreButton.FocusImage = ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                SerchMoreButton.BackgroundColor = bg;
                SerchMoreButton.ForegroundColor = ControlsSkin.GetInstance.BtnSkin.TextColor;
                SearchButton.IsPaintImage = true;
                SearchButton.Size = new System.Drawing.Size(98, 28);
                SearchButton.NormalImage = ControlsSkin.GetInstance.BtnSkin.NormalImage;
                SearchButton.FocusImage = ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                SearchButton.BackgroundColor = bg;
                SearchButton.ForegroundColor = ControlsSkin.GetInstance.BtnSkin.TextColor;

                UnExamButton.IsPaintImage = true;
                UnExamButton.Size = new System.Drawing.Size(108, 28);
                UnExamButton.NormalImage = ControlsSkin.GetInstance.BtnSkin.NormalImage;
                UnExamButton.FocusImage = ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                UnExamButton.BackgroundColor = bg;
                UnExamButton.ForegroundColor = ControlsSkin.GetInstance.BtnSkin.TextColor;

                ModifyButton.IsPaintImage = true;
                ModifyButton.Size = new System.Drawing.Size(98, 28);
                ModifyButton.NormalImage = ControlsSkin.GetInstance.BtnSkin.NormalImage;
                ModifyButton.FocusImage = ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                ModifyButton.BackgroundColor = bg;
                ModifyButton.ForegroundColor = ControlsSkin.GetInstance.BtnSkin.TextColor;

                DeleteButton.IsPaintImage = true;
                DeleteButton.Size = new System.Drawing.Size(98, 28);
                DeleteButton.NormalImage = ControlsSkin.GetInstance.BtnSkin.NormalImage;
                DeleteButton.FocusImage = ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                DeleteButton.BackgroundColor = bg;
                DeleteButton.ForegroundColor = ControlsSkin.GetInstance.BtnSkin.TextColor;

                Exportbutton.IsPaintImage = true;
                Exportbutton.Size = new System.Drawing.Size(98, 28);
                Exportbutton.NormalImage = ControlsSkin.GetInstance.BtnSkin.NormalImage;
                Exportbutton.FocusImage = ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                Exportbutton.BackgroundColor = bg;
                Exportbutton.ForegroundColor = ControlsSkin.GetInstance.BtnSkin.TextColor;

                ImportButton.IsPaintImage = true;
                ImportButton.Size = new System.Drawing.Size(98, 28);
                ImportButton.NormalImage = ControlsSkin.GetInstance.BtnSkin.NormalImage;
                ImportButton.FocusImage = ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                ImportButton.BackgroundColor = bg;
                ImportButton.ForegroundColor = ControlsSkin.GetInstance.BtnSkin.TextColor;

                PrintButton.IsPaintImage = true;
                PrintButton.Size = new System.Drawing.Size(98, 28);
                PrintButton.NormalImage = ControlsSkin.GetInstance.BtnSkin.NormalImage;
                PrintButton.FocusImage = ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                PrintButton.BackgroundColor = bg;
                PrintButton.ForegroundColor = ControlsSkin.GetInstance.BtnSkin.TextColor;

                ClearButton.IsPaintImage = true;
                ClearButton.Size = new System.Drawing.Size(98, 28);
                ClearButton.NormalImage = ControlsSkin.GetInstance.BtnSkin.NormalImage;
                ClearButton.FocusImage = ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                ClearButton.BackgroundColor = bg;
                ClearButton.ForegroundColor = ControlsSkin.GetInstance.BtnSkin.TextColor;
                this.TurnPagePanel1.BackColor = Color.Transparent;
                this.picMove.BackgroundImage = ControlsSkin.GetInstance.ImageSourceSkin.SplitLeftImage;
                this.picMove.Width = 21;
                DataGridViewList.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                DataGridViewList.DefaultCellStyle.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.DataGridViewList.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.DataGridViewList.DefaultCellStyle.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                // The three lists start at 120 pixels, which matches the fixed 120 that
                // CalculateHeight counts for the requesting-department list.
                this.treeviewExamClass.Height = 120;
                this.checkedListBoxExamDept.Height = 120;
                this.checkedListBoxReqDept.Height = 120;
                this.tableLayoutPanel4.Height = 150;
                // The skin font is set on every control inside the main layout.
                Common.SetControlFont(tableLayoutPanel3, ControlsSkin.GetInstance.CommonSkin.FontEx);
                this.label4.Width = 150;
                this.label3.Width = 150;
                this.label2.Width = 150;
                this.label5.Width = 150;
                this.label1.Width = 150;
            }
        }
        private void tvFile_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Stores the node's text for InitTreeViewData and gives it a blue selected background.
            SelectNode = tvFile.SelectedNode.Text;
            if (tvFile.SelectedNode != null)
                tvFile.SelectedNode.BackColor = Color.FromArgb(49, 106, 197);
        }

        private void tvFile_Click(object sender, EventArgs e)
        {
            if (tvFile.SelectedNode != null)
            {
                // A click clears the custom highlight so the tree's own selection drawing shows.
                tvFile.SelectedNode.BackColor = Color.Empty;
                tvFile.SelectedNode.ForeColor = Color.Black;
            }
        }

        private void tvFile_Leave(object sender, EventArgs e)
        {
            if (tvFile.SelectedNode != null)
            {
                // Leaving the tree puts the blue and white highlight back, so the choice stays
                // visible while the focus is elsewhere.
                tvFile.SelectedNode.BackColor = Color.FromArgb(49, 106, 197);
                tvFile.SelectedNode.ForeColor = Color.White;
            }
        }

        /// <summary>
        /// 计算整个面板的高度
        /// </summary>
        private void CalculateHeight()
        {
            // The filter column is at least the panel height minus 5. y adds the five section
            // headers and each open section's height.
            int z = pnlleft.Height - 5;
            int y = pnlFile.Height + panel4.Height + panel5.Height + panel7.Height + panel1.Height;
            if (tvFile.Visible)
            {
                y = y + tvFile.Height;
            }
            if (IsBaseVisible)
            {
                y = y + panelBase.Height;
            }
            if (IsExamClassVisible)
            {
                y = y + treeviewExamClass.Height;
            }
            if (IsExamDeptVisible)
            {
                y = y + checkedListBoxExamDept.Height;
            }
            // The requesting-department list is counted as a fixed 120, because its real height is
            // set from the space left over.
            if (IsReqDeptVisible)
            {
                y = y + 120;
            }
            // The layout takes the larger of the space available and the space needed. When the
            // content is taller, the outer panel can scroll.
            this.tableLayoutPanel4.Height = z > y ? z : y;
            if (IsReqDeptVisible)
            {
                // The requesting-department list fills the remaining space. For example, a panel
                // height of 600 with y of 590 gives 600−590+120=130.
                this.checkedListBoxReqDept.Height = this.tableLayoutPanel4.Height - y + 120;
            }
        }

        /// <summary>
        /// 添加收藏菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmsCollection_Click(object sender, EventArgs e)
        {
            string ExamID = "";
            // The collection form opens only for exactly one selected record. Otherwise an info
            // message is shown.
            if (DataGridViewList.SelectedRows != null && DataGridViewList.SelectedRows.Count == 1)
            {
                ExamID = DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
            }
            else
            {
                IXSANIX.Core.Error.ErrorProcessing.ShowInfoDialog(FormOperateHis.Message, "");
            }


            if (ExamID != "")
            {
                FormCollectType frmHis = new FormCollectType(ExamID);
                frmHis.ShowDialog();
            }
        }

        private void cmbStatus_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tmsholter_Click(object sender, EventArgs e)
        {
            try
            {
                // The download is started from a background thread. HolterDownload is run on the
                // UI thread because it reads and writes grid cells.
                Thread ListThread = new Thread(new ThreadStart(delegate
                {
                    this.Invoke(new DelegateSearchData(this.HolterDownload));
                }));
                ListThread.IsBackground = true;
                ListThread.Start();
            }
            catch (Exception Err)
            {

                ErrorProcessing.WriteErrorLog(Err.ToString());
            }
        }
        /// <summary>
        /// 下载holter数据
        /// </summary>
        private void HolterDownload()
        {
            IXSANIXDataCenter cm = IXSANIXDataCenter.Default;
            // Handles selected rows with item code "7". It marks them as loading, records row and
            // ID keys and starts Common.DownLoadHolterData.
            if (DataGridViewList.SelectedRows != null && DataGridViewList.SelectedRows.Count > 0)
            {
                int selCount = DataGridViewList.SelectedRows.Count;
                ArrayList arlExamids = new ArrayList();
                Hashtable hsExamdeptid = new Hashtable();
                for (int i = 0; i < selCount; i++)
                {
                    // Rows with other codes are skipped. If none qualify, the user is told.
                    string cellexamclasscode1 = DataGridViewList.SelectedRows[i].Cells["cellexamclasscode1"].Value.ToString();
                    if (cellexamclasscode1 == "7")
                    {
                        arlExamids.Add(DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value.ToString());
                        string enamdept = DataGridViewList.SelectedRows[i].Cells["cellexamDeptId2"].Value.ToString();
                        // The department map is keyed by exam ID for the download call.
                        hsExamdeptid.Add(DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value.ToString(), enamdept);
                        DataGridViewList.SelectedRows[i].Cells["cellholter"].Value = Properties.Resource.holterdownLoading;
                        string rowindex = DataGridViewList.SelectedRows[i].Index.ToString();
                        // The key joins the grid row index and exam ID with '*', for example row 3
                        // and exam "A1" give "3*A1". UpdateHolterStatus splits it to find the row
                        // again.
                        string downloadKey = rowindex + "*" + DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value.ToString();
                        if (!Common.DownLoadRecord.Contains(downloadKey))
                        {
                            Common.DownLoadRecord.Add(downloadKey);
                        }
                    }
                }
                if (arlExamids.Count > 0)
                {
                    // UpdateHolterStatus is attached to Common.UpdateStatusEvent on each download
                    // call.
                    Common.UpdateStatusEvent += new Common.UpdateRecordStatus(UpdateHolterStatus);
                    Common.DownLoadHolterData(arlExamids, hsExamdeptid);
                }
                else
                {
                    ErrorProcessing.ShowInfoDialog(Properties.Resource.holterdownload, "");
                    return;
                }
            }
            else
            {
                ErrorProcessing.ShowInfoDialog(Properties.Resource.holterdownload, "");
                return;
            }
        }
        /// <summary>
        /// 刷新列表中的下载状态
        /// </summary>
        private void UpdateHolterStatus()
        {
            try
            {
                // Marks finished downloads in the grid. Each key is split back into a row index
                // and an exam ID.
                if (Common.DownLoadRecord.Count > 0)
                {
                    for (int i = 0; i < Common.DownLoadRecord.Count; i++)
                    {
                        string downloadKey = Common.DownLoadRecord[i].ToString();
                        int rows = Convert.ToInt32(downloadKey.Split('*')[0]);
                        string exam = downloadKey.Split('*')[1];
                        // The key is used only if that row still exists and still holds the same
                        // exam. Other keys stay recorded.
                        if (DataGridViewList.Rows.Count - 1 >= rows)
                        {
                            // A matching row is marked as stored locally and its key is removed.
                            if (DataGridViewList.Rows[rows].Cells["EXAM_IDColumn"].Value.ToString() == exam)
                            {
                                DataGridViewList.Rows[rows].Cells["cellholter"].Value = Properties.Resource.localholter;
                                Common.DownLoadRecord.Remove(downloadKey);
                            }
                        }
                    }
                }
            }
            catch (Exception Err)
            {
                ErrorProcessing.WriteErrorLog(Err.ToString());
            }

        }

        /// <summary>
        /// 根据选中记录的检查状态来控制按键
        /// </summary>
        private void ControlSetForCancelData()
        {
            // Decides the cancelled-data mode from the condition just used: only a first exam
            // status of "4" turns it on.
            IsCancelData = false;
            if (condition != null && condition.ExamStatus != null && condition.ExamStatus.Length > 0)
            {
                if (condition.ExamStatus[0].ToString() == "4")
                {
                    IsCancelData = true;
                }
            }
            // The context menu is disabled as a whole, together with the row-action buttons.
            ImportButton.Enabled = contextMenuStrip_Right.Enabled = ModifyButton.Enabled = UnExamButton.Enabled = DeleteButton.Enabled = PrintButton.Enabled = Exportbutton.Enabled = tmsOperator.Enabled = !IsCancelData;
        }

        private void ReloadControlStringForLanguage()
        {
            // Each text comes from MultiLanguageSet by key, with the given Chinese text as the
            // fallback.
            label4.Text = MultiLanguageSet.GetString("FileBox", "收件篮");
            label3.Text = MultiLanguageSet.GetString("BasicInfo", "基本信息");
            dateSelectorExam.Title = MultiLanguageSet.GetString("Exam_Datetime", "检查时间");
            label2.Text = MultiLanguageSet.GetString("Exam_Type_Name", "检查类别");
            label5.Text = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            label1.Text = MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
            label32.Text = MultiLanguageSet.GetString("BluePrinted", "蓝色表示已打印");
            label6.Text = MultiLanguageSet.GetString("Sex", "性别");
            lblExportStatus.Text = MultiLanguageSet.GetString("Status", "状态");


            SerchMoreButton.Text = MultiLanguageSet.GetString("BtnMore", "更多");
            // The "(&J)" style suffix makes the letter after & the Alt access key for the button.
            SearchButton.Text = MultiLanguageSet.GetString("BtnSearch", "检索") + "(&J)";
            UnExamButton.Text = MultiLanguageSet.GetString("BtnUndoExam", "撤消检查") + "(&U)";
            ModifyButton.Text = MultiLanguageSet.GetString("BtnModify", "修改") + "(&M)";
            DeleteButton.Text = MultiLanguageSet.GetString("BtnDispose", "作废") + "(&L)";
            Exportbutton.Text = MultiLanguageSet.GetString("BtnExport", "导出") + "(&E)";
            ImportButton.Text = MultiLanguageSet.GetString("BtnImport", "导入") + "(&P)";
            PrintButton.Text = MultiLanguageSet.GetString("BtnPrint", "打印") + "(&D)";
            ClearButton.Text = MultiLanguageSet.GetString("BtnClearList", "清空列表") + "(&C)";

            // The column headers are translated after InitializeComponent, replacing the resource
            // header texts.
            EXAM_IDColumn.HeaderText = MultiLanguageSet.GetString("ExamID", "检查号");
            Col_APPOINT_ID.HeaderText = MultiLanguageSet.GetString("Req_ID", "申请号");
            PATIENT_IDColumn.HeaderText = MultiLanguageSet.GetString("PatientID", "病人ID");
            Col_PATIENT_NAME.HeaderText = MultiLanguageSet.GetString("Chinese_Name", "姓名");
            Col_SEX.HeaderText = MultiLanguageSet.GetString("Sex", "性别");
            Col_AGE.HeaderText = MultiLanguageSet.GetString("Age", "年龄");
            PATIENT_SOURCE_NAMEColumn.HeaderText = MultiLanguageSet.GetString("PatientSource", "病人来源");
            VISIT_IDColumn.HeaderText = MultiLanguageSet.GetString("Visit_ID", "住院/门诊/体检号");
            SICKBED_NOColumn.HeaderText = MultiLanguageSet.GetString("Sickbed_No", "病床号");
            Col_REQ_DEPT_NAME.HeaderText = MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
            DIAG_RESULTColumn.HeaderText = MultiLanguageSet.GetString("Diag_Result", "诊断结果");
            SEVERITYColumn.HeaderText = MultiLanguageSet.GetString("Severity", "严重级别");
            REPORTER.HeaderText = MultiLanguageSet.GetString("DiagPhsician", "诊断医生");
            REPORT_DATE_TIMEColumn.HeaderText = MultiLanguageSet.GetString("Diag_Time", "诊断时间");
            EXAM_DATE_TIME.HeaderText = MultiLanguageSet.GetString("Exam_Datetime", "检查时间");
            RESULT_STATUSColumn.HeaderText = MultiLanguageSet.GetString("IsComfirmed", "是否确认");
            PRINT_NAME.HeaderText = MultiLanguageSet.GetString("IsPrinted", "是否打印");
            UPLOAD_STATUSColumn.HeaderText = MultiLanguageSet.GetString("IsUploaded", "是否上传");
            EXPORT_STATUSColumn.HeaderText = MultiLanguageSet.GetString("IsExported", "是否导出");
            cellDownData.HeaderText = MultiLanguageSet.GetString("IsDownLoad", "是否下发");
            cellChangeStatus.HeaderText = MultiLanguageSet.GetString("IsModified", "是否修改");
            Col_EXAM_CLASS_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Type_Name", "检查类别");
            Col_EXAM_ITEM_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Item_Name", "检查项目");
            Col_FEE.HeaderText = MultiLanguageSet.GetString("Fee", "费用");
            Col_DOCTOR_ADVICE.HeaderText = MultiLanguageSet.GetString("DoctorAdvice", "医嘱");
            Col_DEPT_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            TECHNICIAN.HeaderText = MultiLanguageSet.GetString("Technician", "检查医生");
            DEVICE_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Device_Name", "检查设备");
            Col_REQ_PHYSICIAN.HeaderText = MultiLanguageSet.GetString("RequestDoctor", "申请医生");
            PRIORITY_NAMEColumn.HeaderText = MultiLanguageSet.GetString("Priority", "优先级");
            celldeleteReason.HeaderText = MultiLanguageSet.GetString("DeleteReason", "作废原因");
            celldeleteTime.HeaderText = MultiLanguageSet.GetString("DeleteTime", "作废时间");
            celldeleteDoctor.HeaderText = MultiLanguageSet.GetString("DeleteDoctor", "作废医生");
            cellmeasure2.HeaderText = MultiLanguageSet.GetString("Measurement", "测量值");
            cellCustom1.HeaderText = MultiLanguageSet.GetString("Custom_1", "自定义1");
            cellCustom2.HeaderText = MultiLanguageSet.GetString("Custom_2", "自定义2");
            tmsCollection.Text = MultiLanguageSet.GetString("TMSCollection", "收藏");
            tmsholter.Text = MultiLanguageSet.GetString("DownLoadHolterData", "下载holter数据");
            tmsOperator.Text = MultiLanguageSet.GetString("TMSOperator", "操作日志");
            tmsPriority.Text = MultiLanguageSet.GetString("Setproirity", "置为紧急");
            tmsrecordmerge.Text = MultiLanguageSet.GetString("TMSRecordMerge", "图谱合并");
            ToolStripMenuItem_Assign.Text = MultiLanguageSet.GetString("tmbAssign", "指派");
            ToolStripMenuItem_BatchDiagnose.Text = MultiLanguageSet.GetString("checkBox_BatchDiagnose", "批量诊断");
            ToolStripMenuItem_Compare.Text = MultiLanguageSet.GetString("TSM_Compare", "比较");
            ToolStripMenuItemConsultation.Text = MultiLanguageSet.GetString("TSM_Consultation", "会诊");
            tsmFileDeliveryToECG.Text = MultiLanguageSet.GetString("tsmFileDeliveryToECG", "发送到心电图机");
            this.contextMenuStrip_Right.Text = MultiLanguageSet.GetString("tsmCall", "叫号");
        }

        /// <summary>
        /// 检索条件记忆
        /// </summary>
        public class SearchCondition
        {
            /// <summary>
            /// Plain text fields with pass-through properties, written by GetSearchCondition while
            /// it builds the real condition.
            /// </summary>
            private string searchSex;
            private string searchStatus;
            private string searchDiagPhysician;
            private string searchSelNameAndMore;
            private string searchNameAndMore;

            public string SearchSex
            {
                get { return searchSex; }
                set { searchSex = value; }
            }

            public string SearchStatus
            {
                get { return searchStatus; }
                set { searchStatus = value; }
            }

            public string SearchDiagPhysician
            {
                get { return searchDiagPhysician; }
                set { searchDiagPhysician = value; }
            }

            public string SearchSelNameAndMore
            {
                get { return searchSelNameAndMore; }
                set { searchSelNameAndMore = value; }
            }

            public string SearchNameAndMore
            {
                get { return searchNameAndMore; }
                set { searchNameAndMore = value; }
            }
        }
    }
}
