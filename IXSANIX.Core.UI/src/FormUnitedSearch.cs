/*
 * A WinForms dialog that collects exam search filters, including ECG measurement ranges, and turns
 * them into a UnitedSearchCondition stored in the static Common.Condition. Load fills the combos
 * and check trees from lookup tables cached in DataDictionary and adds a localized "not limited"
 * placeholder row, coded "N", to some of them. It then calls Reset and LoadUnitedSearchSetting,
 * which shows only the fields enabled in the search settings and wraps them four per row. Search
 * reads every control in GetSearchConditon, where the placeholder text or the "N" code means no
 * filter and an empty measurement box leaves that bound open. Closing saves the tree check states
 * under the form's Name, strips the "N" rows from the shared tables so the next Load starts clean,
 * and then disposes the form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Skin;
using IXSANIX.Core.UI.Setting;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 统一检索窗口
    /// </summary>
    public class FormUnitedSearch : Form
    {
        /// <summary>
        /// 搜索回调
        /// </summary>
        /// <param name="searchCondition"></param>
        public delegate void Query(UnitedSearchCondition searchCondition);

        public event Query QueryEvent;

        /// <summary>
        /// Created in Load, where its delays are set, and used there for the visit number label's
        /// tooltip.
        /// </summary>
        private ToolTip tip;
        [DllImport("User32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern int SendMessage(IntPtr hwnd, int msg, int wParam, int lParam);

        #region 窗体事件

        /// <summary>
        /// 
        /// </summary>
        public FormUnitedSearch()
        {
            // Must run first, because every control the skin code below touches is created here.
            InitializeComponent();

            // Skin-driven font: Arial gets 9 pt, every other family 8.25 pt. Nothing here runs
            // when no skin instance exists, so the designer font and colours stay.
            if (ControlsSkin.GetInstance != null)
            {
                // The family name is trimmed before the comparison, so a name with surrounding
                // spaces still counts as Arial.
                if (ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily.Name.Trim() == "Arial")
                {
                    // The new Font takes only the skin's family, so the skin font's own size and
                    // style are not carried over.
                    this.Font = new Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 9);
                }
                else
                {
                    this.Font = new Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 8.25f);
                }

                //日期控件，应该继承主窗口的前景背景色
                this.dateSelectorExam.Font = this.Font;
                this.dateSelectorDiag.Font = this.Font;
                this.groupBox_basic.Font = this.Font;
                this.ConditionGroupBox.Font = this.Font; ;
                this.label_VisitID.Font = this.Font;

                // The date selectors and their drop buttons take the form's BackColor as it stands
                // after InitializeComponent, and IsPaintImage is turned off on each drop button.
                this.dateSelectorExam.BackColor = this.BackColor;
                this.dateSelectorExam.DropMenuButton.BackgroundColor = this.BackColor;
                this.dateSelectorExam.DropMenuButton.IsPaintImage = false;

                this.dateSelectorDiag.BackColor = this.BackColor;
                this.dateSelectorDiag.DropMenuButton.BackgroundColor = this.BackColor;
                this.dateSelectorDiag.DropMenuButton.IsPaintImage = false;
            }
        }

        /// <summary>
        /// 窗体Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormUnitedSearch_Load(object sender, EventArgs e)
        {
            try
            {
                // Captions are set first because later steps overwrite some of them: the date
                // titles below and the custom field labels near the end of Load.
                this.ReloadControlStringForLanguage();
                // This one instance serves both the device table and the exam department table.
                // The sex table comes through a second GetacUcSearchInstance call.
                AcUcSearch acUcSearchInstance = AcUcSearch.GetacUcSearchInstance();

                #region 检查科室

                //检查科室
                if (DataDictionary.deptCode.Count == 0)
                {
                    // The user's department codes are fetched only while the cached list is empty.
                    // They decide which devices appear in the device tree.
                    DataDictionary.deptCode = AcCommon.GetDeptCodeList(IXSANIXDataCenter.Default.User);
                }

                if (DataDictionary.Device == null)
                {
                    // The device table is fetched once and then reused from DataDictionary by
                    // every later Load.
                    DataDictionary.Device = acUcSearchInstance.GetDeviceListTable();
                }

                // Device and department names in the cached device table are overwritten with
                // localized names on every load. Only devices whose department is in the user's
                // list are added, grouped under that department.
                for (int i = 0; i < DataDictionary.Device.Rows.Count; i++)
                {
                    DataRow row = DataDictionary.Device.Rows[i];
                    // Both name columns are rewritten from the id and code through Common lookups
                    // on every load, before the department filter below is applied.
                    row["device_name"] = Common.GetDeviceName(row["device_id"].ToString());
                    row["dept_name"] = Common.GetExamDeptNameByCode(row["dept_code"].ToString());

                    // Example: with a user department list of {"A"}, a device in department "B" is
                    // still renamed above but is not added to the tree.
                    if (DataDictionary.deptCode.Contains(row["dept_code"].ToString()))
                    {
                        // The department code and name, then the device id and name, are passed.
                        // Rows sharing a dept_code pass the same department values.
                        this.checkedListBoxDevice.AddGroup(row["dept_code"].ToString(), row["dept_name"].ToString(), row["device_id"].ToString(), row["device_name"].ToString());
                    }
                }
                this.checkedListBoxDevice.ExpandAll();
                //统一搜索采用检查分类和检查项目显示树列表
                Common.InitExamClassAndItemsTreeView(ref this.treeviewExamClass);
                // Checked exam categories and devices are restored from settings stored under this
                // form's Name. FormClosing writes them back under the same key.
                UcSearchList setting = UcSearchList.CustomSetting(this.Name);
                // Restoring indexes needs the trees already filled, which is why this follows
                // InitExamClassAndItemsTreeView and the device loop.
                this.treeviewExamClass.CheckItemIndex = setting.ExamClassItemsChecked;
                this.checkedListBoxDevice.CheckItemIndex = setting.DeviceItemsChecked;


                #endregion

                #region 初始化病人来源

                //病人来源
                if (DataDictionary.PatientSourceData == null)
                {
                    // Cached like the device table. It is fetched only while PatientSourceData is
                    // null, and FormClosing replaces it with a filtered copy rather than clearing
                    // it.
                    DataDictionary.PatientSourceData = AcRgExam.GetAcRgExam().GetPatientSourceListTable();
                }

                DataTable patient_sourceData = DataDictionary.PatientSourceData;

                String strNotControl = MultiLanguageSet.GetString("RegisterTimeNone", "不限");

                // This "not limited" row, code "N", is added to the cached DataDictionary table on
                // every load. FormClosing filters it out again, so it never builds up across
                // openings. ResetButton_Click relies on it being the last row.
                patient_sourceData.Rows.Add(-1, "N", strNotControl);
                if (patient_sourceData != null)
                {
                    for (int i = 0; i < patient_sourceData.Rows.Count; i++)
                    {
                        // Skip the "N" row. Its display text is already the localized "not
                        // limited" string.
                        if (patient_sourceData.Rows[i]["patient_source_code"].ToString() != "N")
                        {
                            // Every real row's name is replaced with the localized name for its
                            // code.
                            patient_sourceData.Rows[i]["patient_source_name"] = Common.GetPatientSourceName(patient_sourceData.Rows[i]["patient_source_code"].ToString());
                        }
                    }
                }

                // Setting DataSource before ValueMember can raise SelectedValueChanged while
                // SelectedValue is still the row object. Its text matches none of the codes the
                // handler tests, so the visit caption is left alone at that point.
                this.comboBoxPatientSource.DataSource = patient_sourceData;
                this.comboBoxPatientSource.DisplayMember = "patient_source_name";
                this.comboBoxPatientSource.ValueMember = "patient_source_code";

                #endregion

                #region 其它初始化

                //年龄单位
                Common.AgeUnitData(this.comboBoxAgeUnit);

                //性别
                if (DataDictionary.SexDict == null)
                {
                    // The sex table is fetched and localized only on first use, so later loads
                    // reuse the rows as they were named then.
                    DataDictionary.SexDict = AcUcSearch.GetacUcSearchInstance().GetSexTable();
                    if (DataDictionary.SexDict != null)
                    {
                        for (int i = 0; i < DataDictionary.SexDict.Rows.Count; i++)
                        {
                            // Only sex_name is rewritten. sex_flag stays, since the view filter
                            // and ValueMember below depend on it.
                            DataDictionary.SexDict.Rows[i]["sex_name"] = Common.GetSexName(DataDictionary.SexDict.Rows[i]["sex_flag"].ToString());
                        }
                    }

                    // Added only when the sex table is first fetched. SexDict is cached and never
                    // cleaned on close, so this row is added once per process.
                    DataDictionary.SexDict.Rows.Add(-1, strNotControl, "N");
                }

                DataView view = DataDictionary.SexDict.DefaultView;
                // Rows with sex_flag 'O' are hidden from the dropdown. The filter sits on the
                // shared DefaultView, so other users of that view see it too.
                view.RowFilter = "sex_flag<>'O'";
                this.comboBoxSex.DataSource = view;
                this.comboBoxSex.DisplayMember = "sex_name";
                this.comboBoxSex.ValueMember = "sex_flag";
                // GetSearchConditon compares the combo Text with this same string to send an empty
                // Sex. The two strings must stay identical.
                this.comboBoxSex.Text = strNotControl;

                //检查状态
                DataTable StatusData = Common.GetStatusData();
                // A fresh status table comes from Common on every load. Unlike the other lookups,
                // it is not cached in DataDictionary.
                this.cmbStatus.DataSource = StatusData;
                this.cmbStatus.DisplayMember = "Name";
                this.cmbStatus.ValueMember = "Code";
                // Setting Text selects the item whose Name equals the not-limited string, when the
                // status table contains one.
                this.cmbStatus.Text = strNotControl;

                // 检查结束时间
                String ExamDatetimeHeader = MultiLanguageSet.GetString("Exam_Datetime", "检查时间");

                //检诊断时间 
                String DiagDatetimeHeader = MultiLanguageSet.GetString("Diag_Time", "诊断时间");

                // The item list is filled first so that the CurrentItem assignments below name an
                // existing item.
                Common.InitDateTimePickerSelectItems(this.dateSelectorExam);
                this.dateSelectorExam.Title = ExamDatetimeHeader;

                Common.InitDateTimePickerSelectItems(this.dateSelectorDiag);
                this.dateSelectorDiag.Title = DiagDatetimeHeader;
                // Both date ranges start as "not limited". This uses the same localized string as
                // the other placeholders.
                this.dateSelectorDiag.CurrentItem = strNotControl;
                this.dateSelectorExam.CurrentItem = strNotControl;

                //申请科室列表
                if (DataDictionary.ReqDeptData == null)
                {
                    // Cached once like the other lookup tables. FormClosing swaps it for a copy
                    // without the "N" row.
                    DataDictionary.ReqDeptData = AcUcStatistic.GetAcUcStatisticInstance().GetReqDeptList();
                }

                // The placeholder "N" row goes last, so ResetButton_Click can select "not limited"
                // with Items.Count - 1. GetSearchConditon skips ReqDepts when the value is "N".
                DataDictionary.ReqDeptData.Rows.Add(strNotControl, "N");
                comboBoxReqDept.DataSource = DataDictionary.ReqDeptData;
                comboBoxReqDept.DisplayMember = "dept_name";
                comboBoxReqDept.ValueMember = "dept_code";

                //申请医生列表
                string[] items = new Info().GetRequestDoc();
                // Names from Info().GetRequestDoc are added as plain items, not through a
                // DataSource. GetSearchConditon reads this combo's Text, not a selected value.
                foreach (string sItem in items)
                {
                    this.comboBoReqPhysician.Items.Add(sItem);
                }
                // Same width the designer already gives this combo.
                this.comboBoReqPhysician.DropDownWidth = 130;

                //检查科室
                DataTable deptTable = acUcSearchInstance.GetDeptListTable();
                if (deptTable != null)
                {
                    for (int i = 0; i < deptTable.Rows.Count; i++)
                    {
                        deptTable.Rows[i]["dept_name"] = Common.GetExamDeptNameByCode(deptTable.Rows[i]["dept_code"].ToString());
                    }
                }
                this.comboBoxExamDept.DataSource = deptTable;
                this.comboBoxExamDept.DisplayMember = "dept_name";
                this.comboBoxExamDept.ValueMember = "dept_code";
                // Overrides the designer's DropDownWidth of 200 with 150.
                this.comboBoxExamDept.DropDownWidth = 150;
                // When the exam department field is hidden, the selection is cleared so the search
                // carries no department. LoadUnitedSearchSetting picks the first department only
                // when the field is shown and nothing is selected.
                Setting.FormUnitedSearchSetting form = new Setting.FormUnitedSearchSetting();
                // The settings form is only constructed here to read its PerformedBy flag and is
                // never shown.
                if (!form.PerformedBy)
                {
                    this.comboBoxExamDept.SelectedValue = "";
                }

                #endregion

                // Order matters. The doctor lists are bound before Reset, and Reset needs the
                // combos already bound so its SelectedIndex and SelectedValue assignments hit real
                // items.
                this.initDoctor();
                // Load passes its own sender and event args through. ResetButton_Click does not
                // read them.
                this.ResetButton_Click(sender, e);

                StringBuilder sbFoundedCount = new StringBuilder();
                string pageCaption = MultiLanguageSet.GetString("TextRecordCount", "总共{0}条记录");
                sbFoundedCount.AppendFormat(pageCaption, 0);

                Setting.UcSearchRetrieve retrieveSetting = Setting.UcSearchRetrieve.Default;
                // Only the date format is applied, and both selectors get the same format string.
                SystemSetting systemSetting = new SystemSetting();
                string dateFormat = systemSetting.DateFormat;
                string timeFormat = systemSetting.TimeFormat;
                // CustomFormate starts null in InitializeComponent. It is set here after Reset has
                // already chosen the selectors' CurrentItem.
                this.dateSelectorDiag.CustomFormate = dateFormat;
                this.dateSelectorExam.CustomFormate = dateFormat;
                // Runs after Reset. Its PerformedBy branch selects the first exam department when
                // none is selected, which in turn refills the doctor lists through
                // SelectedIndexChanged.
                this.LoadUnitedSearchSetting();
                PcecgXml pcecgXml = new PcecgXml();
                // Custom field captions override the localized defaults set in
                // ReloadControlStringForLanguage. They are applied only when non-empty, and this
                // must run after that method or the captions would be overwritten.
                if (!string.IsNullOrEmpty(pcecgXml.CustomFirstName))
                {
                    // The custom captions come from PcecgXml, read anew on every load.
                    labelCustom1.Text = pcecgXml.CustomFirstName;
                }
                if (!string.IsNullOrEmpty(pcecgXml.CustomSecondName))
                {
                    labelCustom2.Text = pcecgXml.CustomSecondName;
                }
                // Tooltip timings are in milliseconds: visible 5 s, 0.5 s before first showing,
                // 0.3 s between controls. ShowAlways lets it appear even when the form is not
                // active.
                this.tip = new ToolTip();
                this.tip.AutoPopDelay = 5000;
                this.tip.InitialDelay = 500;
                this.tip.ReshowDelay = 300;
                this.tip.ShowAlways = true;
                // Runs after Reset, whose patient source selection may already have changed the
                // visit caption, so the helper gets the caption in effect at the end of Load.
                UIHelper.SetControlTooptipWhenCanShowAllText(this.tip, label_VisitID, label_VisitID.Text, label_VisitID.Text, this.Font);
            }
            catch (Exception ex)
            {
                // Any failure while loading aborts the rest of the initialisation. It is reported
                // with a localized message and the form stays open partly filled.
                ErrorProcessing.ProcessError(MultiLanguageSet.GetString("ErrCanNotInit", "无法初始化预约对话框！"), ex);
            }
        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetButton_Click(object sender, EventArgs e)
        {
            // Reset restores defaults rather than blanking everything. Patient source returns to
            // the last saved choice, tree checks return to the saved state, and the age unit
            // returns to the system default.
            AcSystemSetting iAcSystemSetting = AcSystemSetting.GetInstance();
            // A blank box becomes an empty string in the next GetSearchConditon, which is how each
            // of these fields expresses "no filter".
            this.textBoxPatientId.Text = string.Empty;
            this.textBoxAppointID.Text = string.Empty;
            this.textBoxExamID.Text = string.Empty;
            // The last item is the "N" placeholder added in Load, meaning "not limited". Lines
            // further down may replace it with the saved patient source.
            this.comboBoxPatientSource.SelectedIndex = this.comboBoxPatientSource.Items.Count - 1;
            this.textBoxVisitID.Text = string.Empty;
            this.textBoxPatientName.Text = string.Empty;
            // Fetched again rather than shared with Load. Both use the RegisterTimeNone key, so
            // the texts match.
            string registerTimeNone = MultiLanguageSet.GetString("RegisterTimeNone", "不限");
            // Selects the SexDict row added with this text, so GetSearchConditon then sends an
            // empty Sex.
            this.comboBoxSex.Text = registerTimeNone;
            this.textBoxAgeFrom.Text = string.Empty;
            this.textBoxAgeTo.Text = string.Empty;
            // An empty string marks the default age unit as not yet fetched. It is read from
            // system settings once and then cached.
            if (DataDictionary.DefaultAgeUnit == "")
            {
                DataDictionary.DefaultAgeUnit = iAcSystemSetting.GetDefaultAgeUnit();
            }
            // Selects by value, so the cached default must equal one of the values AgeUnitData put
            // into the combo.
            this.comboBoxAgeUnit.SelectedValue = DataDictionary.DefaultAgeUnit;
            this.comboBoxReqDept.Text = string.Empty;
            // Selects the trailing "N" placeholder added in Load.
            this.comboBoxReqDept.SelectedIndex = this.comboBoxReqDept.Items.Count - 1;
            this.comboBoReqPhysician.Text = string.Empty;
            this.comboBoxExamDept.Text = string.Empty;
            // An empty technician text makes GetSearchConditon send an empty ExamPhysician.
            this.cboTechnician.Text = string.Empty;
            this.cboDiagPhysician.Text = string.Empty;
            this.textBoxDiagResult.Text = string.Empty;
            this.cmbStatus.Text = registerTimeNone;
            this.txtSickBedNo.Text = string.Empty;
            this.txtCustom1.Text = string.Empty;
            this.txtCustom2.Text = string.Empty;
            // Only scrolls the device tree. Its checks are restored from settings a few lines
            // down.
            this.checkedListBoxDevice.ScrollToTop();

            // Same localized "not limited" string as the combos. The date selectors recognise it
            // as an item name.
            this.dateSelectorDiag.CurrentItem = MultiLanguageSet.GetString("RegisterTimeNone", "不限");
            this.dateSelectorExam.CurrentItem = MultiLanguageSet.GetString("RegisterTimeNone", "不限");
            UcSearchList setting = UcSearchList.CustomSetting(this.Name);
            this.treeviewExamClass.CheckItemIndex = setting.ExamClassItemsChecked;
            this.checkedListBoxDevice.CheckItemIndex = setting.DeviceItemsChecked;

            //病人来源重置为上次查询条件
            Setting.UcSearchRetrieve searchRetrieve = Setting.UcSearchRetrieve.Default;
            // Only applied when a previous search stored a patient source. Otherwise the "not
            // limited" row selected above stays.
            if (searchRetrieve.SelectedValue_PatientSource != null)
            {
                // Changing the selection here raises SelectedValueChanged, so the visit caption
                // follows the restored source.
                this.comboBoxPatientSource.SelectedValue = searchRetrieve.SelectedValue_PatientSource;
            }

            // All nine measurement ranges, eighteen boxes in all, are cleared. Their ckb* check
            // boxes are left as they are.
            this.txtHeartRateMin.Text = string.Empty;
            this.txtHeartRateMax.Text = string.Empty;
            this.txtQRSDurationMin.Text = string.Empty;
            this.txtQRSDurationMax.Text = string.Empty;
            this.txtPAxisMin.Text = string.Empty;
            this.txtPAxisMax.Text = string.Empty;
            this.txtPDurationMin.Text = string.Empty;
            this.txtPDurationMax.Text = string.Empty;
            this.txtQTIntervalMin.Text = string.Empty;
            this.txtQTIntervalMax.Text = string.Empty;
            this.txtQRSAxisMin.Text = string.Empty;
            this.txtQRSAxisMax.Text = string.Empty;
            this.txtPRIntervalMin.Text = string.Empty;
            this.txtPRIntervalMax.Text = string.Empty;
            this.txtQTcIntervalMin.Text = string.Empty;
            this.txtQTcIntervalMax.Text = string.Empty;
            this.txtTAxisMin.Text = string.Empty;
            this.txtTAxisMax.Text = string.Empty;
        }

        /// <summary>
        /// Shows only the fields enabled in the search settings and wraps them four to a row. Every
        /// panel's flow break is first cleared because the designer presets breaks on Sex,
        /// ReqPhysician, DiagPhysician and Custom1. A previous call may also have set others, and
        /// those would otherwise stay. Example: with PatientId, Name, Age and Sex shown, the
        /// counter reaches 4 at Sex and the row breaks there. If Age is hidden, the counter reaches
        /// 4 only at VisitID, so the break falls after VisitID.
        /// </summary>
        private void LoadUnitedSearchSetting()
        {
            // A new FormUnitedSearchSetting is constructed on every call, and only its flags are
            // read.
            Setting.FormUnitedSearchSetting settingForm = new Setting.FormUnitedSearchSetting();
            // Counts visible fields so far. A break is set after a field whenever the count is a
            // multiple of 4.
            int breakCounter = 0;
            // Each block sets visibility, clears the break and then counts. The blocks follow the
            // order the designer adds the panels to the flow panel, which is also the flow order.
            this.tbLpnlPtientID.Visible = settingForm.PatientId;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlPtientID, false);
            if (settingForm.PatientId)
            {
                breakCounter++;
            }
            // When PatientId is hidden, the counter is still 0 and 0 % 4 is 0, so a break is set
            // on this hidden panel.
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlPtientID, true);
            }

            this.tbLpnlName.Visible = settingForm.PatientName;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlName, false);
            if (settingForm.PatientName)
            {
                breakCounter++;
            }
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlName, true);
            }

            this.tbLpnlAge.Visible = settingForm.Age;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlAge, false);
            if (settingForm.Age)
            {
                breakCounter++;
            }
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlAge, true);
            }

            this.tbLpnlSex.Visible = settingForm.Sex;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlSex, false);
            if (settingForm.Sex)
            {
                breakCounter++;
            }
            // Example with every field shown: the counter reaches 4 here, 8 at ReqPhysician, 12 at
            // DiagPhysician and 16 at Custom1. These are the same four panels the designer breaks
            // after.
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlSex, true);
            }

            this.tbLpnlVisitID.Visible = settingForm.VisitID;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlVisitID, false);
            if (settingForm.VisitID)
            {
                breakCounter++;
            }
            // If a hidden field follows a fourth visible one, the counter stays at a multiple of
            // 4, so that hidden panel gets a break as well.
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlVisitID, true);
            }

            this.tbLpnlAppointID.Visible = settingForm.AppointID;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlAppointID, false);
            if (settingForm.AppointID)
            {
                breakCounter++;
            }
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlAppointID, true);
            }

            this.tbLpnlReqDept.Visible = settingForm.ReqDeptName;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlReqDept, false);
            if (settingForm.ReqDeptName)
            {
                breakCounter++;
            }
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlReqDept, true);
            }

            this.tbLpnlReqPhysician.Visible = settingForm.ReqPhysician;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlReqPhysician, false);
            if (settingForm.ReqPhysician)
            {
                breakCounter++;
            }
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlReqPhysician, true);
            }

            this.tbLpnlExamID.Visible = settingForm.ExamID;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlExamID, false);
            if (settingForm.ExamID)
            {
                breakCounter++;
            }
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlExamID, true);
            }

            // The exam department panel follows the PerformedBy flag.
            this.tbLpnlExamDept.Visible = settingForm.PerformedBy;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlExamDept, false);
            if (settingForm.PerformedBy)
            {
                // Showing the department field with nothing selected would search with an empty
                // department. The first entry is taken instead, which also refills the doctor
                // lists.
                if (this.comboBoxExamDept.SelectedValue == null)
                {
                    // Index 0 is the first row of the department table bound in Load.
                    this.comboBoxExamDept.SelectedIndex = 0;
                }
                breakCounter++;
            }
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlExamDept, true);
            }

            this.tbLpnlTechnician.Visible = settingForm.Technician;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlTechnician, false);
            if (settingForm.Technician)
            {
                breakCounter++;
            }
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlTechnician, true);
            }

            // The diagnosing physician panel follows the Reporter flag.
            this.tbLpnlDiagPhysician.Visible = settingForm.Reporter;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlDiagPhysician, false);
            if (settingForm.Reporter)
            {
                breakCounter++;
            }
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlDiagPhysician, true);
            }

            this.tbLpnlPatientSource.Visible = settingForm.PatientSource;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlPatientSource, false);
            if (settingForm.PatientSource)
            {
                breakCounter++;
            }
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlPatientSource, true);
            }

            this.tbLpnlStatus.Visible = settingForm.Status;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlStatus, false);
            if (settingForm.Status)
            {
                breakCounter++;
            }
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlStatus, true);
            }

            this.tbLpnlSickBedNo.Visible = settingForm.SickBedNo;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlSickBedNo, false);
            if (settingForm.SickBedNo)
            {
                breakCounter++;
            }
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlSickBedNo, true);
            }

            this.tbLpnlCustom1.Visible = settingForm.Custom1;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlCustom1, false);
            if (settingForm.Custom1)
            {
                breakCounter++;
            }
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlCustom1, true);
            }

            this.tbLpnlCustom2.Visible = settingForm.Custom2;
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlCustom2, false);
            if (settingForm.Custom2)
            {
                breakCounter++;
            }
            if (breakCounter % 4 == 0)
            {
                this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlCustom2, true);
            }
        }

        /// <summary>
        /// 检索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ixsanixButtonSearch_Click(object sender, EventArgs e)
        {
            //初始化检索条件
            Common.Condition = this.GetSearchConditon();

            // Yes marks a completed search. The condition itself goes out only through the static
            // Common.Condition set above.
            this.DialogResult = DialogResult.Yes;
            this.Visible = false;
        }

        #endregion

        #region 自定义方法

        /// <summary>
        /// 获取检索条件
        /// </summary>        
        /// <returns>条件</returns>
        private UnitedSearchCondition GetSearchConditon()
        {
            // Every new search starts on page 1, with the page size from application settings.
            UnitedSearchCondition searchCondition = new UnitedSearchCondition();
            searchCondition.RecordPerPage = Properties.Settings.Default.RecordPerPage;
            searchCondition.CurPageNumber = 1;
            // Same RegisterTimeNone string that Load and Reset put into the combos. Placeholder
            // detection below depends on the texts being equal.
            String noneString = MultiLanguageSet.GetString("RegisterTimeNone", "不限");

            // Text fields are copied untrimmed, and an empty box sends an empty string.
            searchCondition.PatientID = this.textBoxPatientId.Text;
            searchCondition.PatientName = this.textBoxPatientName.Text;

            // The "not limited" placeholder is detected by its display text. Any other choice
            // sends the sex name, or "" when nothing is bound.
            if (comboBoxSex.Text != noneString)
            {
                // Sex is sent as the displayed name from the sex_name column, not as the sex_flag
                // code.
                searchCondition.Sex = this.comboBoxSex.SelectedValue == null ? "" : this.comboBoxSex.Text;
            }
            else
            {
                searchCondition.Sex = "";
            }

            searchCondition.AgeFrom = this.textBoxAgeFrom.Text;
            searchCondition.AgeTo = this.textBoxAgeTo.Text;
            // AgeUnit is the selected code, or "" when nothing is selected. The age bounds are
            // passed as the typed strings, not as numbers.
            searchCondition.AgeUnit = this.comboBoxAgeUnit.SelectedValue == null ? "" : this.comboBoxAgeUnit.SelectedValue.ToString();

            // Patient source follows the same rule as sex: placeholder text means no filter.
            if (comboBoxPatientSource.Text != noneString)
            {
                // Unlike sex, the patient source is sent as its code, not its display name.
                searchCondition.PatientSource = this.comboBoxPatientSource.SelectedValue == null ? "" : this.comboBoxPatientSource.SelectedValue.ToString();
            }
            else
            {
                searchCondition.PatientSource = "";
            }

            searchCondition.VisitID = this.textBoxVisitID.Text;
            searchCondition.AppointID = this.textBoxAppointID.Text;
            // The combo's Text is sent with no check against its item list.
            searchCondition.ReqPhysician = this.comboBoReqPhysician.Text;

            // Only a real department adds a filter. ReqDepts carries the displayed department
            // name, not its code, and stays unset otherwise.
            if (!string.IsNullOrEmpty(comboBoxReqDept.Text) && this.comboBoxReqDept.SelectedValue != null && this.comboBoxReqDept.SelectedValue.ToString() != "N")
            {
                searchCondition.ReqDepts = new string[] { this.comboBoxReqDept.Text };
            }

            searchCondition.ExamId = this.textBoxExamID.Text;
            AcUserManagement acUM = AcUserManagement.GetInstance();
            // An empty technician text sends "". Otherwise the trimmed display name is sent, not
            // the user id.
            if (this.cboTechnician.Text != "")
            {
                searchCondition.ExamPhysician = this.cboTechnician.Text.Trim();
            }
            else
            {
                searchCondition.ExamPhysician = "";
            }
            // The query compares department, exam item and sex names (dept_name, exam_item_name,
            // sex_name); the devices are sent as codes.
            searchCondition.ExamDept = this.comboBoxExamDept.SelectedValue == null ? "" : this.comboBoxExamDept.Text;
            searchCondition.ListBoxDevice = this.checkedListBoxDevice.GetSelectedItmesCode();
            searchCondition.ExamClass = this.treeviewExamClass.GetSelectedItmes();
            searchCondition.SickBedNo = this.txtSickBedNo.Text;
            // The diagnosing physician filter keys off SelectedValue, not Text as the technician
            // filter does. The name sent is still the trimmed display text.
            if (this.cboDiagPhysician.SelectedValue != null)
            {
                searchCondition.DiagPhysician = this.cboDiagPhysician.Text.Trim();
            }
            else
            {
                searchCondition.DiagPhysician = "";
            }
            searchCondition.DiagResult = this.textBoxDiagResult.Text;

            // The four UN* status codes are separate flags. Each sets its own field and leaves
            // ExamStatus unset. Any other status code is sent as a one-element ExamStatus array.
            if (this.cmbStatus.SelectedValue.ToString() == "UNPRINTED")
            {
                searchCondition.PrintStatus = this.cmbStatus.SelectedValue.ToString();
            }
            else if (this.cmbStatus.SelectedValue.ToString() == "UNUPLOADED")
            {
                searchCondition.UploadStatus = this.cmbStatus.SelectedValue.ToString();
            }
            else if (this.cmbStatus.SelectedValue.ToString() == "UNEXPORTED")
            {
                searchCondition.ExportStatus = this.cmbStatus.SelectedValue.ToString();
            }
            else if (this.cmbStatus.SelectedValue.ToString() == "UNDELIVERIED")
            {
                searchCondition.FileDeliveryStatus = this.cmbStatus.SelectedValue.ToString();
            }
            else
            {
                searchCondition.ExamStatus = new string[] { this.cmbStatus.SelectedValue.ToString() };
            }

            // The custom fields pass through untrimmed, within the 400-character InputLength set
            // in InitializeComponent.
            searchCondition.Custom1 = txtCustom1.Text;
            searchCondition.Custom2 = txtCustom2.Text;
            // The date selectors supply both ends of each range as they are. No check that start
            // is before end is made here.
            searchCondition.ExamStartDateTime = dateSelectorExam.StartDateTime;
            searchCondition.ExamEndDateTime = this.dateSelectorExam.EndDateTime;
            searchCondition.DiagStartDateTime = this.dateSelectorDiag.StartDateTime;
            searchCondition.DiagEndDateTime = this.dateSelectorDiag.EndDateTime;

            // Measurement ranges are read even when the detail group is hidden. Hiding it does not
            // clear the boxes, so values typed earlier still filter. An empty box gives null,
            // meaning that bound is open.
            searchCondition.PRIntervalMin = getIntValue(txtPRIntervalMin.TextValidated);
            searchCondition.PRIntervalMax = getIntValue(txtPRIntervalMax.TextValidated);

            searchCondition.PDurationMin = getIntValue(txtPDurationMin.TextValidated);
            searchCondition.PDurationMax = getIntValue(txtPDurationMax.TextValidated);

            searchCondition.PAxisMin = getIntValue(txtPAxisMin.TextValidated);
            searchCondition.PAxisMax = getIntValue(txtPAxisMax.TextValidated);

            searchCondition.QRSAxisMin = getIntValue(txtQRSAxisMin.TextValidated);
            searchCondition.QRSAxisMax = getIntValue(txtQRSAxisMax.TextValidated);

            searchCondition.QRSDurationMin = getIntValue(txtQRSDurationMin.TextValidated);
            searchCondition.QRSDurationMax = getIntValue(txtQRSDurationMax.TextValidated);

            searchCondition.QTcIntervalMin = getIntValue(txtQTcIntervalMin.TextValidated);
            searchCondition.QTcIntervalMax = getIntValue(txtQTcIntervalMax.TextValidated);

            searchCondition.QTIntervalMin = getIntValue(txtQTIntervalMin.TextValidated);
            searchCondition.QTIntervalMax = getIntValue(txtQTIntervalMax.TextValidated);

            searchCondition.TAxisMin = getIntValue(txtTAxisMin.TextValidated);
            searchCondition.TAxisMax = getIntValue(txtTAxisMax.TextValidated);

            searchCondition.HeartRateMin = getIntValue(txtHeartRateMin.TextValidated);
            searchCondition.HeartRateMax = getIntValue(txtHeartRateMax.TextValidated);

            return searchCondition;            
        }

        /// <summary>
        /// Turns a measurement box into an optional bound. Null or empty gives null. "120" gives
        /// 120. Text that int.Parse rejects, including values beyond Int32 range, also gives null
        /// rather than an error, so that bound is simply dropped.
        /// </summary>
        private int? getIntValue(string strValue)
        {
            int? result = null;
            if (!string.IsNullOrEmpty(strValue))
            {
                try
                {
                    // int.Parse uses the default integer style, so " 12 " gives 12 and "-5" gives
                    // -5, while "12.5" gives null.
                    result = int.Parse(strValue);
                }
                catch { }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 显示详细条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Only toggles visibility. Field contents are kept and still read by
            // GetSearchConditon.
            this.groupBoxDetail.Visible = this.checkBox1.Checked;
        }

        /// <summary>
        /// 配置按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonSaveSetting_Click(object sender, EventArgs e)
        {
            // The layout is rebuilt only when the settings dialog returns OK. The outer panel is
            // hidden during the rebuild so the intermediate flow positions are not drawn.
            FormUnitedSearchSetting form = new FormUnitedSearchSetting();
            // LoadUnitedSearchSetting builds its own FormUnitedSearchSetting to read the flags, so
            // nothing is read from this dialog instance after it returns.
            DialogResult myResDlg = form.ShowDialog();
            if (myResDlg == DialogResult.OK)
            {
                form.Close();
                this.tableLayoutPanel3.Visible = false;
                this.LoadUnitedSearchSetting();
                this.tableLayoutPanel3.Visible = true;
            }
        }

        #region 保存检查窗体检索状态
        /// <summary>
        /// 保存检查窗体检索状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormUnitedSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the current tree check states under this form's Name so the next Load and
            // Reset restore them.
            UcSearchList uc = UcSearchList.CustomSetting(this.Name);
            // The check indexes are taken from the trees as they stand at closing, including
            // changes that were never used in a search.
            uc.ExamClassItemsChecked = this.treeviewExamClass.CheckItemIndex;
            uc.DeviceItemsChecked = this.checkedListBoxDevice.CheckItemIndex;
            // Strip the "N" placeholder rows added during Load before handing the tables back to
            // the shared cache. Otherwise the next Load would append a second placeholder. ToTable
            // builds a new table from the filtered view and replaces the cached one.
            DataDictionary.PatientSourceData.DefaultView.RowFilter = "patient_source_code<>'N'";
            // The combo still holds the old table; only the cache entry is replaced. ToTable keeps
            // the columns in order, so Load's positional Rows.Add still lines up on the next
            // opening.
            DataDictionary.PatientSourceData = DataDictionary.PatientSourceData.DefaultView.ToTable();

            // Same cleanup for the request department placeholder added at Load.
            DataDictionary.ReqDeptData.DefaultView.RowFilter = "dept_code<>'N'";
            // Load adds the placeholder here by position as well, so the column order kept by
            // ToTable matters for this table too.
            DataDictionary.ReqDeptData = DataDictionary.ReqDeptData.DefaultView.ToTable();
        }
        #endregion

        /// <summary>
        /// 选择执行科室切换执行医生下拉框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxExamDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each change of exam department rebinds both doctor lists to users of that
            // department.
            this.initDoctor();
        }

        /// <summary>
        /// 初始化医生
        /// </summary>
        private void initDoctor()
        {
            try
            {
                // With no department, or an empty code, the doctor lists keep their previous
                // contents.
                if ((this.comboBoxExamDept.SelectedValue != null) && (this.comboBoxExamDept.SelectedValue.ToString() != ""))
                {
                    // The department code, not its name, is passed to both user queries below.
                    string sDept = this.comboBoxExamDept.SelectedValue.ToString();
                    AcUserManagement instance = AcUserManagement.GetInstance();
                    // Technicians come from the exam role query. Diagnosing physicians come from
                    // the diag role query further down.
                    DataTable testSenior = instance.GetExamRoleUserName(sDept, "");
                    // An empty first row lets the user pick no technician, which GetSearchConditon
                    // turns into an empty ExamPhysician.
                    testSenior.Rows.InsertAt(testSenior.NewRow(), 0);
                    this.cboTechnician.DataSource = testSenior;
                    // A table without a user_name or user_id column throws here, and the exception
                    // ends in the catch below.
                    this.cboTechnician.DisplayMember = testSenior.Columns["user_name"].ColumnName;
                    this.cboTechnician.ValueMember = testSenior.Columns["user_id"].ColumnName;

                    // The variable is reused. The technician combo keeps its own reference to the
                    // first table.
                    testSenior = instance.GetDiagRoleUserName(sDept, "");
                    // The same empty first row for diagnosing physicians.
                    testSenior.Rows.InsertAt(testSenior.NewRow(), 0);
                    this.cboDiagPhysician.DataSource = testSenior;
                    this.cboDiagPhysician.DisplayMember = testSenior.Columns["user_name"].ColumnName;
                    this.cboDiagPhysician.ValueMember = testSenior.Columns["user_id"].ColumnName;
                }
            }
            catch (Exception ex)
            {
                // A failure only goes to the error log. The doctor combos keep whatever they held
                // before.
                ErrorProcessing.WriteErrorLog("ComboBox_examDept_SelectedValueChanged error!\r\n" + ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 病人来源下拉框选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxPatientSource_SelectedValueChanged(object sender, EventArgs e)
        {
            // The visit number caption follows the patient source code: "1", "2" and "3" each have
            // their own caption, and "N" gets the combined caption.
            if ("1" == this.comboBoxPatientSource.SelectedValue.ToString())
            {
                label_VisitID.Text = MultiLanguageSet.GetString("Inpatient_ID", "住院号");
                return;
            }

            if ("2" == this.comboBoxPatientSource.SelectedValue.ToString())
            {


                label_VisitID.Text = MultiLanguageSet.GetString("Outpatient_ID", "门诊号");
                return;
            }

            if ("3" == this.comboBoxPatientSource.SelectedValue.ToString())
            {


                label_VisitID.Text = MultiLanguageSet.GetString("PE_ID", "体检号");
                return;
            }

            // This is the last check, so any code other than these four leaves the caption
            // unchanged.
            if ("N" == this.comboBoxPatientSource.SelectedValue.ToString())
            {


                label_VisitID.Text = MultiLanguageSet.GetString("Visit_ID", "住院/体检/门诊号");

                // Long combined captions are split in half onto two lines. Example: a 30-character
                // caption breaks after character 15. Captions of 25 characters or fewer stay on
                // one line.
                if (label_VisitID.Text.Length > 25)
                {

                    // Example: a 31-character caption splits into 15 characters, a line break,
                    // then the remaining 16.
                    int halfLength = label_VisitID.Text.Length / 2;
                    label_VisitID.Text = label_VisitID.Text.Substring(0, halfLength) + System.Environment.NewLine + label_VisitID.Text.Substring(halfLength);
                }
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormUnitedSearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Drops every subscriber before disposing so the closed form holds no references to
            // them.
            if (this.QueryEvent != null)
            {
                this.QueryEvent = null;
            }

            // The form disposes itself on close, so it cannot be shown again after closing.
            // Callers need a new instance.
            this.Dispose();
        }

        /// <summary>
        /// Sets every caption from the language resources. The tooltips below are built from the
        /// label texts, so the labels must be set first.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            // Every caption comes from MultiLanguageSet.GetString with a key and a default text.
            this.groupBox_basic.Text = MultiLanguageSet.GetString("groupBox_basic", "预约信息");
            this.Text = MultiLanguageSet.GetString("ExamRecordSearch", "检查记录联合检索");
            this.label_patientID.Text = MultiLanguageSet.GetString("PatientID", "病人ID");
            this.label_name.Text = MultiLanguageSet.GetString("Chinese_Name", "姓名");
            // label_systolic carries the age caption. Further down, label_company carries the exam
            // ID caption, label_race the status caption and label5 the sick bed caption.
            this.label_systolic.Text = MultiLanguageSet.GetString("Age", "年龄");
            this.label_sex.Text = MultiLanguageSet.GetString("Sex", "性别");
            // This is only the starting caption. comboBoxPatientSource_SelectedValueChanged
            // replaces it whenever the selected source changes.
            label_VisitID.Text = MultiLanguageSet.GetString("Visit_ID", "门诊/住院/体检号");
            label_requestID.Text = MultiLanguageSet.GetString("Req_ID", "申请号");
            this.label_requestDept.Text = MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
            this.label_requestDoctor.Text = MultiLanguageSet.GetString("RequestDoctor", "申请医生");
            this.label_company.Text = MultiLanguageSet.GetString("ExamID", "检 查 号");
            this.label_examDept.Text = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            this.lblTechnician.Text = MultiLanguageSet.GetString("Technician", "检查医生");
            this.lbleDiagPhsician.Text = MultiLanguageSet.GetString("DiagPhsician", "诊断医生");
            this.label_patientComeFrom.Text = MultiLanguageSet.GetString("PatientSource", "病人来源");
            this.label_race.Text = MultiLanguageSet.GetString("Status", "状态");
            this.label5.Text = MultiLanguageSet.GetString("Sickbed_No", "病床号");
            this.labelCustom1.Text = MultiLanguageSet.GetString("Custom_1", "自定义1");
            this.labelCustom2.Text = MultiLanguageSet.GetString("Custom_2", "自定义2");
            this.ConditionGroupBox.Text = MultiLanguageSet.GetString("BasicSearch", "基本检索条件");
            // Load sets both titles again with the same keys, right after filling the selectors'
            // items.
            this.dateSelectorExam.Title = MultiLanguageSet.GetString("Exam_Datetime", "检查时间");
            this.dateSelectorDiag.Title = MultiLanguageSet.GetString("Diag_Time", "诊断时间");
            this.labelExamCategory.Text = MultiLanguageSet.GetString("Exam_Type_Name", "检查类别");
            this.labelECGDevice.Text = MultiLanguageSet.GetString("Exam_Device_Name", "检查设备");
            this.label6.Text = MultiLanguageSet.GetString("Diag_Result", "诊断结果");
            this.label_registered.Text = MultiLanguageSet.GetString("SearchResult", "检索结果");
            this.checkBox1.Text = MultiLanguageSet.GetString("MeasureInfoSearch", "测量信息检索");
            this.ButtonSaveSetting.Text = MultiLanguageSet.GetString("BtnSetting", "设置");
            this.ResetButton.Text = MultiLanguageSet.GetString("BtnReset", "重置");
            this.ixsanixButtonSearch.Text = MultiLanguageSet.GetString("BtnSearch", "检索");
            // The nine ckb* boxes head the measurement rows inside groupBoxDetail.
            this.ckbHeartRate.Text = MultiLanguageSet.GetString("HeartRate", "HR");
            this.ckbPDuration.Text = MultiLanguageSet.GetString("PDuration", "P时限");
            this.ckbPRInterval.Text = MultiLanguageSet.GetString("PRInterval", "PR间期");
            this.ckbQRSDuration.Text = MultiLanguageSet.GetString("QRSDuration", "QRS时限");
            this.ckbQTInterval.Text = MultiLanguageSet.GetString("QTInterval", "QT间期");
            this.ckbQTcInterval.Text = MultiLanguageSet.GetString("QTcInterval", "QTc间期");
            this.ckbPAxis.Text = MultiLanguageSet.GetString("P_AXIS", "P电轴");
            this.ckbQRSAxis.Text = MultiLanguageSet.GetString("QRS_AXIS", "QRS电轴");
            this.ckbTAxis.Text = MultiLanguageSet.GetString("T_AXIS", "T电轴");

            // Tooltip ranges repeat the designer limits: patient and visit ID 30 characters, name
            // 60, request number and bed number 30, custom fields 400. Changing an InputLength
            // without changing its tooltip makes them disagree.
            this.textBoxPatientId.TooltipMessage = this.label_patientID.Text.Trim()
                + ":" + string.Format(MultiLanguageSet.GetString("InputCharacterRange2", "  请输入{0}~{1}个字符(字母或数字)"), 1, 30);

            this.textBoxPatientName.TooltipMessage = this.label_name.Text.Trim()
                + ":" + string.Format(MultiLanguageSet.GetString("InputCharacterRange1", "请输入{0}~{1}个字符！"), 0, 60);

            // Uses the visit label text at this moment. Later caption changes from the patient
            // source combo do not update this tooltip.
            this.textBoxVisitID.TooltipMessage = this.label_VisitID.Text.Trim()
                + ":" + string.Format(MultiLanguageSet.GetString("InputCharacterRange2", "  请输入{0}~{1}个字符(字母或数字)"), 1, 30);
            this.textBoxAppointID.TooltipMessage = this.label_requestID.Text.Trim()
                + ":" + string.Format(MultiLanguageSet.GetString("LimitChars1", "不能超过{0}个字符"), 30);
            this.comboBoxReqDept.TooltipMessage = this.label_requestDept.Text.Trim()
                + ":" + string.Format(MultiLanguageSet.GetString("LimitChars1", "不能超过{0}个字符"), 20);
            this.comboBoReqPhysician.TooltipMessage = this.label_requestDoctor.Text.Trim()
                + ":" + string.Format(MultiLanguageSet.GetString("LimitChars1", "不能超过{0}个字符"), 20);
            this.txtSickBedNo.TooltipMessage = this.label5.Text.Trim()
                + ":" + string.Format(MultiLanguageSet.GetString("LimitChars1", "不能超过{0}个字符"), 30);
            // Unlike the other tooltips, the custom field tooltips carry no caption prefix.
            this.txtCustom1.TooltipMessage = string.Format(MultiLanguageSet.GetString("LimitChars1", "不能超过{0}个字符"), 400);
            this.txtCustom2.TooltipMessage = string.Format(MultiLanguageSet.GetString("LimitChars1", "不能超过{0}个字符"), 400);

            // 0 to 100000 matches the PatternString "0-100000" set on every measurement box.
            this.txtHeartRateMin.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtHeartRateMax.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtPDurationMin.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtPDurationMax.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtPRIntervalMin.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtPRIntervalMax.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtQRSDurationMin.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtQRSDurationMax.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtQTIntervalMin.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtQTIntervalMax.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtQTcIntervalMin.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtQTcIntervalMax.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtPAxisMin.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtPAxisMax.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtQRSAxisMin.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtQRSAxisMax.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtTAxisMin.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
            this.txtTAxisMax.TooltipMessage = string.Format(MultiLanguageSet.GetString("InputCharacterRange3", "    请输入{0}至{1}间的数字"), 0, 100000);
        }

        /// <summary>
        /// FormUnitedSearch_FormClosed reaches this through Dispose() with disposing true.
        /// components is disposed only when it is not null, and then the base Form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Outer grid holding groupBox_basic, ConditionGroupBox, panelSearch and groupBoxDetail in
        /// rows 0 to 3. ButtonSaveSetting_Click hides it while the flow layout is rebuilt.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private IXSANIX.Core.Controls.IXSANIXGroupBox ConditionGroupBox;
        /// <summary>
        /// Caption for textBoxDiagResult, taken from the Diag_Result key.
        /// </summary>
        private System.Windows.Forms.Label label6;
        private IXSANIX.Core.Controls.TextBoxRegex textBoxDiagResult;
        /// <summary>
        /// Device tree grouped by department in Load. Its CheckItemIndex is saved and restored
        /// under the form's Name.
        /// </summary>
        private IXSANIX.Core.Controls.IXSANIXCheckTreeView checkedListBoxDevice;
        private System.Windows.Forms.Label labelECGDevice;
        /// <summary>
        /// A plain WinForms ComboBox set to DropDownList. It is filled by Common.AgeUnitData and
        /// read through SelectedValue.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxAgeUnit;
        private IXSANIX.Core.Controls.IXSANIXCheckTreeView treeviewExamClass;
        private System.Windows.Forms.Label labelExamCategory;
        private System.Windows.Forms.Panel panelSearch;
        /// <summary>
        /// Shows or hides groupBoxDetail. Its caption comes from the MeasureInfoSearch key.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox1;
        private IXSANIX.Core.Controls.IXSANIXButton ButtonSaveSetting;
        private IXSANIX.Core.Controls.IXSANIXButton ResetButton;
        private IXSANIX.Core.Controls.IXSANIXButton ixsanixButtonSearch;
        private System.Windows.Forms.Label label_registered;
        /// <summary>
        /// Holds the measurement range grid, tableLayoutPanel1.
        /// </summary>
        private IXSANIX.Core.Controls.IXSANIXGroupBox groupBoxDetail;
        private System.Windows.Forms.CheckBox ckbTAxis;
        private System.Windows.Forms.Label lblTAxisUnit;
        private System.Windows.Forms.Label lblToTAxis;
        /// <summary>
        /// Every measurement box is a TextBoxRegex with AllowEmpty true, the IntegerRange pattern
        /// and PatternString "0-100000". GetSearchConditon reads its TextValidated through
        /// getIntValue.
        /// </summary>
        private IXSANIX.Core.Controls.TextBoxRegex txtTAxisMax;
        private IXSANIX.Core.Controls.TextBoxRegex txtTAxisMin;
        private System.Windows.Forms.CheckBox ckbQRSAxis;
        private System.Windows.Forms.Label lblQRSAxisUnit;
        private System.Windows.Forms.Label lblToQRSAxis;
        private IXSANIX.Core.Controls.TextBoxRegex txtQRSAxisMax;
        private IXSANIX.Core.Controls.TextBoxRegex txtQRSAxisMin;
        private System.Windows.Forms.CheckBox ckbPAxis;
        private System.Windows.Forms.Label lblPAxisUnit;
        private System.Windows.Forms.Label lblToPAxis;
        private IXSANIX.Core.Controls.TextBoxRegex txtPAxisMax;
        private IXSANIX.Core.Controls.TextBoxRegex txtPAxisMin;
        private System.Windows.Forms.CheckBox ckbQTcInterval;
        private System.Windows.Forms.Label lblQTcIntervalUnit;
        private System.Windows.Forms.Label lblToQTcInterval;
        private IXSANIX.Core.Controls.TextBoxRegex txtQTcIntervalMax;
        private IXSANIX.Core.Controls.TextBoxRegex txtQTcIntervalMin;
        private System.Windows.Forms.CheckBox ckbQTInterval;
        private System.Windows.Forms.Label lblQTIntervalUnit;
        private System.Windows.Forms.Label lblToQTInterval;
        private IXSANIX.Core.Controls.TextBoxRegex txtQTIntervalMax;
        private IXSANIX.Core.Controls.TextBoxRegex txtQTIntervalMin;
        private System.Windows.Forms.CheckBox ckbPRInterval;
        private System.Windows.Forms.Label lblPRIntervalUnit;
        private System.Windows.Forms.Label lblToPRInterval;
        private IXSANIX.Core.Controls.TextBoxRegex txtPRIntervalMax;
        private IXSANIX.Core.Controls.TextBoxRegex txtPRIntervalMin;
        private System.Windows.Forms.CheckBox ckbQRSDuration;
        private System.Windows.Forms.Label lblQRSDurationUnit;
        private System.Windows.Forms.Label lblToQRSDuration;
        private IXSANIX.Core.Controls.TextBoxRegex txtQRSDurationMax;
        private IXSANIX.Core.Controls.TextBoxRegex txtQRSDurationMin;
        private System.Windows.Forms.CheckBox ckbPDuration;
        private System.Windows.Forms.Label lblPDurationUnit;
        private System.Windows.Forms.Label lblToPDuration;
        private IXSANIX.Core.Controls.TextBoxRegex txtPDurationMax;
        private IXSANIX.Core.Controls.TextBoxRegex txtPDurationMin;
        private System.Windows.Forms.CheckBox ckbHeartRate;
        private System.Windows.Forms.Label lblHeartRateUnit;
        private System.Windows.Forms.Label lblToHeartRate;
        private IXSANIX.Core.Controls.TextBoxRegex txtHeartRateMax;
        private IXSANIX.Core.Controls.TextBoxRegex txtHeartRateMin;
        private IXSANIX.Core.Controls.IXSANIXGroupBox groupBox_basic;
        /// <summary>
        /// Flow panel of the seventeen field panels. LoadUnitedSearchSetting sets their visibility
        /// and flow breaks.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpnlPtioentInfo;
        /// <summary>
        /// Each tbLpnl* panel pairs a caption label with its input controls, so hiding the panel
        /// hides both.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tbLpnlPtientID;
        private System.Windows.Forms.Label label_patientID;
        private IXSANIX.Core.Controls.TextBoxRegex textBoxPatientId;
        private System.Windows.Forms.TableLayoutPanel tbLpnlName;
        private IXSANIX.Core.Controls.TextBoxRegex textBoxPatientName;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.TableLayoutPanel tbLpnlSex;
        /// <summary>
        /// DropDownList bound to the filtered SexDict view. GetSearchConditon reads its Text.
        /// </summary>
        private IXSANIX.Core.Controls.ComboBoxRegex comboBoxSex;
        private System.Windows.Forms.Label label_sex;
        private System.Windows.Forms.TableLayoutPanel tbLpnlPatientSource;
        private System.Windows.Forms.Label label_patientComeFrom;
        /// <summary>
        /// Its SelectedValueChanged handler sets the visit number caption.
        /// </summary>
        private IXSANIX.Core.Controls.ComboBoxRegex comboBoxPatientSource;
        private System.Windows.Forms.TableLayoutPanel tbLpnlVisitID;
        private IXSANIX.Core.Controls.TextBoxRegex textBoxVisitID;
        /// <summary>
        /// Wraps label_VisitID, whose text can span two lines after the split in
        /// comboBoxPatientSource_SelectedValueChanged.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// AutoEllipsis is on in InitializeComponent, and Load adds a tooltip for this label
        /// through UIHelper.
        /// </summary>
        private System.Windows.Forms.Label label_VisitID;
        private System.Windows.Forms.TableLayoutPanel tbLpnlAppointID;
        private IXSANIX.Core.Controls.TextBoxRegex textBoxAppointID;
        private System.Windows.Forms.Label label_requestID;
        private System.Windows.Forms.TableLayoutPanel tbLpnlReqDept;
        /// <summary>
        /// DropDownList bound to ReqDeptData. The trailing "N" row is its not-limited entry.
        /// </summary>
        private IXSANIX.Core.Controls.ComboBoxRegex comboBoxReqDept;
        private System.Windows.Forms.Label label_requestDept;
        private System.Windows.Forms.TableLayoutPanel tbLpnlReqPhysician;
        /// <summary>
        /// Filled with plain Items rather than a DataSource. InitializeComponent sets no
        /// DropDownStyle for it.
        /// </summary>
        private IXSANIX.Core.Controls.ComboBoxRegex comboBoReqPhysician;
        private System.Windows.Forms.Label label_requestDoctor;
        private System.Windows.Forms.TableLayoutPanel tbLpnlExamDept;
        /// <summary>
        /// Its SelectedIndexChanged handler rebinds both doctor combos through initDoctor.
        /// </summary>
        private IXSANIX.Core.Controls.ComboBoxRegex comboBoxExamDept;
        private System.Windows.Forms.Label label_examDept;
        private System.Windows.Forms.TableLayoutPanel tbLpnlStatus;
        private System.Windows.Forms.Label label_race;
        /// <summary>
        /// Bound to the status table with Code as its value. That value decides between the four
        /// UN* flags and ExamStatus.
        /// </summary>
        private IXSANIX.Core.Controls.ComboBoxRegex cmbStatus;
        private System.Windows.Forms.TableLayoutPanel tbLpnlAge;
        private System.Windows.Forms.Label label_systolic;
        /// <summary>
        /// The age bounds use the IntegerRange pattern with PatternString "0-220" and are sent as
        /// strings.
        /// </summary>
        private IXSANIX.Core.Controls.TextBoxRegex textBoxAgeFrom;
        private System.Windows.Forms.Label label_sys_dias_sep;
        private IXSANIX.Core.Controls.TextBoxRegex textBoxAgeTo;
        private System.Windows.Forms.TableLayoutPanel tbLpnlSickBedNo;
        private IXSANIX.Core.Controls.TextBoxRegex txtSickBedNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tbLpnlCustom1;
        private System.Windows.Forms.Label labelCustom1;
        private IXSANIX.Core.Controls.TextBoxRegex txtCustom1;
        private System.Windows.Forms.TableLayoutPanel tbLpnlCustom2;
        private IXSANIX.Core.Controls.TextBoxRegex txtCustom2;
        private System.Windows.Forms.Label labelCustom2;
        private System.Windows.Forms.TableLayoutPanel tbLpnlExamID;
        private System.Windows.Forms.Label label_company;
        /// <summary>
        /// Exam ID combines IntegerRange with Digits, using PatternString "0-9999999999999" and
        /// InputLength 40.
        /// </summary>
        private IXSANIX.Core.Controls.TextBoxRegex textBoxExamID;
        private System.Windows.Forms.TableLayoutPanel tbLpnlDiagPhysician;
        /// <summary>
        /// Rebound by initDoctor, with a blank row at index 0.
        /// </summary>
        private IXSANIX.Core.Controls.ComboBoxRegex cboDiagPhysician;
        private System.Windows.Forms.Label lbleDiagPhsician;
        private System.Windows.Forms.TableLayoutPanel tbLpnlTechnician;
        private IXSANIX.Core.Controls.ComboBoxRegex cboTechnician;
        private System.Windows.Forms.Label lblTechnician;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Both date selectors start with the designer's CurrentItem and Title, which Load and
        /// ReloadControlStringForLanguage replace.
        /// </summary>
        private IXSANIX.Core.Controls.DateSelector dateSelectorDiag;
        private IXSANIX.Core.Controls.DateSelector dateSelectorExam;

        /// <summary>
        /// Creates every control, applies the resource file, sets flow breaks after Sex,
        /// ReqPhysician, DiagPhysician and Custom1, and wires Load, FormClosing, FormClosed and the
        /// button, check box and combo handlers. Layout is suspended while building and resumed at
        /// the end. AutoScaleMode is None, so the constructor's font change does not rescale the
        /// form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUnitedSearch));
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ConditionGroupBox = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.dateSelectorDiag = new IXSANIX.Core.Controls.DateSelector();
            this.dateSelectorExam = new IXSANIX.Core.Controls.DateSelector();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxDiagResult = new IXSANIX.Core.Controls.TextBoxRegex();
            this.checkedListBoxDevice = new IXSANIX.Core.Controls.IXSANIXCheckTreeView();
            this.labelECGDevice = new System.Windows.Forms.Label();
            this.treeviewExamClass = new IXSANIX.Core.Controls.IXSANIXCheckTreeView();
            this.labelExamCategory = new System.Windows.Forms.Label();
            this.panelSearch = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.ButtonSaveSetting = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ResetButton = new IXSANIX.Core.Controls.IXSANIXButton();
            this.ixsanixButtonSearch = new IXSANIX.Core.Controls.IXSANIXButton();
            this.label_registered = new System.Windows.Forms.Label();
            this.groupBoxDetail = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ckbHeartRate = new System.Windows.Forms.CheckBox();
            this.lblTAxisUnit = new System.Windows.Forms.Label();
            this.ckbTAxis = new System.Windows.Forms.CheckBox();
            this.txtTAxisMax = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblToTAxis = new System.Windows.Forms.Label();
            this.txtHeartRateMin = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblToHeartRate = new System.Windows.Forms.Label();
            this.txtTAxisMin = new IXSANIX.Core.Controls.TextBoxRegex();
            this.txtHeartRateMax = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblHeartRateUnit = new System.Windows.Forms.Label();
            this.ckbQRSDuration = new System.Windows.Forms.CheckBox();
            this.lblQTcIntervalUnit = new System.Windows.Forms.Label();
            this.ckbQTcInterval = new System.Windows.Forms.CheckBox();
            this.txtQTcIntervalMax = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblToQTcInterval = new System.Windows.Forms.Label();
            this.lblQRSAxisUnit = new System.Windows.Forms.Label();
            this.ckbQRSAxis = new System.Windows.Forms.CheckBox();
            this.txtQTcIntervalMin = new IXSANIX.Core.Controls.TextBoxRegex();
            this.txtQRSAxisMax = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblToQRSAxis = new System.Windows.Forms.Label();
            this.txtQRSDurationMin = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblPRIntervalUnit = new System.Windows.Forms.Label();
            this.ckbPRInterval = new System.Windows.Forms.CheckBox();
            this.txtPRIntervalMax = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblToPRInterval = new System.Windows.Forms.Label();
            this.lblToQRSDuration = new System.Windows.Forms.Label();
            this.txtQRSAxisMin = new IXSANIX.Core.Controls.TextBoxRegex();
            this.txtPRIntervalMin = new IXSANIX.Core.Controls.TextBoxRegex();
            this.txtQRSDurationMax = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblQRSDurationUnit = new System.Windows.Forms.Label();
            this.ckbPAxis = new System.Windows.Forms.CheckBox();
            this.lblPAxisUnit = new System.Windows.Forms.Label();
            this.txtPAxisMin = new IXSANIX.Core.Controls.TextBoxRegex();
            this.txtPAxisMax = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblToPAxis = new System.Windows.Forms.Label();
            this.ckbPDuration = new System.Windows.Forms.CheckBox();
            this.lblQTIntervalUnit = new System.Windows.Forms.Label();
            this.ckbQTInterval = new System.Windows.Forms.CheckBox();
            this.txtQTIntervalMax = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblToQTInterval = new System.Windows.Forms.Label();
            this.txtPDurationMin = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblToPDuration = new System.Windows.Forms.Label();
            this.txtQTIntervalMin = new IXSANIX.Core.Controls.TextBoxRegex();
            this.txtPDurationMax = new IXSANIX.Core.Controls.TextBoxRegex();
            this.lblPDurationUnit = new System.Windows.Forms.Label();
            this.groupBox_basic = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.flpnlPtioentInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.tbLpnlPtientID = new System.Windows.Forms.TableLayoutPanel();
            this.label_patientID = new System.Windows.Forms.Label();
            this.textBoxPatientId = new IXSANIX.Core.Controls.TextBoxRegex();
            this.tbLpnlName = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxPatientName = new IXSANIX.Core.Controls.TextBoxRegex();
            this.label_name = new System.Windows.Forms.Label();
            this.tbLpnlAge = new System.Windows.Forms.TableLayoutPanel();
            this.label_systolic = new System.Windows.Forms.Label();
            this.textBoxAgeFrom = new IXSANIX.Core.Controls.TextBoxRegex();
            this.label_sys_dias_sep = new System.Windows.Forms.Label();
            this.textBoxAgeTo = new IXSANIX.Core.Controls.TextBoxRegex();
            this.comboBoxAgeUnit = new System.Windows.Forms.ComboBox();
            this.tbLpnlSex = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxSex = new IXSANIX.Core.Controls.ComboBoxRegex();
            this.label_sex = new System.Windows.Forms.Label();
            this.tbLpnlVisitID = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxVisitID = new IXSANIX.Core.Controls.TextBoxRegex();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label_VisitID = new System.Windows.Forms.Label();
            this.tbLpnlAppointID = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxAppointID = new IXSANIX.Core.Controls.TextBoxRegex();
            this.label_requestID = new System.Windows.Forms.Label();
            this.tbLpnlReqDept = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxReqDept = new IXSANIX.Core.Controls.ComboBoxRegex();
            this.label_requestDept = new System.Windows.Forms.Label();
            this.tbLpnlReqPhysician = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoReqPhysician = new IXSANIX.Core.Controls.ComboBoxRegex();
            this.label_requestDoctor = new System.Windows.Forms.Label();
            this.tbLpnlExamID = new System.Windows.Forms.TableLayoutPanel();
            this.label_company = new System.Windows.Forms.Label();
            this.textBoxExamID = new IXSANIX.Core.Controls.TextBoxRegex();
            this.tbLpnlExamDept = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxExamDept = new IXSANIX.Core.Controls.ComboBoxRegex();
            this.label_examDept = new System.Windows.Forms.Label();
            this.tbLpnlTechnician = new System.Windows.Forms.TableLayoutPanel();
            this.cboTechnician = new IXSANIX.Core.Controls.ComboBoxRegex();
            this.lblTechnician = new System.Windows.Forms.Label();
            this.tbLpnlDiagPhysician = new System.Windows.Forms.TableLayoutPanel();
            this.cboDiagPhysician = new IXSANIX.Core.Controls.ComboBoxRegex();
            this.lbleDiagPhsician = new System.Windows.Forms.Label();
            this.tbLpnlPatientSource = new System.Windows.Forms.TableLayoutPanel();
            this.label_patientComeFrom = new System.Windows.Forms.Label();
            this.comboBoxPatientSource = new IXSANIX.Core.Controls.ComboBoxRegex();
            this.tbLpnlStatus = new System.Windows.Forms.TableLayoutPanel();
            this.label_race = new System.Windows.Forms.Label();
            this.cmbStatus = new IXSANIX.Core.Controls.ComboBoxRegex();
            this.tbLpnlSickBedNo = new System.Windows.Forms.TableLayoutPanel();
            this.txtSickBedNo = new IXSANIX.Core.Controls.TextBoxRegex();
            this.label5 = new System.Windows.Forms.Label();
            this.tbLpnlCustom1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelCustom1 = new System.Windows.Forms.Label();
            this.txtCustom1 = new IXSANIX.Core.Controls.TextBoxRegex();
            this.tbLpnlCustom2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtCustom2 = new IXSANIX.Core.Controls.TextBoxRegex();
            this.labelCustom2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3.SuspendLayout();
            this.ConditionGroupBox.SuspendLayout();
            this.panelSearch.SuspendLayout();
            this.groupBoxDetail.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox_basic.SuspendLayout();
            this.flpnlPtioentInfo.SuspendLayout();
            this.tbLpnlPtientID.SuspendLayout();
            this.tbLpnlName.SuspendLayout();
            this.tbLpnlAge.SuspendLayout();
            this.tbLpnlSex.SuspendLayout();
            this.tbLpnlVisitID.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tbLpnlAppointID.SuspendLayout();
            this.tbLpnlReqDept.SuspendLayout();
            this.tbLpnlReqPhysician.SuspendLayout();
            this.tbLpnlExamID.SuspendLayout();
            this.tbLpnlExamDept.SuspendLayout();
            this.tbLpnlTechnician.SuspendLayout();
            this.tbLpnlDiagPhysician.SuspendLayout();
            this.tbLpnlPatientSource.SuspendLayout();
            this.tbLpnlStatus.SuspendLayout();
            this.tbLpnlSickBedNo.SuspendLayout();
            this.tbLpnlCustom1.SuspendLayout();
            this.tbLpnlCustom2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.ConditionGroupBox, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.panelSearch, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.groupBoxDetail, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.groupBox_basic, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // ConditionGroupBox
            // 
            this.ConditionGroupBox.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.ConditionGroupBox.Controls.Add(this.dateSelectorDiag);
            this.ConditionGroupBox.Controls.Add(this.dateSelectorExam);
            this.ConditionGroupBox.Controls.Add(this.label6);
            this.ConditionGroupBox.Controls.Add(this.textBoxDiagResult);
            this.ConditionGroupBox.Controls.Add(this.checkedListBoxDevice);
            this.ConditionGroupBox.Controls.Add(this.labelECGDevice);
            this.ConditionGroupBox.Controls.Add(this.treeviewExamClass);
            this.ConditionGroupBox.Controls.Add(this.labelExamCategory);
            this.ConditionGroupBox.FontColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.ConditionGroupBox, "ConditionGroupBox");
            this.ConditionGroupBox.IsPaintBorder = true;
            this.ConditionGroupBox.Name = "ConditionGroupBox";
            this.ConditionGroupBox.TabStop = false;
            // 
            // dateSelectorDiag
            // 
            this.dateSelectorDiag.CurrentItem = "指定";
            this.dateSelectorDiag.CustomFormate = null;
            this.dateSelectorDiag.DefaultButtonTitle = "指定";
            resources.ApplyResources(this.dateSelectorDiag, "dateSelectorDiag");
            this.dateSelectorDiag.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.dateSelectorDiag.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.dateSelectorDiag.Name = "dateSelectorDiag";
            this.dateSelectorDiag.Title = "预约时间";
            this.dateSelectorDiag.ToolTipMessage = "指定";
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
            this.dateSelectorExam.Title = "预约时间";
            this.dateSelectorExam.ToolTipMessage = "指定";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textBoxDiagResult
            // 
            this.textBoxDiagResult.AllowEmpty = true;
            this.textBoxDiagResult.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxDiagResult, "textBoxDiagResult");
            this.textBoxDiagResult.InputLength = 0;
            this.textBoxDiagResult.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxDiagResult.Name = "textBoxDiagResult";
            this.textBoxDiagResult.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.textBoxDiagResult.PatternString = "";
            this.textBoxDiagResult.UseColors = true;
            this.textBoxDiagResult.UseInvalidTextException = true;
            this.textBoxDiagResult.UseTooltip = true;
            this.textBoxDiagResult.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // checkedListBoxDevice
            // 
            this.checkedListBoxDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkedListBoxDevice.CheckBoxes = true;
            this.checkedListBoxDevice.CheckItemIndex = ((System.Collections.ArrayList)(resources.GetObject("checkedListBoxDevice.CheckItemIndex")));
            this.checkedListBoxDevice.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.checkedListBoxDevice.HideSelection = false;
            this.checkedListBoxDevice.ItemHeight = 16;
            resources.ApplyResources(this.checkedListBoxDevice, "checkedListBoxDevice");
            this.checkedListBoxDevice.Name = "checkedListBoxDevice";
            // 
            // labelECGDevice
            // 
            resources.ApplyResources(this.labelECGDevice, "labelECGDevice");
            this.labelECGDevice.Name = "labelECGDevice";
            // 
            // treeviewExamClass
            // 
            this.treeviewExamClass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeviewExamClass.CheckBoxes = true;
            this.treeviewExamClass.CheckItemIndex = ((System.Collections.ArrayList)(resources.GetObject("treeviewExamClass.CheckItemIndex")));
            resources.ApplyResources(this.treeviewExamClass, "treeviewExamClass");
            this.treeviewExamClass.Name = "treeviewExamClass";
            // 
            // labelExamCategory
            // 
            resources.ApplyResources(this.labelExamCategory, "labelExamCategory");
            this.labelExamCategory.Name = "labelExamCategory";
            // 
            // panelSearch
            // 
            this.panelSearch.Controls.Add(this.checkBox1);
            this.panelSearch.Controls.Add(this.ButtonSaveSetting);
            this.panelSearch.Controls.Add(this.ResetButton);
            this.panelSearch.Controls.Add(this.ixsanixButtonSearch);
            this.panelSearch.Controls.Add(this.label_registered);
            resources.ApplyResources(this.panelSearch, "panelSearch");
            this.panelSearch.Name = "panelSearch";
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // ButtonSaveSetting
            // 
            this.ButtonSaveSetting.AutoEllipsis = true;
            this.ButtonSaveSetting.BackgroundColor = System.Drawing.Color.Empty;
            this.ButtonSaveSetting.FocusImage = null;
            this.ButtonSaveSetting.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ButtonSaveSetting, "ButtonSaveSetting");
            this.ButtonSaveSetting.IsPaintImage = false;
            this.ButtonSaveSetting.Name = "ButtonSaveSetting";
            this.ButtonSaveSetting.NormalImage = null;
            this.ButtonSaveSetting.Click += new System.EventHandler(this.ButtonSaveSetting_Click);
            // 
            // ResetButton
            // 
            this.ResetButton.AutoEllipsis = true;
            this.ResetButton.BackgroundColor = System.Drawing.Color.Empty;
            this.ResetButton.FocusImage = null;
            this.ResetButton.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ResetButton, "ResetButton");
            this.ResetButton.IsPaintImage = false;
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.NormalImage = null;
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // ixsanixButtonSearch
            // 
            this.ixsanixButtonSearch.AutoEllipsis = true;
            this.ixsanixButtonSearch.BackgroundColor = System.Drawing.Color.Empty;
            this.ixsanixButtonSearch.FocusImage = null;
            this.ixsanixButtonSearch.ForegroundColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.ixsanixButtonSearch, "ixsanixButtonSearch");
            this.ixsanixButtonSearch.IsPaintImage = false;
            this.ixsanixButtonSearch.Name = "ixsanixButtonSearch";
            this.ixsanixButtonSearch.NormalImage = null;
            this.ixsanixButtonSearch.Click += new System.EventHandler(this.ixsanixButtonSearch_Click);
            // 
            // label_registered
            // 
            resources.ApplyResources(this.label_registered, "label_registered");
            this.label_registered.Name = "label_registered";
            // 
            // groupBoxDetail
            // 
            this.groupBoxDetail.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.groupBoxDetail.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxDetail.FontColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxDetail.IsPaintBorder = true;
            resources.ApplyResources(this.groupBoxDetail, "groupBoxDetail");
            this.groupBoxDetail.Name = "groupBoxDetail";
            this.groupBoxDetail.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ckbHeartRate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTAxisUnit, 14, 2);
            this.tableLayoutPanel1.Controls.Add(this.ckbTAxis, 10, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtTAxisMax, 13, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblToTAxis, 12, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtHeartRateMin, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblToHeartRate, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtTAxisMin, 11, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtHeartRateMax, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblHeartRateUnit, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.ckbQRSDuration, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblQTcIntervalUnit, 9, 2);
            this.tableLayoutPanel1.Controls.Add(this.ckbQTcInterval, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtQTcIntervalMax, 8, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblToQTcInterval, 7, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblQRSAxisUnit, 14, 1);
            this.tableLayoutPanel1.Controls.Add(this.ckbQRSAxis, 10, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtQTcIntervalMin, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtQRSAxisMax, 13, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblToQRSAxis, 12, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtQRSDurationMin, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPRIntervalUnit, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.ckbPRInterval, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtPRIntervalMax, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblToPRInterval, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblToQRSDuration, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtQRSAxisMin, 11, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPRIntervalMin, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtQRSDurationMax, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblQRSDurationUnit, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.ckbPAxis, 10, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblPAxisUnit, 14, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtPAxisMin, 11, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtPAxisMax, 13, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblToPAxis, 12, 0);
            this.tableLayoutPanel1.Controls.Add(this.ckbPDuration, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblQTIntervalUnit, 9, 1);
            this.tableLayoutPanel1.Controls.Add(this.ckbQTInterval, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtQTIntervalMax, 8, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblToQTInterval, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPDurationMin, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblToPDuration, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtQTIntervalMin, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtPDurationMax, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblPDurationUnit, 4, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ckbHeartRate
            // 
            resources.ApplyResources(this.ckbHeartRate, "ckbHeartRate");
            this.ckbHeartRate.Name = "ckbHeartRate";
            this.ckbHeartRate.UseVisualStyleBackColor = true;
            // 
            // lblTAxisUnit
            // 
            resources.ApplyResources(this.lblTAxisUnit, "lblTAxisUnit");
            this.lblTAxisUnit.Name = "lblTAxisUnit";
            // 
            // ckbTAxis
            // 
            resources.ApplyResources(this.ckbTAxis, "ckbTAxis");
            this.ckbTAxis.Name = "ckbTAxis";
            this.ckbTAxis.UseVisualStyleBackColor = true;
            // 
            // txtTAxisMax
            // 
            this.txtTAxisMax.AllowEmpty = true;
            this.txtTAxisMax.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtTAxisMax, "txtTAxisMax");
            this.txtTAxisMax.InputLength = 0;
            this.txtTAxisMax.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtTAxisMax.Name = "txtTAxisMax";
            this.txtTAxisMax.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtTAxisMax.PatternString = "0-100000";
            this.txtTAxisMax.UseColors = true;
            this.txtTAxisMax.UseInvalidTextException = true;
            this.txtTAxisMax.UseTooltip = true;
            this.txtTAxisMax.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // lblToTAxis
            // 
            resources.ApplyResources(this.lblToTAxis, "lblToTAxis");
            this.lblToTAxis.Name = "lblToTAxis";
            // 
            // txtHeartRateMin
            // 
            this.txtHeartRateMin.AllowEmpty = true;
            this.txtHeartRateMin.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtHeartRateMin, "txtHeartRateMin");
            this.txtHeartRateMin.InputLength = 0;
            this.txtHeartRateMin.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtHeartRateMin.Name = "txtHeartRateMin";
            this.txtHeartRateMin.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtHeartRateMin.PatternString = "0-100000";
            this.txtHeartRateMin.UseColors = true;
            this.txtHeartRateMin.UseInvalidTextException = true;
            this.txtHeartRateMin.UseTooltip = true;
            this.txtHeartRateMin.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // lblToHeartRate
            // 
            resources.ApplyResources(this.lblToHeartRate, "lblToHeartRate");
            this.lblToHeartRate.Name = "lblToHeartRate";
            // 
            // txtTAxisMin
            // 
            this.txtTAxisMin.AllowEmpty = true;
            this.txtTAxisMin.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtTAxisMin, "txtTAxisMin");
            this.txtTAxisMin.InputLength = 0;
            this.txtTAxisMin.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtTAxisMin.Name = "txtTAxisMin";
            this.txtTAxisMin.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtTAxisMin.PatternString = "0-100000";
            this.txtTAxisMin.UseColors = true;
            this.txtTAxisMin.UseInvalidTextException = true;
            this.txtTAxisMin.UseTooltip = true;
            this.txtTAxisMin.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // txtHeartRateMax
            // 
            this.txtHeartRateMax.AllowEmpty = true;
            this.txtHeartRateMax.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtHeartRateMax, "txtHeartRateMax");
            this.txtHeartRateMax.InputLength = 0;
            this.txtHeartRateMax.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtHeartRateMax.Name = "txtHeartRateMax";
            this.txtHeartRateMax.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtHeartRateMax.PatternString = "0-100000";
            this.txtHeartRateMax.UseColors = true;
            this.txtHeartRateMax.UseInvalidTextException = true;
            this.txtHeartRateMax.UseTooltip = true;
            this.txtHeartRateMax.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // lblHeartRateUnit
            // 
            resources.ApplyResources(this.lblHeartRateUnit, "lblHeartRateUnit");
            this.lblHeartRateUnit.Name = "lblHeartRateUnit";
            // 
            // ckbQRSDuration
            // 
            resources.ApplyResources(this.ckbQRSDuration, "ckbQRSDuration");
            this.ckbQRSDuration.Name = "ckbQRSDuration";
            this.ckbQRSDuration.UseVisualStyleBackColor = true;
            // 
            // lblQTcIntervalUnit
            // 
            resources.ApplyResources(this.lblQTcIntervalUnit, "lblQTcIntervalUnit");
            this.lblQTcIntervalUnit.Name = "lblQTcIntervalUnit";
            // 
            // ckbQTcInterval
            // 
            resources.ApplyResources(this.ckbQTcInterval, "ckbQTcInterval");
            this.ckbQTcInterval.Name = "ckbQTcInterval";
            this.ckbQTcInterval.UseVisualStyleBackColor = true;
            // 
            // txtQTcIntervalMax
            // 
            this.txtQTcIntervalMax.AllowEmpty = true;
            this.txtQTcIntervalMax.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtQTcIntervalMax, "txtQTcIntervalMax");
            this.txtQTcIntervalMax.InputLength = 0;
            this.txtQTcIntervalMax.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtQTcIntervalMax.Name = "txtQTcIntervalMax";
            this.txtQTcIntervalMax.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtQTcIntervalMax.PatternString = "0-100000";
            this.txtQTcIntervalMax.UseColors = true;
            this.txtQTcIntervalMax.UseInvalidTextException = true;
            this.txtQTcIntervalMax.UseTooltip = true;
            this.txtQTcIntervalMax.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // lblToQTcInterval
            // 
            resources.ApplyResources(this.lblToQTcInterval, "lblToQTcInterval");
            this.lblToQTcInterval.Name = "lblToQTcInterval";
            // 
            // lblQRSAxisUnit
            // 
            resources.ApplyResources(this.lblQRSAxisUnit, "lblQRSAxisUnit");
            this.lblQRSAxisUnit.Name = "lblQRSAxisUnit";
            // 
            // ckbQRSAxis
            // 
            resources.ApplyResources(this.ckbQRSAxis, "ckbQRSAxis");
            this.ckbQRSAxis.Name = "ckbQRSAxis";
            this.ckbQRSAxis.UseVisualStyleBackColor = true;
            // 
            // txtQTcIntervalMin
            // 
            this.txtQTcIntervalMin.AllowEmpty = true;
            this.txtQTcIntervalMin.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtQTcIntervalMin, "txtQTcIntervalMin");
            this.txtQTcIntervalMin.InputLength = 0;
            this.txtQTcIntervalMin.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtQTcIntervalMin.Name = "txtQTcIntervalMin";
            this.txtQTcIntervalMin.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtQTcIntervalMin.PatternString = "0-100000";
            this.txtQTcIntervalMin.UseColors = true;
            this.txtQTcIntervalMin.UseInvalidTextException = true;
            this.txtQTcIntervalMin.UseTooltip = true;
            this.txtQTcIntervalMin.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // txtQRSAxisMax
            // 
            this.txtQRSAxisMax.AllowEmpty = true;
            this.txtQRSAxisMax.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtQRSAxisMax, "txtQRSAxisMax");
            this.txtQRSAxisMax.InputLength = 0;
            this.txtQRSAxisMax.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtQRSAxisMax.Name = "txtQRSAxisMax";
            this.txtQRSAxisMax.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtQRSAxisMax.PatternString = "0-100000";
            this.txtQRSAxisMax.UseColors = true;
            this.txtQRSAxisMax.UseInvalidTextException = true;
            this.txtQRSAxisMax.UseTooltip = true;
            this.txtQRSAxisMax.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // lblToQRSAxis
            // 
            resources.ApplyResources(this.lblToQRSAxis, "lblToQRSAxis");
            this.lblToQRSAxis.Name = "lblToQRSAxis";
            // 
            // txtQRSDurationMin
            // 
            this.txtQRSDurationMin.AllowEmpty = true;
            this.txtQRSDurationMin.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtQRSDurationMin, "txtQRSDurationMin");
            this.txtQRSDurationMin.InputLength = 0;
            this.txtQRSDurationMin.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtQRSDurationMin.Name = "txtQRSDurationMin";
            this.txtQRSDurationMin.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtQRSDurationMin.PatternString = "0-100000";
            this.txtQRSDurationMin.UseColors = true;
            this.txtQRSDurationMin.UseInvalidTextException = true;
            this.txtQRSDurationMin.UseTooltip = true;
            this.txtQRSDurationMin.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // lblPRIntervalUnit
            // 
            resources.ApplyResources(this.lblPRIntervalUnit, "lblPRIntervalUnit");
            this.lblPRIntervalUnit.Name = "lblPRIntervalUnit";
            // 
            // ckbPRInterval
            // 
            resources.ApplyResources(this.ckbPRInterval, "ckbPRInterval");
            this.ckbPRInterval.Name = "ckbPRInterval";
            this.ckbPRInterval.UseVisualStyleBackColor = true;
            // 
            // txtPRIntervalMax
            // 
            this.txtPRIntervalMax.AllowEmpty = true;
            this.txtPRIntervalMax.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPRIntervalMax, "txtPRIntervalMax");
            this.txtPRIntervalMax.InputLength = 0;
            this.txtPRIntervalMax.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtPRIntervalMax.Name = "txtPRIntervalMax";
            this.txtPRIntervalMax.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtPRIntervalMax.PatternString = "0-100000";
            this.txtPRIntervalMax.UseColors = true;
            this.txtPRIntervalMax.UseInvalidTextException = true;
            this.txtPRIntervalMax.UseTooltip = true;
            this.txtPRIntervalMax.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // lblToPRInterval
            // 
            resources.ApplyResources(this.lblToPRInterval, "lblToPRInterval");
            this.lblToPRInterval.Name = "lblToPRInterval";
            // 
            // lblToQRSDuration
            // 
            resources.ApplyResources(this.lblToQRSDuration, "lblToQRSDuration");
            this.lblToQRSDuration.Name = "lblToQRSDuration";
            // 
            // txtQRSAxisMin
            // 
            this.txtQRSAxisMin.AllowEmpty = true;
            this.txtQRSAxisMin.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtQRSAxisMin, "txtQRSAxisMin");
            this.txtQRSAxisMin.InputLength = 0;
            this.txtQRSAxisMin.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtQRSAxisMin.Name = "txtQRSAxisMin";
            this.txtQRSAxisMin.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtQRSAxisMin.PatternString = "0-100000";
            this.txtQRSAxisMin.UseColors = true;
            this.txtQRSAxisMin.UseInvalidTextException = true;
            this.txtQRSAxisMin.UseTooltip = true;
            this.txtQRSAxisMin.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // txtPRIntervalMin
            // 
            this.txtPRIntervalMin.AllowEmpty = true;
            this.txtPRIntervalMin.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPRIntervalMin, "txtPRIntervalMin");
            this.txtPRIntervalMin.InputLength = 0;
            this.txtPRIntervalMin.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtPRIntervalMin.Name = "txtPRIntervalMin";
            this.txtPRIntervalMin.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtPRIntervalMin.PatternString = "0-100000";
            this.txtPRIntervalMin.UseColors = true;
            this.txtPRIntervalMin.UseInvalidTextException = true;
            this.txtPRIntervalMin.UseTooltip = true;
            this.txtPRIntervalMin.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // txtQRSDurationMax
            // 
            this.txtQRSDurationMax.AllowEmpty = true;
            this.txtQRSDurationMax.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtQRSDurationMax, "txtQRSDurationMax");
            this.txtQRSDurationMax.InputLength = 0;
            this.txtQRSDurationMax.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtQRSDurationMax.Name = "txtQRSDurationMax";
            this.txtQRSDurationMax.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtQRSDurationMax.PatternString = "0-100000";
            this.txtQRSDurationMax.UseColors = true;
            this.txtQRSDurationMax.UseInvalidTextException = true;
            this.txtQRSDurationMax.UseTooltip = true;
            this.txtQRSDurationMax.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // lblQRSDurationUnit
            // 
            resources.ApplyResources(this.lblQRSDurationUnit, "lblQRSDurationUnit");
            this.lblQRSDurationUnit.Name = "lblQRSDurationUnit";
            // 
            // ckbPAxis
            // 
            resources.ApplyResources(this.ckbPAxis, "ckbPAxis");
            this.ckbPAxis.Name = "ckbPAxis";
            this.ckbPAxis.UseVisualStyleBackColor = true;
            // 
            // lblPAxisUnit
            // 
            resources.ApplyResources(this.lblPAxisUnit, "lblPAxisUnit");
            this.lblPAxisUnit.Name = "lblPAxisUnit";
            // 
            // txtPAxisMin
            // 
            this.txtPAxisMin.AllowEmpty = true;
            this.txtPAxisMin.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPAxisMin, "txtPAxisMin");
            this.txtPAxisMin.InputLength = 0;
            this.txtPAxisMin.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtPAxisMin.Name = "txtPAxisMin";
            this.txtPAxisMin.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtPAxisMin.PatternString = "0-100000";
            this.txtPAxisMin.UseColors = true;
            this.txtPAxisMin.UseInvalidTextException = true;
            this.txtPAxisMin.UseTooltip = true;
            this.txtPAxisMin.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // txtPAxisMax
            // 
            this.txtPAxisMax.AllowEmpty = true;
            this.txtPAxisMax.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPAxisMax, "txtPAxisMax");
            this.txtPAxisMax.InputLength = 0;
            this.txtPAxisMax.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtPAxisMax.Name = "txtPAxisMax";
            this.txtPAxisMax.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtPAxisMax.PatternString = "0-100000";
            this.txtPAxisMax.UseColors = true;
            this.txtPAxisMax.UseInvalidTextException = true;
            this.txtPAxisMax.UseTooltip = true;
            this.txtPAxisMax.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // lblToPAxis
            // 
            resources.ApplyResources(this.lblToPAxis, "lblToPAxis");
            this.lblToPAxis.Name = "lblToPAxis";
            // 
            // ckbPDuration
            // 
            resources.ApplyResources(this.ckbPDuration, "ckbPDuration");
            this.ckbPDuration.Name = "ckbPDuration";
            this.ckbPDuration.UseVisualStyleBackColor = true;
            // 
            // lblQTIntervalUnit
            // 
            resources.ApplyResources(this.lblQTIntervalUnit, "lblQTIntervalUnit");
            this.lblQTIntervalUnit.Name = "lblQTIntervalUnit";
            // 
            // ckbQTInterval
            // 
            resources.ApplyResources(this.ckbQTInterval, "ckbQTInterval");
            this.ckbQTInterval.Name = "ckbQTInterval";
            this.ckbQTInterval.UseVisualStyleBackColor = true;
            // 
            // txtQTIntervalMax
            // 
            this.txtQTIntervalMax.AllowEmpty = true;
            this.txtQTIntervalMax.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtQTIntervalMax, "txtQTIntervalMax");
            this.txtQTIntervalMax.InputLength = 0;
            this.txtQTIntervalMax.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtQTIntervalMax.Name = "txtQTIntervalMax";
            this.txtQTIntervalMax.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtQTIntervalMax.PatternString = "0-100000";
            this.txtQTIntervalMax.UseColors = true;
            this.txtQTIntervalMax.UseInvalidTextException = true;
            this.txtQTIntervalMax.UseTooltip = true;
            this.txtQTIntervalMax.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // lblToQTInterval
            // 
            resources.ApplyResources(this.lblToQTInterval, "lblToQTInterval");
            this.lblToQTInterval.Name = "lblToQTInterval";
            // 
            // txtPDurationMin
            // 
            this.txtPDurationMin.AllowEmpty = true;
            this.txtPDurationMin.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPDurationMin, "txtPDurationMin");
            this.txtPDurationMin.InputLength = 0;
            this.txtPDurationMin.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtPDurationMin.Name = "txtPDurationMin";
            this.txtPDurationMin.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtPDurationMin.PatternString = "0-100000";
            this.txtPDurationMin.UseColors = true;
            this.txtPDurationMin.UseInvalidTextException = true;
            this.txtPDurationMin.UseTooltip = true;
            this.txtPDurationMin.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // lblToPDuration
            // 
            resources.ApplyResources(this.lblToPDuration, "lblToPDuration");
            this.lblToPDuration.Name = "lblToPDuration";
            // 
            // txtQTIntervalMin
            // 
            this.txtQTIntervalMin.AllowEmpty = true;
            this.txtQTIntervalMin.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtQTIntervalMin, "txtQTIntervalMin");
            this.txtQTIntervalMin.InputLength = 0;
            this.txtQTIntervalMin.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtQTIntervalMin.Name = "txtQTIntervalMin";
            this.txtQTIntervalMin.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtQTIntervalMin.PatternString = "0-100000";
            this.txtQTIntervalMin.UseColors = true;
            this.txtQTIntervalMin.UseInvalidTextException = true;
            this.txtQTIntervalMin.UseTooltip = true;
            this.txtQTIntervalMin.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // txtPDurationMax
            // 
            this.txtPDurationMax.AllowEmpty = true;
            this.txtPDurationMax.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtPDurationMax, "txtPDurationMax");
            this.txtPDurationMax.InputLength = 0;
            this.txtPDurationMax.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtPDurationMax.Name = "txtPDurationMax";
            this.txtPDurationMax.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.txtPDurationMax.PatternString = "0-100000";
            this.txtPDurationMax.UseColors = true;
            this.txtPDurationMax.UseInvalidTextException = true;
            this.txtPDurationMax.UseTooltip = true;
            this.txtPDurationMax.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // lblPDurationUnit
            // 
            resources.ApplyResources(this.lblPDurationUnit, "lblPDurationUnit");
            this.lblPDurationUnit.Name = "lblPDurationUnit";
            // 
            // groupBox_basic
            // 
            resources.ApplyResources(this.groupBox_basic, "groupBox_basic");
            this.groupBox_basic.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.groupBox_basic.Controls.Add(this.flpnlPtioentInfo);
            this.groupBox_basic.FontColor = System.Drawing.SystemColors.ControlText;
            this.groupBox_basic.IsPaintBorder = true;
            this.groupBox_basic.Name = "groupBox_basic";
            this.groupBox_basic.TabStop = false;
            // 
            // flpnlPtioentInfo
            // 
            resources.ApplyResources(this.flpnlPtioentInfo, "flpnlPtioentInfo");
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlPtientID);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlName);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlAge);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlSex);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlVisitID);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlAppointID);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlReqDept);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlReqPhysician);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlExamID);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlExamDept);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlTechnician);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlDiagPhysician);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlPatientSource);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlStatus);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlSickBedNo);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlCustom1);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlCustom2);
            this.flpnlPtioentInfo.Name = "flpnlPtioentInfo";
            // 
            // tbLpnlPtientID
            // 
            resources.ApplyResources(this.tbLpnlPtientID, "tbLpnlPtientID");
            this.tbLpnlPtientID.Controls.Add(this.label_patientID, 0, 0);
            this.tbLpnlPtientID.Controls.Add(this.textBoxPatientId, 1, 0);
            this.tbLpnlPtientID.Name = "tbLpnlPtientID";
            // 
            // label_patientID
            // 
            resources.ApplyResources(this.label_patientID, "label_patientID");
            this.label_patientID.Name = "label_patientID";
            // 
            // textBoxPatientId
            // 
            this.textBoxPatientId.AllowEmpty = true;
            this.textBoxPatientId.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxPatientId, "textBoxPatientId");
            this.textBoxPatientId.InputLength = 30;
            this.textBoxPatientId.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxPatientId.Name = "textBoxPatientId";
            this.textBoxPatientId.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.textBoxPatientId.PatternString = "";
            this.textBoxPatientId.UseColors = true;
            this.textBoxPatientId.UseInvalidTextException = true;
            this.textBoxPatientId.UseTooltip = true;
            this.textBoxPatientId.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // tbLpnlName
            // 
            resources.ApplyResources(this.tbLpnlName, "tbLpnlName");
            this.tbLpnlName.Controls.Add(this.textBoxPatientName, 1, 0);
            this.tbLpnlName.Controls.Add(this.label_name, 0, 0);
            this.tbLpnlName.Name = "tbLpnlName";
            // 
            // textBoxPatientName
            // 
            this.textBoxPatientName.AllowEmpty = true;
            this.textBoxPatientName.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxPatientName, "textBoxPatientName");
            this.textBoxPatientName.InputLength = 60;
            this.textBoxPatientName.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxPatientName.Name = "textBoxPatientName";
            this.textBoxPatientName.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.textBoxPatientName.PatternString = "";
            this.textBoxPatientName.UseColors = true;
            this.textBoxPatientName.UseInvalidTextException = true;
            this.textBoxPatientName.UseTooltip = true;
            this.textBoxPatientName.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_name
            // 
            resources.ApplyResources(this.label_name, "label_name");
            this.label_name.Name = "label_name";
            // 
            // tbLpnlAge
            // 
            resources.ApplyResources(this.tbLpnlAge, "tbLpnlAge");
            this.tbLpnlAge.Controls.Add(this.label_systolic, 0, 0);
            this.tbLpnlAge.Controls.Add(this.textBoxAgeFrom, 1, 0);
            this.tbLpnlAge.Controls.Add(this.label_sys_dias_sep, 2, 0);
            this.tbLpnlAge.Controls.Add(this.textBoxAgeTo, 3, 0);
            this.tbLpnlAge.Controls.Add(this.comboBoxAgeUnit, 5, 0);
            this.tbLpnlAge.Name = "tbLpnlAge";
            // 
            // label_systolic
            // 
            resources.ApplyResources(this.label_systolic, "label_systolic");
            this.label_systolic.Name = "label_systolic";
            // 
            // textBoxAgeFrom
            // 
            this.textBoxAgeFrom.AllowEmpty = true;
            this.textBoxAgeFrom.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxAgeFrom, "textBoxAgeFrom");
            this.textBoxAgeFrom.InputLength = 0;
            this.textBoxAgeFrom.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxAgeFrom.Name = "textBoxAgeFrom";
            this.textBoxAgeFrom.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.textBoxAgeFrom.PatternString = "0-220";
            this.textBoxAgeFrom.UseColors = true;
            this.textBoxAgeFrom.UseInvalidTextException = true;
            this.textBoxAgeFrom.UseTooltip = true;
            this.textBoxAgeFrom.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_sys_dias_sep
            // 
            resources.ApplyResources(this.label_sys_dias_sep, "label_sys_dias_sep");
            this.label_sys_dias_sep.Name = "label_sys_dias_sep";
            // 
            // textBoxAgeTo
            // 
            this.textBoxAgeTo.AllowEmpty = true;
            this.textBoxAgeTo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxAgeTo, "textBoxAgeTo");
            this.textBoxAgeTo.InputLength = 0;
            this.textBoxAgeTo.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxAgeTo.Name = "textBoxAgeTo";
            this.textBoxAgeTo.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange;
            this.textBoxAgeTo.PatternString = "0-220";
            this.textBoxAgeTo.UseColors = true;
            this.textBoxAgeTo.UseInvalidTextException = true;
            this.textBoxAgeTo.UseTooltip = true;
            this.textBoxAgeTo.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // comboBoxAgeUnit
            // 
            resources.ApplyResources(this.comboBoxAgeUnit, "comboBoxAgeUnit");
            this.comboBoxAgeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAgeUnit.DropDownWidth = 80;
            this.comboBoxAgeUnit.FormattingEnabled = true;
            this.comboBoxAgeUnit.Name = "comboBoxAgeUnit";
            // 
            // tbLpnlSex
            // 
            resources.ApplyResources(this.tbLpnlSex, "tbLpnlSex");
            this.tbLpnlSex.Controls.Add(this.comboBoxSex, 1, 0);
            this.tbLpnlSex.Controls.Add(this.label_sex, 0, 0);
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlSex, true);
            this.tbLpnlSex.Name = "tbLpnlSex";
            // 
            // comboBoxSex
            // 
            this.comboBoxSex.AdjustListWidth = true;
            this.comboBoxSex.AllowEmpty = true;
            this.comboBoxSex.BackColor = System.Drawing.Color.White;
            this.comboBoxSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSex.DropDownWidth = 180;
            resources.ApplyResources(this.comboBoxSex, "comboBoxSex");
            this.comboBoxSex.FormattingEnabled = true;
            this.comboBoxSex.InputLength = 0;
            this.comboBoxSex.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBoxSex.Name = "comboBoxSex";
            this.comboBoxSex.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.comboBoxSex.PatternString = "";
            this.comboBoxSex.UseColors = true;
            this.comboBoxSex.UseInvalidTextException = true;
            this.comboBoxSex.UseTooltip = true;
            this.comboBoxSex.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_sex
            // 
            resources.ApplyResources(this.label_sex, "label_sex");
            this.label_sex.Name = "label_sex";
            // 
            // tbLpnlVisitID
            // 
            resources.ApplyResources(this.tbLpnlVisitID, "tbLpnlVisitID");
            this.tbLpnlVisitID.Controls.Add(this.textBoxVisitID, 1, 0);
            this.tbLpnlVisitID.Controls.Add(this.panel1, 0, 0);
            this.tbLpnlVisitID.Name = "tbLpnlVisitID";
            // 
            // textBoxVisitID
            // 
            this.textBoxVisitID.AllowEmpty = true;
            this.textBoxVisitID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxVisitID, "textBoxVisitID");
            this.textBoxVisitID.InputLength = 30;
            this.textBoxVisitID.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxVisitID.Name = "textBoxVisitID";
            this.textBoxVisitID.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.textBoxVisitID.PatternString = "";
            this.textBoxVisitID.UseColors = true;
            this.textBoxVisitID.UseInvalidTextException = true;
            this.textBoxVisitID.UseTooltip = true;
            this.textBoxVisitID.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_VisitID);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label_VisitID
            // 
            this.label_VisitID.AutoEllipsis = true;
            resources.ApplyResources(this.label_VisitID, "label_VisitID");
            this.label_VisitID.Name = "label_VisitID";
            // 
            // tbLpnlAppointID
            // 
            resources.ApplyResources(this.tbLpnlAppointID, "tbLpnlAppointID");
            this.tbLpnlAppointID.Controls.Add(this.textBoxAppointID, 1, 0);
            this.tbLpnlAppointID.Controls.Add(this.label_requestID, 0, 0);
            this.tbLpnlAppointID.Name = "tbLpnlAppointID";
            // 
            // textBoxAppointID
            // 
            this.textBoxAppointID.AllowEmpty = true;
            this.textBoxAppointID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxAppointID, "textBoxAppointID");
            this.textBoxAppointID.InputLength = 30;
            this.textBoxAppointID.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxAppointID.Name = "textBoxAppointID";
            this.textBoxAppointID.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.textBoxAppointID.PatternString = "";
            this.textBoxAppointID.UseColors = true;
            this.textBoxAppointID.UseInvalidTextException = true;
            this.textBoxAppointID.UseTooltip = true;
            this.textBoxAppointID.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_requestID
            // 
            resources.ApplyResources(this.label_requestID, "label_requestID");
            this.label_requestID.Name = "label_requestID";
            // 
            // tbLpnlReqDept
            // 
            resources.ApplyResources(this.tbLpnlReqDept, "tbLpnlReqDept");
            this.tbLpnlReqDept.Controls.Add(this.comboBoxReqDept, 1, 0);
            this.tbLpnlReqDept.Controls.Add(this.label_requestDept, 0, 0);
            this.tbLpnlReqDept.Name = "tbLpnlReqDept";
            // 
            // comboBoxReqDept
            // 
            this.comboBoxReqDept.AdjustListWidth = true;
            this.comboBoxReqDept.AllowEmpty = true;
            this.comboBoxReqDept.BackColor = System.Drawing.Color.White;
            this.comboBoxReqDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReqDept.DropDownWidth = 130;
            resources.ApplyResources(this.comboBoxReqDept, "comboBoxReqDept");
            this.comboBoxReqDept.FormattingEnabled = true;
            this.comboBoxReqDept.InputLength = 0;
            this.comboBoxReqDept.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBoxReqDept.Name = "comboBoxReqDept";
            this.comboBoxReqDept.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.comboBoxReqDept.PatternString = "";
            this.comboBoxReqDept.UseColors = true;
            this.comboBoxReqDept.UseInvalidTextException = true;
            this.comboBoxReqDept.UseTooltip = true;
            this.comboBoxReqDept.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_requestDept
            // 
            resources.ApplyResources(this.label_requestDept, "label_requestDept");
            this.label_requestDept.Name = "label_requestDept";
            // 
            // tbLpnlReqPhysician
            // 
            resources.ApplyResources(this.tbLpnlReqPhysician, "tbLpnlReqPhysician");
            this.tbLpnlReqPhysician.Controls.Add(this.comboBoReqPhysician, 1, 0);
            this.tbLpnlReqPhysician.Controls.Add(this.label_requestDoctor, 0, 0);
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlReqPhysician, true);
            this.tbLpnlReqPhysician.Name = "tbLpnlReqPhysician";
            // 
            // comboBoReqPhysician
            // 
            this.comboBoReqPhysician.AdjustListWidth = false;
            this.comboBoReqPhysician.AllowEmpty = true;
            this.comboBoReqPhysician.BackColor = System.Drawing.Color.White;
            this.comboBoReqPhysician.DropDownWidth = 130;
            resources.ApplyResources(this.comboBoReqPhysician, "comboBoReqPhysician");
            this.comboBoReqPhysician.FormattingEnabled = true;
            this.comboBoReqPhysician.InputLength = 0;
            this.comboBoReqPhysician.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBoReqPhysician.Name = "comboBoReqPhysician";
            this.comboBoReqPhysician.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.comboBoReqPhysician.PatternString = "";
            this.comboBoReqPhysician.UseColors = true;
            this.comboBoReqPhysician.UseInvalidTextException = true;
            this.comboBoReqPhysician.UseTooltip = true;
            this.comboBoReqPhysician.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_requestDoctor
            // 
            resources.ApplyResources(this.label_requestDoctor, "label_requestDoctor");
            this.label_requestDoctor.Name = "label_requestDoctor";
            // 
            // tbLpnlExamID
            // 
            resources.ApplyResources(this.tbLpnlExamID, "tbLpnlExamID");
            this.tbLpnlExamID.Controls.Add(this.label_company, 0, 0);
            this.tbLpnlExamID.Controls.Add(this.textBoxExamID, 1, 0);
            this.tbLpnlExamID.Name = "tbLpnlExamID";
            // 
            // label_company
            // 
            resources.ApplyResources(this.label_company, "label_company");
            this.label_company.Name = "label_company";
            // 
            // textBoxExamID
            // 
            this.textBoxExamID.AllowEmpty = true;
            this.textBoxExamID.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.textBoxExamID, "textBoxExamID");
            this.textBoxExamID.InputLength = 40;
            this.textBoxExamID.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxExamID.Name = "textBoxExamID";
            this.textBoxExamID.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntegerRange | IXSANIX.Core.Controls.RegexCheck.Patterns.Digits;
            this.textBoxExamID.PatternString = "0-9999999999999";
            this.textBoxExamID.UseColors = true;
            this.textBoxExamID.UseInvalidTextException = true;
            this.textBoxExamID.UseTooltip = true;
            this.textBoxExamID.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // tbLpnlExamDept
            // 
            resources.ApplyResources(this.tbLpnlExamDept, "tbLpnlExamDept");
            this.tbLpnlExamDept.Controls.Add(this.comboBoxExamDept, 1, 0);
            this.tbLpnlExamDept.Controls.Add(this.label_examDept, 0, 0);
            this.tbLpnlExamDept.Name = "tbLpnlExamDept";
            // 
            // comboBoxExamDept
            // 
            this.comboBoxExamDept.AdjustListWidth = false;
            this.comboBoxExamDept.AllowEmpty = true;
            this.comboBoxExamDept.BackColor = System.Drawing.Color.White;
            this.comboBoxExamDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExamDept.DropDownWidth = 200;
            resources.ApplyResources(this.comboBoxExamDept, "comboBoxExamDept");
            this.comboBoxExamDept.FormattingEnabled = true;
            this.comboBoxExamDept.InputLength = 0;
            this.comboBoxExamDept.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBoxExamDept.Name = "comboBoxExamDept";
            this.comboBoxExamDept.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.comboBoxExamDept.PatternString = "";
            this.comboBoxExamDept.UseColors = true;
            this.comboBoxExamDept.UseInvalidTextException = true;
            this.comboBoxExamDept.UseTooltip = true;
            this.comboBoxExamDept.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBoxExamDept.SelectedIndexChanged += new System.EventHandler(this.comboBoxExamDept_SelectedIndexChanged);
            // 
            // label_examDept
            // 
            resources.ApplyResources(this.label_examDept, "label_examDept");
            this.label_examDept.Name = "label_examDept";
            // 
            // tbLpnlTechnician
            // 
            resources.ApplyResources(this.tbLpnlTechnician, "tbLpnlTechnician");
            this.tbLpnlTechnician.Controls.Add(this.cboTechnician, 1, 0);
            this.tbLpnlTechnician.Controls.Add(this.lblTechnician, 0, 0);
            this.tbLpnlTechnician.Name = "tbLpnlTechnician";
            // 
            // cboTechnician
            // 
            this.cboTechnician.AdjustListWidth = true;
            this.cboTechnician.AllowEmpty = true;
            this.cboTechnician.BackColor = System.Drawing.Color.White;
            this.cboTechnician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTechnician.DropDownWidth = 130;
            resources.ApplyResources(this.cboTechnician, "cboTechnician");
            this.cboTechnician.FormattingEnabled = true;
            this.cboTechnician.InputLength = 0;
            this.cboTechnician.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cboTechnician.Name = "cboTechnician";
            this.cboTechnician.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.cboTechnician.PatternString = "";
            this.cboTechnician.UseColors = true;
            this.cboTechnician.UseInvalidTextException = true;
            this.cboTechnician.UseTooltip = true;
            this.cboTechnician.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // lblTechnician
            // 
            resources.ApplyResources(this.lblTechnician, "lblTechnician");
            this.lblTechnician.Name = "lblTechnician";
            // 
            // tbLpnlDiagPhysician
            // 
            resources.ApplyResources(this.tbLpnlDiagPhysician, "tbLpnlDiagPhysician");
            this.tbLpnlDiagPhysician.Controls.Add(this.cboDiagPhysician, 1, 0);
            this.tbLpnlDiagPhysician.Controls.Add(this.lbleDiagPhsician, 0, 0);
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlDiagPhysician, true);
            this.tbLpnlDiagPhysician.Name = "tbLpnlDiagPhysician";
            // 
            // cboDiagPhysician
            // 
            this.cboDiagPhysician.AdjustListWidth = true;
            this.cboDiagPhysician.AllowEmpty = true;
            this.cboDiagPhysician.BackColor = System.Drawing.Color.White;
            this.cboDiagPhysician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDiagPhysician.DropDownWidth = 130;
            resources.ApplyResources(this.cboDiagPhysician, "cboDiagPhysician");
            this.cboDiagPhysician.FormattingEnabled = true;
            this.cboDiagPhysician.InputLength = 0;
            this.cboDiagPhysician.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cboDiagPhysician.Name = "cboDiagPhysician";
            this.cboDiagPhysician.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.cboDiagPhysician.PatternString = "";
            this.cboDiagPhysician.UseColors = true;
            this.cboDiagPhysician.UseInvalidTextException = true;
            this.cboDiagPhysician.UseTooltip = true;
            this.cboDiagPhysician.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // lbleDiagPhsician
            // 
            resources.ApplyResources(this.lbleDiagPhsician, "lbleDiagPhsician");
            this.lbleDiagPhsician.Name = "lbleDiagPhsician";
            // 
            // tbLpnlPatientSource
            // 
            resources.ApplyResources(this.tbLpnlPatientSource, "tbLpnlPatientSource");
            this.tbLpnlPatientSource.Controls.Add(this.label_patientComeFrom, 0, 0);
            this.tbLpnlPatientSource.Controls.Add(this.comboBoxPatientSource, 1, 0);
            this.tbLpnlPatientSource.Name = "tbLpnlPatientSource";
            // 
            // label_patientComeFrom
            // 
            resources.ApplyResources(this.label_patientComeFrom, "label_patientComeFrom");
            this.label_patientComeFrom.Name = "label_patientComeFrom";
            // 
            // comboBoxPatientSource
            // 
            this.comboBoxPatientSource.AdjustListWidth = false;
            this.comboBoxPatientSource.AllowEmpty = true;
            this.comboBoxPatientSource.BackColor = System.Drawing.Color.White;
            this.comboBoxPatientSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPatientSource.DropDownWidth = 130;
            resources.ApplyResources(this.comboBoxPatientSource, "comboBoxPatientSource");
            this.comboBoxPatientSource.FormattingEnabled = true;
            this.comboBoxPatientSource.InputLength = 0;
            this.comboBoxPatientSource.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBoxPatientSource.Name = "comboBoxPatientSource";
            this.comboBoxPatientSource.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.comboBoxPatientSource.PatternString = "";
            this.comboBoxPatientSource.UseColors = true;
            this.comboBoxPatientSource.UseInvalidTextException = true;
            this.comboBoxPatientSource.UseTooltip = true;
            this.comboBoxPatientSource.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBoxPatientSource.SelectedValueChanged += new System.EventHandler(this.comboBoxPatientSource_SelectedValueChanged);
            // 
            // tbLpnlStatus
            // 
            resources.ApplyResources(this.tbLpnlStatus, "tbLpnlStatus");
            this.tbLpnlStatus.Controls.Add(this.label_race, 0, 0);
            this.tbLpnlStatus.Controls.Add(this.cmbStatus, 1, 0);
            this.tbLpnlStatus.Name = "tbLpnlStatus";
            // 
            // label_race
            // 
            resources.ApplyResources(this.label_race, "label_race");
            this.label_race.Name = "label_race";
            // 
            // cmbStatus
            // 
            this.cmbStatus.AdjustListWidth = true;
            this.cmbStatus.AllowEmpty = true;
            this.cmbStatus.BackColor = System.Drawing.Color.White;
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.DropDownWidth = 130;
            resources.ApplyResources(this.cmbStatus, "cmbStatus");
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.InputLength = 0;
            this.cmbStatus.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.cmbStatus.PatternString = "";
            this.cmbStatus.UseColors = true;
            this.cmbStatus.UseInvalidTextException = true;
            this.cmbStatus.UseTooltip = true;
            this.cmbStatus.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // tbLpnlSickBedNo
            // 
            resources.ApplyResources(this.tbLpnlSickBedNo, "tbLpnlSickBedNo");
            this.tbLpnlSickBedNo.Controls.Add(this.txtSickBedNo, 1, 0);
            this.tbLpnlSickBedNo.Controls.Add(this.label5, 0, 0);
            this.tbLpnlSickBedNo.Name = "tbLpnlSickBedNo";
            // 
            // txtSickBedNo
            // 
            this.txtSickBedNo.AllowEmpty = true;
            this.txtSickBedNo.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtSickBedNo, "txtSickBedNo");
            this.txtSickBedNo.InputLength = 30;
            this.txtSickBedNo.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtSickBedNo.Name = "txtSickBedNo";
            this.txtSickBedNo.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.txtSickBedNo.PatternString = "";
            this.txtSickBedNo.UseColors = true;
            this.txtSickBedNo.UseInvalidTextException = true;
            this.txtSickBedNo.UseTooltip = true;
            this.txtSickBedNo.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tbLpnlCustom1
            // 
            resources.ApplyResources(this.tbLpnlCustom1, "tbLpnlCustom1");
            this.tbLpnlCustom1.Controls.Add(this.labelCustom1, 0, 0);
            this.tbLpnlCustom1.Controls.Add(this.txtCustom1, 1, 0);
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlCustom1, true);
            this.tbLpnlCustom1.Name = "tbLpnlCustom1";
            // 
            // labelCustom1
            // 
            resources.ApplyResources(this.labelCustom1, "labelCustom1");
            this.labelCustom1.Name = "labelCustom1";
            // 
            // txtCustom1
            // 
            this.txtCustom1.AllowEmpty = true;
            this.txtCustom1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtCustom1, "txtCustom1");
            this.txtCustom1.InputLength = 400;
            this.txtCustom1.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtCustom1.Name = "txtCustom1";
            this.txtCustom1.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.txtCustom1.PatternString = "";
            this.txtCustom1.UseColors = true;
            this.txtCustom1.UseInvalidTextException = true;
            this.txtCustom1.UseTooltip = true;
            this.txtCustom1.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // tbLpnlCustom2
            // 
            resources.ApplyResources(this.tbLpnlCustom2, "tbLpnlCustom2");
            this.tbLpnlCustom2.Controls.Add(this.txtCustom2, 1, 0);
            this.tbLpnlCustom2.Controls.Add(this.labelCustom2, 0, 0);
            this.tbLpnlCustom2.Name = "tbLpnlCustom2";
            // 
            // txtCustom2
            // 
            this.txtCustom2.AllowEmpty = true;
            this.txtCustom2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.txtCustom2, "txtCustom2");
            this.txtCustom2.InputLength = 400;
            this.txtCustom2.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtCustom2.Name = "txtCustom2";
            this.txtCustom2.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Any;
            this.txtCustom2.PatternString = "";
            this.txtCustom2.UseColors = true;
            this.txtCustom2.UseInvalidTextException = true;
            this.txtCustom2.UseTooltip = true;
            this.txtCustom2.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // labelCustom2
            // 
            resources.ApplyResources(this.labelCustom2, "labelCustom2");
            this.labelCustom2.Name = "labelCustom2";
            // 
            // FormUnitedSearch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            this.Controls.Add(this.tableLayoutPanel3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUnitedSearch";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormUnitedSearch_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormUnitedSearch_FormClosed);
            this.Load += new System.EventHandler(this.FormUnitedSearch_Load);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ConditionGroupBox.ResumeLayout(false);
            this.ConditionGroupBox.PerformLayout();
            this.panelSearch.ResumeLayout(false);
            this.groupBoxDetail.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox_basic.ResumeLayout(false);
            this.groupBox_basic.PerformLayout();
            this.flpnlPtioentInfo.ResumeLayout(false);
            this.tbLpnlPtientID.ResumeLayout(false);
            this.tbLpnlPtientID.PerformLayout();
            this.tbLpnlName.ResumeLayout(false);
            this.tbLpnlName.PerformLayout();
            this.tbLpnlAge.ResumeLayout(false);
            this.tbLpnlAge.PerformLayout();
            this.tbLpnlSex.ResumeLayout(false);
            this.tbLpnlVisitID.ResumeLayout(false);
            this.tbLpnlVisitID.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tbLpnlAppointID.ResumeLayout(false);
            this.tbLpnlAppointID.PerformLayout();
            this.tbLpnlReqDept.ResumeLayout(false);
            this.tbLpnlReqPhysician.ResumeLayout(false);
            this.tbLpnlExamID.ResumeLayout(false);
            this.tbLpnlExamID.PerformLayout();
            this.tbLpnlExamDept.ResumeLayout(false);
            this.tbLpnlTechnician.ResumeLayout(false);
            this.tbLpnlDiagPhysician.ResumeLayout(false);
            this.tbLpnlPatientSource.ResumeLayout(false);
            this.tbLpnlStatus.ResumeLayout(false);
            this.tbLpnlSickBedNo.ResumeLayout(false);
            this.tbLpnlSickBedNo.PerformLayout();
            this.tbLpnlCustom1.ResumeLayout(false);
            this.tbLpnlCustom1.PerformLayout();
            this.tbLpnlCustom2.ResumeLayout(false);
            this.tbLpnlCustom2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
