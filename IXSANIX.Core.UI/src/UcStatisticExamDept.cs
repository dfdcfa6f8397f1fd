/*
 * A user control that counts exams per department: the user picks a date range and checks
 * departments, and the grid shows one row per department with a count column for each exam item
 * plus a total. The constructor applies skin colours and fonts. Load localizes the text, fills the
 * department tree and adds one grid column per exam item code. The statistic button sends the
 * checked department codes, every item code and the date range to the statistics query, then binds
 * the result after department codes are turned into names. Export sends the grid as shown to
 * Excel.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Error;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Skin;
using MultiLanguageLibrary;
using IXSANIX.Core.CommonSettings;

namespace IXSANIX.Core.UI
{
    public partial class UcStatisticExamDept : UserControl
    {
        /// <summary>
        /// Default highlight for the selected grid row; ChangeSkin replaces it for skins other than
        /// "1", and the SelectionChanged handler applies it.
        /// </summary>
        private Color selectRowColor = Color.FromArgb(1, 122, 211);
        /// <summary>
        /// Format string with a {0} placeholder for the row count; ReloadControlStringForLanguage
        /// replaces it with the localized text.
        /// </summary>
        private string Str_Record = " {0} Records in total";

        //统计数据
        private AcUcStatistic acUcStatistic = AcUcStatistic.GetAcUcStatisticInstance();
        
        //部门数据
        private ArrayList deptAll = new ArrayList();

        public UcStatisticExamDept()
        {
            // The static grid skin is assigned before InitializeComponent creates the grid.
            IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            // ChangeSkin sets colours and fonts on designer controls, so it must run after
            // InitializeComponent.
            ChangeSkin();
        }
        /// <summary>
        /// Static, so a single handler list is shared by every instance of this control.
        /// </summary>
        public static event DgInitData EventData;
        /// <summary>
        /// 触发事件
        /// </summary>
        public static void InvokingEvent()
        {
            // With no handlers subscribed, nothing happens; otherwise handlers run on the calling
            // thread.
            if (EventData != null)
            {
                EventData();
            }
        }
        /// <summary>
        /// 加载界面
        /// </summary>
        private void UcStatisticExamDept_Load(object sender, EventArgs e)
        {
            // Must come before the next line so the label is formatted with the localized
            // Str_Record.
            ReloadControlStringForLanguage();
            label_recordTotal_2.Text = string.Format(Str_Record, 0);
            ixsanixDataGridView_dept.ForeColor = SystemColors.ControlText;
            ixsanixDataGridView_dept.DefaultCellStyle.ForeColor = SystemColors.ControlText;
            SystemSetting cfg = new SystemSetting();

            // The selector items are built first, so the later CurrentItem assignment can pick the
            // localized last-month entry as the default range.
            Common.InitDateTimePickerSelectItems(dateSelectorDept);
            dateSelectorDept.Title = MultiLanguageSet.GetString("Exam_Datetime", "检查时间");
            dateSelectorDept.CustomFormate = cfg.DateFormat;
            dateSelectorDept.CurrentItem = MultiLanguageSet.GetString("DateTimeOneMonth", "最近一个月");



            // 加载检查科室数据
            deptAll.Clear();
            // BeginUpdate/EndUpdate stops the tree from repainting after each node is added.
            checkedListBox_dept.BeginUpdate();
            DataTable info = AcUcServerConfig.GetInstance().GetDeptTable();
            if (info != null)
            {
                for (int i = 0; i < info.Rows.Count; i++)
                {
                    // Overwrites dept_name in the fetched table with the name looked up from
                    // dept_code; the node keeps the code in Name and Tag and shows the name as
                    // Text.
                    info.Rows[i]["dept_name"] = Common.GetExamDeptNameByCode(info.Rows[i]["dept_code"].ToString());
                    deptAll.Add(i);

                    IXSANIXCheckTreeNode trn = new IXSANIXCheckTreeNode();
                    trn.Name = info.Rows[i]["dept_code"].ToString();
                    trn.Tag = info.Rows[i]["dept_code"].ToString();
                    trn.Text = info.Rows[i]["dept_name"].ToString();
                    checkedListBox_dept.Nodes.Add(trn);
                }
            }
            checkedListBox_dept.EndUpdate();

            DataTable table  = acUcStatistic.GetExamItemTable();
            // The grid starts with only the two designer columns, so this check stops item columns
            // being added twice if Load runs again. With 3 item codes the grid ends with 5
            // columns, each new one bound to "COUNT_<code>" and 130 wide.
            if (ixsanixDataGridView_dept.Columns.Count == 2)
            {
                foreach (DataRow dr in table.Rows)
                {
                    string itemName = Common.GetExamItemName(dr["exam_item_code"].ToString());
                    ixsanixDataGridView_dept.Columns.Add(dr["exam_item_code"].ToString(), itemName);
                    ixsanixDataGridView_dept.Columns[dr["exam_item_code"].ToString()].DataPropertyName = "COUNT_" + dr["exam_item_code"].ToString();
                    ixsanixDataGridView_dept.Columns[dr["exam_item_code"].ToString()].Width = 130;
                }
            }

            // Moves the Total column (index 1) to display last. With 3 items its DisplayIndex
            // becomes 4, after the name column and the three count columns.
            ixsanixDataGridView_dept.Columns[1].DisplayIndex = table.Rows.Count + 1;
            // Reuses the clear handler with null arguments, so no department starts checked.
            btnClear_Click(null, null);

            ixsanixDataGridView_dept.AutoHeaderWidth();
            dateSelectorDept.ChangePosition();
        }
        /// <summary>
        /// 执行统计
        /// </summary>
        private void Button_dept_statistic_Click(object sender, EventArgs e)
        {
            // Disables the button while the query runs synchronously on the UI thread, so it can't
            // be clicked again; it is enabled again after binding.
            button_dept_statistic.Enabled = false;

            string[] deptList = checkedListBox_dept.GetSelectedItmesCode();

            DataTable typeTable = acUcStatistic.GetExamItemTable();
            // Item codes are taken in the same table order that Load used to add the COUNT_
            // columns.
            string[] itemCodeArr = new string[typeTable.Rows.Count];
            int i = 0;
            foreach (DataRow dr in typeTable.Rows)
            {
                itemCodeArr[i++] = dr["exam_item_code"].ToString();
            }

            DataTable tableResult = acUcStatistic.GetStatisticDept(
                   deptList, itemCodeArr,
                   dateSelectorDept.StartDateTime,
                   dateSelectorDept.EndDateTime);
            // ReplaceCode changes the result table in place and returns that same table.
            ixsanixDataGridView_dept.DataSource = ReplaceCode(tableResult);
            // The count shown is the number of result rows, one per department returned.
            label_recordTotal_2.Text = string.Format(Str_Record, tableResult.Rows.Count.ToString());
            button_dept_statistic.Enabled = true;
        }
        /// <summary>
        /// 将DataTable中的科室代码用科室名替换
        /// </summary>
        /// <param name="info">待替换的科室DataTable</param>
        /// <returns>替换后的科室DataTable</returns>
        private DataTable ReplaceCode(DataTable info)
        {
            #region 替换检查科室
            // If a lookup throws, rows before the failing one already hold names and the rest keep
            // their codes; the error is logged and that partly converted table is returned.
            try
            {
                for (int i = 0; i < info.Rows.Count; i++)
                {
                    // Here dept_name holds a code from the query and is swapped for a name using
                    // GetExamDeptName, not the ByCode variant used in Load.
                    info.Rows[i]["dept_name"] =
                        Common.GetExamDeptName(info.Rows[i]["dept_name"].ToString());
                }
            }
            catch (Exception exp)
            {
                ErrorProcessing.WriteErrorLog(exp.ToString());
                return info;
            }
            #endregion
            return info;
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Sets Checked only on top-level nodes.
            for (int i = 0; i < checkedListBox_dept.Nodes.Count; i++)
            {
                checkedListBox_dept.Nodes[i].Checked = true;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBox_dept.Nodes.Count; i++)
            {
                checkedListBox_dept.Nodes[i].Checked = false;
            }
        }


        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the grid with a localized title, passing empty strings for the last three
            // arguments.
            Common.ExportToExcel(ixsanixDataGridView_dept,
                MultiLanguageSet.GetString("StatisticExamDept", "检查科室统计"),"","","");
        }

        private void ChangeSkin()
        {
            if (ControlsSkin.GetInstance != null)
            {
                // Skin "1" keeps the default highlight; any other skin uses a darker blue.
                if (ControlsSkin.currentSkin != "1")
                {
                    selectRowColor = Color.FromArgb(25, 112, 158);
                }
                Color bgColor = ControlsSkin.GetInstance.CommonSkin.FormBgColor;

                Color groupBoxBgColor = ControlsSkin.GetInstance.CommonSkin.GroupBoxBgColor;
                Color checkBoxBgColor = ControlsSkin.GetInstance.CommonSkin.CheckBoxBgColor;
                Color commonFontColor = ControlsSkin.GetInstance.CommonSkin.CommonFontColor;
                Font f = ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.BackColor = bgColor;
                tableLayoutPanel6.BackColor = bgColor;
                tableLayoutPanel2.BackColor = groupBoxBgColor;
                label_recordTotal_2.ForeColor = Color.Black;
                pnlleftbg.ForeColor = commonFontColor;
                // Rebuilding from R, G and B gives alpha 255, so any transparency in the skin
                // colour is dropped.
                checkedListBox_dept.BackColor = Color.FromArgb(checkBoxBgColor.R, checkBoxBgColor.G, checkBoxBgColor.B);
                checkedListBox_dept.ForeColor = Color.FromArgb(commonFontColor.R, commonFontColor.G, commonFontColor.B);
                checkedListBox_dept.BorderStyle = BorderStyle.None;
                Common.InitButton(btnSelectAll, bgColor);
                Common.InitButton(btnClear, bgColor);
                Common.InitButton(button_dept_statistic, bgColor);
                Common.InitButton(btnExport, bgColor);
                tableLayoutPanel1.BackColor = bgColor;
                ixsanixDataGridView_dept.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                ixsanixDataGridView_dept.DefaultCellStyle.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                // Sets the skin font on each direct child; SetControlFont then does the same for
                // every deeper descendant.
                if (Controls.Count > 0)
                {
                    foreach (Control c in Controls)
                    {
                        c.Font = f;
                        if (c.Controls.Count > 0)
                        {
                            SetControlFont(c, f);
                        }
                    }
                }
                // Replaces the group-box colour set earlier, so the left panel matches the date
                // selector's background.
                tableLayoutPanel2.BackColor = dateSelectorDept.BackColor;
            }
        }

        /// <summary>
        /// Walks the tree depth-first, giving each descendant of the control the font; it recurses
        /// only into controls that have children.
        /// </summary>
        private void SetControlFont(Control control, Font font)
        {
            foreach (Control c in control.Controls)
            {
                c.Font = font;
                if (c.Controls.Count > 0)
                {
                    SetControlFont(c, font);
                }
            }
        }
        /// <summary>
        /// 刷新界面语言
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            // Each lookup passes a fallback string that is used when the language resource has no
            // entry for the key.
            Str_Record = MultiLanguageSet.GetString("RecordCount", " {0} Records in total");
            label_dept_department.Text = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            btnSelectAll.Text = MultiLanguageSet.GetString("BtnSelectAll", "全选");
            btnClear.Text = MultiLanguageSet.GetString("Btn_Clear", "清空");
            button_dept_statistic.Text = MultiLanguageSet.GetString("BtnStaticstisc", "统计");
            btnExport.Text = MultiLanguageSet.GetString("BtnExportExcel", "导出Excel");
            // Uses the same key as the department label so the column header and the label match.
            Column_DeptName.HeaderText = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            Column_Total.HeaderText = MultiLanguageSet.GetString("Total", "总计");
        }

        /// <summary>
        /// 设置Dgv选中行的颜色
        /// </summary>
        private void ixsanixDataGridView_dept_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty; the colour is set in the row's own style
            // only when the current row is selected.
            if (ixsanixDataGridView_dept.CurrentRow != null)
            {
                if (ixsanixDataGridView_dept.CurrentRow.Selected)
                {
                    ixsanixDataGridView_dept.CurrentRow.DefaultCellStyle.SelectionBackColor = selectRowColor;
                }
            }
        }

        #region 委托
        /// <summary>
        /// 触发类型列表绑定委托
        /// </summary>
        public delegate void DgInitData();
        #endregion

    }
}
