/*
 * A WinForms user control that totals consultations per department over a chosen date range. The
 * constructor applies the skin. Load then sets localized texts, fills the department checklist
 * from the shared DataDictionary lists and checks every entry. The statistic button turns the
 * checked names into department codes and passes them, with the selector's start and end dates, to
 * acUcStatistic. The result is bound to the grid and the row count is shown. The select-all and
 * clear buttons reset the checked indices, and export writes the grid to Excel.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using MultiLanguageLibrary;
using IXSANIX.Core.Skin;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 统计各科室会诊总数界面
    /// </summary>
    public partial class UcStatisticConsultationTotal : UserControl
    {
        /// <summary>
        /// 记录数量
        /// </summary>
        private string Str_Record = " {0} Records in total";
        /// <summary>
        /// Fetched through GetAcUcStatisticInstance; the statistic click handler uses it to run the
        /// consultation query.
        /// </summary>
        AcUcStatistic acUcStatistic = AcUcStatistic.GetAcUcStatisticInstance();

        /// <summary>
        /// 科室全部选中索引
        /// </summary>
        private ArrayList deptAll = new ArrayList();
        /// <summary>
        /// 初始化界面控件
        /// </summary>
        public UcStatisticConsultationTotal()
        {
            // Must run before ChangeSkin, which reads and restyles the controls created here.
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            // Runs before Load, so the skin's fonts and colors are already set when Load assigns
            // the localized texts and fills the lists.
            ChangeSkin();
        }

        /// <summary>
        /// load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UcStatisticExamDept_Load(object sender, EventArgs e)
        {
            ReloadControlStringForLanguage();
            // Str_Record has just been reloaded by ReloadControlStringForLanguage, so the label
            // starts with the localized zero-record text.
            label_recordTotal_2.Text = string.Format(Str_Record, 0);

            ixsanixDataGridView_dept.ForeColor = SystemColors.ControlText;
            ixsanixDataGridView_dept.DefaultCellStyle.ForeColor = SystemColors.ControlText;

            // Supplies the date format given to the selector below.
            SystemSetting systemSetting = new SystemSetting();
            // Fills the selector's choices first, then the title, format and default one-month
            // item are set on it.
            Common.InitDateTimePickerSelectItems(this.dateSelectorDept);

            dateSelectorDept.Title = Resources.UcStatisticDeptRes.REQ_CONSULTATION_DATE_TIME;
            dateSelectorDept.CustomFormate = systemSetting.DateFormat;
            dateSelectorDept.CurrentItem = Resources.UcSearchListRes.DateTimeOneMonth;

            // Codes are fetched for the current user only when the shared list is empty, so later
            // loads reuse the stored codes.
            if (DataDictionary.deptCode.Count == 0)
            {
                DataDictionary.deptCode = AcCommon.GetDeptCodeList(IXSANIXDataCenter.Default.User);
            }
            if (DataDictionary.deptName.Count == 0)
            {
                // Names are derived from the stored code list, so they follow whatever codes are
                // already held.
                DataDictionary.deptName = AcCommon.GetDeptNameList(DataDictionary.deptCode);
            }
            checkedListBox_dept.Items.Clear();
            foreach (string deptName in DataDictionary.deptName)
            {
                this.checkedListBox_dept.Items.Add(deptName);
            }
            // deptAll is cleared first so a second Load does not append duplicate indices; for
            // three departments it ends as {0, 1, 2}.
            deptAll.Clear();
            for (int i = 0; i < DataDictionary.deptName.Count; i++)
            {
                deptAll.Add(i);
            }
            // The same deptAll instance is handed to the checklist and reused by the select-all
            // button.
            this.checkedListBox_dept.CheckItemsIndex = deptAll;

            ixsanixDataGridView_dept.AutoHeaderWidth();
            this.dateSelectorDept.ChangePosition();
        }


        /// <summary>
        /// 统计按钮 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_dept_statistic_Click(object sender, EventArgs e)
        {
            // Disabled while the query runs on the UI thread and re-enabled once the grid and
            // label are updated.
            button_dept_statistic.Enabled = false;
            // The array is sized to the checked count. With nothing checked, an empty array is
            // passed to the query.
            int deptIndex = this.checkedListBox_dept.CheckedItems.Count;
            string[] checkedDept = new string[deptIndex];
            deptIndex = 0;
            for (; deptIndex < this.checkedListBox_dept.CheckedItems.Count; deptIndex++)
            {
                // Each checked display name is mapped back to a department code, keeping the order
                // of CheckedItems.
                checkedDept[deptIndex] = AcAutoMatch.GetAutoMatch().GetDeptCodeByName(this.checkedListBox_dept.CheckedItems[deptIndex].ToString());
            }
            // The date range comes from the selector's current start and end values.
            DataTable resultTable = acUcStatistic.GetStatisticConsultationTotal(checkedDept, dateSelectorDept.StartDateTime, dateSelectorDept.EndDateTime);
            // A null table and an empty table are handled alike: the grid is cleared and zero
            // records are shown.
            if (resultTable != null && resultTable.Rows.Count > 0)
            {
                // Binding to the default view fills the designer columns through their data
                // property names DEPT_NAME, CONSULTING_Count, CONSULTED_Count and Total_Count.
                ixsanixDataGridView_dept.DataSource = resultTable.DefaultView;
                label_recordTotal_2.Text = string.Format(Str_Record, resultTable.Rows.Count.ToString());
            }
            else
            {
                ixsanixDataGridView_dept.DataSource = null;
                label_recordTotal_2.Text = string.Format(Str_Record, 0);
            }

            button_dept_statistic.Enabled = true;
        }

        /// <summary>
        /// 全选按钮 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Checks every department indexed at Load again.
            this.checkedListBox_dept.CheckItemsIndex = deptAll;
        }

        /// <summary>
        /// 清空按钮 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // An empty index list unchecks every department.
            this.checkedListBox_dept.CheckItemsIndex = new ArrayList();
        }

        /// <summary>
        /// 导出按钮 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the grid's current contents under the localized title, with empty strings
            // for the last three arguments.
            Common.ExportToExcel(ixsanixDataGridView_dept, Resources.UcStatisticDeptRes.StatisticConsultationTotal, "", "", "");
        }

        /// <summary>
        /// Restyles the control from the current skin and does nothing when no skin instance
        /// exists.
        /// </summary>
        private void ChangeSkin()
        {
            if (ControlsSkin.GetInstance != null)
            {
                Color bgColor = ControlsSkin.GetInstance.CommonSkin.FormBgColor;
                Color bgColor1 = ControlsSkin.GetInstance.CommonSkin.GroupBoxBgColor;
                Color bgColor2 = ControlsSkin.GetInstance.CommonSkin.CheckBoxBgColor;
                Color foreColor = ControlsSkin.GetInstance.CommonSkin.CommonFontColor;
                Font font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.BackColor = bgColor;
                tableLayoutPanel1.BackColor = bgColor;
                label_recordTotal_2.ForeColor = Color.Black;
                //查询条件
                groupBox_Dept_statisticCond.BackColor = bgColor1;
                groupBox_Dept_statisticCond.ForeColor = foreColor;
                groupBox_Dept_statisticCond.BorderColor = ControlsSkin.GetInstance.GroupboxSkin.BorderColor;
                groupBox_Dept_statisticCond.FontColor = Color.Black;
                //科室列表
                checkedListBox_dept.BackColor = Color.FromArgb(bgColor2.R, bgColor2.G, bgColor2.B);
                // Like the back color above, the fore color is rebuilt from its RGB parts only, so
                // it is always fully opaque.
                checkedListBox_dept.ForeColor = Color.FromArgb(foreColor.R, foreColor.G, foreColor.B);
                checkedListBox_dept.BorderStyle = BorderStyle.None;
                //全选按钮
                btnSelectAll.IsPaintImage = true;
                // Fixed pixel sizes; the layout sets AutoScaleMode to None, so these are not
                // rescaled.
                btnSelectAll.Size = new Size(102, 28);
                btnSelectAll.NormalImage = ControlsSkin.GetInstance.BtnSkin.NormalImage;
                btnSelectAll.FocusImage = ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                btnSelectAll.BackgroundColor = bgColor1;
                btnSelectAll.ForegroundColor = ControlsSkin.GetInstance.BtnSkin.TextColor;
                //清空按钮
                btnClear.IsPaintImage = true;
                btnClear.Size = new Size(89, 28);
                btnClear.NormalImage = ControlsSkin.GetInstance.BtnSkin.NormalImage;
                btnClear.FocusImage = ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                btnClear.BackgroundColor = bgColor1;
                btnClear.ForegroundColor = ControlsSkin.GetInstance.BtnSkin.TextColor;
                //统计按钮
                button_dept_statistic.IsPaintImage = true;
                button_dept_statistic.Size = new Size(102, 28);
                button_dept_statistic.NormalImage = ControlsSkin.GetInstance.BtnSkin.NormalImage;
                button_dept_statistic.FocusImage = ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                // The statistic and export buttons sit in the split container and take the form
                // color. Select-all and clear sit inside the group box and take its color.
                button_dept_statistic.BackgroundColor = bgColor;
                button_dept_statistic.ForegroundColor = ControlsSkin.GetInstance.BtnSkin.TextColor;
                //导出按钮
                btnExport.IsPaintImage = true;
                btnExport.Size = new Size(102, 28);
                btnExport.NormalImage = ControlsSkin.GetInstance.BtnSkin.NormalImage;
                btnExport.FocusImage = ControlsSkin.GetInstance.BtnSkin.NormalFocusImage;
                btnExport.BackgroundColor = bgColor;
                btnExport.ForegroundColor = ControlsSkin.GetInstance.BtnSkin.TextColor;
                ixsanixDataGridView_dept.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                ixsanixDataGridView_dept.DefaultCellStyle.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                // Walks every child and descendant and gives it the skin font. This includes the
                // grid, which gets the same FontEx set just above.
                if (this.Controls.Count > 0)
                {
                    foreach (Control control in this.Controls)
                    {
                        control.Font = font;
                        if (control.Controls.Count > 0)
                        {
                            SetControlFont(control, font);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first recursion that sets the font on each nested control below the given parent.
        /// </summary>
        private void SetControlFont(System.Windows.Forms.Control control, Font font)
        {
            foreach (System.Windows.Forms.Control con in control.Controls)
            {
                con.Font = font;
                if (con.Controls.Count > 0)
                {
                    SetControlFont(con, font);
                }
            }
        }

        /// <summary>
        /// Each text is looked up by key, and the default given here is used when no translation is
        /// found.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            // Must run before any record-count text is formatted, since both Load and the
            // statistic handler format Str_Record.
            Str_Record = MultiLanguageLibrary.MultiLanguageSet.GetString("RecordCount", " {0} Records in total");
            this.groupBox_Dept_statisticCond.Text = MultiLanguageSet.GetString("StatisticCondition", "统计条件");
            this.label_dept_department.Text = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            this.btnSelectAll.Text = MultiLanguageSet.GetString("BtnSelectAll", "全选");
            this.btnClear.Text = MultiLanguageSet.GetString("Btn_Clear", "清空");
            // The "(&S)" suffix gives the statistic button an Alt+S keyboard shortcut.
            this.button_dept_statistic.Text = MultiLanguageSet.GetString("BtnStaticstisc", "统计") + "(&S)";
            this.btnExport.Text = MultiLanguageSet.GetString("BtnExportExcel", "导出Excel");
            // Reuses the Exam_Dept_Name key, so the column header always matches the department
            // label.
            this.Column_DeptName.HeaderText = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            this.Column_Consulting.HeaderText = MultiLanguageSet.GetString("Consulting", "会诊中");
            this.Column_Consulted.HeaderText = MultiLanguageSet.GetString("Consulted", "完成会诊");
            this.Column_Total.HeaderText = MultiLanguageSet.GetString("Total", " 总计");
        }

        private void dateSelectorDept_Load(object sender, EventArgs e)
        {

        }
    }
}
