/*
 * Shows per-staff workload counts for a chosen date range. On load the user table is fetched, each
 * USER_NAME is rewritten, the table is bound to the staff checklist, one row index per user is
 * stored in staffAll, and then every tick is cleared. The statistic button gathers the ticked
 * users, queries counts between the date selector's start and end, rewrites names the same way,
 * and binds the result to the grid, whose columns pick fields by DataPropertyName. Select All and
 * Clear only replace the checklist's checked-index list, and export hands the bound grid to the
 * spreadsheet helper. ChangeSkin, called from the constructor, picks the selection colour that the
 * grid's SelectionChanged handler then applies row by row.
 */
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.Data;
using MultiLanguageLibrary;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// Staff workload screen: tick staff, pick a date range, then tabulate registrations,
    /// examinations, diagnoses and a total per person, with export to a spreadsheet.
    /// </summary>
    public class UcStatisticStaff : UserControl
    {
        /// <summary>
        /// Created in InitializeComponent and passed to the ENSpanel constructor; Dispose releases
        /// it only when disposing is true.
        /// </summary>
        private IContainer components;

        private IXSANIXDataGridView ixsanixDataGridView_staff;

        private IXSANIXButton button_staff_statistic;

        private IXSANIXCheckListBox checkedListBox_staff;

        private Label label_staff_department;

        private DateSelector dateSelectorStaff;

        private IXSANIXButton btnExport;

        private IXSANIXButton btnClear;

        private IXSANIXButton btnSelectAll;

        private Label label_recordTotal_2;

        /// <summary>
        /// Fallback pattern only: Load calls ReloadControlStringForLanguage, which replaces it with
        /// the localized text before the first count is formatted.
        /// </summary>
        private string Str_Record = " {0} Records in total";

        private Panel panel2;

        private TableLayoutPanel tableLayoutPanel2;

        private TableLayoutPanel tableLayoutPanel1;

        private TableLayoutPanel tableLayoutPanel3;

        private TableLayoutPanel tableLayoutPanel4;

        private TableLayoutPanel tableLayoutPanel6;

        private ENSpanel enSpanel2;

        private Panel panel3;

        private TableLayoutPanel tableLayoutPanel15;

        /// <summary>
        /// One entry per user row, filled during Load; Select All assigns it to the checklist to
        /// tick every user.
        /// </summary>
        private ArrayList staffAll = new ArrayList();

        /// <summary>
        /// The grid's columns bind to USER_ID, USER_NAME, REGIST_COUNT, EXAM_COUNT, DIAGNOSE_COUNT
        /// and TOTAL_COUNT, so the statistic query's table must use these column names for the
        /// cells to fill.
        /// </summary>
        private DataGridViewTextBoxColumn Column_ID;

        private DataGridViewTextBoxColumn Column_Name;

        private DataGridViewTextBoxColumn Column_Assign;

        private DataGridViewTextBoxColumn Column_Examine;

        private DataGridViewTextBoxColumn Column_Diagnose;

        /// <summary>
        /// Bound to TOTAL_COUNT and set to Fill, so this last column takes whatever width the other
        /// columns leave.
        /// </summary>
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        /// <summary>
        /// Starts equal to the designer's SelectionBackColor; ChangeSkin may swap it, and
        /// SelectionChanged applies it to each selected row.
        /// </summary>
        private Color selectRowColor = Color.FromArgb(1, 122, 211);

        public UcStatisticStaff()
        {
            // This static grid skin is assigned before InitializeComponent, which is where the
            // grid is constructed.
            IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
            this.InitializeComponent();
            // Fills the host container regardless of the size set by the designer resources.
            base.Dock = DockStyle.Fill;
            // Runs after InitializeComponent because it recolours controls created there.
            this.ChangeSkin();
        }

        private void UcStatisticStaff_Load(object sender, EventArgs e)
        {
            // Must come before the next line so the count label uses the localized pattern, giving
            // " 0 Records in total" with the fallback text.
            this.ReloadControlStringForLanguage();
            this.label_recordTotal_2.Text = string.Format(this.Str_Record, 0);
            SystemSetting systemSetting = new SystemSetting();
            // The preset items are initialised before the title, format and current item are set
            // on the selector.
            Common.InitDateTimePickerSelectItems(this.dateSelectorStaff);
            this.dateSelectorStaff.Title = MultiLanguageSet.GetString("DateRange", "时间范围");
            this.dateSelectorStaff.CustomFormate = systemSetting.DateFormat;
            this.dateSelectorStaff.CurrentItem = MultiLanguageSet.GetString("DateTimeOneMonth", "最近一个月");
            // The table may be null; both loops below check for that, and the checklist is then
            // bound to null.
            System.Data.DataTable userTable = AcUcStatistic.GetAcUcStatisticInstance().GetUserTable();
            if (userTable != null)
            {
                for (int i = 0; i < userTable.Rows.Count; i++)
                {
                    System.Data.DataRow dataRow = userTable.Rows[i];
                    string columnName = "USER_NAME";
                    object obj;
                    // An empty USER_NAME is shown as the localized "unknown user". Any other name
                    // goes through ChangeOtherName and is written back into the row.
                    if (userTable.Rows[i]["USER_NAME"].ToString() != "")
                    {
                        obj = CommonFunc.ChangeOtherName(userTable.Rows[i]["USER_NAME"].ToString());
                    }
                    else
                    {
                        obj = MultiLanguageSet.GetString("uknowUser", "未知用户");
                    }
                    dataRow[columnName] = obj;
                }
            }
            // DataSource is assigned before DisplayMember and ValueMember, which then pick the
            // name to show and the ID column from the bound table.
            this.checkedListBox_staff.DataSource = userTable;
            this.checkedListBox_staff.DisplayMember = "USER_NAME";
            this.checkedListBox_staff.ValueMember = "USER_ID";
            // staffAll holds row indexes, not user IDs. For example, 3 users give {0, 1, 2}.
            // Select All reuses this list.
            for (int j = 0; userTable != null && j < userTable.Rows.Count; j++)
            {
                this.staffAll.Add(j);
            }
            this.checkedListBox_staff.CheckItemsIndex = this.staffAll;
            // Undoes the previous line's ticks straight away, so the screen opens with no staff
            // ticked.
            this.btnClear_Click(null, null);
            this.ixsanixDataGridView_staff.AutoHeaderWidth();
            this.dateSelectorStaff.ChangePosition();
        }

        private void Button_staff_statistic_Click(object sender, EventArgs e)
        {
            // Disabled while the query runs so repeated clicks cannot start another one. It is
            // re-enabled at the end of this method.
            this.button_staff_statistic.Enabled = false;
            // With nothing ticked, an empty ID array is passed to the query.
            int count = this.checkedListBox_staff.CheckedItems.Count;
            // Sized to the tick count, so ticking 2 of 5 users gives a 2-slot array filled in
            // check order.
            string[] pramlist = new string[count];
            int num = 0;
            while (num < this.checkedListBox_staff.CheckedItems.Count)
            {
                // Each checked item is a DataRowView because the checklist is bound to a
                // DataTable.
                System.Data.DataRowView dataRowView = this.checkedListBox_staff.CheckedItems[num] as System.Data.DataRowView;
                // Uses the first column of the bound row, not ValueMember, as the user parameter.
                pramlist[num] = dataRowView.Row.ItemArray[0].ToString();
                num++;
            }
            AcUcStatistic acUcStatisticInstance = AcUcStatistic.GetAcUcStatisticInstance();
            // The selector's current start and end times bound the query.
            System.Data.DataTable statisticUser = acUcStatisticInstance.GetStatisticUser(pramlist, this.dateSelectorStaff.StartDateTime, this.dateSelectorStaff.EndDateTime);
            // A null or empty result skips the name rewrite; binding null below leaves the grid
            // with no rows.
            if (statisticUser != null && statisticUser.Rows.Count > 0)
            {
                for (int i = 0; i < statisticUser.Rows.Count; i++)
                {
                    // DataTable falls back to a case-insensitive column lookup, so "user_name"
                    // matches the USER_NAME column.
                    statisticUser.Rows[i]["user_name"] = ((statisticUser.Rows[i]["user_name"].ToString() == "") ? MultiLanguageSet.GetString("uknowUser", "未知用户") : CommonFunc.ChangeOtherName(statisticUser.Rows[i]["user_name"].ToString()));
                }
            }
            this.ixsanixDataGridView_staff.DataSource = statisticUser;
            // A null result is counted as 0 rows.
            this.label_recordTotal_2.Text = string.Format(this.Str_Record, (statisticUser != null ? statisticUser.Rows.Count : 0).ToString());
            this.button_staff_statistic.Enabled = true;
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Ticks every row indexed during Load.
            this.checkedListBox_staff.CheckItemsIndex = this.staffAll;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // A fresh empty list is assigned so that staffAll itself is never altered.
            this.checkedListBox_staff.CheckItemsIndex = new ArrayList();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports whatever the grid currently shows, under the localized staff-workload title.
            Common.ExportToExcel(this.ixsanixDataGridView_staff, MultiLanguageSet.GetString("StatisticStaff", "人员工作量统计"), "", "", "");
        }

        private void ChangeSkin()
        {
            // If no skin instance exists, the whole theme step is skipped and the designer colours
            // stay.
            if (Core.Skin.ControlsSkin.GetInstance != null)
            {
                // Skin "1" keeps the default selection blue (1, 122, 211). Every other skin uses
                // (25, 112, 158).
                if (Core.Skin.ControlsSkin.currentSkin != "1")
                {
                    this.selectRowColor = Color.FromArgb(25, 112, 158);
                }
                // Theme colours and font are read once and reused for every control below.
                Color formBgColor = Core.Skin.ControlsSkin.GetInstance.CommonSkin.FormBgColor;
                Color groupBoxBgColor = Core.Skin.ControlsSkin.GetInstance.CommonSkin.GroupBoxBgColor;
                Color checkBoxBgColor = Core.Skin.ControlsSkin.GetInstance.CommonSkin.CheckBoxBgColor;
                Color commonFontColor = Core.Skin.ControlsSkin.GetInstance.CommonSkin.CommonFontColor;
                Font fontEx = Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.tableLayoutPanel1.BackColor = groupBoxBgColor;
                this.BackColor = formBgColor;
                this.tableLayoutPanel2.BackColor = formBgColor;
                // The count label stays black whatever the theme font colour.
                this.label_recordTotal_2.ForeColor = Color.Black;
                this.tableLayoutPanel1.ForeColor = commonFontColor;
                // Rebuilding from R, G and B forces alpha to 255, so a translucent theme colour
                // becomes opaque here.
                this.checkedListBox_staff.BackColor = Color.FromArgb(checkBoxBgColor.R, checkBoxBgColor.G, checkBoxBgColor.B);
                this.checkedListBox_staff.ForeColor = Color.FromArgb(commonFontColor.R, commonFontColor.G, commonFontColor.B);
                this.checkedListBox_staff.BorderStyle = BorderStyle.None;
                // Each button is styled against the form background so it matches the panel it
                // sits on.
                Common.InitButton(this.btnSelectAll, formBgColor);
                Common.InitButton(this.btnClear, formBgColor);
                Common.InitButton(this.button_staff_statistic, formBgColor);
                Common.InitButton(this.btnExport, formBgColor);
                // The font is set on the grid and on its default cell style, so cells use the
                // theme font as well as the grid.
                this.ixsanixDataGridView_staff.Font = Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                this.ixsanixDataGridView_staff.DefaultCellStyle.Font = Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                // Applies the theme font to every control on the screen, at any depth, through
                // SetControlFont.
                if (this.Controls.Count > 0)
                {
                    foreach (Control control in this.Controls)
                    {
                        control.Font = fontEx;
                        if (control.Controls.Count > 0)
                        {
                            this.SetControlFont(control, fontEx);
                        }
                    }
                }
                // These last assignments win: tableLayoutPanel1 ends up with the date selector's
                // background, replacing the group-box colour set earlier.
                this.tableLayoutPanel2.BackColor = formBgColor;
                this.tableLayoutPanel1.BackColor = this.dateSelectorStaff.BackColor;
            }
        }

        /// <summary>
        /// Recursively gives every descendant of the control the same font.
        /// </summary>
        private void SetControlFont(Control control, Font font)
        {
            // Recursion stops at controls with no children, so it goes exactly as deep as the
            // nesting.
            foreach (Control control2 in control.Controls)
            {
                control2.Font = font;
                if (control2.Controls.Count > 0)
                {
                    this.SetControlFont(control2, font);
                }
            }
        }

        private void ReloadControlStringForLanguage()
        {
            // The pattern keeps "{0}" for the record count formatted in the load and statistic
            // handlers.
            this.Str_Record = MultiLanguageSet.GetString("RecordCount", " {0} Records in total");
            // Uses the same key as the name column header below, with a different fallback text.
            this.label_staff_department.Text = MultiLanguageSet.GetString("Chinese_Name", "人    名");
            this.btnSelectAll.Text = MultiLanguageSet.GetString("BtnSelectAll", "全选");
            this.btnClear.Text = MultiLanguageSet.GetString("Btn_Clear", "清空");
            this.button_staff_statistic.Text = MultiLanguageSet.GetString("BtnStaticstisc", "统计");
            this.btnExport.Text = MultiLanguageSet.GetString("BtnExportExcel", "导出Excel");
            this.Column_ID.HeaderText = MultiLanguageSet.GetString("UserID", "用户ID");
            this.Column_Name.HeaderText = MultiLanguageSet.GetString("Chinese_Name", "姓名");
            // The column named Assign shows registration counts, so it takes the register caption.
            this.Column_Assign.HeaderText = MultiLanguageSet.GetString("BtnRegister", "预约");
            this.Column_Examine.HeaderText = MultiLanguageSet.GetString("BtnExamine", "检查");
            this.Column_Diagnose.HeaderText = MultiLanguageSet.GetString("Diagnose", "诊断");
            this.dataGridViewTextBoxColumn1.HeaderText = MultiLanguageSet.GetString("Total", "总计");
        }

        private void ixsanixDataGridView_staff_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows or is unbound, and a current row is not
            // always selected, so both checks guard the assignment.
            if (this.ixsanixDataGridView_staff.CurrentRow != null && this.ixsanixDataGridView_staff.CurrentRow.Selected)
            {
                // The selection colour is set on each row as it becomes selected, so the skin
                // colour chosen in ChangeSkin applies instead of the designer default.
                this.ixsanixDataGridView_staff.CurrentRow.DefaultCellStyle.SelectionBackColor = this.selectRowColor;
            }
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcStatisticStaff));
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            tableLayoutPanel1 = new TableLayoutPanel();
            checkedListBox_staff = new IXSANIXCheckListBox();
            label_staff_department = new Label();
            dateSelectorStaff = new DateSelector();
            btnClear = new IXSANIXButton();
            btnSelectAll = new IXSANIXButton();
            ixsanixDataGridView_staff = new IXSANIXDataGridView();
            Column_ID = new DataGridViewTextBoxColumn();
            Column_Name = new DataGridViewTextBoxColumn();
            Column_Assign = new DataGridViewTextBoxColumn();
            Column_Examine = new DataGridViewTextBoxColumn();
            Column_Diagnose = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            btnExport = new IXSANIXButton();
            button_staff_statistic = new IXSANIXButton();
            label_recordTotal_2 = new Label();
            panel2 = new Panel();
            tableLayoutPanel2 = new TableLayoutPanel();
            tableLayoutPanel6 = new TableLayoutPanel();
            enSpanel2 = new ENSpanel(components);
            panel3 = new Panel();
            tableLayoutPanel15 = new TableLayoutPanel();
            tableLayoutPanel3 = new TableLayoutPanel();
            tableLayoutPanel4 = new TableLayoutPanel();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ixsanixDataGridView_staff).BeginInit();
            panel2.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            enSpanel2.SuspendLayout();
            panel3.SuspendLayout();
            tableLayoutPanel15.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(checkedListBox_staff, 0, 2);
            tableLayoutPanel1.Controls.Add(label_staff_department, 0, 1);
            tableLayoutPanel1.Controls.Add(dateSelectorStaff, 0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // checkedListBox_staff
            // 
            checkedListBox_staff.BorderStyle = BorderStyle.None;
            checkedListBox_staff.CheckItemsIndex = (System.Collections.ArrayList)resources.GetObject("checkedListBox_staff.CheckItemsIndex");
            checkedListBox_staff.CheckOnClick = true;
            resources.ApplyResources(checkedListBox_staff, "checkedListBox_staff");
            checkedListBox_staff.FormattingEnabled = true;
            checkedListBox_staff.Name = "checkedListBox_staff";
            // 
            // label_staff_department
            // 
            resources.ApplyResources(label_staff_department, "label_staff_department");
            label_staff_department.Name = "label_staff_department";
            // 
            // dateSelectorStaff
            // 
            dateSelectorStaff.CurrentItem = "指定";
            dateSelectorStaff.CustomFormate = null;
            dateSelectorStaff.DefaultButtonTitle = "指定";
            resources.ApplyResources(dateSelectorStaff, "dateSelectorStaff");
            dateSelectorStaff.MaxDate = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            dateSelectorStaff.MinDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            dateSelectorStaff.Name = "dateSelectorStaff";
            dateSelectorStaff.Title = "Date Range";
            dateSelectorStaff.ToolTipMessage = "指定";
            // 
            // btnClear
            // 
            btnClear.AutoEllipsis = true;
            btnClear.BackgroundColor = Color.Empty;
            btnClear.FocusImage = null;
            resources.ApplyResources(btnClear, "btnClear");
            btnClear.ForegroundColor = Color.Empty;
            btnClear.IsPaintImage = false;
            btnClear.Name = "btnClear";
            btnClear.NormalImage = null;
            btnClear.Click += btnClear_Click;
            // 
            // btnSelectAll
            // 
            resources.ApplyResources(btnSelectAll, "btnSelectAll");
            btnSelectAll.AutoEllipsis = true;
            btnSelectAll.BackgroundColor = Color.Empty;
            btnSelectAll.FocusImage = null;
            btnSelectAll.ForegroundColor = Color.Empty;
            btnSelectAll.IsPaintImage = false;
            btnSelectAll.Name = "btnSelectAll";
            btnSelectAll.NormalImage = null;
            btnSelectAll.Click += btnSelectAll_Click;
            // 
            // ixsanixDataGridView_staff
            // 
            ixsanixDataGridView_staff.AllowUserToAddRows = false;
            ixsanixDataGridView_staff.AllowUserToDeleteRows = false;
            ixsanixDataGridView_staff.AllowUserToOrderColumns = true;
            ixsanixDataGridView_staff.BackgroundColor = Color.FromArgb(240, 240, 240);
            ixsanixDataGridView_staff.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            ixsanixDataGridView_staff.Columns.AddRange(new DataGridViewColumn[] { Column_ID, Column_Name, Column_Assign, Column_Examine, Column_Diagnose, dataGridViewTextBoxColumn1 });
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = SystemColors.Window;
            dataGridViewCellStyle16.Font = new Font("微软雅黑", 8.25F);
            dataGridViewCellStyle16.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle16.SelectionBackColor = Color.FromArgb(1, 122, 211);
            dataGridViewCellStyle16.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = DataGridViewTriState.False;
            ixsanixDataGridView_staff.DefaultCellStyle = dataGridViewCellStyle16;
            resources.ApplyResources(ixsanixDataGridView_staff, "ixsanixDataGridView_staff");
            ixsanixDataGridView_staff.IsShowCellmeasure = false;
            ixsanixDataGridView_staff.IsShowColumnDisableDoctor = false;
            ixsanixDataGridView_staff.IsShowColumnDisableTime = false;
            ixsanixDataGridView_staff.IsShowColumnHeader = true;
            ixsanixDataGridView_staff.IsShowColumnReason = false;
            ixsanixDataGridView_staff.IsShowConsultationStatus = false;
            ixsanixDataGridView_staff.IsShowSerialNo = false;
            ixsanixDataGridView_staff.Name = "ixsanixDataGridView_staff";
            ixsanixDataGridView_staff.ReadOnly = true;
            ixsanixDataGridView_staff.RowHeadersVisible = false;
            ixsanixDataGridView_staff.RowStatusPropertyName = null;
            ixsanixDataGridView_staff.RowTemplate.Height = 23;
            ixsanixDataGridView_staff.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ixsanixDataGridView_staff.Settings = null;
            ixsanixDataGridView_staff.SelectionChanged += ixsanixDataGridView_staff_SelectionChanged;
            // 
            // Column_ID
            // 
            Column_ID.DataPropertyName = "USER_ID";
            resources.ApplyResources(Column_ID, "Column_ID");
            Column_ID.Name = "Column_ID";
            Column_ID.ReadOnly = true;
            // 
            // Column_Name
            // 
            Column_Name.DataPropertyName = "USER_NAME";
            resources.ApplyResources(Column_Name, "Column_Name");
            Column_Name.Name = "Column_Name";
            Column_Name.ReadOnly = true;
            // 
            // Column_Assign
            // 
            Column_Assign.DataPropertyName = "REGIST_COUNT";
            resources.ApplyResources(Column_Assign, "Column_Assign");
            Column_Assign.Name = "Column_Assign";
            Column_Assign.ReadOnly = true;
            // 
            // Column_Examine
            // 
            Column_Examine.DataPropertyName = "EXAM_COUNT";
            resources.ApplyResources(Column_Examine, "Column_Examine");
            Column_Examine.Name = "Column_Examine";
            Column_Examine.ReadOnly = true;
            // 
            // Column_Diagnose
            // 
            Column_Diagnose.DataPropertyName = "DIAGNOSE_COUNT";
            resources.ApplyResources(Column_Diagnose, "Column_Diagnose");
            Column_Diagnose.Name = "Column_Diagnose";
            Column_Diagnose.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewTextBoxColumn1.DataPropertyName = "TOTAL_COUNT";
            resources.ApplyResources(dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // btnExport
            // 
            btnExport.AutoEllipsis = true;
            btnExport.BackgroundColor = Color.Empty;
            btnExport.FocusImage = null;
            resources.ApplyResources(btnExport, "btnExport");
            btnExport.ForegroundColor = Color.Empty;
            btnExport.IsPaintImage = false;
            btnExport.Name = "btnExport";
            btnExport.NormalImage = null;
            btnExport.Click += btnExport_Click;
            // 
            // button_staff_statistic
            // 
            button_staff_statistic.AutoEllipsis = true;
            button_staff_statistic.BackgroundColor = Color.Empty;
            button_staff_statistic.FocusImage = null;
            resources.ApplyResources(button_staff_statistic, "button_staff_statistic");
            button_staff_statistic.ForegroundColor = Color.Empty;
            button_staff_statistic.IsPaintImage = false;
            button_staff_statistic.Name = "button_staff_statistic";
            button_staff_statistic.NormalImage = null;
            button_staff_statistic.Click += Button_staff_statistic_Click;
            // 
            // label_recordTotal_2
            // 
            resources.ApplyResources(label_recordTotal_2, "label_recordTotal_2");
            label_recordTotal_2.Name = "label_recordTotal_2";
            // 
            // panel2
            // 
            panel2.Controls.Add(tableLayoutPanel2);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(tableLayoutPanel6, 0, 0);
            tableLayoutPanel2.Controls.Add(tableLayoutPanel3, 2, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(tableLayoutPanel6, "tableLayoutPanel6");
            tableLayoutPanel6.Controls.Add(enSpanel2, 0, 0);
            tableLayoutPanel6.Controls.Add(tableLayoutPanel15, 0, 1);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // enSpanel2
            // 
            enSpanel2.Back = Color.FromArgb(185, 185, 185);
            enSpanel2.Controls.Add(panel3);
            resources.ApplyResources(enSpanel2, "enSpanel2");
            enSpanel2.MatrixRound = 18;
            enSpanel2.Name = "enSpanel2";
            // 
            // panel3
            // 
            resources.ApplyResources(panel3, "panel3");
            panel3.Controls.Add(tableLayoutPanel1);
            panel3.Name = "panel3";
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(tableLayoutPanel15, "tableLayoutPanel15");
            tableLayoutPanel15.Controls.Add(btnClear, 1, 0);
            tableLayoutPanel15.Controls.Add(btnSelectAll, 0, 0);
            tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(ixsanixDataGridView_staff, 0, 0);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel4, 0, 1);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
            tableLayoutPanel4.Controls.Add(label_recordTotal_2, 0, 0);
            tableLayoutPanel4.Controls.Add(button_staff_statistic, 1, 0);
            tableLayoutPanel4.Controls.Add(btnExport, 2, 0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // UcStatisticStaff
            // 
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(242, 248, 251);
            Controls.Add(panel2);
            resources.ApplyResources(this, "$this");
            Name = "UcStatisticStaff";
            Load += UcStatisticStaff_Load;
            tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ixsanixDataGridView_staff).EndInit();
            panel2.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            enSpanel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            tableLayoutPanel15.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
