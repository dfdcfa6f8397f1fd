/*
 * A user control that counts examinations per requesting doctor over a chosen date range, with one
 * count column per exam item and a total column. The constructor applies the skin, and Load
 * localizes text, fills the doctor check list and adds the exam item columns. The statistic button
 * sends the checked doctor names, every exam item code and the selected date range to the shared
 * AcUcStatistic instance, then binds the returned table to the grid. Select all and clear work by
 * replacing the list's checked index collection, and export passes the grid to
 * Common.ExportToExcel.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.Controls;
using MultiLanguageLibrary;
using IXSANIX.Core.Error;

namespace IXSANIX.Core.UI
{
    public partial class UcStatisticReqDoctor : UserControl
    {
        private Color selectRowColor = Color.FromArgb(1, 122, 211);
        /// <summary>
        /// Format string with one {0} slot for the row count; ReloadControlStringForLanguage
        /// replaces it with the localized text before Load first uses it.
        /// </summary>
        private string Str_Record = " {0} Records in total";

        /// <summary>
        /// Holds positions 0 to n-1, one for each entry GetReqDoctorList returned, including
        /// entries not added to the list because they were empty or duplicates; select all assigns
        /// it as the checked indexes.
        /// </summary>
        private ArrayList RequestDoctor = new ArrayList();
        private IXSANIX.Core.AccessData.AcUcStatistic acUcStatistic = IXSANIX.Core.AccessData.AcUcStatistic.GetAcUcStatisticInstance();
        /// <summary>
        /// Holds one index per name actually added to the list, counting only added names, so it
        /// runs 0 to k-1.
        /// </summary>
        private ArrayList doctorAll = new ArrayList();
        //初始化代理事件
        public delegate void DgInitData();
        /// <summary>
        /// Static, so it is shared by every instance; InvokingEvent raises it only when a handler
        /// is attached.
        /// </summary>
        public static event DgInitData EventData;
        public UcStatisticReqDoctor()
        {
            // Set on the static grid property before InitializeComponent creates the grid.
            IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            ChangeSkin();
        }
        private void UcStatisticReqDoctor_Load(object sender, System.EventArgs e)
        {
            ReloadControlStringForLanguage();
            // Shows a zero count until a statistic has been run.
            label_recordTotal_2.Text = string.Format(Str_Record, 0);
            ixsanixDataGridViewDoctor.ForeColor = System.Drawing.SystemColors.ControlText;
            ixsanixDataGridViewDoctor.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            SystemSetting sys = new SystemSetting();
            Common.InitDateTimePickerSelectItems(dateSelectorDoctor);
            dateSelectorDoctor.Title = MultiLanguageSet.GetString("Exam_Datetime", "检查时间");
            dateSelectorDoctor.CustomFormate = sys.DateFormat;
            // Set after InitDateTimePickerSelectItems has built the selector's items.
            dateSelectorDoctor.CurrentItem = MultiLanguageSet.GetString("DateTimeOneMonth", "最近一个月");

            InitReqDoctor();
            // For each exam item row, adds a 130-wide column named by its code, headed by
            // Common.GetExamItemName and bound to "COUNT_" plus the code; code "A" gives column
            // "A" bound to "COUNT_A".
            DataTable dt = acUcStatistic.GetExamItemTable();
            foreach (DataRow dr in dt.Rows)
            {
                String columnText = Common.GetExamItemName(dr["exam_item_code"].ToString());

                ixsanixDataGridViewDoctor.Columns.Add(dr["exam_item_code"].ToString(), columnText);
                ixsanixDataGridViewDoctor.Columns[dr["exam_item_code"].ToString()].DataPropertyName = "COUNT_" + dr["exam_item_code"].ToString();
                ixsanixDataGridViewDoctor.Columns[dr["exam_item_code"].ToString()].Width = 130;
            }
            // Columns[1] is Column_Total from the designer; with 3 exam items its DisplayIndex
            // becomes 4, placing it after the name column and the three item columns.
            ixsanixDataGridViewDoctor.Columns[1].DisplayIndex = dt.Rows.Count + 1;
            btnClear_Click(null, null);

            // Runs after the exam item columns exist, so their headers are included.
            ixsanixDataGridViewDoctor.AutoHeaderWidth();
            dateSelectorDoctor.ChangePosition();
        }
        //初始化申请医生
        public void InitReqDoctor()
        {
            try
            {
                ArrayList al = Common.ConvertToArrayList(acUcStatistic.GetReqDoctorList());
                int doctorIndex = 0;
                for (int i = 0; i < al.Count; i++)
                {
                    // The renamed value is written back into al, so the empty and duplicate checks
                    // and the added text all use the renamed name.
                    al[i] = CommonSettings.CommonFunc.ChangeOtherName(al[i].ToString());
                    if (!string.IsNullOrEmpty(al[i].ToString()) && !checkedListBoxDoctor.Items.Contains(al[i].ToString()))
                    {
                        this.checkedListBoxDoctor.Items.Add(al[i].ToString());
                        this.doctorAll.Add(doctorIndex);
                        doctorIndex++;
                    }
                    this.RequestDoctor.Add(i);
                }
            }
            catch (Exception ex)
            {
                // The error is only logged, so the list keeps whatever names were added before the
                // failure.
                ErrorProcessing.WriteErrorLog(ex.ToString());
            }
        }
        //初始化数据的方法
        public static void InvokingEvent()
        {
            if (EventData != null)
            {
                EventData();
            }
        }
        private void ButtonDoctorStatistic_Click(object sender, EventArgs e)
        {
            buttoDoctorSatistic.Enabled = false;

            // Collects the text of every checked item, which are the renamed doctor names shown in
            // the list; with nothing checked, an empty array is passed on.
            Int32 CheckedItemsCount = checkedListBoxDoctor.CheckedItems.Count;
            string[] ExamTypeCode = new string[CheckedItemsCount];

            CheckedItemsCount = 0;
            while (CheckedItemsCount < checkedListBoxDoctor.CheckedItems.Count)
            {
                ExamTypeCode[CheckedItemsCount] = checkedListBoxDoctor.CheckedItems[CheckedItemsCount].ToString();
                CheckedItemsCount++;
            }

            // Sends every exam item code in table order, whatever is checked, matching the columns
            // that Load added from the same query.
            DataTable dtExamItem = acUcStatistic.GetExamItemTable();
            string[] ItemNameCode = new string[dtExamItem.Rows.Count];

            CheckedItemsCount = 0;
            foreach (DataRow dr in dtExamItem.Rows)
            {
                ItemNameCode[CheckedItemsCount++] = dr["exam_item_code"].ToString();
            }

            DataTable dt = acUcStatistic.GetStatisticReqDoctor(ExamTypeCode, ItemNameCode, dateSelectorDoctor.StartDateTime, dateSelectorDoctor.EndDateTime);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Applies the same renaming as the check list. DataTable column lookup ignores
                // case, so this field is the one bound to "REQ_PHYSICIAN".
                dt.Rows[i]["req_physician"] = CommonSettings.CommonFunc.ChangeOtherName(dt.Rows[i]["req_physician"].ToString());
            }

            ixsanixDataGridViewDoctor.DataSource = dt;

            // The count is the number of rows in the result, one per row of the returned table.
            label_recordTotal_2.Text = string.Format(Str_Record, dt.Rows.Count.ToString());
            buttoDoctorSatistic.Enabled = true;
        }
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Assigns the RequestDoctor list itself, not a copy.
            this.checkedListBoxDoctor.CheckItemsIndex = this.RequestDoctor;
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // A fresh empty list unchecks every item.
            checkedListBoxDoctor.CheckItemsIndex = new ArrayList();
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            Common.ExportToExcel(ixsanixDataGridViewDoctor, MultiLanguageSet.GetString("StatisticReqDoctor", " 申请医生统计"), "", "", "");
        }

        #region 换肤
        private void ChangeSkin()
        {
            if (IXSANIX.Core.Skin.ControlsSkin.GetInstance != null)
            {
                // Skins other than "1" use a darker colour for selected rows, which
                // RowStateChanged applies.
                if (IXSANIX.Core.Skin.ControlsSkin.currentSkin != "1")
                    selectRowColor = Color.FromArgb(25, 112, 158);
                Color m_everyFormBackColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FormBgColor;
                Color m_everyGroupBoxControlBgColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.GroupBoxBgColor;
                Color m_everyCheckBoxBgColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.CheckBoxBgColor;
                Color m_commonFontColor = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.CommonFontColor;
                Font m_everyFormFontEx = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.BackColor = m_everyFormBackColor;
                label_recordTotal_2.ForeColor = Color.Black;

                this.tableLayoutPanel1.BackColor = m_everyGroupBoxControlBgColor;
                this.tableLayoutPanel6.ForeColor = m_commonFontColor;

                // Rebuilding from R, G and B gives a fully opaque colour.
                checkedListBoxDoctor.BackColor = Color.FromArgb(m_everyCheckBoxBgColor.R, m_everyCheckBoxBgColor.G, m_everyCheckBoxBgColor.B);
                checkedListBoxDoctor.ForeColor = Color.FromArgb(m_commonFontColor.R, m_commonFontColor.G, m_commonFontColor.B);
                checkedListBoxDoctor.BorderStyle = BorderStyle.None;

                Common.InitButton(btnSelectAll, m_everyFormBackColor);
                Common.InitButton(btnClear, m_everyFormBackColor);
                Common.InitButton(buttoDoctorSatistic, m_everyFormBackColor);
                Common.InitButton(btnExport, m_everyFormBackColor);
                this.tableLayoutPanel2.BackColor = m_everyFormBackColor;

                ixsanixDataGridViewDoctor.Font = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                ixsanixDataGridViewDoctor.DefaultCellStyle.Font = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;

                // Applies FontEx to every child and, through SetControlFont, to all deeper
                // descendants.
                if (this.Controls.Count > 0)
                    foreach (Control c in this.Controls)
                    {
                        c.Font = m_everyFormFontEx;
                        if (c.Controls.Count > 0)
                            SetControlFont(c, m_everyFormFontEx);
                    }
                // Replaces the group box colour set earlier with the date selector's background.
                tableLayoutPanel1.BackColor = dateSelectorDoctor.BackColor;
            }
        }
        private void SetControlFont(Control control,Font font)
        {
            // Walks depth first, recursing only into controls that have children.
            foreach (Control c in control.Controls)
            {
                c.Font = font;
                if (c.Controls.Count > 0)
                    SetControlFont(c, font);
            }
        }
        #endregion

        // 重新加载各控件的多语言信息
        private void ReloadControlStringForLanguage()
        {
            // Must run before Load formats label_recordTotal_2 with Str_Record.
            Str_Record = MultiLanguageSet.GetString("RecordCount", " {0} Records in total");
            label_dept_department.Text = MultiLanguageSet.GetString("RequestDoctor", "申请医生");
            btnSelectAll.Text = MultiLanguageSet.GetString("BtnSelectAll", "全选");
            btnClear.Text = MultiLanguageSet.GetString("Btn_Clear", "清空");
            buttoDoctorSatistic.Text = MultiLanguageSet.GetString("BtnStaticstisc", "统计");
            btnExport.Text = MultiLanguageSet.GetString("BtnExportExcel", "导出Excel");
            Column_DeptName.HeaderText = MultiLanguageSet.GetString("RequestDoctor", "申请医生");
            Column_Total.HeaderText = MultiLanguageSet.GetString("Total", "总计");
        }
        #region DataGridView的RowStateChanged事件
        /// <summary>
        /// 动态设置DataGridView当前选中行背景色
        /// </summary>
        private void ixsanixDataGridViewDoctor_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // CurrentRow is null when the grid has no current row, so nothing is coloured then.
            // Otherwise the colour goes into that row's own style, and only while it is selected.
            if (ixsanixDataGridViewDoctor.CurrentRow != null)
            {
                if (ixsanixDataGridViewDoctor.CurrentRow.Selected)
                {
                    ixsanixDataGridViewDoctor.CurrentRow.DefaultCellStyle.SelectionBackColor = selectRowColor;
                }
            }
        }
        #endregion
    }
}
