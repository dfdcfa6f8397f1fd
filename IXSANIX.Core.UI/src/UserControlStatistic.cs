/*
 * Builds a two-tab statistics panel: one tab for departments and one for staff, each with a
 * read-only grid, a checked list, a pair of date pickers and a drop button whose context menu
 * offers five periods. Clicking a period item runs a handler that passes the period and a tab flag
 * to SearchTimeStatusChanged. That method rewrites the tab's from and to dates from the current
 * time and copies the item's text onto the drop button. The Load handler calls it once per tab
 * with today, after InitializeComponent has created every control and wired the menu clicks.
 * Dispose releases the components container that holds both menus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.Controls;

namespace IXSANIX.Core.UI
{
    ///// <summary>
    ///// 经济统计模块
    ///// </summary>
    public class UserControlStatistic : UserControl
    {
        //设置查询时间的方式
        private enum SEARCH_TIME_STATUS { Today, OneWeek, OneMonth, OneYear, All };

        /// <summary>
        /// 构造函数
        /// </summary>
        public UserControlStatistic()
        {
            // IXSANIXDataGridView.Skin is a static member assigned before InitializeComponent,
            // which is where both grids are constructed. The assignment therefore has to stay
            // ahead of that call.
            IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
            IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
            // Every control field is null until this call returns, so SearchTimeStatusChanged must
            // not run before it. The Load handler is the earliest place that calls it.
            InitializeComponent();
        }
        ///// <summary>
        ///// 经济统计查询时间类型修改后处理
        ///// 输入：查询时间的状态，查询时间的控件是科室统计还是人员统计
        ///// </summary>
        private void SearchTimeStatusChanged(SEARCH_TIME_STATUS enStatus, bool bIsDept)
        {
            // true selects the department tab's pickers and caption, false selects the staff
            // tab's. Both pickers are enabled for every choice, including All. An enStatus outside
            // the five cases leaves the dates and caption unchanged.
            if (bIsDept == true)//科室经济统计
            {
                dateTimePicker_dept_from.Enabled = true;
                dateTimePicker_dept_to.Enabled = true;
                // In each timed case the from value ends up earlier than or equal to the to value,
                // because it is either copied from the to value or derived from it by a negative
                // offset.
                switch (enStatus)
                {
                    case SEARCH_TIME_STATUS.Today://今天
                        // The from picker is set first because the to value is derived from it.
                        // Reading DateTime.Now twice could give two slightly different instants.
                        // Value keeps the time of day even though the Short format shows only the
                        // date. Setting a Value outside the picker's MinDate..MaxDate throws
                        // ArgumentOutOfRangeException.
                        dateTimePicker_dept_from.Value = DateTime.Now;
                        // For today, both pickers hold the same instant, so the range spans zero
                        // time.
                        dateTimePicker_dept_to.Value = dateTimePicker_dept_from.Value;
                        // The caption is copied from the menu item's text, which comes from the
                        // resource file. A localised menu text therefore changes the caption too.
                        dropButton_dept_time.Text = toolStripMenuItem_dept_today.Text;
                        break;
                    case SEARCH_TIME_STATUS.OneWeek://本周
                        // The to value is set first and the from value is derived from it, so both
                        // ends come from one reading of the clock, as in the Today case.
                        dateTimePicker_dept_to.Value = DateTime.Now;
                        // The range runs back from now, not from the start of the calendar
                        // week. For example, the 17th at 09:30 gives the 10th at 09:30.
                        dateTimePicker_dept_from.Value = dateTimePicker_dept_to.Value.AddDays(-7);
                        // The caption is written after both dates, so if a Value assignment
                        // throws, the button keeps its previous text and the exception leaves the
                        // method.
                        dropButton_dept_time.Text = toolStripMenuItem_dept_oneWeek.Text;
                        break;
                    case SEARCH_TIME_STATUS.OneMonth://本月
                        // Example: a to value on the 15th at 10:00 gives a from value on the 15th
                        // of the previous month at 10:00.
                        dateTimePicker_dept_to.Value = DateTime.Now;
                        // AddMonths clamps to the last day of the target month. For example, 31
                        // March gives 28 February, or 29 February in a leap year.
                        dateTimePicker_dept_from.Value = dateTimePicker_dept_to.Value.AddMonths(-1);
                        dropButton_dept_time.Text = toolStripMenuItem_dept_oneMonth.Text;
                        break;
                    case SEARCH_TIME_STATUS.OneYear://今年
                        // Example: a to value on the 3rd of a month at 08:00 gives a from value on
                        // the 3rd of that month a year earlier at 08:00.
                        dateTimePicker_dept_to.Value = DateTime.Now;
                        // AddYears moves 29 February to 28 February of the previous year.
                        dateTimePicker_dept_from.Value = dateTimePicker_dept_to.Value.AddYears(-1);
                        dropButton_dept_time.Text = toolStripMenuItem_dept_oneYear.Text;
                        break;
                    // All keeps whatever dates the pickers already hold, so only the caption
                    // changes.
                    case SEARCH_TIME_STATUS.All://所有
                        dateTimePicker_dept_from.Enabled = true;
                        dateTimePicker_dept_to.Enabled = true;
                        // After Load both pickers hold the same instant. Choosing All before any
                        // other period, without editing the pickers, therefore leaves a
                        // zero-length range.
                        dropButton_dept_time.Text = toolStripMenuItem_dept_all.Text;
                        break;
                }
            }
            else//人员经济统计
            {
                dateTimePicker_staff_from.Enabled = true;
                dateTimePicker_staff_to.Enabled = true;
                switch (enStatus)
                {
                    // The staff branch mirrors the department branch, using the staff pickers and
                    // menu texts.
                    case SEARCH_TIME_STATUS.Today://今天
                        // The staff pickers are separate controls from the department pickers, so
                        // a period chosen on one tab never changes the other tab's dates or
                        // caption.
                        dateTimePicker_staff_from.Value = DateTime.Now;
                        dateTimePicker_staff_to.Value = dateTimePicker_staff_from.Value;
                        dropButton_staff_time.Text = toolStripMenuItem_staff_today.Text;
                        break;
                    case SEARCH_TIME_STATUS.OneWeek://本周
                        dateTimePicker_staff_to.Value = DateTime.Now;
                        dateTimePicker_staff_from.Value = dateTimePicker_staff_to.Value.AddDays(-7);
                        dropButton_staff_time.Text = toolStripMenuItem_staff_oneWeek.Text;
                        break;
                    case SEARCH_TIME_STATUS.OneMonth://本月
                        dateTimePicker_staff_to.Value = DateTime.Now;
                        dateTimePicker_staff_from.Value = dateTimePicker_staff_to.Value.AddMonths(-1);
                        dropButton_staff_time.Text = toolStripMenuItem_staff_oneMonth.Text;
                        break;
                    case SEARCH_TIME_STATUS.OneYear://今年
                        dateTimePicker_staff_to.Value = DateTime.Now;
                        dateTimePicker_staff_from.Value = dateTimePicker_staff_to.Value.AddYears(-1);
                        dropButton_staff_time.Text = toolStripMenuItem_staff_oneYear.Text;
                        break;
                    case SEARCH_TIME_STATUS.All://所有
                        dateTimePicker_staff_from.Enabled = true;
                        dateTimePicker_staff_to.Enabled = true;
                        dropButton_staff_time.Text = toolStripMenuItem_staff_all.Text;
                        break;
                }
            }
        }

        #region 事件函数
        /// <summary>
        /// 经济统计按时间统计方式选择：注意选择完后面对应的时间自动发生变化
        /// </summary>
        private void toolStripMenuItem_dept_today_Click(object sender, EventArgs e)
        {
            // Every handler passes the menu item's period, plus true for the department menu or
            // false for the staff menu. The handlers are attached in InitializeComponent.
            SearchTimeStatusChanged(SEARCH_TIME_STATUS.Today, true);
        }
        /// <summary>
        /// Each handler ignores sender and e. The period comes from which handler
        /// InitializeComponent attached to which menu item.
        /// </summary>
        private void toolStripMenuItem_dept_oneWeek_Click(object sender, EventArgs e)
        {
            SearchTimeStatusChanged(SEARCH_TIME_STATUS.OneWeek, true);
        }
        private void toolStripMenuItem_dept_oneMonth_Click(object sender, EventArgs e)
        {
            SearchTimeStatusChanged(SEARCH_TIME_STATUS.OneMonth, true);
        }
        private void toolStripMenuItem_dept_oneYear_Click(object sender, EventArgs e)
        {
            SearchTimeStatusChanged(SEARCH_TIME_STATUS.OneYear, true);
        }
        private void toolStripMenuItem_dept_all_Click(object sender, EventArgs e)
        {
            SearchTimeStatusChanged(SEARCH_TIME_STATUS.All, true);
        }
        /// <summary>
        /// The staff handlers differ from the department ones only in passing false. That routes
        /// SearchTimeStatusChanged to the staff pickers and dropButton_staff_time.
        /// </summary>
        private void toolStripMenuItem_staff_today_Click(object sender, EventArgs e)
        {
            SearchTimeStatusChanged(SEARCH_TIME_STATUS.Today, false);
        }
        private void toolStripMenuItem_staff_oneWeek_Click(object sender, EventArgs e)
        {
            SearchTimeStatusChanged(SEARCH_TIME_STATUS.OneWeek, false);
        }
        private void toolStripMenuItem_staff_oneMonth_Click(object sender, EventArgs e)
        {
            SearchTimeStatusChanged(SEARCH_TIME_STATUS.OneMonth, false);
        }
        private void toolStripMenuItem_staff_oneYear_Click(object sender, EventArgs e)
        {
            SearchTimeStatusChanged(SEARCH_TIME_STATUS.OneYear, false);
        }
        private void toolStripMenuItem_staff_all_Click(object sender, EventArgs e)
        {
            SearchTimeStatusChanged(SEARCH_TIME_STATUS.All, false);
        }

        /// <summary>
        /// Load runs after InitializeComponent, so the resource texts are already in place. Both
        /// tabs start on today so that each tab's dates and caption agree before the user picks
        /// anything.
        /// </summary>
        private void UserControlStatistic_Load(object sender, EventArgs e)
        {
            // The two calls touch disjoint sets of controls, so their order does not change the
            // result.
            SearchTimeStatusChanged(SEARCH_TIME_STATUS.Today, true);
            SearchTimeStatusChanged(SEARCH_TIME_STATUS.Today, false);
        }
        #endregion

        /// <summary>
        /// components owns both context menus, because they were created with it as their
        /// container. Child controls are disposed by base.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers an instance whose InitializeComponent never assigned
            // components. When disposing is false the call comes from finalization, and managed
            // objects such as the menus are not touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not components exists, so the tab control and its
            // children are still released.
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Both ContextMenuStrip constructors receive this container. The menus are attached only
        /// through the drop buttons' ContextMenuStrip property and sit in no Controls collection,
        /// so this container is what lets Dispose reach them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The tab control is the one control added directly to this UserControl. Both tab pages
        /// and every control on them hang beneath it.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl_statistic;
        private System.Windows.Forms.TabPage tabPage_department;
        /// <summary>
        /// The group box holds the department filter controls: the two pickers, the drop button,
        /// the checked list and two labels.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_Dept_statisticCond;
        private System.Windows.Forms.TabPage tabPage_staff;
        
        /// <summary>
        /// @brief 初始化本组件的内部组件
        /// @note 本函数实现初始化本组件，本功能为自动生成。如果修改该功能，可能引起组件启动显示错误。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlStatistic));
            this.tabControl_statistic = new System.Windows.Forms.TabControl();
            this.tabPage_department = new System.Windows.Forms.TabPage();
            this.ixsanixDataGridView_dept = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.Column_department = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_ECG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Holter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_motionFlat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_dept_statistic = new System.Windows.Forms.Button();
            this.groupBox_Dept_statisticCond = new System.Windows.Forms.GroupBox();
            this.dateTimePicker_dept_to = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_dept_from = new System.Windows.Forms.DateTimePicker();
            this.dropButton_dept_time = new IXSANIX.Core.Controls.DropButton();
            this.contextMenuStrip_dept = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_dept_today = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_dept_oneWeek = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_dept_oneMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_dept_oneYear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_dept_all = new System.Windows.Forms.ToolStripMenuItem();
            this.checkedListBox_dept = new System.Windows.Forms.CheckedListBox();
            this.label_dept_time = new System.Windows.Forms.Label();
            this.label_dept_department = new System.Windows.Forms.Label();
            this.tabPage_staff = new System.Windows.Forms.TabPage();
            this.ixsanixDataGridView_staff = new IXSANIX.Core.Controls.IXSANIXDataGridView();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Assign = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Examine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Diagnose = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_staff_statistic = new System.Windows.Forms.Button();
            this.groupBox_staff_statisticCond = new System.Windows.Forms.GroupBox();
            this.dateTimePicker_staff_to = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_staff_from = new System.Windows.Forms.DateTimePicker();
            this.dropButton_staff_time = new IXSANIX.Core.Controls.DropButton();
            this.contextMenuStrip_staff = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_staff_today = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_staff_oneWeek = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_staff_oneMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_staff_oneYear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem_staff_all = new System.Windows.Forms.ToolStripMenuItem();
            this.checkedListBox_staff = new System.Windows.Forms.CheckedListBox();
            this.label_staff_time = new System.Windows.Forms.Label();
            this.label_staff_department = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dropButton1 = new IXSANIX.Core.Controls.DropButton();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            this.dropButton2 = new IXSANIX.Core.Controls.DropButton();
            this.checkedListBox2 = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabControl_statistic.SuspendLayout();
            this.tabPage_department.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridView_dept)).BeginInit();
            this.groupBox_Dept_statisticCond.SuspendLayout();
            this.contextMenuStrip_dept.SuspendLayout();
            this.tabPage_staff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridView_staff)).BeginInit();
            this.groupBox_staff_statisticCond.SuspendLayout();
            this.contextMenuStrip_staff.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_statistic
            // 
            resources.ApplyResources(this.tabControl_statistic, "tabControl_statistic");
            this.tabControl_statistic.Controls.Add(this.tabPage_department);
            this.tabControl_statistic.Controls.Add(this.tabPage_staff);
            this.tabControl_statistic.Name = "tabControl_statistic";
            this.tabControl_statistic.SelectedIndex = 0;
            // 
            // tabPage_department
            // 
            resources.ApplyResources(this.tabPage_department, "tabPage_department");
            this.tabPage_department.Controls.Add(this.ixsanixDataGridView_dept);
            this.tabPage_department.Controls.Add(this.button_dept_statistic);
            this.tabPage_department.Controls.Add(this.groupBox_Dept_statisticCond);
            this.tabPage_department.Name = "tabPage_department";
            this.tabPage_department.UseVisualStyleBackColor = true;
            // 
            // ixsanixDataGridView_dept
            // 
            resources.ApplyResources(this.ixsanixDataGridView_dept, "ixsanixDataGridView_dept");
            this.ixsanixDataGridView_dept.AllowUserToAddRows = false;
            this.ixsanixDataGridView_dept.AllowUserToDeleteRows = false;
            this.ixsanixDataGridView_dept.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ixsanixDataGridView_dept.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_department,
            this.Column_ECG,
            this.Column_Holter,
            this.Column_motionFlat,
            this.Column_total});
            this.ixsanixDataGridView_dept.IsShowColumnDisableDoctor = false;
            this.ixsanixDataGridView_dept.IsShowColumnDisableTime = false;
            this.ixsanixDataGridView_dept.IsShowColumnHeader = true;
            this.ixsanixDataGridView_dept.IsShowColumnReason = false;
            this.ixsanixDataGridView_dept.IsShowSerialNo = false;
            this.ixsanixDataGridView_dept.Name = "ixsanixDataGridView_dept";
            this.ixsanixDataGridView_dept.ReadOnly = true;
            this.ixsanixDataGridView_dept.RowHeadersVisible = false;
            this.ixsanixDataGridView_dept.RowStatusPropertyName = null;
            this.ixsanixDataGridView_dept.RowTemplate.Height = 23;
            this.ixsanixDataGridView_dept.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ixsanixDataGridView_dept.Settings = null;
            // 
            // Column_department
            // 
            resources.ApplyResources(this.Column_department, "Column_department");
            this.Column_department.Name = "Column_department";
            this.Column_department.ReadOnly = true;
            // 
            // Column_ECG
            // 
            resources.ApplyResources(this.Column_ECG, "Column_ECG");
            this.Column_ECG.Name = "Column_ECG";
            this.Column_ECG.ReadOnly = true;
            // 
            // Column_Holter
            // 
            resources.ApplyResources(this.Column_Holter, "Column_Holter");
            this.Column_Holter.Name = "Column_Holter";
            this.Column_Holter.ReadOnly = true;
            // 
            // Column_motionFlat
            // 
            resources.ApplyResources(this.Column_motionFlat, "Column_motionFlat");
            this.Column_motionFlat.Name = "Column_motionFlat";
            this.Column_motionFlat.ReadOnly = true;
            // 
            // Column_total
            // 
            resources.ApplyResources(this.Column_total, "Column_total");
            this.Column_total.Name = "Column_total";
            this.Column_total.ReadOnly = true;
            // 
            // button_dept_statistic
            // 
            resources.ApplyResources(this.button_dept_statistic, "button_dept_statistic");
            this.button_dept_statistic.Name = "button_dept_statistic";
            this.button_dept_statistic.UseVisualStyleBackColor = true;
            // 
            // groupBox_Dept_statisticCond
            // 
            resources.ApplyResources(this.groupBox_Dept_statisticCond, "groupBox_Dept_statisticCond");
            this.groupBox_Dept_statisticCond.Controls.Add(this.dateTimePicker_dept_to);
            this.groupBox_Dept_statisticCond.Controls.Add(this.dateTimePicker_dept_from);
            this.groupBox_Dept_statisticCond.Controls.Add(this.dropButton_dept_time);
            this.groupBox_Dept_statisticCond.Controls.Add(this.checkedListBox_dept);
            this.groupBox_Dept_statisticCond.Controls.Add(this.label_dept_time);
            this.groupBox_Dept_statisticCond.Controls.Add(this.label_dept_department);
            this.groupBox_Dept_statisticCond.Name = "groupBox_Dept_statisticCond";
            this.groupBox_Dept_statisticCond.TabStop = false;
            // 
            // dateTimePicker_dept_to
            // 
            resources.ApplyResources(this.dateTimePicker_dept_to, "dateTimePicker_dept_to");
            this.dateTimePicker_dept_to.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_dept_to.Name = "dateTimePicker_dept_to";
            // 
            // dateTimePicker_dept_from
            // 
            resources.ApplyResources(this.dateTimePicker_dept_from, "dateTimePicker_dept_from");
            this.dateTimePicker_dept_from.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_dept_from.Name = "dateTimePicker_dept_from";
            // 
            // dropButton_dept_time
            // 
            resources.ApplyResources(this.dropButton_dept_time, "dropButton_dept_time");
            this.dropButton_dept_time.ContextMenuStrip = this.contextMenuStrip_dept;
            this.dropButton_dept_time.DropDownMenuStrip = null;
            this.dropButton_dept_time.Name = "dropButton_dept_time";
            this.dropButton_dept_time.UseVisualStyleBackColor = true;
            this.dropButton_dept_time.AutoChecked = false;
            // 
            // contextMenuStrip_dept
            // 
            this.contextMenuStrip_dept.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_dept_today,
            this.toolStripMenuItem_dept_oneWeek,
            this.toolStripMenuItem_dept_oneMonth,
            this.toolStripMenuItem_dept_oneYear,
            this.toolStripMenuItem_dept_all});
            this.contextMenuStrip_dept.Name = "contextMenuStrip_Dept";
            resources.ApplyResources(this.contextMenuStrip_dept, "contextMenuStrip_dept");
            // 
            // toolStripMenuItem_dept_today
            // 
            this.toolStripMenuItem_dept_today.Name = "toolStripMenuItem_dept_today";
            resources.ApplyResources(this.toolStripMenuItem_dept_today, "toolStripMenuItem_dept_today");
            this.toolStripMenuItem_dept_today.Click += new System.EventHandler(this.toolStripMenuItem_dept_today_Click);
            // 
            // toolStripMenuItem_dept_oneWeek
            // 
            this.toolStripMenuItem_dept_oneWeek.Name = "toolStripMenuItem_dept_oneWeek";
            resources.ApplyResources(this.toolStripMenuItem_dept_oneWeek, "toolStripMenuItem_dept_oneWeek");
            this.toolStripMenuItem_dept_oneWeek.Click += new System.EventHandler(this.toolStripMenuItem_dept_oneWeek_Click);
            // 
            // toolStripMenuItem_dept_oneMonth
            // 
            this.toolStripMenuItem_dept_oneMonth.Name = "toolStripMenuItem_dept_oneMonth";
            resources.ApplyResources(this.toolStripMenuItem_dept_oneMonth, "toolStripMenuItem_dept_oneMonth");
            this.toolStripMenuItem_dept_oneMonth.Click += new System.EventHandler(this.toolStripMenuItem_dept_oneMonth_Click);
            // 
            // toolStripMenuItem_dept_oneYear
            // 
            this.toolStripMenuItem_dept_oneYear.Name = "toolStripMenuItem_dept_oneYear";
            resources.ApplyResources(this.toolStripMenuItem_dept_oneYear, "toolStripMenuItem_dept_oneYear");
            this.toolStripMenuItem_dept_oneYear.Click += new System.EventHandler(this.toolStripMenuItem_dept_oneYear_Click);
            // 
            // toolStripMenuItem_dept_all
            // 
            this.toolStripMenuItem_dept_all.Name = "toolStripMenuItem_dept_all";
            resources.ApplyResources(this.toolStripMenuItem_dept_all, "toolStripMenuItem_dept_all");
            this.toolStripMenuItem_dept_all.Click += new System.EventHandler(this.toolStripMenuItem_dept_all_Click);
            // 
            // checkedListBox_dept
            // 
            resources.ApplyResources(this.checkedListBox_dept, "checkedListBox_dept");
            this.checkedListBox_dept.FormattingEnabled = true;
            this.checkedListBox_dept.Name = "checkedListBox_dept";
            // 
            // label_dept_time
            // 
            resources.ApplyResources(this.label_dept_time, "label_dept_time");
            this.label_dept_time.Name = "label_dept_time";
            // 
            // label_dept_department
            // 
            resources.ApplyResources(this.label_dept_department, "label_dept_department");
            this.label_dept_department.Name = "label_dept_department";
            // 
            // tabPage_staff
            // 
            resources.ApplyResources(this.tabPage_staff, "tabPage_staff");
            this.tabPage_staff.Controls.Add(this.ixsanixDataGridView_staff);
            this.tabPage_staff.Controls.Add(this.button_staff_statistic);
            this.tabPage_staff.Controls.Add(this.groupBox_staff_statisticCond);
            this.tabPage_staff.Name = "tabPage_staff";
            this.tabPage_staff.UseVisualStyleBackColor = true;
            // 
            // ixsanixDataGridView_staff
            // 
            resources.ApplyResources(this.ixsanixDataGridView_staff, "ixsanixDataGridView_staff");
            this.ixsanixDataGridView_staff.AllowUserToAddRows = false;
            this.ixsanixDataGridView_staff.AllowUserToDeleteRows = false;
            this.ixsanixDataGridView_staff.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ixsanixDataGridView_staff.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Name,
            this.Column_Assign,
            this.Column_Examine,
            this.Column_Diagnose,
            this.dataGridViewTextBoxColumn1});
            this.ixsanixDataGridView_staff.IsShowColumnDisableDoctor = false;
            this.ixsanixDataGridView_staff.IsShowColumnDisableTime = false;
            this.ixsanixDataGridView_staff.IsShowColumnHeader = true;
            this.ixsanixDataGridView_staff.IsShowColumnReason = false;
            this.ixsanixDataGridView_staff.IsShowSerialNo = false;
            this.ixsanixDataGridView_staff.Name = "ixsanixDataGridView_staff";
            this.ixsanixDataGridView_staff.ReadOnly = true;
            this.ixsanixDataGridView_staff.RowHeadersVisible = false;
            this.ixsanixDataGridView_staff.RowStatusPropertyName = null;
            this.ixsanixDataGridView_staff.RowTemplate.Height = 23;
            this.ixsanixDataGridView_staff.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ixsanixDataGridView_staff.Settings = null;
            // 
            // Column_Name
            // 
            resources.ApplyResources(this.Column_Name, "Column_Name");
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            // 
            // Column_Assign
            // 
            resources.ApplyResources(this.Column_Assign, "Column_Assign");
            this.Column_Assign.Name = "Column_Assign";
            this.Column_Assign.ReadOnly = true;
            // 
            // Column_Examine
            // 
            resources.ApplyResources(this.Column_Examine, "Column_Examine");
            this.Column_Examine.Name = "Column_Examine";
            this.Column_Examine.ReadOnly = true;
            // 
            // Column_Diagnose
            // 
            resources.ApplyResources(this.Column_Diagnose, "Column_Diagnose");
            this.Column_Diagnose.Name = "Column_Diagnose";
            this.Column_Diagnose.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // button_staff_statistic
            // 
            resources.ApplyResources(this.button_staff_statistic, "button_staff_statistic");
            this.button_staff_statistic.Name = "button_staff_statistic";
            this.button_staff_statistic.UseVisualStyleBackColor = true;
            // 
            // groupBox_staff_statisticCond
            // 
            resources.ApplyResources(this.groupBox_staff_statisticCond, "groupBox_staff_statisticCond");
            this.groupBox_staff_statisticCond.Controls.Add(this.dateTimePicker_staff_to);
            this.groupBox_staff_statisticCond.Controls.Add(this.dateTimePicker_staff_from);
            this.groupBox_staff_statisticCond.Controls.Add(this.dropButton_staff_time);
            this.groupBox_staff_statisticCond.Controls.Add(this.checkedListBox_staff);
            this.groupBox_staff_statisticCond.Controls.Add(this.label_staff_time);
            this.groupBox_staff_statisticCond.Controls.Add(this.label_staff_department);
            this.groupBox_staff_statisticCond.Name = "groupBox_staff_statisticCond";
            this.groupBox_staff_statisticCond.TabStop = false;
            // 
            // dateTimePicker_staff_to
            // 
            resources.ApplyResources(this.dateTimePicker_staff_to, "dateTimePicker_staff_to");
            this.dateTimePicker_staff_to.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_staff_to.Name = "dateTimePicker_staff_to";
            // 
            // dateTimePicker_staff_from
            // 
            resources.ApplyResources(this.dateTimePicker_staff_from, "dateTimePicker_staff_from");
            this.dateTimePicker_staff_from.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker_staff_from.Name = "dateTimePicker_staff_from";
            // 
            // dropButton_staff_time
            // 
            resources.ApplyResources(this.dropButton_staff_time, "dropButton_staff_time");
            this.dropButton_staff_time.ContextMenuStrip = this.contextMenuStrip_staff;
            this.dropButton_staff_time.DropDownMenuStrip = null;
            this.dropButton_staff_time.Name = "dropButton_staff_time";
            this.dropButton_staff_time.UseVisualStyleBackColor = true;
            this.dropButton_staff_time.AutoChecked = false;
            // 
            // contextMenuStrip_staff
            // 
            this.contextMenuStrip_staff.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_staff_today,
            this.toolStripMenuItem_staff_oneWeek,
            this.toolStripMenuItem_staff_oneMonth,
            this.toolStripMenuItem_staff_oneYear,
            this.toolStripMenuItem_staff_all});
            this.contextMenuStrip_staff.Name = "contextMenuStrip_staff";
            resources.ApplyResources(this.contextMenuStrip_staff, "contextMenuStrip_staff");
            // 
            // toolStripMenuItem_staff_today
            // 
            this.toolStripMenuItem_staff_today.Name = "toolStripMenuItem_staff_today";
            resources.ApplyResources(this.toolStripMenuItem_staff_today, "toolStripMenuItem_staff_today");
            this.toolStripMenuItem_staff_today.Click += new System.EventHandler(this.toolStripMenuItem_staff_today_Click);
            // 
            // toolStripMenuItem_staff_oneWeek
            // 
            this.toolStripMenuItem_staff_oneWeek.Name = "toolStripMenuItem_staff_oneWeek";
            resources.ApplyResources(this.toolStripMenuItem_staff_oneWeek, "toolStripMenuItem_staff_oneWeek");
            this.toolStripMenuItem_staff_oneWeek.Click += new System.EventHandler(this.toolStripMenuItem_staff_oneWeek_Click);
            // 
            // toolStripMenuItem_staff_oneMonth
            // 
            this.toolStripMenuItem_staff_oneMonth.Name = "toolStripMenuItem_staff_oneMonth";
            resources.ApplyResources(this.toolStripMenuItem_staff_oneMonth, "toolStripMenuItem_staff_oneMonth");
            this.toolStripMenuItem_staff_oneMonth.Click += new System.EventHandler(this.toolStripMenuItem_staff_oneMonth_Click);
            // 
            // toolStripMenuItem_staff_oneYear
            // 
            this.toolStripMenuItem_staff_oneYear.Name = "toolStripMenuItem_staff_oneYear";
            resources.ApplyResources(this.toolStripMenuItem_staff_oneYear, "toolStripMenuItem_staff_oneYear");
            this.toolStripMenuItem_staff_oneYear.Click += new System.EventHandler(this.toolStripMenuItem_staff_oneYear_Click);
            // 
            // toolStripMenuItem_staff_all
            // 
            this.toolStripMenuItem_staff_all.Name = "toolStripMenuItem_staff_all";
            resources.ApplyResources(this.toolStripMenuItem_staff_all, "toolStripMenuItem_staff_all");
            this.toolStripMenuItem_staff_all.Click += new System.EventHandler(this.toolStripMenuItem_staff_all_Click);
            // 
            // checkedListBox_staff
            // 
            resources.ApplyResources(this.checkedListBox_staff, "checkedListBox_staff");
            this.checkedListBox_staff.FormattingEnabled = true;
            this.checkedListBox_staff.Name = "checkedListBox_staff";
            // 
            // label_staff_time
            // 
            resources.ApplyResources(this.label_staff_time, "label_staff_time");
            this.label_staff_time.Name = "label_staff_time";
            // 
            // label_staff_department
            // 
            resources.ApplyResources(this.label_staff_department, "label_staff_department");
            this.label_staff_department.Name = "label_staff_department";
            // 
            // dateTimePicker1
            // 
            resources.ApplyResources(this.dateTimePicker1, "dateTimePicker1");
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Name = "dateTimePicker1";
            // 
            // dateTimePicker2
            // 
            resources.ApplyResources(this.dateTimePicker2, "dateTimePicker2");
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Name = "dateTimePicker2";
            // 
            // dropButton1
            // 
            resources.ApplyResources(this.dropButton1, "dropButton1");
            this.dropButton1.DropDownMenuStrip = null;
            this.dropButton1.Name = "dropButton1";
            this.dropButton1.UseVisualStyleBackColor = true;
            this.dropButton1.AutoChecked = false;
            // 
            // checkedListBox1
            // 
            resources.ApplyResources(this.checkedListBox1, "checkedListBox1");
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Name = "checkedListBox1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // dateTimePicker3
            // 
            resources.ApplyResources(this.dateTimePicker3, "dateTimePicker3");
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker3.Name = "dateTimePicker3";
            // 
            // dateTimePicker4
            // 
            resources.ApplyResources(this.dateTimePicker4, "dateTimePicker4");
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker4.Name = "dateTimePicker4";
            // 
            // dropButton2
            // 
            resources.ApplyResources(this.dropButton2, "dropButton2");
            this.dropButton2.DropDownMenuStrip = null;
            this.dropButton2.Name = "dropButton2";
            this.dropButton2.UseVisualStyleBackColor = true;
            this.dropButton2.AutoChecked = false;
            // 
            // checkedListBox2
            // 
            resources.ApplyResources(this.checkedListBox2, "checkedListBox2");
            this.checkedListBox2.FormattingEnabled = true;
            this.checkedListBox2.Name = "checkedListBox2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // UserControlStatistic
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_statistic);
            this.Name = "UserControlStatistic";
            this.Load += new System.EventHandler(this.UserControlStatistic_Load);
            this.tabControl_statistic.ResumeLayout(false);
            this.tabPage_department.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridView_dept)).EndInit();
            this.groupBox_Dept_statisticCond.ResumeLayout(false);
            this.groupBox_Dept_statisticCond.PerformLayout();
            this.contextMenuStrip_dept.ResumeLayout(false);
            this.tabPage_staff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ixsanixDataGridView_staff)).EndInit();
            this.groupBox_staff_statisticCond.ResumeLayout(false);
            this.contextMenuStrip_staff.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region 私有变量定义
        /// <summary>
        /// Both label texts come from resources, and no method here changes them after
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label label_dept_time;
        private System.Windows.Forms.Label label_dept_department;
        private System.Windows.Forms.CheckedListBox checkedListBox_dept;
        /// <summary>
        /// For the week, month and year periods, SearchTimeStatusChanged writes DateTime.Now into
        /// this picker. For Today it copies the from picker's value.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker_dept_to;
        /// <summary>
        /// This picker is derived from the to picker for the week, month and year periods. For
        /// Today it is the source that the to picker copies.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePicker_dept_from;
        /// <summary>
        /// This menu is assigned as dropButton_dept_time's ContextMenuStrip. Its five items are
        /// added in the same order as the enum values, from Today to All.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_dept;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_staff;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_dept_today;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_dept_oneWeek;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_dept_oneMonth;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_dept_oneYear;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_dept_all;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_staff_today;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_staff_oneWeek;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_staff_oneMonth;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_staff_oneYear;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_staff_all;
        private System.Windows.Forms.Button button_dept_statistic;
        /// <summary>
        /// The grid has five read-only columns in this order: Column_department, Column_ECG,
        /// Column_Holter, Column_motionFlat and Column_total. Users cannot add or delete rows, and
        /// selection covers whole rows.
        /// </summary>
        private IXSANIXDataGridView ixsanixDataGridView_dept;
        /// <summary>
        /// The button's Text shows the current period. The Load handler sets it to the today item's
        /// text, and each later menu click replaces it.
        /// </summary>
        private DropButton dropButton_dept_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_department;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_ECG;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Holter;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_motionFlat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_total;
        /// <summary>
        /// The grid shows the columns Column_Name, Column_Assign, Column_Examine, Column_Diagnose
        /// and dataGridViewTextBoxColumn1, all read-only. Row settings match the department grid.
        /// </summary>
        private IXSANIXDataGridView ixsanixDataGridView_staff;
        private System.Windows.Forms.Button button_staff_statistic;
        private System.Windows.Forms.GroupBox groupBox_staff_statisticCond;
        private System.Windows.Forms.DateTimePicker dateTimePicker_staff_to;
        private System.Windows.Forms.DateTimePicker dateTimePicker_staff_from;
        /// <summary>
        /// The button opens contextMenuStrip_staff and shows the staff tab's current period, kept
        /// up to date by the false branch of SearchTimeStatusChanged.
        /// </summary>
        private DropButton dropButton_staff_time;
        /// <summary>
        /// Like checkedListBox_dept, this list sits inside the tab's condition group box next to
        /// the period controls.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBox_staff;
        private System.Windows.Forms.Label label_staff_time;
        private System.Windows.Forms.Label label_staff_department;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private DropButton dropButton1;
        private System.Windows.Forms.CheckedListBox checkedListBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.DateTimePicker dateTimePicker4;
        private DropButton dropButton2;
        private System.Windows.Forms.CheckedListBox checkedListBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Assign;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Examine;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Diagnose;
        /// <summary>
        /// This is the fifth staff grid column. Its header text and other resource-driven
        /// properties come from the resource entry of the same name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

        #endregion
    }
}
