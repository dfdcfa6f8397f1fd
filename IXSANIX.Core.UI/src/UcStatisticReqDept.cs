/*
 * Shows how many exams each requesting department had within a chosen date range, with one count
 * column per exam item. The constructor sets the grid skin, builds the designer layout and applies
 * the current skin. On load, texts are localized and the date selector is set up. The department
 * checklist is filled from the shared request-department table, and one grid column per exam item
 * is added. Pressing the statistic button collects the checked departments and all exam item
 * codes, runs the query over the selector's start and end times, and binds the resulting table to
 * the grid.
 */
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace IXSANIX.Core.UI
{
    public partial class UcStatisticReqDept : UserControl
    {
        /// <summary>
        /// Format string with a {0} slot for the row count. ReloadControlStringForLanguage replaces
        /// it with the localized text, so that must run before the label is first formatted.
        /// </summary>
        private string Str_Record = " {0} Records in total";
        IXSANIX.Core.AccessData.AcUcStatistic acUcStatistic = AcUcStatistic.GetAcUcStatisticInstance();

        /// <summary>
        /// Gets one running index for each department actually added to the checklist, so its
        /// entries match checklist positions.
        /// </summary>
        ArrayList deptAll = new ArrayList();
        /// <summary>
        /// Gets one index for every entry read from the department table, including empty and
        /// repeated names that were not added. With five entries of which one is empty, it holds 0
        /// to 4 while the checklist shows four items.
        /// </summary>
        ArrayList SelectdeptAll = new ArrayList();

        /// <summary>
        /// The default matches the designer's selection color. ChangeSkin switches it when the
        /// current skin is not "1".
        /// </summary>
        private Color selectRowColor = Color.FromArgb(1, 122, 211);

        public delegate void DgInitData();

        public UcStatisticReqDept()
        {
            // Static and set before InitializeComponent, so the skin is already in place when the
            // grid is created.
            IXSANIXDataGridView.Skin = IXSANIX.Core.Data.PcecgXml.CurrentSkin;
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            ChangeSkin();
        }

        /// <summary>
        /// Static, so one subscription list is shared by every instance of this control.
        /// </summary>
        public static event DgInitData EventData;

        /// <summary>
        /// Raises EventData for all subscribers and does nothing when there are none.
        /// </summary>
        public static void InvokingEvent()
        {
            if (EventData != null)
            {
                EventData();
            }
        }

        private void UcStatisticReqDept_Load(object sender, EventArgs e)
        {
            try
            {
                // Must come first, because the next line formats the localized Str_Record.
                ReloadControlStringForLanguage();
                label_recordTotal_2.Text = string.Format(Str_Record, 0);
                ixsanixDataGridView_dept.ForeColor = SystemColors.ControlText;
                ixsanixDataGridView_dept.DefaultCellStyle.ForeColor = SystemColors.ControlText;
                IXSANIX.Core.Data.SystemSetting systemSetting = new Data.SystemSetting();
                Common.InitDateTimePickerSelectItems(dateSelectorDept);
                dateSelectorDept.Title = MultiLanguageLibrary.MultiLanguageSet.GetString("Exam_Datetime", "检查时间");
                dateSelectorDept.CustomFormate = systemSetting.DateFormat;
                dateSelectorDept.CurrentItem = MultiLanguageLibrary.MultiLanguageSet.GetString("DateTimeOneMonth", "最近一个月");
                InitReqDept();
                DataTable examItemTable = acUcStatistic.GetExamItemTable();
                // For an exam item code ABC this adds a column named ABC that binds to result
                // column COUNT_ABC and is 130 pixels wide.
                foreach (DataRow examItemRow in examItemTable.Rows)
                {
                    string examItemName = Common.GetExamItemName(examItemRow["exam_item_code"].ToString());
                    ixsanixDataGridView_dept.Columns.Add(examItemRow["exam_item_code"].ToString(), examItemName);
                    ixsanixDataGridView_dept.Columns[examItemRow["exam_item_code"].ToString()].DataPropertyName = ("COUNT_" + examItemRow["exam_item_code"].ToString());
                    ixsanixDataGridView_dept.Columns[examItemRow["exam_item_code"].ToString()].Width = 130;
                }
                // Columns[1] is Column_Total. The grid has the item count plus two columns, so
                // with three items the total moves to display index 4, the last position after the
                // department name and the item columns.
                ixsanixDataGridView_dept.Columns[1].DisplayIndex = (examItemTable.Rows.Count + 1);

                // Called directly to uncheck every department, so no department starts selected.
                btnClear_Click(null, null);

                ixsanixDataGridView_dept.AutoHeaderWidth();
                dateSelectorDept.ChangePosition();
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the control may show partly initialized.
                Core.Error.ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
            }
        }

        public void InitReqDept()
        {
            try
            {
                // Only SelectdeptAll is reset on each call. The Contains check below keeps a
                // repeated call from adding the same name again.
                SelectdeptAll.Clear();
                // The department table is fetched once and cached in DataDictionary, so later
                // instances reuse it without a query.
                if (DataDictionary.ReqDeptData == null)
                {
                    DataDictionary.ReqDeptData = AcUcStatistic.GetAcUcStatisticInstance().GetReqDeptList();
                }
                if (DataDictionary.ReqDeptData.Rows.Count > 0)
                {

                    ArrayList reqDept = Common.ConvertToArrayList(DataDictionary.ReqDeptData);
                    int i = 0, j = 0;
                    foreach (string em in reqDept)
                    {
                        if ((em != "") && (!checkedListBox_dept.Items.Contains(em)))
                        {
                            checkedListBox_dept.Items.Add(em);
                            deptAll.Add(i);
                            i++;
                        }
                        SelectdeptAll.Add(j); //将科室名称表里的每个科室index存在SelectdeptAll里。
                        j++;
                    }


                }

            }
            catch (Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }

        /// <summary>
        /// The button stays disabled while the query runs on the UI thread and is enabled again
        /// after binding.
        /// </summary>
        private void Button_dept_statistic_Click(object sender, EventArgs e)
        {
            button_dept_statistic.Enabled = false;
            // The array is sized to the checked count, then the same variable is reset and reused
            // as the fill index. If nothing is checked, an empty array is passed on.
            int selectedReqDeptCount = checkedListBox_dept.CheckedItems.Count;
            string[] selectedReqDepts = new string[selectedReqDeptCount];
            selectedReqDeptCount = 0;

            //获取要查询的科室
            for (; selectedReqDeptCount < checkedListBox_dept.CheckedItems.Count; selectedReqDeptCount++)
            { selectedReqDepts[selectedReqDeptCount] = checkedListBox_dept.CheckedItems[selectedReqDeptCount].ToString(); }

            // The item code list is read again, so the query covers every exam item the grid added
            // columns for on load.
            DataTable examItemTable = acUcStatistic.GetExamItemTable();
            string[] examItemArray = new string[examItemTable.Rows.Count];
            selectedReqDeptCount = 0;
            foreach (DataRow examItemRow in examItemTable.Rows)
            { examItemArray[selectedReqDeptCount++] = examItemRow["exam_item_code"].ToString(); }

            // Start and end come from the date selector. The returned table needs columns that
            // match REQ_DEPT_NAME, TOTAL and COUNT_ plus each item code to fill the grid.
            DataTable dtResult = acUcStatistic.GetStatisticReqDept(selectedReqDepts, examItemArray, dateSelectorDept.StartDateTime, dateSelectorDept.EndDateTime);
            ixsanixDataGridView_dept.DataSource = dtResult;
            // The label shows the row count of the result, for example 5 rows with the default
            // text gives " 5 Records in total".
            label_recordTotal_2.Text = string.Format(Str_Record, dtResult.Rows.Count.ToString());
            button_dept_statistic.Enabled = true;


        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Checks the checklist rows listed in SelectdeptAll, the index list built by
            // InitReqDept.
            checkedListBox_dept.CheckItemsIndex = SelectdeptAll;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // An empty index list unchecks every item.
            checkedListBox_dept.CheckItemsIndex = new ArrayList();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the grid as shown, under the localized title. The three other arguments are
            // passed as empty strings.
            Common.ExportToExcel(ixsanixDataGridView_dept, MultiLanguageLibrary.MultiLanguageSet.GetString("StatisticReqDept", "申请科室统计"), "", "", "");
        }


        private void ChangeSkin()
        {
            // With no skin instance, the designer's colors and fonts stay in place.
            if (Skin.ControlsSkin.GetInstance != null)
            {
                if (Skin.ControlsSkin.currentSkin != "1")
                {
                    selectRowColor = Color.FromArgb(25, 112, 158);
                }
                Color formBgColor = Skin.ControlsSkin.GetInstance.CommonSkin.FormBgColor;
                Color groupBoxBgColor = Skin.ControlsSkin.GetInstance.CommonSkin.GroupBoxBgColor;
                Color checkBoxBgColor = Skin.ControlsSkin.GetInstance.CommonSkin.CheckBoxBgColor;
                Color commonFontColor = Skin.ControlsSkin.GetInstance.CommonSkin.CommonFontColor;
                Font skinFont = Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;

                this.BackColor = formBgColor;
                tableLayoutPanel1.BackColor = formBgColor;
                tableLayoutPanel2.BackColor = groupBoxBgColor;

                label_recordTotal_2.ForeColor = Color.Black;
                this.tableLayoutPanel2.ForeColor = commonFontColor;

                // Rebuilt from RGB alone, so the result is fully opaque whatever the skin's alpha.
                this.checkedListBox_dept.BackColor = Color.FromArgb(checkBoxBgColor.R, checkBoxBgColor.G, checkBoxBgColor.B);
                this.checkedListBox_dept.ForeColor = Color.FromArgb(commonFontColor.R, commonFontColor.G, commonFontColor.B);
                this.checkedListBox_dept.BorderStyle = System.Windows.Forms.BorderStyle.None;

                Common.InitButton(btnSelectAll, formBgColor);
                Common.InitButton(btnClear, formBgColor);
                Common.InitButton(button_dept_statistic, formBgColor);
                Common.InitButton(btnExport, formBgColor);

                tableLayoutPanel1.BackColor = formBgColor;

                ixsanixDataGridView_dept.Font = Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                ixsanixDataGridView_dept.DefaultCellStyle.Font = Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;

                // Sets the font on each direct child, then SetControlFont carries it into every
                // nested level.
                if (this.Controls.Count > 0)
                {
                    foreach (Control control in this.Controls)
                    {
                        control.Font = skinFont;
                        if (control.Controls.Count > 0)
                        {
                            SetControlFont(control, skinFont);
                        }
                    }
                }

                // Overrides the group box color set earlier, so this panel blends with the date
                // selector.
                this.tableLayoutPanel2.BackColor = this.dateSelectorDept.BackColor;
            }
        }

        /// <summary>
        /// 设置控件字体
        /// </summary>
        /// <param name="control"></param>
        /// <param name="font"></param>
        private void SetControlFont(Control control, Font font)
        {
            // Walks depth-first through all descendants, setting each one's font before recursing
            // into its children.
            foreach (Control control2 in control.Controls)
            {
                control2.Font = font;

                if (control2.Controls.Count > 0)
                {
                    SetControlFont(control2, font);
                }
            }
        }

        private void ReloadControlStringForLanguage()
        {
            // Each lookup takes a resource key and a fallback text used when the key is missing.
            this.Str_Record = MultiLanguageLibrary.MultiLanguageSet.GetString("RecordCount", " {0} Records in total");
            label_dept_department.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
            btnSelectAll.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnSelectAll", "全选");
            btnClear.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Btn_Clear", "清空");
            button_dept_statistic.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnStaticstisc", "统计");
            btnExport.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnExportExcel", "导出Excel");
            Column_DeptName.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
            Column_Total.HeaderText = MultiLanguageLibrary.MultiLanguageSet.GetString("Total", "总计");
        }

        private void ixsanixDataGridView_dept_SelectionChanged(object sender, EventArgs e)
        {
            // Checking CurrentRow first avoids a null row when the grid is empty or rebinding. The
            // skin's color is applied only to the row that is selected.
            if (ixsanixDataGridView_dept.CurrentRow != null && ixsanixDataGridView_dept.CurrentRow.Selected)
            {
                ixsanixDataGridView_dept.CurrentRow.DefaultCellStyle.SelectionBackColor = selectRowColor;
            }
        }
    }
}
