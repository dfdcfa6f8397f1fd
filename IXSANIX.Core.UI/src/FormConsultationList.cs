/*
 * Shows consultation exam records in a paged grid beside a collapsible search panel with a search
 * field and text, consultation status, date range and department checklist. Load fills the filter
 * controls, restores saved filters from the ConsultationList settings and runs a first search, and
 * disposal saves the filters back. A search or timer refresh runs RefreshCurrentList on a
 * thread-pool thread. It marshals back to the UI thread to copy the filters into fields
 * (GetSearchCondition) and to count matches and set up the pager (SearchData). Page rows are
 * fetched by SearchDataByCondiction from the pager's PageTurned handler, and BindDataSource
 * rebinds them only when they changed, keeping the selected exam IDs.
 */
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.UI.Resources;
using System.Threading;
using MultiLanguageLibrary;

using System;
using System.Collections.Generic;
using System.Text;
using System.Configuration;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using IXSANIX.Core.UI;
using System.Collections;
using IXSANIX.Core.UI.Setting;
using System.Drawing;
using System.Net;
namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Each instance keeps its own filter fields, selection snapshot, fetched tables and async
    /// handles. Other state is shared: the static downloadData flag, the cached department lists in
    /// DataDictionary, and Common.DownLoadRecord and Common.UpdateStatusEvent, which the Holter
    /// download uses.
    /// </summary>
    public class FormConsultationList : IXSANIXControl
    {
        /// <summary>
        /// InitializeComponent must run first because ChangeSkin and the lines after it set
        /// properties on the controls it creates. When a skin instance exists, ChangeSkin then
        /// replaces designer colours, fonts and images.
        /// </summary>
        public FormConsultationList()
        {
            InitializeComponent();
            ChangeSkin();
            // The Holter column and menu item start hidden. Nothing in this file shows them again.
            cellholter.Tag = "false";
            cellholter.Visible = false;
            tmsholter.Visible = false;
        }

        /// 当前页数
        private int CurrentPageIndex = 1;
        /// <summary>
        /// True means the next count check is automatic and shows no large-result prompt. It starts
        /// true, so the first load never asks. SearchButton_Click clears it for a manual search,
        /// and ContinueDownload sets it back the next time it finds matches.
        /// </summary>
        private bool IsAutoFreshData = true;
        /// <summary>
        /// Exam ID strings of the rows the user last selected. SelectCurrentRecord fills the list,
        /// and BindDataSource uses it to restore the selection after a rebind by matching each
        /// row's EXAM_IDColumn text.
        /// </summary>
        private ArrayList checkRecordCurrentSelect = new ArrayList();
        /// <summary>
        /// key, value, dtStart, dtEnd and SearchConsultationStatus are written by
        /// GetSearchCondition on the UI thread. The count query in SearchData and the page query in
        /// SearchDataByCondiction both read them, so both queries use the same filters. key is
        /// cboKey's ValueMember and value is the text box text as typed.
        /// </summary>
        private string key = "";
        private string value = "";
        private DateTime? dtStart = null;
        private DateTime? dtEnd = null;
        private string SearchConsultationStatus = "";
        /// <summary>
        /// Seconds left until the next automatic refresh. It is decremented once per tick while the
        /// control is visible and reloaded by ResetRefreshTime after each refresh. 10 applies until
        /// the setting is first read.
        /// </summary>
        private int refreshTime = 10;

        /// <summary>
        /// Only its IsBaseVisible value is read, in the Load handler, to decide whether the basic
        /// search panel starts open.
        /// </summary>
        private Setting.UcSearchExamed UcSearchExamedSetting = Setting.UcSearchExamed.Default;

        /// <summary>
        /// Data-access object used for the page query. The count query and the other data calls go
        /// through GetacUcSearchInstance directly.
        /// </summary>
        private AcUcSearch AcUcSearch = AcUcSearch.GetacUcSearchInstance();

        /// <summary>
        /// Priority code of the selected row, set when the context menu opens on exactly one
        /// selected row. An empty or missing cell becomes "R". tmsPriority_Click reads it to pick
        /// the opposite code.
        /// </summary>
        private string StatusCode = "";
        /// <summary>
        /// When true, SearchData keeps the pager on CurrentPageIndex for multi-page results instead
        /// of returning to page 1. SearchButton_Click sets it to false.
        /// </summary>
        private bool RefreshCurrentPageData;
        /// <summary>
        /// True only while BindDataSource runs. DataGridViewList_SelectionChanged reads it to
        /// decide whether to take a new selection snapshot.
        /// </summary>
        private bool IsRefreshData;

        /// <summary>
        /// Order matters here. Language text is set first. The combo boxes and department list are
        /// filled before LoadSearchInfo applies saved indexes to them, and the first
        /// RefreshCurrentList runs after that so it reads the restored filters.
        /// </summary>
        private void ucSearchExam_Load(object sender, EventArgs e)
        {
            ///初始化页面多语言
            ReloadControlStringForLanguage();
            // The spare screen width, less 230 px, goes to the column CalculateWidth names. For
            // example, a working width of 1920 gives 1690, so a 1500 px grid widens that column by
            // 190.
            int allwidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - 230;
            string emptyHeader = "";
            int gridwidth = Common.CalculateWidth(this.DataGridViewList, out emptyHeader);
            if (allwidth > gridwidth)
            {
                this.DataGridViewList.Columns[emptyHeader].Width = this.DataGridViewList.Columns[emptyHeader].Width + (allwidth - gridwidth);
            }
            
            // InitColumns restores the saved column layout. InitTime runs after it and sets the
            // date-time display formats on three columns.
            this.InitColumns();
            this.InitTime();
            this.InitCboKey();
            this.InitExamDept();
            this.InitcmbStatus();
            // Assigning the property rather than the field runs its setter, which shows or hides
            // panelBase, swaps the arrow image and saves the settings at once.
            this.IsBaseVisible = UcSearchExamedSetting.IsBaseVisible;
            this.LoadSearchInfo();
            // Load runs on the UI thread after the handle exists, so the Invoke calls inside
            // RefreshCurrentList run inline and this first count query blocks until it returns.
            this.RefreshCurrentList();
            DataGridViewList.AutoHeaderWidth();
            dateSelectorExam.ChangePosition();
            // The revoke-diagnosis menu item is shown only when Common.TmsDiagnosingButton returns
            // true. Its Enabled state is still set on each right-click.
            tsmDiagnosing.Visible = IXSANIX.Core.UI.Common.TmsDiagnosingButton();
            SystemSetting systemSetting = new SystemSetting();
            // The Holter feature is switched on by the system setting "1". Any other value leaves
            // Holter markers off.
            if (systemSetting.IsExecuteHolter == "1")
            {
                IsHolter = true;
            }
            else
            {
                IsHolter = false;
            }
            Common.NonSortDataGridView(DataGridViewList);
        }

        /// <summary>
        /// Points the grid at the shared ConsultationList settings object, then restores saved
        /// column settings from it. Any exception is logged with an "InitColumns" prefix, and
        /// loading continues with the designer columns.
        /// </summary>
        public void InitColumns()
        {
            try 
            {
                // Text colour is reset to the system control-text colour on both the grid and its
                // default cell style before the saved settings are applied.
                this.DataGridViewList.ForeColor = System.Drawing.SystemColors.ControlText;
                this.DataGridViewList.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
                IXSANIX.Core.UI.Setting.ConsultationList gridSetting =
                    IXSANIX.Core.UI.Setting.ConsultationList.Default;

                this.DataGridViewList.Settings = gridSetting;

                //恢复列设置信息
                this.DataGridViewList.LoadColumnsSettings();
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog("InitColumns " + ex.ToString());
            }
        }



        /// <summary>
        /// Search settings are saved on disposal. A failure is only logged so that components and
        /// the base class are still disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            
            try
            {
                this.SaveSearchConfig();
            }
            catch (Exception exc)
            {
                ErrorProcessing.WriteDebugLog(exc.ToString());
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化时间日历
        /// </summary>
        private void InitTime()
        {
            // Sets up the date selector's preset items, title, date format and the "today" preset,
            // then the display formats of three date columns. LoadSearchInfo runs later and
            // replaces the preset and range with saved values.
            SystemSetting systemSetting = new SystemSetting();
            Common.InitDateTimePickerSelectItems(dateSelectorExam);
            dateSelectorExam.Title = IXSANIX.Core.UI.Resources.UcStatisticDeptRes.REQ_CONSULTATION_DATE_TIME;
            dateSelectorExam.CustomFormate = systemSetting.DateFormat;
            dateSelectorExam.CurrentItem = UcSearchRetrieveRes.RegisterTimeToday;
            ///控件显示
            DataGridViewList.Columns["EXAM_DATE_TIME"].DefaultCellStyle.Format = systemSetting.DateFormat+" "+systemSetting.TimeFormat;
            DataGridViewList.Columns["reqConsultationTime"].DefaultCellStyle.Format = systemSetting.DateFormat + " " + systemSetting.TimeFormat;
            DataGridViewList.Columns["consultationedTime"].DefaultCellStyle.Format = systemSetting.DateFormat + " " + systemSetting.TimeFormat;
        }

        /// <summary>
        /// 查询上方加入cbo下拉框
        /// </summary>
        private void InitCboKey()
        {
            //绑定下拉框
            DataTable dt = IXSANIX.Core.UI.Common.GetKeyData();
            // The combo box is bound to the table's DefaultView rather than the table, so the row
            // filter below hides a row without deleting it from the data.
            DataView dv=dt.DefaultView;
            // The requesting-department key is left out of the search-field list.
            dv.RowFilter = "key<>'req_dept_name'";
            cboKey.DataSource = dv;
            // Because ValueMember is the key column, GetSearchCondition reads the field name from
            // SelectedValue while the user sees the value column.
            cboKey.DisplayMember = "value";
            cboKey.ValueMember = "key";
        }

        /// <summary>
        /// 加载检查科室
        /// </summary>
        private void InitExamDept()
        {
            // Department codes and names are loaded once and cached in DataDictionary. Later loads
            // reuse them until the lists are emptied.
            if (DataDictionary.deptCode.Count == 0)
            {
                DataDictionary.deptCode = IXSANIX.Core.AccessData.AcCommon.GetDeptCodeList(IXSANIX.Core.Data.IXSANIXDataCenter.Default.User);
            }
            if (DataDictionary.deptName.Count == 0)
            {
                DataDictionary.deptName = IXSANIX.Core.AccessData.AcCommon.GetDeptNameList(DataDictionary.deptCode);
            }
            // list collects the indexes to check. i counts only the names added in this call, so
            // each index matches the new item's position when the box starts empty. If every name
            // is already present, nothing is added and the checked list is empty.
            ArrayList list = new ArrayList();
            int i = 0;
            foreach (string s in DataDictionary.deptName)
            {
                // Duplicate names are added once. Every added item's index goes into the checked
                // list, so all departments start checked.
                if (!chkExamDept.Items.Contains(s))
                {
                    chkExamDept.Items.Add(s);
                    list.Add(i);
                    i++;
                }
            }
            // This initial all-checked state is replaced by the saved checks in LoadSearchInfo,
            // which runs after this.
            chkExamDept.CheckItemsIndex = list;

        }

     

        /// <summary>
        /// 加载状态
        /// </summary>
        private void InitcmbStatus()
        {
            // The values of the row added below are matched to the table's columns by position.
            // The second value is its consultation_code and the third is the displayed text.
            DataTable dt = IXSANIX.Core.AccessData.AcUcSearch.GetacUcSearchInstance().GetDiagnoses();
            DataView dv = dt.DefaultView;
            // NONCONSULT requests never appear as a status choice.
            dv.RowFilter = "consultation_code<>'NONCONSULT'";
            cmbStatus.DataSource = dv;
            // The "all" row is added to the table after the filtered view is bound. Its code "N"
            // passes the filter, so it shows as a choice.
            dt.Rows.Add(new object[]{-1,"N", UcSearchRetrieveRes.Infinit});
            // SelectedValue later yields consultation_code, which GetSearchCondition uses as the
            // status filter.
            cmbStatus.DisplayMember = "consultation_name";
            cmbStatus.ValueMember = "consultation_code";
        }

        /// <summary>
        /// Restores the filters SaveSearchConfig stored: left-panel visibility, checked
        /// departments, date range and preset, status and search field. Any exception goes to the
        /// debug log, and the controls keep what the Init methods set. Status and key are saved as
        /// indexes, so they select the same entry only while the lists keep their order.
        /// </summary>
        private void LoadSearchInfo()
        {
            try
            {
                IXSANIX.Core.UI.Setting.ConsultationList settings = IXSANIX.Core.UI.Setting.ConsultationList.Default;
                

                panelLeft.Visible = settings.leftToRight;
                chkExamDept.CheckItemsIndex = settings.CheckedTreeNodeNames_Devices;


                ///当前按钮
                ///需要先更改起止时间再改当前按钮
                try
                {
                    // A SetDataRange failure caused by a bad saved range is swallowed. The
                    // selector keeps its current range, and the preset below is still applied.
                    dateSelectorExam.SetDataRange(settings.StartDate_ExaminationTime, settings.EndDate_ExaminationTime);
                    
                }
                catch
                {
                }
                dateSelectorExam.CurrentItem = settings.ButtonText_ExaminationTime;

                // A saved index of -1 means nothing was selected, and the "all" text is shown
                // instead.
                cmbStatus.SelectedIndex = settings.SearchStatus;
                if (settings.SearchStatus == -1)
                {
                    cmbStatus.Text = IXSANIX.Core.UI.Resources.UcSearchRetrieveRes.Infinit;
                }
                // cboKey's SelectedIndexChanged handler clears txtValue, so restoring a different
                // key here also empties the text box.
                cboKey.SelectedIndex = settings.Searchkey;
                // Without a saved key, the first search field is selected.
                if (settings.Searchkey == -1)
                {
                    cboKey.SelectedIndex = 0;
                }

                // Each arrow is matched to its panel's current visibility: up when shown, down
                // when hidden.
                if (panelBase.Visible)
                {
                    pictureBoxBase.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.up;
                }
                else
                {
                    pictureBoxBase.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.down;
                }
                if (panelexam.Visible)
                {
                    pictureBoxDept.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.up;
                }
                else
                {
                    pictureBoxDept.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.down;
                }

            }
            catch (Exception e)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteDebugLog(e.ToString());
            }
        }

        /// <summary>
        /// Persists the filters, the checked departments, the date range and whether the left panel
        /// is shown, so LoadSearchInfo can restore them next time.
        /// </summary>
        private void SaveSearchConfig() 
        {
            try
            {
                // settings is the shared Default instance. Every value is copied before a single
                // Save, and a failure is logged with its stack trace so disposal can go on.
                IXSANIX.Core.UI.Setting.ConsultationList settings = IXSANIX.Core.UI.Setting.ConsultationList.Default;
                settings.CheckedTreeNodeNames_Devices = chkExamDept.CheckItemsIndex;
                settings.ButtonText_ExaminationTime = dateSelectorExam.CurrentItem;

                settings.StartDate_ExaminationTime = dateSelectorExam.StartDateTime;
                settings.EndDate_ExaminationTime = dateSelectorExam.EndDate;
                settings.SearchStatus = cmbStatus.SelectedIndex;
                settings.Searchkey = cboKey.SelectedIndex;
                settings.leftToRight = panelLeft.Visible;
                settings.Save();
            }
            catch (Exception e)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(e.Message + "\r\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// 取消列表当前数据
        /// </summary>
        private void ClearData()
        {
            // Empties the bound table but keeps its columns and the binding. DataTableExam_old
            // refers to the same table, so the next page fetch is compared against an empty table.
            // If DataSource is not a DataTable, nothing happens.
            DataTable tmpDatable = DataGridViewList.DataSource as DataTable;
            if (tmpDatable != null)
                tmpDatable.Rows.Clear();
        }
        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            //检索
            RefreshCurrentPageData = false;
            IsAutoFreshData = false;
            SearchDataByClick();
        }


        /// <summary>
        /// Starts RefreshCurrentList on a thread-pool thread through the delegate's BeginInvoke. A
        /// click is dropped without notice while the previous search, or a page query started by
        /// the pager, is still running. The first search starts at once because btnSearchIar is
        /// still null.
        /// </summary>
        private void SearchDataByClick()
        {
            try
            {
                // Searching re-enables the pager first, because a reset to page 1 follows.
                if (TrunPagePanel.InvokeRequired)
                {
                    TrunPagePanel.Invoke(new SetTunPageEnable(SetTurnPageEnabled), true);
                }
                else
                {
                    SetTurnPageEnabled(true);
                }
                if (btnSearchIar != null)
                {
                    // A new search starts only after the previous search has completed and no
                    // page-turn query is pending or running.
                    if (btnSearchIar.IsCompleted && TrunPagePanelIar == null)
                    {
                        // RefreshCurrentList marshals both of its steps back to the UI thread with
                        // Invoke. The background thread mostly waits while the count query runs on
                        // the UI thread.
                        DelegateSearchData del = new DelegateSearchData(RefreshCurrentList);
                        AsyncCallback callback = new AsyncCallback(CallBackData);
                        // The delegate is passed as state so CallBackData can call EndInvoke on
                        // it. EndInvoke rethrows any exception the background call raised.
                        btnSearchIar = del.BeginInvoke(callback, del);
                    }
                    else if (btnSearchIar.IsCompleted && TrunPagePanelIar != null && TrunPagePanelIar.IsCompleted)
                    {
                        DelegateSearchData del = new DelegateSearchData(RefreshCurrentList);
                        AsyncCallback callback = new AsyncCallback(CallBackData);
                        btnSearchIar = del.BeginInvoke(callback, del);
                    }
                }
                else
                {
                    DelegateSearchData del = new DelegateSearchData(RefreshCurrentList);
                    AsyncCallback callback = new AsyncCallback(CallBackData);
                    btnSearchIar = del.BeginInvoke(callback, del);
                }

            }
            catch (Exception ex)
            {
                // If starting the search fails, the pager is enabled again so it is not left
                // locked, and the error is only logged.
                if (TrunPagePanel.InvokeRequired)
                {
                    TrunPagePanel.Invoke(new SetTunPageEnable(SetTurnPageEnabled), true);
                }
                else
                {
                    SetTurnPageEnabled(true);
                }
                ErrorProcessing.WriteErrorLog(ex.ToString()); 
            }
        }

        /// <summary>
        /// Delegate type for calling SetTurnPageEnabled through Control.Invoke with one bool
        /// argument.
        /// </summary>
        private delegate void SetTunPageEnable(bool f);


        /// <summary>
        /// Must run on the UI thread. Callers check TrunPagePanel.InvokeRequired and marshal with
        /// Invoke when they are on a background thread.
        /// </summary>
        private void SetTurnPageEnabled(bool f)
        {
            TrunPagePanel.Enabled = f;
        }

        /// <summary>
        /// Runs on a thread-pool thread after RefreshCurrentList returns. A connection failure that
        /// RefreshCurrentList rethrows ends up here and is only logged.
        /// </summary>
        private void CallBackData(IAsyncResult ar)
        {
            DelegateSearchData del = (DelegateSearchData)ar.AsyncState;
            try
            {
                del.EndInvoke(ar);
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// 询问是否继续下载数据
        /// </summary>
        /// <param name="dataCount"></param>
        /// <param name="totalPageNumber"></param>
        /// <returns></returns>
        private bool ContinueDownload(int dataCount, ref int totalPageNumber)
        {
            // A count of zero returns false, so SearchData clears the grid and hides the pager
            // instead of binding an empty page.
            if (dataCount > 0)
            {
                // 提示下载数据过大
                if (!IsAutoFreshData)
                {
                    // The large-result prompt appears at most once per manual search. Setting the
                    // flag here, and setting it in the timer tick, means auto refreshes never ask.
                    IsAutoFreshData = true;
                    // The prompt appears only when the matches span more than one page. Answering
                    // anything but Yes returns false, which clears the list.
                    if (dataCount > Properties.Settings.Default.RecordPerPage)
                    {
                        StringBuilder msg = new StringBuilder();
                        // RecordPerPage fills format argument 0 and the total count fills argument
                        // 1. For example, 20 per page and 350 matches fill those two slots.
                        msg.AppendFormat(UcSearchRetrieveRes.MoreRecords, Properties.Settings.Default.RecordPerPage, dataCount);
                        if (MessageBox.Show(msg.ToString(), UcSearchRetrieveRes.TilteInfo, MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
                        {
                            return false;
                        }
                    }
                }

                // Ceiling division. For example, 45 records at 20 per page gives 45 / 20 = 2, and
                // the remainder 5 adds a third page.
                totalPageNumber = dataCount / Properties.Settings.Default.RecordPerPage;
                if (dataCount % Properties.Settings.Default.RecordPerPage != 0)
                    totalPageNumber += 1;
                
                return true;
            }
            // Reached only for a count of 0 or less. totalPageNumber is then left as passed in,
            // and SearchData passes 1.
            return false;
        }

        /// <summary>
        /// Toggles the left search panel and swaps the arrow. The new visibility is not saved here.
        /// SaveSearchConfig stores panelLeft.Visible as leftToRight on disposal.
        /// </summary>
        private void picMove_Click(object sender, EventArgs e)
        {

            if (panelLeft.Visible)
            {
                panelLeft.Visible = false;
                // The skin image is used only when a skin instance existed in ChangeSkin.
                // Otherwise the built-in arrows are used.
                picMove.BackgroundImage = IsChangeSkin ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.SplitRightImage : IXSANIX.Core.UI.Properties.Resources.select_right;
            }
            else
            {
                panelLeft.Visible = true;
                picMove.BackgroundImage = IsChangeSkin ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.SplitLeftImage : IXSANIX.Core.UI.Properties.Resources.select;
            }
        }

        /// <summary>
        /// Backing field for IsBaseVisible. Only the setter writes it.
        /// </summary>
        private bool isBaseVisible = true;

        /// <summary>
        /// Setting this property both changes the basic search panel and saves the ConsultationList
        /// settings, even when the value does not change.
        /// </summary>
        private bool IsBaseVisible
        {
            get { return isBaseVisible; }
            set {
                IXSANIX.Core.UI.Setting.ConsultationList settings
                    = IXSANIX.Core.UI.Setting.ConsultationList.Default;
                 // The saved value is the panel's visibility before this change, not the new
                 // value.
                 settings.SearchBasic = this.panelBase.Visible;
                 isBaseVisible = value;
                 panelBase.Visible = value;
                 if (isBaseVisible)
                 {
                     pictureBoxBase.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.up;
                 }
                 else
                 {
                     pictureBoxBase.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.down;
                 }
                 settings.Save();
            }
        }

        /// <summary>
        /// Also reached from panel4_Click, so clicking the header panel toggles the basic search
        /// panel as well.
        /// </summary>
        private void pictureBoxBase_Click(object sender, EventArgs e)
        {
            IsBaseVisible = !IsBaseVisible;
        }





        /// <summary>
        /// Returns -1 when no row is scrolled into view or the click is on the header. Otherwise it
        /// returns the displayed row count, not a row index, so callers should only test the sign.
        /// </summary>
        private int GetRowIndexAt(DataGridView datagridview, int mouseLocation_Y)
        {
            int iResult = -1;
            if (datagridview.FirstDisplayedScrollingRowIndex < 0)
                iResult = -1;
            else if (datagridview.ColumnHeadersVisible && mouseLocation_Y <= datagridview.ColumnHeadersHeight)
                iResult = -1;
            else
                iResult = datagridview.DisplayedRowCount(true);
            
                
            return iResult;
        }

        /// <summary>
        /// Shows the context menu on a right-click over the displayed rows. Before it opens, the
        /// priority and revoke items are enabled only for a single selection, and the priority
        /// item's text is set from that row's code.
        /// </summary>
        private void DataGridViewList_MouseDown(object sender, MouseEventArgs e)
        {
            int rowIndex = GetRowIndexAt(DataGridViewList, e.Y);

           
            // rowIndex only has to be non-negative here. The menu acts on the current selection,
            // not on the row under the mouse.
            if (e.Button == MouseButtons.Right && rowIndex >= 0)
            {
                if (DataGridViewList.SelectedRows != null)
                {
                    // Priority toggle and diagnosis revoke are disabled unless exactly one row is
                    // selected.
                    if (DataGridViewList.SelectedRows.Count == 0 || DataGridViewList.SelectedRows.Count > 1)
                    {
                        tsmDiagnosing.Enabled=tmsPriority.Enabled = false;
                    }
                    else
                    {

                        // cellHide is bound to priority_code, so this reads the selected row's
                        // priority.
                        if (DataGridViewList.SelectedRows[0].Cells["cellHide"].Value != null)
                        {
                            StatusCode = DataGridViewList.SelectedRows[0].Cells["cellHide"].Value.ToString();
                            // An empty or missing priority is treated as "R". Only "R" and "E"
                            // change the menu text.
                            if (StatusCode == "")
                            {
                                StatusCode = "R";
                            }
                            if (StatusCode == "R")
                            {
                                // The menu text offers the opposite of the current priority.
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
                        // Both items are enabled for any single selected row, whether its code was
                        // "R", "E" or something else.
                        tsmDiagnosing.Enabled = tmsPriority.Enabled = true;
                    }
                }

                else
                {
                    tsmDiagnosing.Enabled = tmsPriority.Enabled = false;
                }



                // Cursor.Position is in screen coordinates, which ContextMenuStrip.Show(Point)
                // expects.
                contextMenuStrip_Right.Show(Cursor.Position);
            }
        }

        /// <summary>
        /// True only after ChangeSkin found a skin instance. picMove_Click reads it to choose
        /// between skin and built-in arrow images.
        /// </summary>
        private bool IsChangeSkin;

        /// <summary>
        /// Toggles the department panel. The chained assignment sets panelexam.Visible and stores
        /// the same value in SearchExamItem, which is saved at once.
        /// </summary>
        private void pictureBoxDept_Click(object sender, EventArgs e)
        {
           
            IXSANIX.Core.UI.Setting.ConsultationList settings = IXSANIX.Core.UI.Setting.ConsultationList.Default;

            if (panelexam.Visible)
            {

                settings.SearchExamItem = panelexam.Visible = false;

                pictureBoxDept.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.down;
            }
            else
            {
                settings.SearchExamItem = panelexam.Visible = true;
                pictureBoxDept.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.up;
            }
            settings.Save();
        }

        /// <summary>
        /// Handles the pager's page change. Each turn disables the pager, switches the auto-refresh
        /// timer according to the page number, and starts SearchDataByCondiction on a thread-pool
        /// thread.
        /// </summary>
        private void TrunPagePanel_PageTurned(object sender, EventArgs e)
        {
            try
            {
                // Auto refresh runs only on the first page. Leaving page 1 stops the timer so the
                // page being read is not replaced.
                if (TrunPagePanel.CurPageNumber > 1)
                {
                    ListRefreshTimer.Enabled = false;
                }
                else
                {
                    IXSANIX.Core.UI.Setting.UcSearchList setList = new IXSANIX.Core.UI.Setting.UcSearchList();
                    // Returning to page 1 restarts the timer only if an interval is configured.
                    if (setList.UCSearchRefreshTimeConsultation == "")
                    {
                        ListRefreshTimer.Enabled = false;
                    }
                    else
                    {
                        ListRefreshTimer.Enabled = true;
                    }
                }
                // The pager stays disabled until SearchDataByCondiction's finally block enables it
                // again.
                if (TrunPagePanel.InvokeRequired)
                {
                    TrunPagePanel.Invoke(new SetTunPageEnable(SetTurnPageEnabled), false);
                }
                else
                {
                    SetTurnPageEnabled(false);
                }
                // A new page query starts only if none is running. Clicks made while one is in
                // flight are dropped.
                if (TrunPagePanelIar != null)
                {
                    if (TrunPagePanelIar.IsCompleted)
                    {
                        DelegateSearchData del = new DelegateSearchData(this.SearchDataByCondiction);
                        AsyncCallback callback = new AsyncCallback(CallBackMethod);
                        TrunPagePanelIar = del.BeginInvoke(callback, del);
                    }
                }
                else
                {
                    DelegateSearchData del = new DelegateSearchData(this.SearchDataByCondiction);
                    AsyncCallback callback = new AsyncCallback(CallBackMethod);
                    TrunPagePanelIar = del.BeginInvoke(callback, del);
                }

            }
            catch (Exception ex)
            {
                // If starting the page query fails, the pager is enabled here, because the query
                // method never ran and its finally block cannot do it.
                if (TrunPagePanel.InvokeRequired)
                {
                    TrunPagePanel.Invoke(new SetTunPageEnable(SetTurnPageEnabled), true);
                }
                else
                {
                    SetTurnPageEnabled(true);
                }
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// Completes the page query started in TrunPagePanel_PageTurned. The query's own errors are
        /// caught inside SearchDataByCondiction.
        /// </summary>
        private void CallBackMethod(IAsyncResult ar)
        {
            DelegateSearchData del = (DelegateSearchData)ar.AsyncState;
            del.EndInvoke(ar);
        }



        /// <summary>
        /// Handles of the last page query and the last search. They are never set back to null, so
        /// IsCompleted is what tells whether a query is still running.
        /// </summary>
        private IAsyncResult TrunPagePanelIar;
        private IAsyncResult btnSearchIar;
        /// <summary>
        /// The page most recently fetched. It is written on the thread-pool thread and read by
        /// BindDataSource, which Invoke runs on the UI thread while the fetching thread waits.
        /// </summary>
        private DataTable DataTableExam;

        /// <summary>
        /// The page last bound to the grid. A new fetch that compares equal to it is not rebound.
        /// </summary>
        private DataTable DataTableExam_old;
        /// <summary>
        /// Set in the Load handler from SystemSetting.IsExecuteHolter. It decides whether
        /// BindDataSource marks Holter rows.
        /// </summary>
        private bool IsHolter;
        /// <summary>
        /// Used to Invoke SearchData with one int argument. RefreshCurrentList passes 0, which
        /// SearchData overwrites with the real count.
        /// </summary>
        private delegate void DelegateSearchDataCount(int count);
        /// <summary>
        /// Parameterless delegate used both for BeginInvoke of the query methods and for Invoke of
        /// UI-thread steps.
        /// </summary>
        private delegate void DelegateSearchData();

        /// <summary>
        /// 根据条件查询列表
        /// </summary>
        private void SearchDataByCondiction()
        {
            // Runs on a thread-pool thread. It builds the ORDER BY text, fetches one page with the
            // current filters, drops some columns and converts patient names. It marshals
            // BindDataSource to the UI thread only if the page changed. The inner catch reports
            // any error, and the finally always enables the pager again.
            try
            {
                try
                {
                    // Rows sort by priority_code first. "E" sorts before "R" in ascending order,
                    // so the rows drawn red come first, then the newest requests.
                    string orderSql = " priority_code asc ,REQ_CONSULTATION_DATE_TIME desc,exam_id desc";


                    ///点击表头 进行排序
                    IXSANIX.Core.UI.Setting.ConsultationList settings = IXSANIX.Core.UI.Setting.ConsultationList.Default;
                    // A saved column sort replaces the default secondary order only when it holds
                    // more than a bare "asc"/"desc" word or blank. Priority always stays the
                    // primary key.
                    if (settings.cellSort.Trim() != "desc" && settings.cellSort.Trim() != "asc" && settings.cellSort.Trim() != "")
                    {
                        // For example, a saved cellSort of "exam_id desc" gives " priority_code
                        // asc ,exam_id desc".
                        orderSql = " priority_code asc ," + settings.cellSort;
                    }

                    // Only one page of RecordPerPage rows is fetched, for the pager's current
                    // page. Filters come from the fields GetSearchCondition filled in.
                    DataTable dt = AcUcSearch.GetConsultationList(IXSANIX.Core.Data.IXSANIXDataCenter.Default.User, Properties.Settings.Default.RecordPerPage, TrunPagePanel.CurPageNumber, orderSql,
                        key, value, examDept, IsLikeSearch, SearchConsultationStatus, dtStart, dtEnd);

                    if (dt.DefaultView != null)
                    {
                        // These columns are dropped from the result before binding, so they never
                        // show in the grid.
                        if (dt.Columns.Contains("age1"))
                            dt.Columns.Remove("age1");
                        if (dt.Columns.Contains("age_unit_name"))
                            dt.Columns.Remove("age_unit_name");
                        if (dt.Columns.Contains("fee1"))
                            dt.Columns.Remove("fee1");
                        if (dt.Columns.Contains("currency_unit_name"))
                            dt.Columns.Remove("currency_unit_name");
                    }
                    // The table is stored before the names are converted, so the conversion below
                    // edits the same rows BindDataSource will show.
                    DataTableExam = dt;

                    if (DataTableExam.Rows.Count > 0)
                    {
                        for (int i = 0; i < DataTableExam.Rows.Count;i++ )
                        {
                            string pName="";
                            // If Common.ChangeName throws, the row keeps its original patient
                            // name, so a single bad row does not stop the page from loading.
                            try
                            {
                                pName = DataTableExam.Rows[i]["patient_name"].ToString();
                                string name = Common.ChangeName(pName);
                                DataTableExam.Rows[i]["patient_name"] = name;
                            }
                            catch
                            {
                                DataTableExam.Rows[i]["patient_name"] = pName;
                            }
                            
                        }
                    }

                    // The grid is rebound only when the fetched page differs from the last bound
                    // one. This keeps selection and scroll position steady on auto refreshes that
                    // bring nothing new.
                    if (!(IXSANIX.Core.UI.Common.CompareDataTable(DataTableExam, DataTableExam_old)))
                    {
                        // This runs on a thread-pool thread started with BeginInvoke, so binding
                        // must be marshalled to the UI thread.
                        this.Invoke(new DelegateSearchData(BindDataSource));
                    }
                }
                catch (Exception e)
                {
                    ErrorProcessing.ProcessError(e.Message, e.StackTrace);
                }
            }
            finally
            {        
                /// 检索按钮可选择状态
                if (TrunPagePanel.InvokeRequired)
                {
                    TrunPagePanel.Invoke(new SetTunPageEnable(SetTurnPageEnabled), true);
                }
                else
                {
                    SetTurnPageEnabled(true);
                }
            }
        }
        /// <summary>
        /// Read by DataGridViewList_SelectionChanged. When true, the selection is not
        /// re-snapshotted.
        /// </summary>
        private bool IsClickHeader;
        /// <summary>
        /// 绑定病例列表
        /// </summary>
        private void BindDataSource()
        {
            // Runs on the UI thread through Invoke from SearchDataByCondiction. It snapshots the
            // selection and binds the new table, keeping the horizontal scroll. Then it marks
            // Holter rows, colours priority "E" rows red, filters the diagnosis text, restores the
            // selection and finally restores the vertical scroll position.
            if (DataTableExam != null)
            {
                // While this flag is set, SelectionChanged does not re-snapshot the selection, so
                // the selection the rebind causes cannot overwrite the remembered exam IDs.
                IsRefreshData = true;
                // The current selection must be captured before DataSource is replaced, because
                // replacing it drops the selected rows.
                this.SelectCurrentRecord();

                
                // Assigning DataSource resets horizontal scrolling, so the offset is saved first
                // and restored after binding.
                int scrolOffset = DataGridViewList.HorizontalScrollingOffset;
                DataGridViewList.DataSource = DataTableExam;
                if (IsHolter)
                {
                    // Both lists are read again on every rebind. They hold exam IDs, which are
                    // compared with each row's EXAM_IDColumn text.
                    ArrayList HolterTxt = IXSANIX.Core.UI.Common.ReadHolterTxt();
                    ArrayList HolterTxtoldi = IXSANIX.Core.UI.Common.ReadHolterOld();
                    // Marks rows whose exam ID is in the local Holter list or the failed-download
                    // list. When an ID is in both, the failure marker wins because it is written
                    // second.
                    if (HolterTxt != null && HolterTxt.Count>0 || HolterTxtoldi != null&&HolterTxtoldi.Count>0)
                    {
                        if (DataGridViewList.Rows.Count > 0)
                        {
                            for (int j = 0; j < DataGridViewList.Rows.Count; j++)
                            {
                                string examid = DataGridViewList.Rows[j].Cells["EXAM_IDColumn"].Value.ToString();
                                if (HolterTxt != null && HolterTxt.Contains(examid))
                                {
                                    DataGridViewList.Rows[j].Cells["cellholter"].Value = IXSANIX.Core.UI.Properties.Resource.localholter;
                                }
                                if (HolterTxtoldi != null && HolterTxtoldi.Contains(examid))
                                {
                                    DataGridViewList.Rows[j].Cells["cellholter"].Value = IXSANIX.Core.UI.Properties.Resource.holterdownloadfails;
                                }
                            }
                        }
                    }
                }

                // The reference stored here is what the next fetch is compared against in
                // SearchDataByCondiction.
                DataTableExam_old = DataTableExam;
                try
                {
                    DataGridViewList.HorizontalScrollingOffset = scrolOffset;
                }
                catch (Exception ex)
                {
                    IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.ToString());
                }
               
                if (DataGridViewList.Rows.Count > 0)
                {
                    // The default first-row selection is cleared before the remembered rows are
                    // reselected.
                    DataGridViewList.Rows[0].Selected = false;
                }

                bool rowSelect = false;
                int Count = DataGridViewList.Rows.Count;


                // A single pass over all rows does the colouring, the diagnosis filtering and the
                // reselection.
                for (int i = 0; i < Count; i++)
                {
                    string status = "";
                    if (DataGridViewList.Rows[i].Cells["cellHide"].Value != null)
                    {
                        status = DataGridViewList.Rows[i].Cells["cellHide"].Value.ToString();
                    }
                    if (status == "E")
                    {
                        DataGridViewList.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                    }
                    // Diagnosis text is shown after Common.FilterDiagResult, not as stored.
                    object value = DataGridViewList.Rows[i].Cells["DIAG_RESULTColumn"].Value;
                    if (value != null)
                    {
                        DataGridViewList.Rows[i].Cells["DIAG_RESULTColumn"].Value = Common.FilterDiagResult(value.ToString());
                    }
                    // Remembered rows are reselected only when there are no more of them than
                    // there are rows. Otherwise the first row is selected.
                    if (checkRecordCurrentSelect.Count > 0 && checkRecordCurrentSelect.Count <= Count)
                    {
                        string id = DataGridViewList.Rows[i].Cells["EXAM_IDColumn"].Value.ToString();
                        if (checkRecordCurrentSelect.Contains(id))
                        {
                            DataGridViewList.Rows[i].Selected = true;
                            rowSelect = true;
                        }
                    }
                    else if (DataGridViewList.Rows.Count > 0)
                        DataGridViewList.Rows[0].Selected = true;
                }

                // If none of the remembered exam IDs are on this page, the first row is selected,
                // so something is always selected when rows exist.
                if (!rowSelect && Count > 0)
                    DataGridViewList.Rows[0].Selected = true;


                if (Count > 0)
                {
                    
                    try
                    {
                        if (DataGridViewList.SelectedRows != null && DataGridViewList.SelectedRows.Count > 0)
                        {
                            // RememberScroll is the last vertical scroll value seen in
                            // DataGridViewList_Scroll. Setting it can throw when it is past the
                            // new row count, so failures are only logged.
                            this.DataGridViewList.FirstDisplayedScrollingRowIndex = RememberScroll;
                        }
                    }
                    catch (Exception ex)
                    {
                        IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.ToString());
                    }
                }

                IsRefreshData = false;
                
            }
        }

        /// <summary>
        /// Reselects the remembered exam IDs and clears rows not in that set. It falls back to the
        /// first row when none match or the list is empty.
        /// </summary>
        private void SelectRecordRows()
        {
             // Each remembered ID is checked against every row. A row is cleared only if its ID is
             // not in the remembered set at all, so a row selected for an earlier ID stays
             // selected. For example, remembered IDs "A" and "B" select rows A and B and clear the
             // rest. Errors are only logged.
             try
             {
                 if (checkRecordCurrentSelect.Count > 0 && checkRecordCurrentSelect.Count <= this.DataGridViewList.Rows.Count)
                 {
                     ///取消当前点选
                     this.DataGridViewList.Rows[0].Selected = false;

                     bool rowSelect = false;

                     for (int i = checkRecordCurrentSelect.Count - 1; i >= 0; i--)
                     {
                         for (int j = 0; j < this.DataGridViewList.Rows.Count; j++)
                         {
                             string ExamID = this.DataGridViewList.Rows[j].Cells["EXAM_IDColumn"].Value.ToString();
                             if (ExamID == checkRecordCurrentSelect[i].ToString())
                             {
                                 this.DataGridViewList.Rows[j].Selected = true;
                                 rowSelect = true;
                             }
                             else
                             {
                                 if (!checkRecordCurrentSelect.Contains(ExamID))
                                 {
                                     this.DataGridViewList.Rows[j].Selected = false;
                                 }
                             }
                         }
                     }
                     if (!rowSelect)
                     {
                         this.DataGridViewList.Rows[0].Selected = true;
                     }
                 }
                 else if (this.DataGridViewList.Rows.Count > 0)
                     this.DataGridViewList.Rows[0].Selected = true;
             }
             catch (Exception exc)
             {

                 IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(exc.ToString());
             }
        }
        private void DataGridViewList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                
            }
        }

        /// <summary>
        /// Goes through the same gate as the search button, so a timer refresh is skipped while a
        /// search or page query is still running.
        /// </summary>
        private void RefreshData()
        {
            SearchDataByClick();
        }

        /// <summary>
        /// Fires every 1000 ms, the interval set in InitializeComponent, once the timer is enabled.
        /// </summary>
        private void ListRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    // The countdown runs only while the control is visible, so a hidden list does
                    // not query the server.
                    refreshTime--;
                    if (refreshTime <= 0)
                    {
                        // Marking the refresh as automatic suppresses the "too many records"
                        // prompt in ContinueDownload.
                        IsAutoFreshData = true;
                        this.RefreshData();
                        // Reloads refreshTime from the setting, so a new interval takes effect
                        // after this refresh. ResetRefreshTime also runs RefreshCurrentList itself
                        // and may switch the timer off.
                        this.ResetRefreshTime();
                    }
                    
                }
            }
            catch (Exception ee)
            {
                ErrorProcessing.WriteErrorLog(ee.Message + "\r\n" + ee.StackTrace);
                Type s = ee.GetType();
                // Only a connection failure stops the timer and is rethrown. Every other error is
                // logged and the countdown carries on.
                if (s.FullName == "System.Net.WebException")
                {
                    WebException webException = (WebException)ee;
                    if (webException.Status == WebExceptionStatus.ConnectFailure)
                    {
                        this.ListRefreshTimer.Stop();
                        throw ee;
                    }
                }
            }
            
        }
        /// <summary>
        /// True when the search field is patient_name or diag_result. It is passed to both queries
        /// together with key and value.
        /// </summary>
        bool IsLikeSearch;
        /// <summary>
        /// Department names sent to both queries. GetSearchCondition rebuilds the array on every
        /// call.
        /// </summary>
        string[] examDept;
        /// <summary>
        /// Copies the current filter controls into fields. Because it reads controls,
        /// RefreshCurrentList runs it on the UI thread through Invoke. IsLikeSearch and examDept
        /// are reset first so values from an earlier search do not carry over.
        /// </summary>
        private void GetSearchCondition()
        {


                IsLikeSearch = false;
                examDept = null;
                if (cboKey.SelectedValue != null)
                {
                    //去查询条件字段值 
                    key = cboKey.SelectedValue.ToString();
                    //去查询条件值  
                    if (key == "patient_name")
                    {
                        IsLikeSearch = true;
                    }
                    else if (key == "diag_result")
                    {
                        IsLikeSearch = true;
                    }
                }
                else
                {
                    key = "";
                }
                
                // With a "Local" database every listed department is sent, whatever is checked.
                // Otherwise only the checked departments are sent.
                if (IXSANIX.Core.Data.DbType.GetDbType() == "Local")
                {

                    examDept = new string[chkExamDept.Items.Count];
                    for (int i = 0; i < chkExamDept.Items.Count; i++)
                    {
                        examDept[i] = chkExamDept.Items[i].ToString();
                    }
                }
                else
                {
                    examDept = chkExamDept.GetSelectedItmes();
                }

                // The text is sent as typed, including an empty string.
                value = txtValue.Text;

                if (cmbStatus.SelectedValue != null)
                {
                    SearchConsultationStatus = cmbStatus.SelectedValue.ToString();
                    // "N" is the "all statuses" row added in InitcmbStatus. It maps to an empty
                    // string, which means no status filter.
                    if (SearchConsultationStatus == "N")
                    {
                        SearchConsultationStatus = "";
                    }
                }
                else
                {
                    SearchConsultationStatus = "";
                }
                // Start and end come from the date selector's current range. The start is read as
                // StartDateTime here and when saving, and the end as EndDateTime here but EndDate
                // when saving.
                dtStart = dateSelectorExam.StartDateTime;
                dtEnd = dateSelectorExam.EndDateTime;
        }
        /// <summary>
        /// 刷新页面
        /// </summary>
        public void RefreshCurrentList()
        {
            try
            {
                // Invoke needs a window handle. Before the handle exists, the refresh does nothing
                // rather than throwing.
                if (this.IsHandleCreated)
                {
                    // Both steps run on the UI thread: GetSearchCondition reads the controls, and
                    // SearchData may show a MessageBox and update the pager.
                    this.Invoke(new DelegateSearchData(GetSearchCondition));
                    this.Invoke(new DelegateSearchDataCount(SearchData), 0);
                }
            }
            catch (Exception ex)
            {
                Type s = ex.GetType();
                // A connection failure is rethrown to the caller. Any other error is reported
                // through ErrorProcessing.
                if (s.FullName == "System.Net.WebException")
                {
                    WebException webException = (WebException)ex;
                    if (webException.Status == WebExceptionStatus.ConnectFailure)
                    {
                        // Through SearchDataByClick, the exception reaches CallBackData, which
                        // logs it. ResetRefreshTime also catches and logs it.
                        throw ex;
                    }
                }

                ErrorProcessing.ProcessError(ex.Message, ex.ToString());
            }
        }

        /// <summary>
        /// The count is fetched with the same filters as the page query, so the page count matches
        /// what the pages will return.
        /// </summary>
        private void SearchData(int count)
        {
            // Runs on the UI thread through Invoke, using the filter fields that
            // GetSearchCondition has just filled in.
            count = IXSANIX.Core.AccessData.AcUcSearch.GetacUcSearchInstance().GetConsultationListCount(IXSANIX.Core.Data.IXSANIXDataCenter.Default.User, key, value, examDept, IsLikeSearch, SearchConsultationStatus, dtStart, dtEnd);
            // i is the page count. It stays 1 unless ContinueDownload computes another value.
            int i = 1;
            if (ContinueDownload(count, ref i))
            {
                // downloadData is static, so its value is shared by every instance of this list.
                downloadData = true;
            }
            else
            {
                downloadData = false;
            }
            if (downloadData)
            {
                TrunPagePanel.TotalPageNumber = i;
                // When refreshing the current page, a result that fits on one page resets to page
                // 1. Otherwise CurrentPageIndex is kept. A fresh search always starts at page 1.
                if (RefreshCurrentPageData)
                {
                    
                    // For example, 15 matches at 20 per page fit on one page, so the pager goes to
                    // page 1 even if CurrentPageIndex was higher.
                    if (count <= Properties.Settings.Default.RecordPerPage)
                    {
                        TrunPagePanel.CurPageNumber = 1;
                    }
                    else
                    {
                        TrunPagePanel.CurPageNumber = CurrentPageIndex;
                    }
                }
                else
                {
                    TrunPagePanel.CurPageNumber = 1;
                }
                // The pager is shown only for more than one page. A single page shows just the
                // total label.
                if (i > 1)
                {
                    // DataRecords is updated only when the pager is shown.
                    TrunPagePanel.DataRecords = count;
                    TrunPagePanel.Visible = true;
                    label_total.Visible = false;
                }
                else
                {

                    label_total.Visible = true;
                    TrunPagePanel.Visible = false;
                }

                label_total.Text = string.Format(UcSearchListRes.TextRecordCount, count);
            }
            else
            {
                label_total.Text = string.Format(UcSearchListRes.TextRecordCount, count);
                label_total.Visible = true;
                TrunPagePanel.Visible = false;
                // Zero matches, or a declined prompt, leaves the total label showing the count and
                // empties the grid.
                this.ClearData();
            }
        }





        /// <summary>
        /// Reads the refresh interval from the UcSearchList settings, then refreshes and enables or
        /// disables the timer. It is called after each automatic refresh and from
        /// AutoRefreshCheckBox_CheckedChanged. A setting of 0 or below makes every one-second tick
        /// refresh: refreshTime goes from 0 to -1, which passes the &lt;= 0 test.
        /// </summary>
        public void ResetRefreshTime()
        {
            try
            {
                IXSANIX.Core.UI.Setting.UcSearchList setList = new IXSANIX.Core.UI.Setting.UcSearchList();
                // An empty interval setting turns auto refresh off. A non-numeric value makes
                // Convert throw, which is caught and logged below, leaving the timer as it was.
                if (setList.UCSearchRefreshTimeConsultation != "")
                {
                    // Saved intervals above 600 fall back to 10. The timer ticks every 1000 ms, so
                    // refreshTime counts whole seconds, and a setting of 30 refreshes every 30
                    // seconds.
                    if (Convert.ToInt32(setList.UCSearchRefreshTimeConsultation) > 600)
                    {
                        refreshTime = 10;
                    }
                    else
                    {
                        refreshTime = Convert.ToInt32(setList.UCSearchRefreshTimeConsultation);
                    }
                    // Changing the interval also triggers an immediate refresh, not just a new
                    // countdown.
                    RefreshCurrentList();
                    this.ListRefreshTimer.Enabled = true;
                }
                else
                {
                    this.ListRefreshTimer.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog("ResetRefreshTime " + ex.ToString());
            }
        }


        /// <summary>
        /// StartTimer and StopTimer let the host pause and resume auto refresh. The tick still does
        /// nothing while the control is hidden.
        /// </summary>
        public void StartTimer()
        {
            ListRefreshTimer.Start();
        }

        public void StopTimer()
        {
            ListRefreshTimer.Stop();
        }

        /// <summary>
        /// Hands off to ResetRefreshTime, which rereads the interval and refreshes at once.
        /// </summary>
        private void AutoRefreshCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.ResetRefreshTime();
        }

        private void cboKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching the search field clears the old value so it is not matched against the new
            // field.
            this.txtValue.Text = "";
        }

        /// <summary>
        /// Acts on the StatusCode captured at right-click, not on a fresh read of the row.
        /// </summary>
        private void tmsPriority_Click(object sender, EventArgs e)
        {
            try
            {
                // StatusCode was set when the context menu opened. An empty value skips the
                // toggle.
                if (StatusCode != "")
                {

                    string code ="";
                    // Toggles the priority between "R" and "E". Any other code leaves code empty.
                    if (StatusCode == "R")
                    {
                        code = "E";
                       
                    }
                    else if(StatusCode=="E")
                    {
                        code="R";
                     
                    }
                    
                    // Acts on the first selected row. The menu is enabled only when exactly one
                    // row is selected.
                    string ex_id = DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
                    // The status is written only when CheckExamRecordStatus returns false for the
                    // new code.
                    if (!IXSANIX.Core.AccessData.AcUcSearch.GetacUcSearchInstance().CheckExamRecordStatus(code, ex_id))
                    {
                        IXSANIX.Core.AccessData.AcUcSearch.GetacUcSearchInstance().UpdateRecordStatus(code, ex_id);
                    }

                    // The list is re-queried so the row re-sorts under its new priority.
                    SearchDataByClick();

                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(ex.Message, ex.ToString());
            }

        }

        /// <summary>
        /// Runs on every selection change, including those BindDataSource causes. Selected rows get
        /// white text, or red text for priority "E", after the snapshot is taken.
        /// </summary>
        private void DataGridViewList_SelectionChanged(object sender, EventArgs e)
        {
            if (DataGridViewList.SelectedRows != null)
            {
                // Selection is re-snapshotted only for user changes, not during rebinding or
                // header clicks.
                if (!(IsRefreshData || IsClickHeader))
                {
                    this.SelectCurrentRecord();
                }
                for (int i = 0; i < DataGridViewList.SelectedRows.Count; i++)
                {
                    DataGridViewList.SelectedRows[i].DefaultCellStyle.SelectionForeColor = Color.White;
                    if (DataGridViewList.SelectedRows[i].Cells["cellHide"].Value != null)
                    {
                        string status = DataGridViewList.SelectedRows[i].Cells["cellHide"].Value.ToString();
                        // Priority "E" rows keep red text when selected, matching their unselected
                        // red colour set in BindDataSource.
                        if (status == "E")
                        {
                            DataGridViewList.SelectedRows[i].DefaultCellStyle.SelectionForeColor = Color.Red;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clicking the header panel behind the arrow toggles the basic search panel, the same as
        /// clicking the arrow.
        /// </summary>
        private void panel4_Click(object sender, EventArgs e)
        {
            pictureBoxBase_Click(null, null);
        }

        /// <summary>
        /// Clicking the department header panel toggles the department list, the same as clicking
        /// its arrow.
        /// </summary>
        private void panel7_Click(object sender, EventArgs e)
        {
            pictureBoxDept_Click(null, null);
        }

        /// <summary>
        /// Stores the exam IDs of the selected rows so BindDataSource can reselect them after
        /// rebinding. A read failure leaves the list empty.
        /// </summary>
        private void SelectCurrentRecord()
        {
            // The list is cleared first, so an empty grid leaves no remembered IDs, and
            // BindDataSource falls back to the first row.
            checkRecordCurrentSelect.Clear();
            
            if (DataGridViewList.Rows.Count > 0)
            {
                try
                {
                    if (DataGridViewList.SelectedRows != null && DataGridViewList.SelectedRows.Count > 0)
                    {
                        for (int i = 0; i < DataGridViewList.SelectedRows.Count; i++)
                        {
                            string ExamID = DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value.ToString();
                            checkRecordCurrentSelect.Add(ExamID);
                        }
                    }
                }
                catch (Exception e)
                {
                    checkRecordCurrentSelect.Clear();
                    IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(e.ToString());
                }
            }
            
        }
        /// <summary>
        /// Last vertical scroll value seen. BindDataSource uses it as the first displayed row after
        /// a rebind. It starts at 0, the top row.
        /// </summary>
        private int RememberScroll = 0;
        private void DataGridViewList_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                {
                    RememberScroll = e.NewValue;
                }
            }
            catch (Exception ee)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ee.ToString());
            }
        }

        /// <summary>
        /// Opens the viewer for a double-clicked row when exactly one row is selected. Header
        /// double-clicks, with RowIndex -1, are ignored. All values come from the selected row, not
        /// from e.RowIndex.
        /// </summary>
        private void DataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e != null && e.RowIndex >= 0)
            {
                    if (DataGridViewList.SelectedRows != null)
                    {
                      /// 只有选择一条记录时，打开报告页面
                      if(DataGridViewList.SelectedRows.Count == 1)
                      {
                        Common.ExamRecordExamStatus = DataGridViewList.SelectedRows[0].Cells["cellResultStatus"].Value.ToString(); 
                        
                       string examID = DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
                       DataTable dt = new DataTable();
                       // The department data looked up by exam ID is passed to
                       // ViewOcxTile.GetObject to get the viewer object for this exam.
                       dt = IXSANIX.Core.AccessData.AcUcSearch.GetacUcSearchInstance().GetDeptNoByExamID(examID);

                       ViewOcxTile ocx = ViewOcxTile.GetObject(dt);
                       object  exam_item = this.DataGridViewList.SelectedRows[0].Cells["cellExamItem"].Value;

                       object dept_no = this.DataGridViewList.SelectedRows[0].Cells["cellexamDeptId"].Value;
                        bool ischan=false;
                        // Exam item "7" is the Holter item here. Its data is re-downloaded when
                        // CheckFileIsChange reports a change, before the viewer opens.
                        if (exam_item.ToString() == "7")
                        {
                        SystemSetting con = new SystemSetting();
                         // The folder checked is TranferFolder followed directly by
                         // Common.holterData, joined with no separator added.
                         ischan=IXSANIX.Core.UI.Common.CheckFileIsChange(examID, con.TranferFolder + IXSANIX.Core.UI.Common.holterData, true);
                        if (ischan)
                        {
                            // Here HolterDownload runs on the UI thread before the viewer opens.
                            // The menu item, by contrast, starts it on a background thread.
                            HolterDownload();
                        }
                        }
                        // The changed-file flag is passed to the viewer along with the exam, item
                        // and department.
                        Common.LoadFormEcgViewPage(examID, exam_item == null ? "" : exam_item.ToString(), dept_no == null ? "" : dept_no.ToString(), ocx,ischan);
                      }
                }
            }
        }

        /// <summary>
        /// Applies skin colours, images and fonts only when a skin instance exists. Otherwise the
        /// designer values stay and IsChangeSkin stays false.
        /// </summary>
        private void ChangeSkin()
        {
            if (IXSANIX.Core.Skin.ControlsSkin.GetInstance != null)
            {

                IsChangeSkin = true;

                Color bgGrey = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FormBgColor;

                Color gBoxColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.GroupBoxBgColor;

                Color bgColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.CheckBoxBgColor;

                Color txtColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.CommonFontColor;

                this.BackColor = bgGrey;

                tableLayoutPanel3.BackColor = bgGrey;
  

                // Under a skin, the total label is always black rather than the skin's text
                // colour.
                label_total.ForeColor = Color.Black;
                panel4.BackgroundImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;
                panel7.BackgroundImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;


                groupBox1.BackColor = gBoxColor;
                groupBox1.ForeColor = txtColor;

                panelBase.BackColor = bgColor;
                
                // Rebuilding from R, G and B makes the colours fully opaque, whatever alpha the
                // skin gives.
                chkExamDept.BackColor = Color.FromArgb(bgColor.R, bgColor.G, bgColor.B);
                chkExamDept.ForeColor = Color.FromArgb(txtColor.R, txtColor.G, txtColor.B); 
                SearchButton.IsPaintImage = true;
                // The button is switched to image painting and given a fixed size of 98 by 28
                // before the skin images are assigned.
                SearchButton.Size =new Size(98, 28);

                SearchButton.NormalImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.BtnSkin.NormalImage;
                SearchButton.FocusImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                SearchButton.BackgroundColor = bgGrey;
                SearchButton.ForegroundColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.BtnSkin.TextColor;
                TrunPagePanel.BackColor = Color.Transparent;
                picMove.BackgroundImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.SplitLeftImage;
                picMove.Width = 15;
                this.DataGridViewList.Font = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.DataGridViewList.DefaultCellStyle.Font = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                Common.SetControlFont(tableLayoutPanel3, IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx);
                lblbasic.Width = 150;
                lblexamDept.Width = 150;
                
            }
        }

        /// <summary>
        /// Revokes the diagnosis of a single selected row. With no rows or several rows selected,
        /// nothing happens.
        /// </summary>
        private void tsmDiagnosing_Click(object sender, EventArgs e)
        {
            if (DataGridViewList.SelectedRows != null)
            {
                if (DataGridViewList.SelectedRows.Count == 1)
                {
                    string exam_ID = DataGridViewList.SelectedRows[0].Cells["EXAM_IDColumn"].Value.ToString();
                    // A result of 1 is reported as failure and the list is left as it is. Any
                    // other result refreshes the list.
                    if (IXSANIX.Core.UI.Common.RepealDiagnose(exam_ID) == 1)
                    {
                        ErrorProcessing.ShowErrorDialog(Properties.Resource.repealFail, "");
                        return;
                    }
                    else
                    {
                        SearchDataByClick();
                    }
                }
            }
        }
        private void tmsholter_Click(object sender, EventArgs e)
        {
            try
            {

                // The download runs on a background thread so the UI stays responsive.
                // IsBackground lets the application exit without waiting for it.
                Thread tmpThread = new Thread(HolterDownload);
                tmpThread.IsBackground = true;
                tmpThread.Start();
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// Only selected rows with exam item "7" are queued. Each is marked as loading, and its
        /// "rowIndex*examId" key is recorded once in Common.DownLoadRecord.
        /// </summary>
        private void HolterDownload()
        {
            // Collects the selected Holter exams, marks each row as loading and records its
            // row-and-ID key. UpdateHolterStatus is then attached to Common.UpdateStatusEvent, and
            // the list and an exam-to-department map are handed to Common.DownLoadHolterData.
            if (DataGridViewList.SelectedRows != null && DataGridViewList.SelectedRows.Count > 0)
            {
                int selectCount = DataGridViewList.SelectedRows.Count;
                ArrayList holterexamList = new ArrayList();
                Hashtable holterDepts = new Hashtable();
                for (int i = 0; i < selectCount; i++)
                {
                    string examItem = this.DataGridViewList.SelectedRows[i].Cells["cellExamItem"].Value.ToString();
                    if (examItem == "7")
                    {
                        holterexamList.Add(DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value.ToString());
                        
                        
                        string dept = this.DataGridViewList.SelectedRows[i].Cells["cellexamDeptId"].Value.ToString();
                        // Hashtable.Add throws on a duplicate exam ID, so the same exam selected
                        // twice fails here.
                        holterDepts.Add(DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value.ToString(), dept);
                        this.DataGridViewList.SelectedRows[i].Cells["cellholter"].Value = IXSANIX.Core.UI.Properties.Resource.holterdownLoading;
                        
                        string indexs = this.DataGridViewList.SelectedRows[i].Index.ToString();
                        // The key is the row index and exam ID joined by "*". For example, row 3
                        // of exam "A12" gives "3*A12". UpdateHolterStatus splits it back apart.
                        string exam=indexs+"*"+DataGridViewList.SelectedRows[i].Cells["EXAM_IDColumn"].Value.ToString();
                        
                        if (!Common.DownLoadRecord.Contains(exam))
                        {
                            Common.DownLoadRecord.Add(exam);
                        }
                    }
                }
                if (holterexamList.Count > 0)
                {
                    Common.UpdateStatusEvent += new IXSANIX.Core.UI.Common.UpdateRecordStatus(UpdateHolterStatus);
                    // holterDepts maps each exam ID to the PERFORMED_BY value from cellexamDeptId.
                    Common.DownLoadHolterData(holterexamList,holterDepts);
                    

                }
                else
                {
                    // The same notice is shown whether nothing is selected or no selected row is a
                    // Holter exam.
                    ErrorProcessing.ShowInfoDialog(Properties.Resource.holterdownload,""); 
                }
            }
            else
            {
                ErrorProcessing.ShowInfoDialog(Properties.Resource.holterdownload, "");
            }
        }
        /// <summary>
        /// Marks a row as downloaded only if the stored index still holds the same exam ID. Entries
        /// whose row has moved or been rebound stay in DownLoadRecord.
        /// </summary>
        private void UpdateHolterStatus()
        {
            // Keys whose stored index is past the last row are skipped and left in the list.
            try
            {
                if (Common.DownLoadRecord.Count > 0)
                {
                    for (int i = 0; i < Common.DownLoadRecord.Count; i++)
                    {
                        string exam = Common.DownLoadRecord[i].ToString();
                        int index = Convert.ToInt32(exam.Split('*')[0]);
                        string examid = exam.Split('*')[1];
                        if (DataGridViewList.Rows.Count - 1 >= index)
                        {
                            if (DataGridViewList.Rows[index].Cells["EXAM_IDColumn"].Value.ToString() == examid)
                            {
                                DataGridViewList.Rows[index].Cells["cellholter"].Value =
                                    IXSANIX.Core.UI.Properties.Resource.localholter;
                                Common.DownLoadRecord.Remove(exam);
                            }
                           
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the text of labels, column headers and menu items through MultiLanguageSet, each
        /// from a key and a Chinese text. Some keys are shared, for example ConsultationStatus for
        /// both the status label and its column header. The priority item's text set here can be
        /// replaced on a right-click with a single selection.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            lblbasic.Text = MultiLanguageSet.GetString("BasicInfo", "基本信息");
            lblexamDept.Text = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            // "(&J)" makes Alt+J the search button's access key.
            SearchButton.Text = MultiLanguageSet.GetString("BtnSearch", "检索") + "(&J)";

            lblExportStatus.Text = MultiLanguageSet.GetString("ConsultationStatus", "会诊状态");
            consultationStatus.HeaderText = MultiLanguageSet.GetString("ConsultationStatus", "会诊状态");
            reqConsultationTime.HeaderText = MultiLanguageSet.GetString("Req_ConsultationDateTime", "请求会诊时间");
            ReqConsultationDoctor.HeaderText = MultiLanguageSet.GetString("ReqConsultationDoctor", "请求会诊医生");
            reason.HeaderText = MultiLanguageSet.GetString("ConsultationReason", "会诊原因");
            PATIENT_IDColumn.HeaderText= MultiLanguageSet.GetString("PatientID", "病人ID"); 
            Col_PATIENT_NAME.HeaderText= MultiLanguageSet.GetString("Chinese_Name", "姓名"); 
            Col_SEX.HeaderText= MultiLanguageSet.GetString("Sex", "性别"); 
            Col_AGE.HeaderText= MultiLanguageSet.GetString("Age", "年龄"); 
            EXAM_IDColumn.HeaderText= MultiLanguageSet.GetString("ExamID", "检查号"); 
            Col_APPOINT_ID.HeaderText= MultiLanguageSet.GetString("Req_ID", "申请号"); 
            PATIENT_SOURCE_NAMEColumn.HeaderText= MultiLanguageSet.GetString("PatientSource", "病人来源"); 
            VISIT_IDColumn.HeaderText= MultiLanguageSet.GetString("Visit_ID", "住院/门诊/体检号"); 
            SICKBED_NOColumn.HeaderText= MultiLanguageSet.GetString("Sickbed_No", "病床号"); 
            Col_REQ_DEPT_NAME.HeaderText= MultiLanguageSet.GetString("Req_Dept_Name", "申请科室"); 
            DIAG_RESULTColumn.HeaderText= MultiLanguageSet.GetString("Diag_Result", "诊断结果");
            SEVERITYColumn.HeaderText = MultiLanguageSet.GetString("Severity", "严重级别");
            ConsultationedDoctor.HeaderText = MultiLanguageSet.GetString("DiagPhsician", "诊断医生");
            consultationedTime.HeaderText = MultiLanguageSet.GetString("Diag_Time", "诊断时间"); 
            EXAM_DATE_TIME.HeaderText= MultiLanguageSet.GetString("Exam_Datetime", "检查时间"); 
             RESULT_STATUSColumn.HeaderText= MultiLanguageSet.GetString("IsComfirmed", "是否确认"); 
             PRINT_NAME.HeaderText= MultiLanguageSet.GetString("IsPrinted", "是否打印"); 
             UPLOAD_STATUSColumn.HeaderText= MultiLanguageSet.GetString("IsUploaded", "是否上传"); 
             cellDownLoad.HeaderText= MultiLanguageSet.GetString("IsDownLoad", "是否下发"); 
            
             EXPORT_STATUSColumn.HeaderText= MultiLanguageSet.GetString("IsExported", "是否导出"); 
             Col_EXAM_CLASS_NAME.HeaderText= MultiLanguageSet.GetString("Exam_Type_Name", "检查类别"); 
             Col_EXAM_ITEM_NAME.HeaderText= MultiLanguageSet.GetString("Exam_Item_Name", "检查项目"); 
             cellFee.HeaderText= MultiLanguageSet.GetString("Fee", "费用"); 
             cellDoctorAdvice.HeaderText= MultiLanguageSet.GetString("DoctorAdvice", "医嘱"); 
             Col_DEPT_NAME.HeaderText= MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室"); 
             cellCheckDoctor.HeaderText= MultiLanguageSet.GetString("Technician", "检查医生"); 
             DEVICE_NAME.HeaderText= MultiLanguageSet.GetString("Exam_Device_Name", "检查设备"); 
             Col_REQ_PHYSICIAN.HeaderText= MultiLanguageSet.GetString("RequestDoctor", "申请医生");
             cellpriority.HeaderText = MultiLanguageSet.GetString("Priority", "优先级");

             tmsholter.Text = MultiLanguageSet.GetString("DownLoadHolterData", "下载holter数据");

            tmsPriority.Text = MultiLanguageSet.GetString("Setproirity", "置为紧急");
             ToolStripMenuItem_Assign.Text = MultiLanguageSet.GetString("tmbAssign", "指派");
             ToolStripMenuItem_BatchDiagnose.Text = MultiLanguageSet.GetString("checkBox_BatchDiagnose", "批量诊断");
             ToolStripMenuItem_Compare.Text = MultiLanguageSet.GetString("TSM_Compare", "比较");
             ToolStripMenuItemConsultation.Text = MultiLanguageSet.GetString("TSM_Consultation", "会诊");
             tsmDiagnosing.Text = MultiLanguageSet.GetString("TSM_DisposConsulting", "撤消诊断中");
        }
        public static bool downloadData = false;

        /// <summary>
        /// Holds the context menu and refresh timer created in InitializeComponent. Dispose
        /// disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelLeft;
        private IXSANIX.Core.Controls.IXSANIXDataGridView DataGridViewList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label_total;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Right;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_BatchDiagnose;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Assign;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_Compare;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemConsultation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private IXSANIX.Core.Controls.IXSANIXCheckListBox chkExamDept;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.PictureBox pictureBoxDept;
        private System.Windows.Forms.Label lblexamDept;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pictureBoxBase;
        private System.Windows.Forms.Label lblbasic;
        private System.Windows.Forms.Panel panelBase;
        private System.Windows.Forms.TextBox txtValue;
        private IXSANIX.Core.Controls.DateSelector dateSelectorExam;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label lblExportStatus;
        private System.Windows.Forms.ComboBox cboKey;
        private IXSANIX.Core.Controls.IXSANIXButton SearchButton;
        private System.Windows.Forms.PictureBox picMove;
        private System.Windows.Forms.Panel groupBox1;
        private System.Windows.Forms.ToolStripMenuItem tmsPriority;
        /// <summary>
        /// Pager control. Its PageTurned event starts the page query, and SearchData sets its page
        /// count, current page and visibility.
        /// </summary>
        private IXSANIX.Core.Controls.TurnPageControl TrunPagePanel;
        /// <summary>
        /// Ticks every 1000 ms once enabled. InitializeComponent does not enable it.
        /// ResetRefreshTime, StartTimer, or a return to page 1 with an interval set, does.
        /// </summary>
        private System.Windows.Forms.Timer ListRefreshTimer;
        private System.Windows.Forms.Panel panelexam;
        private System.Windows.Forms.ToolStripMenuItem tsmDiagnosing;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// No DataPropertyName is set for it here, so its cells are filled only by code: the Holter
        /// markers in BindDataSource, HolterDownload and UpdateHolterStatus.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cellholter;
        private System.Windows.Forms.DataGridViewTextBoxColumn consultationStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn reqConsultationTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReqConsultationDoctor;
        private System.Windows.Forms.DataGridViewTextBoxColumn reason;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_PATIENT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_SEX;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_AGE;
        /// <summary>
        /// Bound to EXAM_ID. Its text is the key for reselection, the priority and revoke actions,
        /// Holter marking and opening the viewer.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn EXAM_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_APPOINT_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_SOURCE_NAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn VISIT_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SICKBED_NOColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_REQ_DEPT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn DIAG_RESULTColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn SEVERITYColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ConsultationedDoctor;
        private System.Windows.Forms.DataGridViewTextBoxColumn consultationedTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn EXAM_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn RESULT_STATUSColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRINT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn UPLOAD_STATUSColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellDownLoad;
        private System.Windows.Forms.DataGridViewTextBoxColumn EXPORT_STATUSColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_EXAM_CLASS_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_EXAM_ITEM_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellDoctorAdvice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DEPT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellCheckDoctor;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEVICE_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_REQ_PHYSICIAN;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellpriority;
        /// <summary>
        /// Bound to priority_code, the code read for the red colouring and the priority toggle.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cellHide;
        /// <summary>
        /// Bound to result_status. Its value is copied into Common.ExamRecordExamStatus on a
        /// double-click.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cellResultStatus;
        /// <summary>
        /// Bound to EXAM_ITEM. The value "7" is the one the Holter handling checks for.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cellExamItem;
        /// <summary>
        /// Bound to PERFORMED_BY. It is sent as the department for Holter downloads and for the
        /// viewer.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn cellexamDeptId;
        private System.Windows.Forms.ToolStripMenuItem tmsholter;

        /// <summary>
        /// Builds the layout. A three-column table holds the left search panel, the picMove arrow
        /// and a split container whose fixed panel carries the total label and pager, with the grid
        /// in the other panel. It wires Load, the grid's mouse, selection, scroll and double-click
        /// events, the pager's PageTurned, the timer's Tick, and the click handlers of the header
        /// panels, arrows, search button and three menu items. Texts and sizes come from resources
        /// through ApplyResources, and bound columns map to result fields through DataPropertyName.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConsultationList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBoxBase = new System.Windows.Forms.PictureBox();
            this.lblbasic = new System.Windows.Forms.Label();
            this.panelBase = new System.Windows.Forms.Panel();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.dateSelectorExam = new IXSANIX.Core.Controls.DateSelector();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.lblExportStatus = new System.Windows.Forms.Label();
            this.cboKey = new System.Windows.Forms.ComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pictureBoxDept = new System.Windows.Forms.PictureBox();
            this.lblexamDept = new System.Windows.Forms.Label();
            this.panelexam = new System.Windows.Forms.Panel();
            this.chkExamDept = new IXSANIX.Core.Controls.IXSANIXCheckListBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.SearchButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.DataGridViewList = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.cellholter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.consultationStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reqConsultationTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReqConsultationDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_PATIENT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_SEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_AGE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EXAM_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_APPOINT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_SOURCE_NAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VISIT_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SICKBED_NOColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_REQ_DEPT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DIAG_RESULTColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEVERITYColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConsultationedDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.consultationedTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EXAM_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RESULT_STATUSColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRINT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UPLOAD_STATUSColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellDownLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EXPORT_STATUSColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_EXAM_CLASS_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_EXAM_ITEM_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellDoctorAdvice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DEPT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellCheckDoctor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEVICE_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_REQ_PHYSICIAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellpriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellHide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellResultStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellExamItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellexamDeptId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label_total = new System.Windows.Forms.Label();
            this.TrunPagePanel = new IXSANIX.Core.Controls.TurnPageControl();
            this.contextMenuStrip_Right = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_BatchDiagnose = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Assign = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_Compare = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemConsultation = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsPriority = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDiagnosing = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsholter = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.picMove = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ListRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.panelLeft.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBase)).BeginInit();
            this.panelBase.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDept)).BeginInit();
            this.panelexam.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewList)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.contextMenuStrip_Right.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Controls.Add(this.groupBox1);
            this.panelLeft.Controls.Add(this.panel8);
            this.panelLeft.Name = "panelLeft";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.panelBase, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.panel7, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.panelexam, 0, 5);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.pictureBoxBase);
            this.panel4.Controls.Add(this.lblbasic);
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
            // lblbasic
            // 
            this.lblbasic.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblbasic, "lblbasic");
            this.lblbasic.Name = "lblbasic";
            // 
            // panelBase
            // 
            this.panelBase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.panelBase.Controls.Add(this.txtValue);
            this.panelBase.Controls.Add(this.dateSelectorExam);
            this.panelBase.Controls.Add(this.cmbStatus);
            this.panelBase.Controls.Add(this.lblExportStatus);
            this.panelBase.Controls.Add(this.cboKey);
            resources.ApplyResources(this.panelBase, "panelBase");
            this.panelBase.Name = "panelBase";
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.Name = "txtValue";
            // 
            // dateSelectorExam
            // 
            this.dateSelectorExam.CurrentItem = "指定";
            this.dateSelectorExam.CustomFormate = null;
            this.dateSelectorExam.DefaultButtonTitle = "指定";
            resources.ApplyResources(this.dateSelectorExam, "dateSelectorExam");
            this.dateSelectorExam.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dateSelectorExam.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateSelectorExam.Name = "dateSelectorExam";
            this.dateSelectorExam.Title = "会诊时间";
            // 
            // cmbStatus
            // 
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.FormattingEnabled = true;
            resources.ApplyResources(this.cmbStatus, "cmbStatus");
            this.cmbStatus.Name = "cmbStatus";
            // 
            // lblExportStatus
            // 
            resources.ApplyResources(this.lblExportStatus, "lblExportStatus");
            this.lblExportStatus.Name = "lblExportStatus";
            // 
            // cboKey
            // 
            this.cboKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboKey.DropDownWidth = 150;
            this.cboKey.FormattingEnabled = true;
            resources.ApplyResources(this.cboKey, "cboKey");
            this.cboKey.Name = "cboKey";
            this.cboKey.SelectedIndexChanged += new System.EventHandler(this.cboKey_SelectedIndexChanged);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Controls.Add(this.pictureBoxDept);
            this.panel7.Controls.Add(this.lblexamDept);
            this.panel7.Name = "panel7";
            this.panel7.Click += new System.EventHandler(this.panel7_Click);
            // 
            // pictureBoxDept
            // 
            this.pictureBoxDept.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxDept.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.down;
            resources.ApplyResources(this.pictureBoxDept, "pictureBoxDept");
            this.pictureBoxDept.Name = "pictureBoxDept";
            this.pictureBoxDept.TabStop = false;
            this.pictureBoxDept.Click += new System.EventHandler(this.pictureBoxDept_Click);
            // 
            // lblexamDept
            // 
            this.lblexamDept.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblexamDept, "lblexamDept");
            this.lblexamDept.Name = "lblexamDept";
            // 
            // panelexam
            // 
            this.panelexam.Controls.Add(this.chkExamDept);
            resources.ApplyResources(this.panelexam, "panelexam");
            this.panelexam.Name = "panelexam";
            // 
            // chkExamDept
            // 
            this.chkExamDept.CheckItemsIndex = ((System.Collections.ArrayList)(resources.GetObject("chkExamDept.CheckItemsIndex")));
            this.chkExamDept.CheckOnClick = true;
            resources.ApplyResources(this.chkExamDept, "chkExamDept");
            this.chkExamDept.FormattingEnabled = true;
            this.chkExamDept.Name = "chkExamDept";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Controls.Add(this.SearchButton, 1, 0);
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // SearchButton
            // 
            resources.ApplyResources(this.SearchButton, "SearchButton");
            this.SearchButton.BackgroundColor = System.Drawing.Color.Empty;
            this.SearchButton.FocusImage = null;
            this.SearchButton.ForegroundColor = System.Drawing.Color.Empty;
            this.SearchButton.IsPaintImage = false;
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.NormalImage = null;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // DataGridViewList
            // 
            this.DataGridViewList.AllowUserToAddRows = false;
            this.DataGridViewList.AllowUserToDeleteRows = false;
            this.DataGridViewList.AllowUserToOrderColumns = true;
            this.DataGridViewList.AllowUserToResizeRows = false;
            this.DataGridViewList.BackgroundColor = System.Drawing.Color.White;
            this.DataGridViewList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DataGridViewList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cellholter,
            this.consultationStatus,
            this.reqConsultationTime,
            this.ReqConsultationDoctor,
            this.reason,
            this.PATIENT_IDColumn,
            this.Col_PATIENT_NAME,
            this.Col_SEX,
            this.Col_AGE,
            this.EXAM_IDColumn,
            this.Col_APPOINT_ID,
            this.PATIENT_SOURCE_NAMEColumn,
            this.VISIT_IDColumn,
            this.SICKBED_NOColumn,
            this.Col_REQ_DEPT_NAME,
            this.DIAG_RESULTColumn,
            this.SEVERITYColumn,
            this.ConsultationedDoctor,
            this.consultationedTime,
            this.EXAM_DATE_TIME,
            this.RESULT_STATUSColumn,
            this.PRINT_NAME,
            this.UPLOAD_STATUSColumn,
            this.cellDownLoad,
            this.EXPORT_STATUSColumn,
            this.Col_EXAM_CLASS_NAME,
            this.Col_EXAM_ITEM_NAME,
            this.cellFee,
            this.cellDoctorAdvice,
            this.Col_DEPT_NAME,
            this.cellCheckDoctor,
            this.DEVICE_NAME,
            this.Col_REQ_PHYSICIAN,
            this.cellpriority,
            this.cellHide,
            this.cellResultStatus,
            this.cellExamItem,
            this.cellexamDeptId});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(122)))), ((int)(((byte)(211)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DataGridViewList.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.DataGridViewList, "DataGridViewList");
            this.DataGridViewList.IsShowCellmeasure = false;
            this.DataGridViewList.IsShowColumnDisableDoctor = false;
            this.DataGridViewList.IsShowColumnDisableTime = false;
            this.DataGridViewList.IsShowColumnHeader = true;
            this.DataGridViewList.IsShowColumnReason = false;
            this.DataGridViewList.IsShowConsultationStatus = true;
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
            this.DataGridViewList.Scroll += new System.Windows.Forms.ScrollEventHandler(this.DataGridViewList_Scroll);
            this.DataGridViewList.SelectionChanged += new System.EventHandler(this.DataGridViewList_SelectionChanged);
            this.DataGridViewList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataGridViewList_MouseDown);
            // 
            // cellholter
            // 
            resources.ApplyResources(this.cellholter, "cellholter");
            this.cellholter.Name = "cellholter";
            this.cellholter.ReadOnly = true;
            // 
            // consultationStatus
            // 
            this.consultationStatus.DataPropertyName = "consultation_name";
            resources.ApplyResources(this.consultationStatus, "consultationStatus");
            this.consultationStatus.Name = "consultationStatus";
            this.consultationStatus.ReadOnly = true;
            // 
            // reqConsultationTime
            // 
            this.reqConsultationTime.DataPropertyName = "REQ_CONSULTATION_DATE_TIME";
            resources.ApplyResources(this.reqConsultationTime, "reqConsultationTime");
            this.reqConsultationTime.Name = "reqConsultationTime";
            this.reqConsultationTime.ReadOnly = true;
            // 
            // ReqConsultationDoctor
            // 
            this.ReqConsultationDoctor.DataPropertyName = "REQ_CONSULTATION_NAME";
            resources.ApplyResources(this.ReqConsultationDoctor, "ReqConsultationDoctor");
            this.ReqConsultationDoctor.Name = "ReqConsultationDoctor";
            this.ReqConsultationDoctor.ReadOnly = true;
            // 
            // reason
            // 
            this.reason.DataPropertyName = "CONSULTATION_PURPOSE";
            resources.ApplyResources(this.reason, "reason");
            this.reason.Name = "reason";
            this.reason.ReadOnly = true;
            // 
            // PATIENT_IDColumn
            // 
            this.PATIENT_IDColumn.DataPropertyName = "PATIENT_ID";
            resources.ApplyResources(this.PATIENT_IDColumn, "PATIENT_IDColumn");
            this.PATIENT_IDColumn.Name = "PATIENT_IDColumn";
            this.PATIENT_IDColumn.ReadOnly = true;
            // 
            // Col_PATIENT_NAME
            // 
            this.Col_PATIENT_NAME.DataPropertyName = "PATIENT_NAME";
            resources.ApplyResources(this.Col_PATIENT_NAME, "Col_PATIENT_NAME");
            this.Col_PATIENT_NAME.Name = "Col_PATIENT_NAME";
            this.Col_PATIENT_NAME.ReadOnly = true;
            // 
            // Col_SEX
            // 
            this.Col_SEX.DataPropertyName = "sex_name";
            resources.ApplyResources(this.Col_SEX, "Col_SEX");
            this.Col_SEX.Name = "Col_SEX";
            this.Col_SEX.ReadOnly = true;
            // 
            // Col_AGE
            // 
            this.Col_AGE.DataPropertyName = "AGE";
            resources.ApplyResources(this.Col_AGE, "Col_AGE");
            this.Col_AGE.Name = "Col_AGE";
            this.Col_AGE.ReadOnly = true;
            // 
            // EXAM_IDColumn
            // 
            this.EXAM_IDColumn.DataPropertyName = "EXAM_ID";
            resources.ApplyResources(this.EXAM_IDColumn, "EXAM_IDColumn");
            this.EXAM_IDColumn.Name = "EXAM_IDColumn";
            this.EXAM_IDColumn.ReadOnly = true;
            // 
            // Col_APPOINT_ID
            // 
            this.Col_APPOINT_ID.DataPropertyName = "APPOINT_ID";
            resources.ApplyResources(this.Col_APPOINT_ID, "Col_APPOINT_ID");
            this.Col_APPOINT_ID.Name = "Col_APPOINT_ID";
            this.Col_APPOINT_ID.ReadOnly = true;
            // 
            // PATIENT_SOURCE_NAMEColumn
            // 
            this.PATIENT_SOURCE_NAMEColumn.DataPropertyName = "PATIENT_SOURCE_NAME";
            resources.ApplyResources(this.PATIENT_SOURCE_NAMEColumn, "PATIENT_SOURCE_NAMEColumn");
            this.PATIENT_SOURCE_NAMEColumn.Name = "PATIENT_SOURCE_NAMEColumn";
            this.PATIENT_SOURCE_NAMEColumn.ReadOnly = true;
            // 
            // VISIT_IDColumn
            // 
            this.VISIT_IDColumn.DataPropertyName = "VISIT_ID";
            resources.ApplyResources(this.VISIT_IDColumn, "VISIT_IDColumn");
            this.VISIT_IDColumn.Name = "VISIT_IDColumn";
            this.VISIT_IDColumn.ReadOnly = true;
            // 
            // SICKBED_NOColumn
            // 
            this.SICKBED_NOColumn.DataPropertyName = "SICKBED_NO";
            resources.ApplyResources(this.SICKBED_NOColumn, "SICKBED_NOColumn");
            this.SICKBED_NOColumn.Name = "SICKBED_NOColumn";
            this.SICKBED_NOColumn.ReadOnly = true;
            // 
            // Col_REQ_DEPT_NAME
            // 
            this.Col_REQ_DEPT_NAME.DataPropertyName = "REQ_DEPT_NAME";
            resources.ApplyResources(this.Col_REQ_DEPT_NAME, "Col_REQ_DEPT_NAME");
            this.Col_REQ_DEPT_NAME.Name = "Col_REQ_DEPT_NAME";
            this.Col_REQ_DEPT_NAME.ReadOnly = true;
            // 
            // DIAG_RESULTColumn
            // 
            this.DIAG_RESULTColumn.DataPropertyName = "DIAG_RESULT";
            resources.ApplyResources(this.DIAG_RESULTColumn, "DIAG_RESULTColumn");
            this.DIAG_RESULTColumn.Name = "DIAG_RESULTColumn";
            this.DIAG_RESULTColumn.ReadOnly = true;
            // 
            // SEVERITYColumn
            // 
            this.SEVERITYColumn.DataPropertyName = "SEVERITY_NAME";
            resources.ApplyResources(this.SEVERITYColumn, "SEVERITYColumn");
            this.SEVERITYColumn.Name = "SEVERITYColumn";
            this.SEVERITYColumn.ReadOnly = true;
            // 
            // ConsultationedDoctor
            // 
            this.ConsultationedDoctor.DataPropertyName = "REPORTER_NAME";
            resources.ApplyResources(this.ConsultationedDoctor, "ConsultationedDoctor");
            this.ConsultationedDoctor.Name = "ConsultationedDoctor";
            this.ConsultationedDoctor.ReadOnly = true;
            // 
            // consultationedTime
            // 
            this.consultationedTime.DataPropertyName = "report_date_time";
            resources.ApplyResources(this.consultationedTime, "consultationedTime");
            this.consultationedTime.Name = "consultationedTime";
            this.consultationedTime.ReadOnly = true;
            // 
            // EXAM_DATE_TIME
            // 
            this.EXAM_DATE_TIME.DataPropertyName = "EXAM_DATE_TIME";
            resources.ApplyResources(this.EXAM_DATE_TIME, "EXAM_DATE_TIME");
            this.EXAM_DATE_TIME.Name = "EXAM_DATE_TIME";
            this.EXAM_DATE_TIME.ReadOnly = true;
            // 
            // RESULT_STATUSColumn
            // 
            this.RESULT_STATUSColumn.DataPropertyName = "exam_result_status_name";
            resources.ApplyResources(this.RESULT_STATUSColumn, "RESULT_STATUSColumn");
            this.RESULT_STATUSColumn.Name = "RESULT_STATUSColumn";
            this.RESULT_STATUSColumn.ReadOnly = true;
            // 
            // PRINT_NAME
            // 
            this.PRINT_NAME.DataPropertyName = "print_name";
            resources.ApplyResources(this.PRINT_NAME, "PRINT_NAME");
            this.PRINT_NAME.Name = "PRINT_NAME";
            this.PRINT_NAME.ReadOnly = true;
            // 
            // UPLOAD_STATUSColumn
            // 
            this.UPLOAD_STATUSColumn.DataPropertyName = "upload_name";
            resources.ApplyResources(this.UPLOAD_STATUSColumn, "UPLOAD_STATUSColumn");
            this.UPLOAD_STATUSColumn.Name = "UPLOAD_STATUSColumn";
            this.UPLOAD_STATUSColumn.ReadOnly = true;
            // 
            // cellDownLoad
            // 
            this.cellDownLoad.DataPropertyName = "filedelivery_name";
            resources.ApplyResources(this.cellDownLoad, "cellDownLoad");
            this.cellDownLoad.Name = "cellDownLoad";
            this.cellDownLoad.ReadOnly = true;
            // 
            // EXPORT_STATUSColumn
            // 
            this.EXPORT_STATUSColumn.DataPropertyName = "export_name";
            resources.ApplyResources(this.EXPORT_STATUSColumn, "EXPORT_STATUSColumn");
            this.EXPORT_STATUSColumn.Name = "EXPORT_STATUSColumn";
            this.EXPORT_STATUSColumn.ReadOnly = true;
            // 
            // Col_EXAM_CLASS_NAME
            // 
            this.Col_EXAM_CLASS_NAME.DataPropertyName = "EXAM_CLASS_NAME";
            resources.ApplyResources(this.Col_EXAM_CLASS_NAME, "Col_EXAM_CLASS_NAME");
            this.Col_EXAM_CLASS_NAME.Name = "Col_EXAM_CLASS_NAME";
            this.Col_EXAM_CLASS_NAME.ReadOnly = true;
            // 
            // Col_EXAM_ITEM_NAME
            // 
            this.Col_EXAM_ITEM_NAME.DataPropertyName = "EXAM_ITEM_NAME";
            resources.ApplyResources(this.Col_EXAM_ITEM_NAME, "Col_EXAM_ITEM_NAME");
            this.Col_EXAM_ITEM_NAME.Name = "Col_EXAM_ITEM_NAME";
            this.Col_EXAM_ITEM_NAME.ReadOnly = true;
            // 
            // cellFee
            // 
            this.cellFee.DataPropertyName = "fee";
            resources.ApplyResources(this.cellFee, "cellFee");
            this.cellFee.Name = "cellFee";
            this.cellFee.ReadOnly = true;
            // 
            // cellDoctorAdvice
            // 
            this.cellDoctorAdvice.DataPropertyName = "DOCTOR_ADVICE";
            resources.ApplyResources(this.cellDoctorAdvice, "cellDoctorAdvice");
            this.cellDoctorAdvice.Name = "cellDoctorAdvice";
            this.cellDoctorAdvice.ReadOnly = true;
            // 
            // Col_DEPT_NAME
            // 
            this.Col_DEPT_NAME.DataPropertyName = "DEPT_NAME";
            resources.ApplyResources(this.Col_DEPT_NAME, "Col_DEPT_NAME");
            this.Col_DEPT_NAME.Name = "Col_DEPT_NAME";
            this.Col_DEPT_NAME.ReadOnly = true;
            // 
            // cellCheckDoctor
            // 
            this.cellCheckDoctor.DataPropertyName = "TECHNICIAN_NAME";
            resources.ApplyResources(this.cellCheckDoctor, "cellCheckDoctor");
            this.cellCheckDoctor.Name = "cellCheckDoctor";
            this.cellCheckDoctor.ReadOnly = true;
            // 
            // DEVICE_NAME
            // 
            this.DEVICE_NAME.DataPropertyName = "DEVICE_NAME";
            resources.ApplyResources(this.DEVICE_NAME, "DEVICE_NAME");
            this.DEVICE_NAME.Name = "DEVICE_NAME";
            this.DEVICE_NAME.ReadOnly = true;
            // 
            // Col_REQ_PHYSICIAN
            // 
            this.Col_REQ_PHYSICIAN.DataPropertyName = "REQ_PHYSICIAN";
            resources.ApplyResources(this.Col_REQ_PHYSICIAN, "Col_REQ_PHYSICIAN");
            this.Col_REQ_PHYSICIAN.Name = "Col_REQ_PHYSICIAN";
            this.Col_REQ_PHYSICIAN.ReadOnly = true;
            // 
            // cellpriority
            // 
            this.cellpriority.DataPropertyName = "priority_name";
            resources.ApplyResources(this.cellpriority, "cellpriority");
            this.cellpriority.Name = "cellpriority";
            this.cellpriority.ReadOnly = true;
            // 
            // cellHide
            // 
            this.cellHide.DataPropertyName = "priority_code";
            resources.ApplyResources(this.cellHide, "cellHide");
            this.cellHide.Name = "cellHide";
            this.cellHide.ReadOnly = true;
            // 
            // cellResultStatus
            // 
            this.cellResultStatus.DataPropertyName = "result_status";
            resources.ApplyResources(this.cellResultStatus, "cellResultStatus");
            this.cellResultStatus.Name = "cellResultStatus";
            this.cellResultStatus.ReadOnly = true;
            // 
            // cellExamItem
            // 
            this.cellExamItem.DataPropertyName = "EXAM_ITEM";
            resources.ApplyResources(this.cellExamItem, "cellExamItem");
            this.cellExamItem.Name = "cellExamItem";
            this.cellExamItem.ReadOnly = true;
            // 
            // cellexamDeptId
            // 
            this.cellexamDeptId.DataPropertyName = "PERFORMED_BY";
            resources.ApplyResources(this.cellexamDeptId, "cellexamDeptId");
            this.cellexamDeptId.Name = "cellexamDeptId";
            this.cellexamDeptId.ReadOnly = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label_total, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.TrunPagePanel, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label_total
            // 
            resources.ApplyResources(this.label_total, "label_total");
            this.label_total.Name = "label_total";
            // 
            // TrunPagePanel
            // 
            resources.ApplyResources(this.TrunPagePanel, "TrunPagePanel");
            this.TrunPagePanel.CurPageNumber = 1;
            this.TrunPagePanel.DataRecords = 0;
            this.TrunPagePanel.Name = "TrunPagePanel";
            this.TrunPagePanel.TotalPageNumber = 1;
            this.TrunPagePanel.PageTurned += new System.EventHandler(this.TrunPagePanel_PageTurned);
            // 
            // contextMenuStrip_Right
            // 
            this.contextMenuStrip_Right.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_BatchDiagnose,
            this.ToolStripMenuItem_Assign,
            this.ToolStripMenuItem_Compare,
            this.ToolStripMenuItemConsultation,
            this.tmsPriority,
            this.tsmDiagnosing,
            this.tmsholter});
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
            // ToolStripMenuItemConsultation
            // 
            this.ToolStripMenuItemConsultation.Name = "ToolStripMenuItemConsultation";
            resources.ApplyResources(this.ToolStripMenuItemConsultation, "ToolStripMenuItemConsultation");
            // 
            // tmsPriority
            // 
            this.tmsPriority.Name = "tmsPriority";
            resources.ApplyResources(this.tmsPriority, "tmsPriority");
            this.tmsPriority.Click += new System.EventHandler(this.tmsPriority_Click);
            // 
            // tsmDiagnosing
            // 
            this.tsmDiagnosing.Name = "tsmDiagnosing";
            resources.ApplyResources(this.tsmDiagnosing, "tsmDiagnosing");
            this.tsmDiagnosing.Click += new System.EventHandler(this.tsmDiagnosing_Click);
            // 
            // tmsholter
            // 
            this.tmsholter.Name = "tmsholter";
            resources.ApplyResources(this.tmsholter, "tmsholter");
            this.tmsholter.Click += new System.EventHandler(this.tmsholter_Click);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.panelLeft, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.picMove, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.splitContainer1, 2, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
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
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.DataGridViewList);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanel2);
            // 
            // ListRefreshTimer
            // 
            this.ListRefreshTimer.Interval = 1000;
            this.ListRefreshTimer.Tick += new System.EventHandler(this.ListRefreshTimer_Tick);
            // 
            // FormConsultationList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "FormConsultationList";
            this.Load += new System.EventHandler(this.ucSearchExam_Load);
            this.panelLeft.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBase)).EndInit();
            this.panelBase.ResumeLayout(false);
            this.panelBase.PerformLayout();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDept)).EndInit();
            this.panelexam.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridViewList)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.contextMenuStrip_Right.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMove)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
