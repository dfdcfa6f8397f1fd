namespace IXSANIX.Core.UI
{
    using IXSANIX.Core.Controls;
    using MultiLanguageLibrary;
    using System;
    using System.Configuration;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class FormRequest : System.Windows.Forms.UserControl
    {
        private bool IsAutoFreshData = true;
        private System.IAsyncResult TrunPagePanelIar;
        private System.IAsyncResult btnSearchIar;
        private System.Collections.ArrayList checkRecordCurrentSelect = new System.Collections.ArrayList();
        private int CurrentPageIndex = 1;
        private System.Data.DataTable DataTableExam;
        private System.Data.DataTable DataTableExam_old;
        public static bool downloadData = false;
        private bool RefreshCurrentPageData;
        private bool IsChangeSkin;
        private bool IsRefreshData;
        private bool IsClickHeader = false;
        private int RememberScroll = 0;

        private delegate void SetTunPageEnable(bool f);
        private delegate void DelegateSearchData();
        private delegate void DelegateSearchDataCount(int count);
        private System.Nullable<System.DateTime> dtEnd = null;
        private System.Nullable<System.DateTime> dtStart = null;
        private bool IsLikeSearch;
        private string SearchSex = "";
        private string SearchValue = "";
        private string SearchKey = "";
        private int refreshTime = 10;
        private string StatusCode = "";
        private string[] SearchExamDept = null;
        private string[] SearchExamClass = null;

        public FormRequest()
        {
            this.InitializeComponent();
            this.dgRequestData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChangeSkin();
        }

        public void FormRequest_Load(object sender, System.EventArgs e)
        {
            this.ReloadControlStringForLanguage();
            Common.FormRequestLoad = true;
            InitSearch();
            IXSANIX.Core.Data.SystemSetting systemSetting = new IXSANIX.Core.Data.SystemSetting();
            Common.InitDateTimePickerSelectItems(this.dtSearch);
            this.dtSearch.CustomFormate = systemSetting.DateFormat;
            this.dtSearch.Title = IXSANIX.Core.UI.Resources.UcSearchListRes.DateSelectorRequest;
            this.InitUserRight();
            this.dgRequestData.AutoGenerateColumns = false;
            this.dgRequestData.Columns["REQ_DATE_TIME"].DefaultCellStyle.Format = systemSetting.DateFormat + " " + systemSetting.TimeFormat;
            this.InitData();

            this.LoadSearchInfo();
            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width - 230;

            string resizeColumnName = "";
            int allColumnWidth = Common.CalculateWidth(dgRequestData, out resizeColumnName);
            if (screenWidth > allColumnWidth)
            {
                dgRequestData.Columns[resizeColumnName].Width = dgRequestData.Columns[resizeColumnName].Width + screenWidth - allColumnWidth;
            }
            this.dgRequestData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dgRequestData.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            IXSANIX.Core.Data.DbType dbType = new IXSANIX.Core.Data.DbType();
            this.panel26.Visible = false;
            this.chkExamDept.Visible = false;
            IXSANIX.Core.UI.Setting.UcSearchList searchList = new  IXSANIX.Core.UI.Setting.UcSearchList();
            if (searchList.UCSearchRefreshTimeRequest != "")
            {
                refreshTime = System.Convert.ToInt32(searchList.UCSearchRefreshTimeRequest);
                StartTimer();
            }
            dgRequestData.AutoHeaderWidth();
            dtSearch.ChangePosition();
            Common.NonSortDataGridView(this.dgRequestData);
        }

        protected override void Dispose(bool disposing)
        {
            this.SaveSearchInfo();
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SaveSearchInfo() 
        {
            try
            {
                IXSANIX.Core.UI.Setting.UcSearchListRequest searchList = IXSANIX.Core.UI.Setting.UcSearchListRequest.Default;
                searchList.DeptItemsCheckedName = this.chkExamDept.GetSelectedItmesArr();
                searchList.ExamClassItemsCheckedName = this.treeviewExamClass.GetSelectedItmesArr();
                searchList.DeptItemsChecked = this.chkExamDept.CheckItemsIndex;
                searchList.ExamClassItemsChecked = this.treeviewExamClass.CheckItemIndex;
                searchList.SelectDateRang = this.dtSearch.CurrentItem;
                searchList.DateSelectorStart = this.dtSearch.StartDateTime;
                searchList.DateSelectorEnd = this.dtSearch.EndDateTime;
                searchList.sex = this.cboSex.Text;
                searchList.Diagnose = this.cboKey.SelectedIndex.ToString();
                searchList.leftToRight = this.panelLeft.Visible;
                searchList.Save();
            }
            catch (System.Exception e) 
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(e.ToString());
            }
        }
        private void LoadSearchInfo()
        {
            try
            {
                IXSANIX.Core.UI.Setting.UcSearchListRequest searchList = IXSANIX.Core.UI.Setting.UcSearchListRequest.Default;
                this.panelLeft.Visible = searchList.leftToRight;
                this.treeviewExamClass.CheckItemIndex = searchList.ExamClassItemsChecked;
                this.chkExamDept.CheckItemsIndex = searchList.DeptItemsChecked;
                this.dtSearch.CurrentItem = searchList.SelectDateRang;
                try
                {
                    this.dtSearch.SetDataRange(searchList.DateSelectorStart, searchList.DateSelectorEnd);
                }
                catch { }
                this.cboSex.Text = searchList.sex;
                this.chkExamDept.Visible = searchList.SearchDept;
                this.treeviewExamClass.Visible = searchList.SearchClass;
                this.panelBasic.Visible = searchList.SearchBasic;
                if(searchList.sex == IXSANIX.Core.UI.Resources.UcSearchRetrieveRes.Infinit)
                {
                    this.cboSex.Text = IXSANIX.Core.UI.Resources.UcSearchRetrieveRes.Infinit;
                }
                string key = searchList.Diagnose;
                this.cboKey.SelectedIndex = (key == "" || key == "-1") ? 0 : System.Convert.ToInt32(searchList.Diagnose);
                if (this.panelBasic.Visible)
                {
                    this.picBasic.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.up;
                }
                else
                {
                    this.picBasic.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.down;
                }
                if (this.treeviewExamClass.Visible)
                {
                    this.picExamClass.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.up;
                }
                else
                {
                    this.picExamClass.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.down;
                }
                if (this.chkExamDept.Visible)
                {
                    this.picExamDept.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.up;
                }
                else
                {
                    this.picExamDept.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.down;
                }
            }
            catch (System.Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteDebugLog(ex.ToString());
            }
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            RefreshCurrentPageData = false;
            IsAutoFreshData = false;
            SearchDataByClick();
        }
        private void SearchDataByClick()
        {
            try
            {
                if (this.turnPage.InvokeRequired)
                {
                    this.turnPage.Invoke(new SetTunPageEnable(SetTurnPageEnabled), new object[] { true });
                }
                else
                {
                    SetTurnPageEnabled(true);
                }

                if (btnSearchIar != null)
                {
                    if (btnSearchIar.IsCompleted)
                    {
                        if (this.TrunPagePanelIar == null)
                        {
                            DelegateSearchData searchDeletge = new DelegateSearchData(this.RefreshCurrentList);
                            System.AsyncCallback cb = new System.AsyncCallback(this.CallBackData);
                            btnSearchIar = searchDeletge.BeginInvoke(cb, searchDeletge);
                        }
                        else if (btnSearchIar.IsCompleted && TrunPagePanelIar.IsCompleted)
                        {
                            DelegateSearchData searchDeletge = new DelegateSearchData(this.RefreshCurrentList);
                            System.AsyncCallback cb = new System.AsyncCallback(this.CallBackData);
                            btnSearchIar = searchDeletge.BeginInvoke(cb, searchDeletge);
                        }
                    }
                }
                else
                {
                    DelegateSearchData searchDeletge = new DelegateSearchData(this.RefreshCurrentList);
                    System.AsyncCallback cb = new System.AsyncCallback(this.CallBackData);
                    btnSearchIar = searchDeletge.BeginInvoke(cb, searchDeletge);
                }
            }
            catch (System.Exception ex)
            {
                if (this.turnPage.InvokeRequired)
                {
                    this.turnPage.Invoke(new SetTunPageEnable(SetTurnPageEnabled), new object[] { true });
                }
                else
                {
                    SetTurnPageEnabled(true);
                }
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }
        private void CallBackData(System.IAsyncResult ar)
        {
            DelegateSearchData del = (DelegateSearchData)ar.AsyncState;
            del.EndInvoke(ar);
        }
        private void ClearData()
        {
            System.Data.DataTable dtExams = this.dgRequestData.DataSource as System.Data.DataTable;
            if (dtExams != null)
            {
                dtExams.Rows.Clear();
            }
        }

        private void GetSearchCondition()
        {
            IsLikeSearch = false;
            SearchSex = "";
            SearchExamDept = null;
            SearchValue = "";
            SearchKey = "";
            if (this.cboKey.SelectedIndex == 0)
            {
                IsLikeSearch = true;
            }
            if (this.cboSex.Text != IXSANIX.Core.UI.Resources.UcSearchRetrieveRes.Infinit)
            {
                SearchSex = this.cboSex.Text;
            }
            if (IXSANIX.Core.Data.DbType.GetDbType() == "Local")
            {
                SearchExamDept = new string[this.chkExamDept.Items.Count];
                for (int i = 0; i < this.chkExamDept.Items.Count; i++)
                {
                    SearchExamDept[i] = this.chkExamDept.Items[i].ToString();
                }
            }
            else
            {
                SearchExamDept = this.chkExamDept.GetSelectedItmes();
            }

            if (this.txtValue.Text != "")
            {
                SearchValue = this.txtValue.Text;
            }
            if (this.cboKey.SelectedValue != null)
            {
                SearchKey = this.cboKey.SelectedValue.ToString();
            }
            SearchExamClass = this.treeviewExamClass.GetSelectedItmes();
            dtStart = dtSearch.StartDateTime;
            dtEnd = dtSearch.EndDateTime;
        }
        public void RefreshCurrentList()
        {
            try
            {
                if (IsClickHeader)
                {
                    System.Threading.Thread.Sleep(2000);
                    IsClickHeader = false;
                }
                if (this.Created)
                {
                    this.Invoke(new DelegateSearchData(this.GetSearchCondition));
                    int count = IXSANIX.Core.AccessData.AcUcSearch.GetacUcSearchInstance().RequestTableCount(IsLikeSearch, SearchKey, SearchValue, SearchExamDept, SearchExamClass, dtStart, dtEnd, SearchSex);
                    this.Invoke(new DelegateSearchDataCount(this.SearchData), count);
                }
            }
            catch (System.Exception ex)
            {
                System.Type exType = ex.GetType();
                if (exType.FullName == "System.Net.WebException")
                {
                    System.Net.WebException webe = (System.Net.WebException)ex;
                    if (webe.Status == System.Net.WebExceptionStatus.ConnectFailure)
                    {
                        this.ListRefreshTimer.Stop();
                    }
                }
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(ex.Message, ex.ToString());
            }
        }
        private void SearchData(int count)
        {
            int pageCount = 1;
            if (ContinueDownload(count, ref pageCount))
            {
                downloadData = true;
            }
            else
            {
                downloadData = false;
            }
            if (downloadData)
            {
                this.turnPage.TotalPageNumber = pageCount;
                if (this.RefreshCurrentPageData)
                {
                    if (count <= IXSANIX.Core.UI.Properties.Settings.Default.RecordPerPage)
                    {
                        this.turnPage.CurPageNumber = 1;
                    }
                    else
                    {
                        this.turnPage.CurPageNumber = this.CurrentPageIndex;
                    }
                }
                else
                {
                    this.turnPage.CurPageNumber = 1;
                }
                if (pageCount > 1)
                {
                    this.turnPage.DataRecords = count;
                    this.turnPage.Visible = true;
                    this.label_total.Visible = false;
                }
                else
                {
                    this.label_total.Visible = true;
                    this.turnPage.Visible = false;
                }
                this.label_total.Text = string.Format(IXSANIX.Core.UI.Resources.UcSearchListRes.TextRecordCount, count);
            }
            else
            {
                this.label_total.Text = string.Format(IXSANIX.Core.UI.Resources.UcSearchListRes.TextRecordCount, count);
                this.label_total.Visible = true;
                this.turnPage.Visible = false;
                ClearData();
            }
        }


        private void ListRefreshTimer_Tick(object sender, System.EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    refreshTime--;
                    if (refreshTime <= 0)
                    {
                        this.IsAutoFreshData = true;
                        this.RefreshData();
                        ResetRefreshTime();
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Type exType = ex.GetType();
                if (exType.FullName == "System.Net.WebException")
                {
                    System.Net.WebException webe = (System.Net.WebException)ex;
                    if (webe.Status == System.Net.WebExceptionStatus.ConnectFailure)
                    {
                        this.ListRefreshTimer.Stop();
                        throw ex;
                    }
                }
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        public void ResetRefreshTime()
        {
            try
            {
                IXSANIX.Core.UI.Setting.UcSearchList searchList = new  IXSANIX.Core.UI.Setting.UcSearchList();
                if (searchList.UCSearchRefreshTimeRequest != "")
                {
                    if (System.Convert.ToInt32(searchList.UCSearchRefreshTimeRequest) > 600)
                    {
                        refreshTime = 10;
                    }
                    else
                    {
                        refreshTime = System.Convert.ToInt32(searchList.UCSearchRefreshTimeRequest);
                    }
                    this.ListRefreshTimer.Enabled = true;
                }
                else
                {
                    this.ListRefreshTimer.Enabled = false;
                }
            }
            catch (System.Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog("ResetRefreshTime " + ex.ToString());
            }
        }

        public void StartTimer()
        {
            ListRefreshTimer.Start();
        }

        public void InitSearch()
        {
            try
            {
                IXSANIX.Core.UI.Setting.UcSearchListRequest searchList = IXSANIX.Core.UI.Setting.UcSearchListRequest.Default;
                this.dgRequestData.Settings = searchList;
                this.dgRequestData.LoadColumnsSettings();
            }
            catch (System.Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog("InitSearch " + ex.ToString());
            }
        }
        private void AutoRefreshCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            ResetRefreshTime();
        }
        private void dgRequestData_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!this.dgRequestData.Focused)
            {
                this.dgRequestData.Focus();
            }
        }
        private void btnregister_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.btnregister.Visible && this.btnregister.Enabled && this.dgRequestData.SelectedRows != null)
                {
                    if (this.dgRequestData.SelectedRows.Count > 0)
                    {
                        IXSANIX.Core.Data.PatientInformation patientInfo = new IXSANIX.Core.Data.PatientInformation();
                        patientInfo.PatientID = this.dgRequestData.SelectedRows[0].Cells["PATIENT_IDColumn"].Value.ToString();
                        string patientSourceName = this.dgRequestData.SelectedRows[0].Cells["PATIENT_SOURCE_NAMEColumn"].Value.ToString();
                        patientInfo.PatientSource = IXSANIX.Core.AccessData.AcAutoMatch.GetAutoMatch().GetPatientSourceCodeByName(patientSourceName);
                        patientInfo.VisitID = this.dgRequestData.SelectedRows[0].Cells["VISIT_IDColumn"].Value.ToString();
                        patientInfo.AppointID = this.dgRequestData.SelectedRows[0].Cells["Col_APPOINT_ID"].Value.ToString();
                        patientInfo.DoctorAdvice = this.dgRequestData.SelectedRows[0].Cells["cellDoctorAdvice"].Value.ToString();
                        patientInfo.PatientName = this.dgRequestData.SelectedRows[0].Cells["Col_PATIENT_NAME"].Value.ToString();
                        string sex = this.dgRequestData.SelectedRows[0].Cells["Col_SEX"].Value.ToString();
                        if (sex == IXSANIX.Core.AccessData.AcUcExam.GetUcExamInstance().GetSexName("M"))
                        {
                            patientInfo.PatientSex = "M";
                        }
                        else if (sex == IXSANIX.Core.AccessData.AcUcExam.GetUcExamInstance().GetSexName("F"))
                        {
                            patientInfo.PatientSex = "F";
                        }
                        else
                        {
                            patientInfo.PatientSex = "U";
                        }
                        string age = this.dgRequestData.SelectedRows[0].Cells["Col_AGE"].Value.ToString();
                        string ageInt = "";
                        string ageUnit = "";
                        if (!string.IsNullOrEmpty(age))
                        {
                            ageInt = age.Substring(0, age.Length - 1);
                            ageUnit = age.Substring(age.Length - 1, 1);
                        }
                        if (!string.IsNullOrEmpty(ageInt))
                        {
                            patientInfo.Age = System.Convert.ToInt32(ageInt);
                        }
                        patientInfo.AgeUnit = IXSANIX.Core.AccessData.AcAutoMatch.GetAutoMatch().GetAgeUnitCodeByName(ageUnit);
                        patientInfo.ExamClassName = this.dgRequestData.SelectedRows[0].Cells["Col_EXAM_CLASS_NAME"].Value.ToString();
                        patientInfo.ExamClass = IXSANIX.Core.AccessData.AcAutoMatch.GetAutoMatch().GetExamClassCodeByName(patientInfo.ExamClassName);
                        patientInfo.ExamItemName = this.dgRequestData.SelectedRows[0].Cells["Col_EXAM_ITEM_NAME"].Value.ToString();
                        patientInfo.ExamItem = IXSANIX.Core.AccessData.AcAutoMatch.GetAutoMatch().GetExamItemCodeByName(patientInfo.ExamItemName);
                        patientInfo.PerformedDeptName = this.dgRequestData.SelectedRows[0].Cells["Col_DEPT_NAME"].Value.ToString();
                        patientInfo.PerformedDept = IXSANIX.Core.AccessData.AcAutoMatch.GetAutoMatch().GetDeptCodeByName(patientInfo.PerformedDeptName);
                        patientInfo.RequestDeptName = this.dgRequestData.SelectedRows[0].Cells["Col_REQ_DEPT_NAME"].Value.ToString();
                        patientInfo.RequestPhysicianName = this.dgRequestData.SelectedRows[0].Cells["Col_REQ_PHYSICIAN"].Value.ToString();
                        RegisterDialog register = new RegisterDialog(patientInfo.PatientID, patientSourceName, patientInfo.VisitID, patientInfo.AppointID, patientInfo.RequestDeptName);
                        if (DialogResult.OK == register.ShowDialog())
                        {
                            this.RefreshData();
                        }
                    }
                    else
                    {
                        IXSANIX.Core.Error.ErrorProcessing.ShowInfoDialog(IXSANIX.Core.UI.Resources.UcSearchListRes.OneRecord, "");
                    }

                }
            }
            catch (System.Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog("RegisterButton_Click " + ex.ToString());
            }

        }
        private void dgRequestData_SelectionChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.dgRequestData.SelectedRows.Count == 0 || this.dgRequestData.SelectedRows.Count > 1)
                {
                    this.btnregister.Enabled = false;
                }
                else
                {
                    this.btnregister.Enabled = true;
                }
                if (!this.IsRefreshData && !IsClickHeader )
                {
                    this.SelectCurrentRecord();
                }
                if (this.dgRequestData.SelectedRows != null)
                {
                    for (int i = 0; i < this.dgRequestData.SelectedRows.Count; i++)
                    {
                        this.dgRequestData.SelectedRows[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
                        if (this.dgRequestData.SelectedRows[i].Cells["cellHide"].Value != null)
                        {
                            string status = this.dgRequestData.SelectedRows[i].Cells["cellHide"].Value.ToString();
                            if (status == "E")
                            {
                                this.dgRequestData.SelectedRows[i].DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Red;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(ex.Message, ex.ToString());
            }
        }
        private void InitUserRight()
        {
            try
            {
                var dataCenter = IXSANIX.Core.Data.IXSANIXDataCenter.Default;
                if (RightManage.Regist == (int)RightState.NotChecked)
                {
                    RightManage.Regist = (dataCenter.IsUserRightValid(dataCenter.User, IXSANIX.Core.Data.IXSANIXDataCenter.RightDetail.Registration)) ? (int)RightState.Avaliable : (int)RightState.NotAvaliable;
                }
                if (RightManage.Regist == (int)RightState.NotAvaliable)
                {
                    this.btnregister.Visible = false;
                }
            }
            catch (System.Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(ex.Message, ex.ToString());
            }
        }

        private void dgRequestData_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            btnregister_Click(null, null);
        }
        private void picMove_Click(object sender, System.EventArgs e)
        {
            if (this.panelLeft.Visible)
            {
                this.panelLeft.Visible = false;
                this.picMove.BackgroundImage = IsChangeSkin ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.SplitRightImage : IXSANIX.Core.UI.Properties.Resources.select_right;
            }
            else
            {
                this.panelLeft.Visible = true;
                this.picMove.BackgroundImage = IsChangeSkin ? IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.SplitLeftImage : IXSANIX.Core.UI.Properties.Resources.select;
            }
        }

        private void InitSex()
        {
            if (DataDictionary.SexDict == null)
            {
                DataDictionary.SexDict = IXSANIX.Core.AccessData.AcUcSearch.GetacUcSearchInstance().GetSexTable();
                DataDictionary.SexDict.Rows.Add(-1, IXSANIX.Core.UI.Resources.UcSearchRetrieveRes.Infinit, "N");
            }
            System.Data.DataView dv = DataDictionary.SexDict.DefaultView;
            dv.RowFilter = "sex_flag<>'O'";

            this.cboSex.DataSource = dv.ToTable();
            this.cboSex.DisplayMember = "sex_name";
            this.cboSex.ValueMember = "sex_flag";
            IXSANIX.Core.UI.Setting.UcSearchListRequest searchList = IXSANIX.Core.UI.Setting.UcSearchListRequest.Default;
            if (searchList.sex == "")
            {
                this.cboSex.Text = IXSANIX.Core.UI.Resources.UcSearchRetrieveRes.Infinit;
            }
        }

        private void InitData()
        {
            try
            {
                InitSex();

                IXSANIX.Core.AccessData.AcUcSearch.GetacUcSearchInstance().GetExamClassListTable();
                this.BindExamClass();
                this.treeviewExamClass.CheckAll();

                InitExamDept();

                InitcboKey();

            }
            catch (System.Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(ex.Message, ex.ToString());
            }


        }

        private void InitExamDept() 
        {

            if (DataDictionary.deptCode.Count == 0)
            {
                DataDictionary.deptCode = IXSANIX.Core.AccessData.AcCommon.GetDeptCodeList(IXSANIX.Core.Data.IXSANIXDataCenter.Default.User);
            }
            if (DataDictionary.deptName.Count == 0)
            {
                DataDictionary.deptName = IXSANIX.Core.AccessData.AcCommon.GetDeptNameList(DataDictionary.deptCode);
            }
            this.chkExamDept.Items.Clear();
            System.Collections.ArrayList checkedListBoxItemList = new System.Collections.ArrayList();
            int index = 0;
            foreach (string name in DataDictionary.deptName)
            {
                this.chkExamDept.Items.Add(name);
                checkedListBoxItemList.Add(index);
                index++;
            }
            this.chkExamDept.CheckItemsIndex = checkedListBoxItemList;
        }
        private void InitcboKey()
        {
            System.Data.DataTable keyDataSource = Common.GetKeyData();
            if (keyDataSource != null)
            {
                System.Data.DataView dv = keyDataSource.DefaultView;
                dv.RowFilter = "key not in ('diag_result','exam_id')";
                if (dv != null)
                {
                    this.cboKey.DataSource = dv;
                    this.cboKey.DisplayMember = "value";
                    this.cboKey.ValueMember = "key";
                }
            }
        }

        public void BindExamClass()
        {
            IXSANIX.Core.AccessData.AcRgExam acRgExam = IXSANIX.Core.AccessData.AcRgExam.GetAcRgExam();
            if (DataDictionary.ExamClass == null)
            {
                DataDictionary.ExamClass = acRgExam.GetExamClassListTable();
            }
            this.treeviewExamClass.BeginUpdate();
            foreach (System.Data.DataRow dr in DataDictionary.ExamClass.Rows)
            {
                IXSANIX.Core.Controls.IXSANIXCheckTreeNode node = new IXSANIX.Core.Controls.IXSANIXCheckTreeNode();
                node.Name = dr["exam_class_code"].ToString();
                node.Text = dr["exam_class_name"].ToString();
                this.treeviewExamClass.Nodes.Add(node);
            }
            foreach (IXSANIX.Core.Controls.IXSANIXCheckTreeNode node1 in this.treeviewExamClass.Nodes)
            {
                System.Data.DataTable dt = null;
                string key = node1.Name;
                if (!DataDictionary.ExamClassHs.ContainsKey(key))
                {
                    dt = acRgExam.GetExamItemListTableByExam_Class_Code(key);
                    DataDictionary.ExamClassHs.Add(key, dt);
                }
                else
                {
                    dt = (System.Data.DataTable)DataDictionary.ExamClassHs[key];
                }
                if (dt.Rows.Count > 1)
                {
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        IXSANIX.Core.Controls.IXSANIXCheckTreeNode node2 = new IXSANIX.Core.Controls.IXSANIXCheckTreeNode();
                        node2.Name = dr["exam_item_code"].ToString();
                        node2.Text = dr["exam_item_name"].ToString();
                        node1.Nodes.Add(node2);
                    }

                }
                else if (dt.Rows.Count == 1)
                {
                    node1.Name = dt.Rows[0]["exam_item_code"].ToString();
                    node1.Tag = dt.Rows[0]["exam_item_name"];
                }
            }
            this.treeviewExamClass.EndUpdate();
        }

        private void picBasic_Click(object sender, System.EventArgs e)
        {
            IXSANIX.Core.UI.Setting.UcSearchListRequest searchList = IXSANIX.Core.UI.Setting.UcSearchListRequest.Default;
            if (this.panelBasic.Visible)
            {
                searchList.SearchBasic = this.panelBasic.Visible = false;
                this.picBasic.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.down;
            }
            else
            {
                searchList.SearchBasic = this.panelBasic.Visible = true;
                this.picBasic.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.up;
            }
            searchList.Save();
        }

        private void picExamClass_Click(object sender, System.EventArgs e)
        {
            IXSANIX.Core.UI.Setting.UcSearchListRequest searchList = IXSANIX.Core.UI.Setting.UcSearchListRequest.Default;
            if (this.treeviewExamClass.Visible)
            {
                searchList.SearchClass = this.treeviewExamClass.Visible = false;
                this.picExamClass.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.down;
            }
            else
            {
                searchList.SearchClass = this.treeviewExamClass.Visible = true;
                this.picExamClass.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.up;
            }
            searchList.Save();
        }

        private void picExamDept_Click(object sender, System.EventArgs e)
        {
            IXSANIX.Core.UI.Setting.UcSearchListRequest searchList = IXSANIX.Core.UI.Setting.UcSearchListRequest.Default;
            if (this.chkExamDept.Visible)
            {
                searchList.SearchDept = this.chkExamDept.Visible = false;
                this.picExamDept.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.down;
            }
            else
            {
                searchList.SearchDept = this.chkExamDept.Visible = true;
                this.picExamDept.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.up;
            }
            searchList.Save();
        }

        public void RefreshData()
        {
            RefreshCurrentData();
            SearchDataByClick();
        }
        private void cboKey_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.txtValue.Text = "";
        }
        private void cmsPriority_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (StatusCode != "")
                {
                    string reportProirty = "";
                    if (StatusCode == "R")
                    {
                        reportProirty = "E";
                    }
                    else if (StatusCode == "E")
                    {
                        reportProirty = "R";
                    }
                    string appointId = dgRequestData.SelectedRows[0].Cells["Col_APPOINT_ID"].Value.ToString();
                    if (!IXSANIX.Core.AccessData.AcUcSearch.GetacUcSearchInstance().CheckRecordStatus(reportProirty, appointId))
                    {
                        IXSANIX.Core.AccessData.AcUcSearch.GetacUcSearchInstance().UpdateAppointRecordStatus(reportProirty, appointId);
                    }
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.ProcessError(ex.Message, ex.ToString());
            }
        }
        private int GetRowIndexAt(DataGridView datagridview, int mouseLocation_Y)
        {
            int RowIndex = -1;
            if (datagridview.FirstDisplayedScrollingRowIndex < 0)//未初始化数据
            {
                RowIndex = -1;
            }
            else if (datagridview.ColumnHeadersVisible && (mouseLocation_Y <= datagridview.ColumnHeadersHeight))//列头
            {               
                RowIndex = -1;
            }
            else
            {                
                RowIndex = datagridview.DisplayedRowCount(true); ;           
            }
            return RowIndex;
        }
        private void dgRequestData_MouseDown(object sender, MouseEventArgs e)
        {
            int RowIndex = GetRowIndexAt(dgRequestData, e.Y);
            if (e.Button == MouseButtons.Right && RowIndex >= 0)
            {
                if (this.dgRequestData.SelectedRows != null)
                {
                   
                    if (this.dgRequestData.SelectedRows.Count == 0 || this.dgRequestData.SelectedRows.Count > 1)
                    {
                        this.tmsPriority.Enabled = false;
                    }
                    else
                    {
                        this.tmsPriority.Enabled = true;
                        if (this.dgRequestData.SelectedRows[0].Cells["cellHide"].Value != null)
                        {
                            StatusCode = this.dgRequestData.SelectedRows[0].Cells["cellHide"].Value.ToString();
                            if (StatusCode == "")
                            {
                                StatusCode = "R";
                            }
                            if (StatusCode == "R")
                            {
                                tmsPriority.Text = IXSANIX.Core.UI.Resources.UcSearchListRes.proirity;
                            }
                            else if (StatusCode == "E")
                            {
                                tmsPriority.Text = IXSANIX.Core.UI.Resources.UcSearchListRes.Routine;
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
                    this.tmsPriority.Enabled = false;
                }
                this.cmsRight.Show(Control.MousePosition);
            }
        }
        private void turnPage_PageTurned(object sender, System.EventArgs e)
        {
            try
            {
                if (this.turnPage.CurPageNumber > 1)
                {
                    this.ListRefreshTimer.Enabled = false;
                }
                else
                {
                    IXSANIX.Core.UI.Setting.UcSearchList searchList = new  IXSANIX.Core.UI.Setting.UcSearchList();
                    if (searchList.UCSearchRefreshTimeRequest == "")
                    {
                        this.ListRefreshTimer.Enabled = false;
                    }
                    else
                    {
                        this.ListRefreshTimer.Enabled = true;
                    }
                }
                if (this.turnPage.InvokeRequired)
                {
                    this.turnPage.Invoke(new SetTunPageEnable(SetTurnPageEnabled), new object[] { false });
                }
                else
                {
                    SetTurnPageEnabled(false);
                }
                if (TrunPagePanelIar != null)
                {
                    if (TrunPagePanelIar.IsCompleted)
                    {
                        DelegateSearchData searchDeletge = new DelegateSearchData(this.SearchDataByCondiction);
                        System.AsyncCallback cb = new System.AsyncCallback(this.CallBackMethod);
                        TrunPagePanelIar = searchDeletge.BeginInvoke(cb, searchDeletge);
                    }
                }
                else
                {
                    DelegateSearchData searchDeletge = new DelegateSearchData(this.SearchDataByCondiction);
                    System.AsyncCallback cb = new System.AsyncCallback(this.CallBackMethod);
                    TrunPagePanelIar = searchDeletge.BeginInvoke(cb, searchDeletge);
                }
            }
            catch (System.Exception ex)
            {
                if (this.turnPage.InvokeRequired)
                {
                    this.turnPage.Invoke(new SetTunPageEnable(SetTurnPageEnabled), new object[] { true });
                }
                else
                {
                    SetTurnPageEnabled(true);
                }
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }
        private void CallBackMethod(System.IAsyncResult ar)
        {
            DelegateSearchData del = (DelegateSearchData)ar.AsyncState;
            del.EndInvoke(ar);
        }

        private void SelectRecordRows()
        {
            try
            {
                int rowsCount = this.dgRequestData.Rows.Count;
                if (rowsCount > 0)
                {
                    this.dgRequestData.Rows[0].Selected = false;
                }
                bool bSelect = false;
                for (int i = 0; i < this.dgRequestData.Rows.Count; i++)
                {
                    string status = this.dgRequestData.Rows[i].Cells["cellHide"].Value.ToString();
                    if (status == "E")
                    {
                        this.dgRequestData.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                    }

                    if (this.checkRecordCurrentSelect.Count > 0 && this.checkRecordCurrentSelect.Count <= rowsCount)
                    {
                        string appointID = this.dgRequestData.Rows[i].Cells["req_date_time"].Value.ToString();
                        if (checkRecordCurrentSelect.Contains(appointID))
                        {
                            this.dgRequestData.Rows[i].Selected = true;
                            bSelect = true;
                        }
                    }
                    else
                    {
                        this.dgRequestData.Rows[0].Selected = true;
                    }
                }
                if (!bSelect && rowsCount > 0)
                {
                    this.dgRequestData.Rows[0].Selected = true;
                }
            }
            catch (System.Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }
        private void BindDataSource()
        {
            if (DataTableExam != null)
            {
                this.SelectCurrentRecord();
                IsRefreshData = true;
                int HorizontalScrollingOffset = this.dgRequestData.HorizontalScrollingOffset;
                this.dgRequestData.DataSource = DataTableExam;
                DataTableExam_old = DataTableExam;
                SelectRecordRows();
                IsRefreshData = false;
                try
                {
                    this.dgRequestData.HorizontalScrollingOffset = HorizontalScrollingOffset;
                }
                catch (System.Exception ex)
                {
                    IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.ToString());
                }
                if (this.dgRequestData.Rows.Count > 0)
                {
                    try
                    {
                        if (this.dgRequestData.SelectedRows != null && this.dgRequestData.SelectedRows.Count > 0)
                        {
                            this.dgRequestData.FirstDisplayedScrollingRowIndex = RememberScroll;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.ToString());
                    }
                }
            }
        }

        private void SearchDataByCondiction()
        {
            try
            {
                string sortStr = " priority_code asc ,req_date_time asc";

                IXSANIX.Core.UI.Setting.UcSearchListRequest searchList = IXSANIX.Core.UI.Setting.UcSearchListRequest.Default;
                if (searchList.CellSort.Trim() != "desc" && searchList.CellSort.Trim() != "asc"
                    && searchList.CellSort != "")
                {
                    sortStr = " priority_code asc ," + searchList.CellSort;

                }
                System.Data.DataTable dt = IXSANIX.Core.AccessData.AcUcSearch.GetacUcSearchInstance().GetRequestTable(IXSANIX.Core.UI.Properties.Settings.Default.RecordPerPage, turnPage.CurPageNumber, IsLikeSearch, SearchKey, SearchValue, SearchExamDept, SearchExamClass, dtStart, dtEnd, SearchSex, sortStr);
                if (dt != null)
                {
                    if (dt.Columns.Contains("age1")) 
                    {
                        dt.Columns.Remove("age1");
                    }
                    if (dt.Columns.Contains("age_unit"))
                    {
                        dt.Columns.Remove("age_unit");
                    }
                    if (dt.Columns.Contains("fee1"))
                    {
                        dt.Columns.Remove("fee1");
                    }
                    if (dt.Columns.Contains("currency_unit_name"))
                    {
                        dt.Columns.Remove("currency_unit_name");
                    }
                }
                
                DataTableExam = dt;

                if (this.DataTableExam.Rows.Count > 0)
                {
                    for (int i = 0; i < this.DataTableExam.Rows.Count; i++)
                    {
                        string orgName ="";
                        try
                        {
                            orgName = this.DataTableExam.Rows[i]["patient_name"].ToString(); ;
                            string transName = Common.ChangeName(orgName);
                            this.DataTableExam.Rows[i]["patient_name"] = transName;
                        }
                        catch
                        {
                            this.DataTableExam.Rows[i]["patient_name"] = orgName;
                        }
                    }
                }

                if (!Common.CompareDataTable(DataTableExam, DataTableExam_old))
                {
                    this.Invoke(new DelegateSearchData(this.BindDataSource));
                }

            }
            catch (System.Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.ToString());
            }
            finally
            {
                if (this.turnPage.InvokeRequired)
                {
                    this.turnPage.Invoke(new SetTunPageEnable(SetTurnPageEnabled), new object[] { true });
                }
                else
                {
                    SetTurnPageEnabled(true);
                }
            }
        }
        private void SetTurnPageEnabled(bool f)
        {
            this.turnPage.Enabled = f;
        }
        private void SelectCurrentRecord()
        {
            checkRecordCurrentSelect.Clear();
            if (this.dgRequestData.Rows.Count > 0)
            {
                try
                {
                    if (this.dgRequestData.SelectedRows != null && this.dgRequestData.SelectedRows.Count > 0)
                    {
                        for (int i = 0; i < this.dgRequestData.SelectedRows.Count; i++)
                        {
                            checkRecordCurrentSelect.Add(this.dgRequestData.SelectedRows[i].Cells["req_date_time"].Value.ToString());
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    checkRecordCurrentSelect.Clear();
                    IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.ToString());
                }
            }
        }

        private bool ContinueDownload(int dataCount, ref int totalPageNumber)
        {
            if (dataCount > 0)
            {
                if (!this.IsAutoFreshData)
                {
                    this.IsAutoFreshData = true;

                    if (dataCount > IXSANIX.Core.UI.Properties.Settings.Default.RecordPerPage)
                    {
                        System.Text.StringBuilder info = new System.Text.StringBuilder();
                        info.AppendFormat(
                             IXSANIX.Core.UI.Resources.UcSearchRetrieveRes.MoreRecords,
                             IXSANIX.Core.UI.Properties.Settings.Default.RecordPerPage,
                             dataCount);
                        if (System.Windows.Forms.DialogResult.Yes != System.Windows.Forms.MessageBox.Show(
                            info.ToString(),
                            IXSANIX.Core.UI.Resources.UcSearchRetrieveRes.TilteInfo,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Asterisk))
                        {
                            return false;
                        }

                    }
                }
                totalPageNumber = dataCount / IXSANIX.Core.UI.Properties.Settings.Default.RecordPerPage;
                if ((dataCount % IXSANIX.Core.UI.Properties.Settings.Default.RecordPerPage) != 0)
                {
                    totalPageNumber = totalPageNumber + 1;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        private void dgRequestData_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            
        }

        public void StopTimer()
        {
            this.ListRefreshTimer.Stop();
        }

        private void panel27_Click(object sender, System.EventArgs e)
        {
            this.picBasic_Click(null, null);
        }
        private void panel29_Click(object sender, System.EventArgs e)
        {
            this.picExamClass_Click(null, null);
        }

        private void panel26_Click(object sender, System.EventArgs e)
        {
            this.picExamDept_Click(null, null);
        }

        private void dgRequestData_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                RememberScroll = e.NewValue;
            }
        }

        private void ChangeSkin()
        {
            if (IXSANIX.Core.Skin.ControlsSkin.GetInstance != null)
            {
                IsChangeSkin = true;
                Color BgColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FormBgColor;
                Color groupBoxColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.GroupBoxBgColor;
                Color CheckBoxBgColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.CheckBoxBgColor;
                Color CommonFontColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.CommonFontColor;
                System.Drawing.Font totalFont = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                //Init
                this.BackColor = BgColor;
                tlpMain.BackColor = BgColor;
                panel26.BackgroundImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;
                panel27.BackgroundImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;
                panel29.BackgroundImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.FoldingHeaderBgImage;
                ixsanixGroupBox1.BackColor = groupBoxColor;
                ixsanixGroupBox1.ForeColor = CommonFontColor;
                panelBasic.BackColor = CheckBoxBgColor;
                label_total.ForeColor = Color.Black;
                label_total.Font = totalFont;
                picMove.BackgroundImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.ImageSourceSkin.SplitLeftImage;



                picMove.Width = 21;
                treeviewExamClass.BackColor = Color.FromArgb(CheckBoxBgColor.R, CheckBoxBgColor.G, CheckBoxBgColor.B);
                treeviewExamClass.ForeColor = Color.FromArgb(CommonFontColor.R, CommonFontColor.G, CommonFontColor.B);

                chkExamDept.BackColor = Color.FromArgb(CheckBoxBgColor.R, CheckBoxBgColor.G, CheckBoxBgColor.B);
                chkExamDept.ForeColor = Color.FromArgb(CommonFontColor.R, CommonFontColor.G, CommonFontColor.B);

                btnSearch.IsPaintImage = true;
                btnSearch.Size = new Size(98, 28);
                btnSearch.NormalImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.BtnSkin.NormalImage;
                btnSearch.FocusImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                btnSearch.BackgroundColor = BgColor;
                btnSearch.ForegroundColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.BtnSkin.TextColor;

                btnregister.IsPaintImage = true;
                btnregister.Size = new Size(98, 28);
                btnregister.NormalImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.BtnSkin.NormalImage;
                btnregister.FocusImage = IXSANIX.Core.Skin.ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                btnregister.BackgroundColor = BgColor;
                btnregister.ForegroundColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.BtnSkin.TextColor;

                turnPage.BackColor = Color.Transparent;

                this.dgRequestData.Font = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.dgRequestData.DefaultCellStyle.Font = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;


                Common.SetControlFont(this.tlpMain, IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx);
                lblBasic.Width = 150;
                lblCheckType.Width = 150;
                lblCheckDept.Width = 150;
            }
        }
        private void RefreshCurrentData()
        {
            RefreshCurrentPageData = true;
            CurrentPageIndex = turnPage.CurPageNumber;
        }
        private void SetControlFont(System.Windows.Forms.Control control, System.Drawing.Font font)
        {
            foreach (System.Windows.Forms.Control c in control.Controls)
            {
                c.Font = font;
                if (c.Controls.Count > 0)
                {
                    SetControlFont(c, font);
                }
            }
        }

        private void dgRequestData_Sorted(object sender, System.EventArgs e)
        {
        }
        private void ReloadControlStringForLanguage()
        {
            lblBasic.Text = MultiLanguageSet.GetString("BasicInfo", "基本信息");
            dtSearch.Title = MultiLanguageSet.GetString("Req_Datetime", "申请时间");
            lblCheckType.Text = MultiLanguageSet.GetString("Exam_Type_Name", "检查类别");
            lblCheckDept.Text = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            btnSearch.Text = MultiLanguageSet.GetString("BtnSearch", "检索") +"(&J)";
            btnregister.Text = MultiLanguageSet.GetString("BtnRegister", "预约(&B)") +"(&B)";
            lblSex.Text = MultiLanguageSet.GetString("Sex", "性别");
            Col_APPOINT_ID.HeaderText = MultiLanguageSet.GetString("Req_ID", "申请号");
            PATIENT_IDColumn.HeaderText = MultiLanguageSet.GetString("PatientID", "病人ID");
            Col_PATIENT_NAME.HeaderText = MultiLanguageSet.GetString("Chinese_Name", "病人姓名");
            Col_SEX.HeaderText = MultiLanguageSet.GetString("Sex", "性别");
            Col_AGE.HeaderText = MultiLanguageSet.GetString("Age", "年龄");
            VISIT_IDColumn.HeaderText = MultiLanguageSet.GetString("Visit_ID", "住院/体检/门诊号");
            PATIENT_SOURCE_NAMEColumn.HeaderText = MultiLanguageSet.GetString("PatientSource", "病人来源");
            Col_EXAM_CLASS_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Type_Name", "检查类别");
            Col_EXAM_ITEM_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Item_Name", "检查项目");
            cellFee.HeaderText = MultiLanguageSet.GetString("Fee", "费用");
            cellDoctorAdvice.HeaderText = MultiLanguageSet.GetString("DoctorAdvice", "医嘱");
            Col_DEPT_NAME.HeaderText = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            Col_REQ_DEPT_NAME.HeaderText = MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
            Col_REQ_PHYSICIAN.HeaderText = MultiLanguageSet.GetString("RequestDoctor", "申请医生");
            REQ_DATE_TIME.HeaderText = MultiLanguageSet.GetString("Req_Datetime", "申请时间");
            cellPriority.HeaderText = MultiLanguageSet.GetString("Priority", "优先级");
            tmsPriority.Text = MultiLanguageSet.GetString("Setproirity", "置为紧急");
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRequest));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dgRequestData = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.Col_APPOINT_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_PATIENT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_SEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_AGE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VISIT_IDColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PATIENT_SOURCE_NAMEColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_EXAM_CLASS_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_EXAM_ITEM_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellFee = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellDoctorAdvice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_DEPT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_REQ_DEPT_NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_REQ_PHYSICIAN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.REQ_DATE_TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellPriority = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cellHide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label_total = new System.Windows.Forms.Label();
            this.btnregister = new IXSANIX.Core.Controls.IXSANIXButton();
            this.turnPage = new IXSANIX.Core.Controls.TurnPageControl();
            this.panelLeft = new System.Windows.Forms.SplitContainer();
            this.ixsanixGroupBox1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.chkExamDept = new IXSANIX.Core.Controls.IXSANIXCheckListBox();
            this.panel26 = new System.Windows.Forms.Panel();
            this.picExamDept = new System.Windows.Forms.PictureBox();
            this.lblCheckDept = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.picBasic = new System.Windows.Forms.PictureBox();
            this.lblBasic = new System.Windows.Forms.Label();
            this.panelBasic = new System.Windows.Forms.Panel();
            this.TrunPagePanel = new IXSANIX.Core.Controls.TurnPageControl();
            this.dtSearch = new IXSANIX.Core.Controls.DateSelector();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblSex = new System.Windows.Forms.Label();
            this.cboSex = new System.Windows.Forms.ComboBox();
            this.cboKey = new System.Windows.Forms.ComboBox();
            this.panel29 = new System.Windows.Forms.Panel();
            this.picExamClass = new System.Windows.Forms.PictureBox();
            this.lblCheckType = new System.Windows.Forms.Label();
            this.treeviewExamClass = new IXSANIX.Core.Controls.IXSANIXCheckTreeView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSearch = new IXSANIX.Core.Controls.IXSANIXButton();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.picMove = new System.Windows.Forms.PictureBox();
            this.ListRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.cmsRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tmsPriority = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRequestData)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).BeginInit();
            this.panelLeft.Panel1.SuspendLayout();
            this.panelLeft.Panel2.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.ixsanixGroupBox1.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.panel26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExamDept)).BeginInit();
            this.panel27.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBasic)).BeginInit();
            this.panelBasic.SuspendLayout();
            this.panel29.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picExamClass)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMove)).BeginInit();
            this.cmsRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.dgRequestData);
            this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel2);
            // 
            // dgRequestData
            // 
            this.dgRequestData.AllowUserToAddRows = false;
            this.dgRequestData.AllowUserToDeleteRows = false;
            this.dgRequestData.AllowUserToOrderColumns = true;
            this.dgRequestData.BackgroundColor = System.Drawing.Color.White;
            this.dgRequestData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgRequestData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_APPOINT_ID,
            this.PATIENT_IDColumn,
            this.Col_PATIENT_NAME,
            this.Col_SEX,
            this.Col_AGE,
            this.VISIT_IDColumn,
            this.PATIENT_SOURCE_NAMEColumn,
            this.Col_EXAM_CLASS_NAME,
            this.Col_EXAM_ITEM_NAME,
            this.cellFee,
            this.cellDoctorAdvice,
            this.Col_DEPT_NAME,
            this.Col_REQ_DEPT_NAME,
            this.Col_REQ_PHYSICIAN,
            this.REQ_DATE_TIME,
            this.cellPriority,
            this.cellHide});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(1, 122, 211);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgRequestData.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgRequestData.IsShowCellmeasure = false;
            this.dgRequestData.IsShowColumnDisableDoctor = false;
            this.dgRequestData.IsShowColumnDisableTime = false;
            this.dgRequestData.IsShowColumnHeader = true;
            this.dgRequestData.IsShowColumnReason = false;
            this.dgRequestData.IsShowConsultationStatus = false;
            this.dgRequestData.IsShowSerialNo = false;
            resources.ApplyResources(this.dgRequestData, "dgRequestData");
            this.dgRequestData.Name = "dgRequestData";
            this.dgRequestData.ReadOnly = true;
            this.dgRequestData.RowHeadersVisible = false;
            this.dgRequestData.RowStatusPropertyName = null;
            this.dgRequestData.RowTemplate.Height = 23;
            this.dgRequestData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgRequestData.Settings = null;
            this.dgRequestData.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgRequestData_CellDoubleClick);
            this.dgRequestData.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgRequestData_ColumnHeaderMouseClick);
            this.dgRequestData.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dgRequestData_Scroll);
            this.dgRequestData.SelectionChanged += new System.EventHandler(this.dgRequestData_SelectionChanged);
            this.dgRequestData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgRequestData_MouseDown);
            this.dgRequestData.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dgRequestData_MouseMove);
            // 
            // Col_APPOINT_ID
            // 
            this.Col_APPOINT_ID.DataPropertyName = "appoint_id";
            resources.ApplyResources(this.Col_APPOINT_ID, "Col_APPOINT_ID");
            this.Col_APPOINT_ID.Name = "Col_APPOINT_ID";
            this.Col_APPOINT_ID.ReadOnly = true;
            // 
            // PATIENT_IDColumn
            // 
            this.PATIENT_IDColumn.DataPropertyName = "patient_id";
            resources.ApplyResources(this.PATIENT_IDColumn, "PATIENT_IDColumn");
            this.PATIENT_IDColumn.Name = "PATIENT_IDColumn";
            this.PATIENT_IDColumn.ReadOnly = true;
            // 
            // Col_PATIENT_NAME
            // 
            this.Col_PATIENT_NAME.DataPropertyName = "patient_name";
            resources.ApplyResources(this.Col_PATIENT_NAME, "Col_PATIENT_NAME");
            this.Col_PATIENT_NAME.Name = "Col_PATIENT_NAME";
            this.Col_PATIENT_NAME.ReadOnly = true;
            // 
            // Col_SEX
            // 
            this.Col_SEX.DataPropertyName = "sex";
            resources.ApplyResources(this.Col_SEX, "Col_SEX");
            this.Col_SEX.Name = "Col_SEX";
            this.Col_SEX.ReadOnly = true;
            // 
            // Col_AGE
            // 
            this.Col_AGE.DataPropertyName = "age";
            resources.ApplyResources(this.Col_AGE, "Col_AGE");
            this.Col_AGE.Name = "Col_AGE";
            this.Col_AGE.ReadOnly = true;
            // 
            // VISIT_IDColumn
            // 
            this.VISIT_IDColumn.DataPropertyName = "visit_id";
            resources.ApplyResources(this.VISIT_IDColumn, "VISIT_IDColumn");
            this.VISIT_IDColumn.Name = "VISIT_IDColumn";
            this.VISIT_IDColumn.ReadOnly = true;
            // 
            // PATIENT_SOURCE_NAMEColumn
            // 
            this.PATIENT_SOURCE_NAMEColumn.DataPropertyName = "patient_source_name";
            resources.ApplyResources(this.PATIENT_SOURCE_NAMEColumn, "PATIENT_SOURCE_NAMEColumn");
            this.PATIENT_SOURCE_NAMEColumn.Name = "PATIENT_SOURCE_NAMEColumn";
            this.PATIENT_SOURCE_NAMEColumn.ReadOnly = true;
            // 
            // Col_EXAM_CLASS_NAME
            // 
            this.Col_EXAM_CLASS_NAME.DataPropertyName = "exam_class_name";
            resources.ApplyResources(this.Col_EXAM_CLASS_NAME, "Col_EXAM_CLASS_NAME");
            this.Col_EXAM_CLASS_NAME.Name = "Col_EXAM_CLASS_NAME";
            this.Col_EXAM_CLASS_NAME.ReadOnly = true;
            // 
            // Col_EXAM_ITEM_NAME
            // 
            this.Col_EXAM_ITEM_NAME.DataPropertyName = "exam_item_name";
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
            this.cellDoctorAdvice.DataPropertyName = "doctor_advice";
            resources.ApplyResources(this.cellDoctorAdvice, "cellDoctorAdvice");
            this.cellDoctorAdvice.Name = "cellDoctorAdvice";
            this.cellDoctorAdvice.ReadOnly = true;
            // 
            // Col_DEPT_NAME
            // 
            this.Col_DEPT_NAME.DataPropertyName = "dept_name";
            resources.ApplyResources(this.Col_DEPT_NAME, "Col_DEPT_NAME");
            this.Col_DEPT_NAME.Name = "Col_DEPT_NAME";
            this.Col_DEPT_NAME.ReadOnly = true;
            // 
            // Col_REQ_DEPT_NAME
            // 
            this.Col_REQ_DEPT_NAME.DataPropertyName = "req_dept_name";
            resources.ApplyResources(this.Col_REQ_DEPT_NAME, "Col_REQ_DEPT_NAME");
            this.Col_REQ_DEPT_NAME.Name = "Col_REQ_DEPT_NAME";
            this.Col_REQ_DEPT_NAME.ReadOnly = true;
            // 
            // Col_REQ_PHYSICIAN
            // 
            this.Col_REQ_PHYSICIAN.DataPropertyName = "req_physician";
            resources.ApplyResources(this.Col_REQ_PHYSICIAN, "Col_REQ_PHYSICIAN");
            this.Col_REQ_PHYSICIAN.Name = "Col_REQ_PHYSICIAN";
            this.Col_REQ_PHYSICIAN.ReadOnly = true;
            // 
            // REQ_DATE_TIME
            // 
            this.REQ_DATE_TIME.DataPropertyName = "req_date_time";
            resources.ApplyResources(this.REQ_DATE_TIME, "REQ_DATE_TIME");
            this.REQ_DATE_TIME.Name = "REQ_DATE_TIME";
            this.REQ_DATE_TIME.ReadOnly = true;
            // 
            // cellPriority
            // 
            this.cellPriority.DataPropertyName = "priority_name";
            resources.ApplyResources(this.cellPriority, "cellPriority");
            this.cellPriority.Name = "cellPriority";
            this.cellPriority.ReadOnly = true;
            // 
            // cellHide
            // 
            this.cellHide.DataPropertyName = "priority_code";
            resources.ApplyResources(this.cellHide, "cellHide");
            this.cellHide.Name = "cellHide";
            this.cellHide.ReadOnly = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label_total, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnregister, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.turnPage, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label_total
            // 
            resources.ApplyResources(this.label_total, "label_total");
            this.label_total.Name = "label_total";
            // 
            // btnregister
            // 
            resources.ApplyResources(this.btnregister, "btnregister");
            this.btnregister.BackgroundColor = System.Drawing.Color.Empty;
            this.btnregister.FocusImage = null;
            this.btnregister.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnregister.ForegroundColor = System.Drawing.Color.Empty;
            this.btnregister.IsPaintImage = false;
            this.btnregister.Name = "btnregister";
            this.btnregister.NormalImage = null;
            this.btnregister.Click += new System.EventHandler(this.btnregister_Click);
            // 
            // turnPage
            // 
            resources.ApplyResources(this.turnPage, "turnPage");
            this.turnPage.CurPageNumber = 1;
            this.turnPage.DataRecords = 0;
            this.turnPage.Name = "turnPage";
            this.turnPage.TotalPageNumber = 1;
            this.turnPage.PageTurned += new System.EventHandler(this.turnPage_PageTurned);
            // 
            // panelLeft
            // 
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Panel1.Controls.Add(this.ixsanixGroupBox1);
            this.panelLeft.Panel2.Controls.Add(this.tableLayoutPanel1);
            // 
            // ixsanixGroupBox1
            // 
            this.ixsanixGroupBox1.Controls.Add(this.tableLayoutPanel11);
            resources.ApplyResources(this.ixsanixGroupBox1, "ixsanixGroupBox1");
            this.ixsanixGroupBox1.Name = "ixsanixGroupBox1";
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.chkExamDept, 0, 5);
            this.tableLayoutPanel11.Controls.Add(this.panel26, 0, 4);
            this.tableLayoutPanel11.Controls.Add(this.panel27, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.panelBasic, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.panel29, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.treeviewExamClass, 0, 3);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // chkExamDept
            // 
            this.chkExamDept.CheckItemsIndex = ((System.Collections.ArrayList)(resources.GetObject("chkExamDept.CheckItemsIndex")));
            this.chkExamDept.CheckOnClick = true;
            resources.ApplyResources(this.chkExamDept, "chkExamDept");
            this.chkExamDept.FormattingEnabled = true;
            this.chkExamDept.Name = "chkExamDept";
            // 
            // panel26
            // 
            this.panel26.BackColor = System.Drawing.Color.Transparent;
            this.panel26.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.panel26, "panel26");
            this.panel26.Controls.Add(this.picExamDept);
            this.panel26.Controls.Add(this.lblCheckDept);
            this.panel26.Name = "panel26";
            this.panel26.Click += new System.EventHandler(this.panel26_Click);
            // 
            // picExamDept
            // 
            this.picExamDept.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picExamDept, "picExamDept");
            this.picExamDept.Name = "picExamDept";
            this.picExamDept.TabStop = false;
            this.picExamDept.Click += new System.EventHandler(this.picExamDept_Click);
            // 
            // lblCheckDept
            // 
            this.lblCheckDept.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblCheckDept, "lblCheckDept");
            this.lblCheckDept.Name = "lblCheckDept";
            // 
            // panel27
            // 
            this.panel27.BackColor = System.Drawing.Color.Transparent;
            this.panel27.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.panel27, "panel27");
            this.panel27.Controls.Add(this.picBasic);
            this.panel27.Controls.Add(this.lblBasic);
            this.panel27.Name = "panel27";
            this.panel27.Click += new System.EventHandler(this.panel27_Click);
            // 
            // picBasic
            // 
            this.picBasic.BackColor = System.Drawing.Color.Transparent;
            this.picBasic.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.up;
            resources.ApplyResources(this.picBasic, "picBasic");
            this.picBasic.Name = "picBasic";
            this.picBasic.TabStop = false;
            this.picBasic.Click += new System.EventHandler(this.picBasic_Click);
            // 
            // lblBasic
            // 
            this.lblBasic.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblBasic, "lblBasic");
            this.lblBasic.Name = "lblBasic";
            // 
            // panelBasic
            // 
            this.panelBasic.Controls.Add(this.TrunPagePanel);
            this.panelBasic.Controls.Add(this.dtSearch);
            this.panelBasic.Controls.Add(this.txtValue);
            this.panelBasic.Controls.Add(this.lblSex);
            this.panelBasic.Controls.Add(this.cboSex);
            this.panelBasic.Controls.Add(this.cboKey);
            resources.ApplyResources(this.panelBasic, "panelBasic");
            this.panelBasic.Name = "panelBasic";
            // 
            // TrunPagePanel
            // 
            resources.ApplyResources(this.TrunPagePanel, "TrunPagePanel");
            this.TrunPagePanel.CurPageNumber = 1;
            this.TrunPagePanel.DataRecords = 0;
            this.TrunPagePanel.Name = "TrunPagePanel";
            this.TrunPagePanel.TotalPageNumber = 1;
            // 
            // dtSearch
            // 
            this.dtSearch.CurrentItem = "指定";
            this.dtSearch.CustomFormate = null;
            this.dtSearch.DefaultButtonTitle = "指定";
            resources.ApplyResources(this.dtSearch, "dtSearch");
            this.dtSearch.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dtSearch.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dtSearch.Name = "dtSearch";
            this.dtSearch.Title = "申请时间";
            // 
            // txtValue
            // 
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.Name = "txtValue";
            // 
            // lblSex
            // 
            resources.ApplyResources(this.lblSex, "lblSex");
            this.lblSex.Name = "lblSex";
            // 
            // cboSex
            // 
            this.cboSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSex.FormattingEnabled = true;
            resources.ApplyResources(this.cboSex, "cboSex");
            this.cboSex.Name = "cboSex";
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
            // panel29
            // 
            this.panel29.BackColor = System.Drawing.Color.Transparent;
            this.panel29.BackgroundImage = IXSANIX.Core.UI.Properties.Resources.top;
            resources.ApplyResources(this.panel29, "panel29");
            this.panel29.Controls.Add(this.picExamClass);
            this.panel29.Controls.Add(this.lblCheckType);
            this.panel29.Name = "panel29";
            this.panel29.Click += new System.EventHandler(this.panel29_Click);
            // 
            // picExamClass
            // 
            this.picExamClass.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.picExamClass, "picExamClass");
            this.picExamClass.Name = "picExamClass";
            this.picExamClass.TabStop = false;
            this.picExamClass.Click += new System.EventHandler(this.picExamClass_Click);
            // 
            // lblCheckType
            // 
            this.lblCheckType.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblCheckType, "lblCheckType");
            this.lblCheckType.Name = "lblCheckType";
            // 
            // treeviewExamClass
            // 
            this.treeviewExamClass.CheckBoxes = true;
            this.treeviewExamClass.CheckItemIndex = ((System.Collections.ArrayList)(resources.GetObject("treeviewExamClass.CheckItemIndex")));
            resources.ApplyResources(this.treeviewExamClass, "treeviewExamClass");
            this.treeviewExamClass.Name = "treeviewExamClass";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.BackgroundColor = System.Drawing.Color.Empty;
            this.btnSearch.FocusImage = null;
            this.btnSearch.ForegroundColor = System.Drawing.Color.Empty;
            this.btnSearch.IsPaintImage = false;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.NormalImage = null;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tlpMain
            // 
            resources.ApplyResources(this.tlpMain, "tlpMain");
            this.tlpMain.Controls.Add(this.splitContainer2, 2, 0);
            this.tlpMain.Controls.Add(this.picMove, 1, 0);
            this.tlpMain.Controls.Add(this.panelLeft, 0, 0);
            this.tlpMain.Name = "tlpMain";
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
            // ListRefreshTimer
            // 
            this.ListRefreshTimer.Interval = 1000;
            this.ListRefreshTimer.Tick += new System.EventHandler(this.ListRefreshTimer_Tick);
            // 
            // cmsRight
            // 
            this.cmsRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tmsPriority});
            this.cmsRight.Name = "cmsRight";
            resources.ApplyResources(this.cmsRight, "cmsRight");
            // 
            // tmsPriority
            // 
            this.tmsPriority.Name = "tmsPriority";
            resources.ApplyResources(this.tmsPriority, "tmsPriority");
            this.tmsPriority.Click += new System.EventHandler(this.cmsPriority_Click);
            // 
            // FormRequest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.Controls.Add(this.tlpMain);
            resources.ApplyResources(this, "$this");
            this.Name = "FormRequest";
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRequestData)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panelLeft.Panel1.ResumeLayout(false);
            this.panelLeft.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).EndInit();
            this.panelLeft.ResumeLayout(false);
            this.ixsanixGroupBox1.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.panel26.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picExamDept)).EndInit();
            this.panel27.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBasic)).EndInit();
            this.panelBasic.ResumeLayout(false);
            this.panelBasic.PerformLayout();
            this.panel29.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picExamClass)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picMove)).EndInit();
            this.cmsRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label label_total;
        private IXSANIX.Core.Controls.IXSANIXButton btnregister;
        private System.Windows.Forms.PictureBox picMove;
        private IXSANIX.Core.Controls.IXSANIXDataGridView dgRequestData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private IXSANIX.Core.Controls.IXSANIXCheckListBox chkExamDept;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.PictureBox picExamDept;
        private System.Windows.Forms.Label lblCheckDept;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.PictureBox picBasic;
        private System.Windows.Forms.Label lblBasic;
        private System.Windows.Forms.Panel panelBasic;
        private System.Windows.Forms.Label lblSex;
        private System.Windows.Forms.ComboBox cboSex;
        private System.Windows.Forms.ComboBox cboKey;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.PictureBox picExamClass;
        private System.Windows.Forms.Label lblCheckType;
        private IXSANIX.Core.Controls.IXSANIXCheckTreeView treeviewExamClass;
        private IXSANIX.Core.Controls.IXSANIXButton btnSearch;
        private System.Windows.Forms.Timer ListRefreshTimer;
        private System.Windows.Forms.TextBox txtValue;
        private IXSANIX.Core.Controls.DateSelector dtSearch;
        private System.Windows.Forms.SplitContainer panelLeft;
        private System.Windows.Forms.Panel ixsanixGroupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private IXSANIX.Core.Controls.TurnPageControl TrunPagePanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ContextMenuStrip cmsRight;
        private System.Windows.Forms.ToolStripMenuItem tmsPriority;
        private IXSANIX.Core.Controls.TurnPageControl turnPage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_APPOINT_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_PATIENT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_SEX;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_AGE;
        private System.Windows.Forms.DataGridViewTextBoxColumn VISIT_IDColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PATIENT_SOURCE_NAMEColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_EXAM_CLASS_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_EXAM_ITEM_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellFee;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellDoctorAdvice;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_DEPT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_REQ_DEPT_NAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_REQ_PHYSICIAN;
        private System.Windows.Forms.DataGridViewTextBoxColumn REQ_DATE_TIME;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellPriority;
        private System.Windows.Forms.DataGridViewTextBoxColumn cellHide;
    }
}
