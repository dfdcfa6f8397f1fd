/*
 * A WinForms user control that shows per-device totals over a chosen date range. On load it
 * localizes its text, sets the date selector to its last-month item, fills the device check list
 * from acUcStatistic.GetDeviceTable, and records every row index in deviceAll for Select All. The
 * statistic button sends the checked devices' first-column values and the selector's start and end
 * times to GetStatisticDevice, then binds the result to the grid. ReplaceCode rewrites device
 * names in both tables through Common.GetDeviceName before they are shown.
 */
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Skin;
using MultiLanguageLibrary;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace IXSANIX.Core.UI
{
    public class UcStatisticDevice : UserControl
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private IXSANIXButton btnClear;
        private IXSANIXButton btnSelectAll;
        private IXSANIXButton btnExport;
        private IXSANIXButton button_device_statistic;
        private IXSANIXDataGridView ixsanixDataGridView_device;
        private Label label_recordTotal_2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private TableLayoutPanel panelLeft;
        private ENSpanel enSpanel1;
        private Panel panel3;
        private TableLayoutPanel tableLayoutPanel5;
        private Panel panel_ForThreeCheckListBox;
        private IXSANIXCheckTreeView ixsanixCheckTreeView_examDep;
        private IXSANIXCheckListBox checkedListBox_reqDoc;
        private IXSANIXCheckListBox checkListBox_reqDep;
        private DateSelector dateSelectorDept;
        private Panel pnlleftbg;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel15;
        private Label label_device_department;
        private IXSANIXCheckListBox checkedListBox_device;
        private DateSelector dateSelectorDevice;
        private TableLayoutPanel tableLayoutPanel2;
        private ENSpanel enSpanel2;
        private Panel panel1;
        private DataGridViewTextBoxColumn Column_DeviceID;
        private DataGridViewTextBoxColumn Column_DeviceName;
        private DataGridViewTextBoxColumn Column_Total;
        /// <summary>
        /// Starts equal to the grid's designer SelectionBackColor; ChangeSkin may replace it, and
        /// the SelectionChanged handler paints the current row with it.
        /// </summary>
        private Color selectRowColor = Color.FromArgb(1, 122, 211);
        /// <summary>
        /// Format string with one {0} placeholder; ReloadControlStringForLanguage replaces it with
        /// the localized text before Load first uses it.
        /// </summary>
        private string Str_Record = " {0} Records in total";
        private AcUcStatistic acUcStatistic = AcUcStatistic.GetAcUcStatisticInstance();
        /// <summary>
        /// Row indices of the device table, filled in Load and reused as-is by btnSelectAll_Click.
        /// </summary>
        private ArrayList deviceAll = new ArrayList();
        public UcStatisticDevice()
        {
            // The grid skin is static, so this sets it for every IXSANIXDataGridView. It is
            // assigned before InitializeComponent constructs this control's grid.
            IXSANIXDataGridView.Skin = PcecgXml.CurrentSkin;
            InitializeComponent();
            Dock = DockStyle.Fill;
            // Must follow InitializeComponent, because ChangeSkin reads and writes the controls
            // created there.
            ChangeSkin();
        }
        private void UcStatisticDevice_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs before the next line so that the record label uses the localized
                // Str_Record.
                ReloadControlStringForLanguage();
                label_recordTotal_2.Text = string.Format(Str_Record, 0);
                ixsanixDataGridView_device.ForeColor = SystemColors.ControlText;
                ixsanixDataGridView_device.DefaultCellStyle.ForeColor = SystemColors.ControlText;
                SystemSetting systemSetting = new SystemSetting();
                Common.InitDateTimePickerSelectItems(dateSelectorDevice);
                dateSelectorDevice.Title = MultiLanguageSet.GetString("Exam_Datetime", "检查时间");
                dateSelectorDevice.CustomFormate = systemSetting.DateFormat;
                dateSelectorDevice.CurrentItem = MultiLanguageSet.GetString("DateTimeOneMonth", "最近一个月");
                // ReplaceCode edits this table in place and returns the same instance, so the
                // list's data source and deviceTable are one object.
                DataTable deviceTable = acUcStatistic.GetDeviceTable();
                checkedListBox_device.DataSource = ReplaceCode(deviceTable);
                checkedListBox_device.DisplayMember = "DEVICE_NAME";
                checkedListBox_device.ValueMember = "DEVICE_ID";
                // For example, three device rows give deviceAll = {0, 1, 2}.
                for (int i = 0; i < deviceTable.Rows.Count; i++)
                {
                    deviceAll.Add(i);
                }
                checkedListBox_device.CheckItemsIndex = deviceAll;
                // Called directly with null arguments, which the handler ignores; loading
                // therefore ends with no device checked, while deviceAll stays ready for Select
                // All.
                btnClear_Click(null, null);
                ixsanixDataGridView_device.AutoHeaderWidth();
                dateSelectorDevice.ChangePosition();
            }
            catch (Exception ex)
            {
                // Any failure during setup is logged with its stack trace and swallowed, so the
                // control still shows with whatever steps completed.
                Error.ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
            }
        }
        private void Button_device_statistic_Click(object sender, EventArgs e)
        {
            // Disabled while the query runs synchronously and re-enabled after the grid is bound.
            button_device_statistic.Enabled = false;
            int count = checkedListBox_device.CheckedItems.Count;
            string[] array = new string[count];
            count = 0;
            while (count < checkedListBox_device.CheckedItems.Count)
            {
                DataRowView dataRowView = checkedListBox_device.CheckedItems[count] as DataRowView;
                // Reads the first column of the checked row by position, not by the list's
                // ValueMember name.
                array[count] = dataRowView.Row.ItemArray[0].ToString();
                count++;
            }
            DataTable statisticDevice = acUcStatistic.GetStatisticDevice(array, dateSelectorDevice.StartDateTime, dateSelectorDevice.EndDateTime);
            ixsanixDataGridView_device.DataSource = ReplaceCode(statisticDevice);
            // For example, five result rows give " 5 Records in total" with the default format.
            label_recordTotal_2.Text = string.Format(Str_Record, statisticDevice.Rows.Count.ToString());
            button_device_statistic.Enabled = true;
        }
        /// <summary>
        /// Overwrites each row's device_name with the name looked up from its device_id and returns
        /// the same table. If a lookup throws, the error is logged and the table is returned with
        /// only the rows before the failure updated.
        /// </summary>
        private DataTable ReplaceCode(DataTable info)
        {
            try
            {
                for (int i = 0; i < info.Rows.Count; i++)
                {
                    info.Rows[i]["device_name"] = Common.GetDeviceName(info.Rows[i]["device_id"].ToString());
                }
                return info;
            }
            catch (Exception ex)
            {
                Error.ErrorProcessing.WriteErrorLog(ex.ToString());
                return info;
            }
        }
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Checks every index recorded in Load by assigning the shared list itself.
            checkedListBox_device.CheckItemsIndex = deviceAll;
        }
        private void btnClear_Click(object sender, EventArgs e)
        {
            // An empty index list unchecks every device.
            checkedListBox_device.CheckItemsIndex = new ArrayList();
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Exports the grid as currently shown, under the localized statistic title.
            Common.ExportToExcel(ixsanixDataGridView_device, MultiLanguageSet.GetString("StatisticDevice", "检查设备统计"), "", "", "");
        }
        private void ChangeSkin()
        {
            // Without a skin instance, the designer colors and fonts stay unchanged.
            if (ControlsSkin.GetInstance != null)
            {
                // Any skin id other than "1" switches to the darker selection color.
                if (ControlsSkin.currentSkin != "1")
                {
                    selectRowColor = Color.FromArgb(25, 112, 158);
                }
                Color formBgColor = ControlsSkin.GetInstance.CommonSkin.FormBgColor;
                _ = ControlsSkin.GetInstance.CommonSkin.GroupBoxBgColor;
                Color checkBoxBgColor = ControlsSkin.GetInstance.CommonSkin.CheckBoxBgColor;
                Color commonFontColor = ControlsSkin.GetInstance.CommonSkin.CommonFontColor;
                Font fontEx = ControlsSkin.GetInstance.CommonSkin.FontEx;
                BackColor = formBgColor;
                tableLayoutPanel1.BackColor = formBgColor;
                label_recordTotal_2.ForeColor = Color.Black;
                pnlleftbg.ForeColor = commonFontColor;
                // Rebuilding the color from its RGB parts gives it full alpha, so the list
                // background is opaque even if the skin color has transparency.
                checkedListBox_device.BackColor = Color.FromArgb(checkBoxBgColor.R, checkBoxBgColor.G, checkBoxBgColor.B);
                checkedListBox_device.ForeColor=Color.FromArgb(commonFontColor.R, commonFontColor.G, commonFontColor.B);
                checkedListBox_device.BorderStyle = BorderStyle.None;
                Common.InitButton(btnSelectAll, formBgColor);
                Common.InitButton(btnClear, formBgColor);
                Common.InitButton(button_device_statistic, formBgColor);
                Common.InitButton(btnExport, formBgColor);
                ixsanixDataGridView_device.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                ixsanixDataGridView_device.DefaultCellStyle.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                // Applies the skin font to each direct child, and through SetControlFont to every
                // nested control at any depth.
                if (Controls.Count > 0)
                {
                    foreach (Control control in Controls)
                    {
                        control.Font = fontEx;
                        if (control.Controls.Count > 0)
                        {
                            SetControlFont(control, fontEx);
                        }
                    }
                }
                tableLayoutPanel1.BackColor = formBgColor;
                tableLayoutPanel2.BackColor = dateSelectorDept.BackColor;
            }
        }
        /// <summary>
        /// Sets the font depth-first on every descendant of the given control.
        /// </summary>
        private void SetControlFont(Control control, Font font)
        {
            foreach (Control control2 in control.Controls)
            {
                control2.Font = font;
                if (control2.Controls.Count > 0)
                {
                    SetControlFont(control2, font);
                }
            }
        }
        /// <summary>
        /// Each lookup passes a key and a fallback text that is used when the key has no
        /// translation.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            Str_Record = MultiLanguageSet.GetString("RecordCount", " {0} Records in total");
            label_device_department.Text = MultiLanguageSet.GetString("Exam_Device_Name", "检查设备");
            btnSelectAll.Text = MultiLanguageSet.GetString("BtnSelectAll", "全选");
            btnClear.Text = MultiLanguageSet.GetString("Btn_Clear", "清空");
            button_device_statistic.Text = MultiLanguageSet.GetString("BtnStaticstisc", "统计");
            btnExport.Text = MultiLanguageSet.GetString("BtnExportExcel", "导出Excel");
            Column_DeviceID.HeaderText = MultiLanguageSet.GetString("DeviceID", "检查设备ID");
            Column_DeviceName.HeaderText = MultiLanguageSet.GetString("DeviceName", "检查设备名称");
            Column_Total.HeaderText = MultiLanguageSet.GetString("Total", " 总计");
        }
        private void ixsanixDataGridView_device_SelectionChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows; the color is set on the row's own
            // style, so it overrides the default selection color for that row.
            if (ixsanixDataGridView_device.CurrentRow != null && ixsanixDataGridView_device.CurrentRow.Selected)
            {
                ixsanixDataGridView_device.CurrentRow.DefaultCellStyle.SelectionBackColor = selectRowColor;
            }
        }
        protected override void Dispose(bool disposing)
        {
            // The container holds the components registered with it, including the two ENSpanel
            // instances.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: the result grid and its bottom bar with the count, statistic and
        /// export buttons on the right, and the date selector, device list and Select All/Clear
        /// buttons on the left. The grid columns bind to DEVICE_ID, DEVICE_NAME and TOTAL_COUNT.
        /// The click, selection and Load handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcStatisticDevice));
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel3 = new TableLayoutPanel();
            ixsanixDataGridView_device = new IXSANIXDataGridView();
            tableLayoutPanel4 = new TableLayoutPanel();
            btnExport = new IXSANIXButton();
            label_recordTotal_2 = new Label();
            button_device_statistic = new IXSANIXButton();
            pnlleftbg = new Panel();
            tableLayoutPanel6 = new TableLayoutPanel();
            enSpanel2 = new ENSpanel(components);
            panel1 = new Panel();
            tableLayoutPanel2 = new TableLayoutPanel();
            checkedListBox_device = new IXSANIXCheckListBox();
            label_device_department = new Label();
            dateSelectorDevice = new DateSelector();
            tableLayoutPanel15 = new TableLayoutPanel();
            btnClear = new IXSANIXButton();
            btnSelectAll = new IXSANIXButton();
            panelLeft = new TableLayoutPanel();
            enSpanel1 = new ENSpanel(components);
            panel3 = new Panel();
            tableLayoutPanel5 = new TableLayoutPanel();
            panel_ForThreeCheckListBox = new Panel();
            ixsanixCheckTreeView_examDep = new IXSANIXCheckTreeView();
            checkedListBox_reqDoc = new IXSANIXCheckListBox();
            checkListBox_reqDep = new IXSANIXCheckListBox();
            dateSelectorDept = new DateSelector();
            Column_DeviceID = new DataGridViewTextBoxColumn();
            Column_DeviceName = new DataGridViewTextBoxColumn();
            Column_Total = new DataGridViewTextBoxColumn();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)ixsanixDataGridView_device).BeginInit();
            tableLayoutPanel4.SuspendLayout();
            pnlleftbg.SuspendLayout();
            tableLayoutPanel6.SuspendLayout();
            enSpanel2.SuspendLayout();
            panel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tableLayoutPanel15.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 2, 0);
            tableLayoutPanel1.Controls.Add(pnlleftbg, 0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
            tableLayoutPanel3.Controls.Add(ixsanixDataGridView_device, 0, 0);
            tableLayoutPanel3.Controls.Add(tableLayoutPanel4, 0, 1);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            ixsanixDataGridView_device.AllowUserToAddRows = false;
            ixsanixDataGridView_device.AllowUserToDeleteRows = false;
            ixsanixDataGridView_device.AllowUserToOrderColumns = true;
            ixsanixDataGridView_device.BackgroundColor = Color.FromArgb(240, 240, 240);
            ixsanixDataGridView_device.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            ixsanixDataGridView_device.Columns.AddRange(new DataGridViewColumn[]
            {
                Column_DeviceID,
                Column_DeviceName,
                Column_Total
            });
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = SystemColors.Window;
            dataGridViewCellStyle.Font = new Font("微软雅黑", 8.25f);
            dataGridViewCellStyle.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle.SelectionBackColor = Color.FromArgb(1, 122, 211);
            dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
            ixsanixDataGridView_device.DefaultCellStyle = dataGridViewCellStyle;
            resources.ApplyResources(ixsanixDataGridView_device, "ixsanixDataGridView_device");
            ixsanixDataGridView_device.IsShowCellmeasure = false;
            ixsanixDataGridView_device.IsShowColumnDisableDoctor = false;
            ixsanixDataGridView_device.IsShowColumnDisableTime = false;
            ixsanixDataGridView_device.IsShowColumnHeader = true;
            ixsanixDataGridView_device.IsShowColumnReason = false;
            ixsanixDataGridView_device.IsShowConsultationStatus = false;
            ixsanixDataGridView_device.IsShowSerialNo = false;
            ixsanixDataGridView_device.Name = "ixsanixDataGridView_device";
            ixsanixDataGridView_device.ReadOnly = true;
            ixsanixDataGridView_device.RowHeadersVisible = false;
            ixsanixDataGridView_device.RowStatusPropertyName = null;
            ixsanixDataGridView_device.RowTemplate.Height = 23;
            ixsanixDataGridView_device.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ixsanixDataGridView_device.Settings = null;
            ixsanixDataGridView_device.SelectionChanged += new EventHandler(ixsanixDataGridView_device_SelectionChanged);
            resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
            tableLayoutPanel4.Controls.Add(btnExport, 2, 0);
            tableLayoutPanel4.Controls.Add(label_recordTotal_2, 0, 0);
            tableLayoutPanel4.Controls.Add(button_device_statistic, 1, 0);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            btnExport.AutoEllipsis = true;
            btnExport.BackgroundColor = Color.Empty;
            btnExport.FocusImage = null;
            resources.ApplyResources(btnExport, "btnExport");
            btnExport.ForegroundColor = Color.Empty;
            btnExport.IsPaintImage = false;
            btnExport.Name = "btnExport";
            btnExport.NormalImage = null;
            btnExport.Click += new EventHandler(btnExport_Click);
            resources.ApplyResources(label_recordTotal_2, "label_recordTotal_2");
            label_recordTotal_2.Name = "label_recordTotal_2";
            button_device_statistic.AutoEllipsis = true;
            button_device_statistic.BackgroundColor = Color.Empty;
            button_device_statistic.FocusImage = null;
            resources.ApplyResources(button_device_statistic, "button_device_statistic");
            button_device_statistic.ForegroundColor = Color.Empty;
            button_device_statistic.IsPaintImage = false;
            button_device_statistic.Name = "button_device_statistic";
            button_device_statistic.NormalImage = null;
            button_device_statistic.Click += new EventHandler(Button_device_statistic_Click);
            pnlleftbg.BackColor = Color.Transparent;
            pnlleftbg.Controls.Add(tableLayoutPanel6);
            resources.ApplyResources(pnlleftbg, "pnlleftbg");
            pnlleftbg.Name = "pnlleftbg";
            resources.ApplyResources(tableLayoutPanel6, "tableLayoutPanel6");
            tableLayoutPanel6.Controls.Add(enSpanel2, 0, 0);
            tableLayoutPanel6.Controls.Add(tableLayoutPanel15, 0, 1);
            tableLayoutPanel6.Name = "tableLayoutPanel6";
            enSpanel2.Back = Color.FromArgb(185, 185, 185);
            enSpanel2.Controls.Add(panel1);
            resources.ApplyResources(enSpanel2, "enSpanel2");
            enSpanel2.MatrixRound = 18;
            enSpanel2.Name = "enSpanel2";
            resources.ApplyResources(panel1, "panel1");
            panel1.Controls.Add(tableLayoutPanel2);
            panel1.Name = "panel1";
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(checkedListBox_device, 0, 2);
            tableLayoutPanel2.Controls.Add(label_device_department, 0, 1);
            tableLayoutPanel2.Controls.Add(dateSelectorDevice, 0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            checkedListBox_device.BorderStyle = BorderStyle.None;
            checkedListBox_device.CheckItemsIndex = (ArrayList)resources.GetObject("checkedListBox_device.CheckItemsIndex");
            checkedListBox_device.CheckOnClick = true;
            resources.ApplyResources(checkedListBox_device, "checkedListBox_device");
            checkedListBox_device.FormattingEnabled = true;
            checkedListBox_device.Name = "checkedListBox_device";
            resources.ApplyResources(label_device_department, "label_device_department");
            label_device_department.Name = "label_device_department";
            dateSelectorDevice.CurrentItem = "指定";
            dateSelectorDevice.CustomFormate = null;
            dateSelectorDevice.DefaultButtonTitle = "指定";
            resources.ApplyResources(dateSelectorDevice, "dateSelectorDevice");
            dateSelectorDevice.MaxDate = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            dateSelectorDevice.MinDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            dateSelectorDevice.Name = "dateSelectorDevice";
            dateSelectorDevice.Title = "检查时间";
            dateSelectorDevice.ToolTipMessage = "指定";
            resources.ApplyResources(tableLayoutPanel15, "tableLayoutPanel15");
            tableLayoutPanel15.Controls.Add(btnClear, 1, 0);
            tableLayoutPanel15.Controls.Add(btnSelectAll, 0, 0);
            tableLayoutPanel15.Name = "tableLayoutPanel15";
            btnClear.AutoEllipsis = true;
            btnClear.BackgroundColor = Color.Empty;
            btnClear.FocusImage = null;
            resources.ApplyResources(btnClear, "btnClear");
            btnClear.ForegroundColor = Color.Empty;
            btnClear.IsPaintImage = false;
            btnClear.Name = "btnClear";
            btnClear.NormalImage = null;
            btnClear.Click += new EventHandler(btnClear_Click);
            resources.ApplyResources(btnSelectAll, "btnSelectAll");
            btnSelectAll.AutoEllipsis = true;
            btnSelectAll.BackgroundColor = Color.Empty;
            btnSelectAll.FocusImage = null;
            btnSelectAll.ForegroundColor = Color.Empty;
            btnSelectAll.IsPaintImage = false;
            btnSelectAll.Name = "btnSelectAll";
            btnSelectAll.NormalImage = null;
            btnSelectAll.Click += new EventHandler(btnSelectAll_Click);
            resources.ApplyResources(panelLeft, "panelLeft");
            panelLeft.Name = "panelLeft";
            enSpanel1.Back = Color.FromArgb(185, 185, 185);
            resources.ApplyResources(enSpanel1, "enSpanel1");
            enSpanel1.MatrixRound = 8;
            enSpanel1.Name = "enSpanel1";
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            tableLayoutPanel5.BackColor = Color.Transparent;
            resources.ApplyResources(tableLayoutPanel5, "tableLayoutPanel5");
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            resources.ApplyResources(panel_ForThreeCheckListBox, "panel_ForThreeCheckListBox");
            panel_ForThreeCheckListBox.Name = "panel_ForThreeCheckListBox";
            ixsanixCheckTreeView_examDep.BorderStyle = BorderStyle.None;
            ixsanixCheckTreeView_examDep.CheckBoxes = true;
            ixsanixCheckTreeView_examDep.CheckItemIndex = (ArrayList)resources.GetObject("ixsanixCheckTreeView_examDep.CheckItemIndex");
            resources.ApplyResources(ixsanixCheckTreeView_examDep, "ixsanixCheckTreeView_examDep");
            ixsanixCheckTreeView_examDep.LineColor = Color.Empty;
            ixsanixCheckTreeView_examDep.Name = "ixsanixCheckTreeView_examDep";
            checkedListBox_reqDoc.BorderStyle = BorderStyle.None;
            checkedListBox_reqDoc.CheckItemsIndex = (ArrayList)resources.GetObject("checkedListBox_reqDoc.CheckItemsIndex");
            checkedListBox_reqDoc.CheckOnClick = true;
            resources.ApplyResources(checkedListBox_reqDoc, "checkedListBox_reqDoc");
            checkedListBox_reqDoc.FormattingEnabled = true;
            checkedListBox_reqDoc.Name = "checkedListBox_reqDoc";
            checkListBox_reqDep.BorderStyle = BorderStyle.None;
            checkListBox_reqDep.CheckItemsIndex = (ArrayList)resources.GetObject("checkListBox_reqDep.CheckItemsIndex");
            checkListBox_reqDep.CheckOnClick = true;
            resources.ApplyResources(checkListBox_reqDep, "checkListBox_reqDep");
            checkListBox_reqDep.FormattingEnabled = true;
            checkListBox_reqDep.Name = "checkListBox_reqDep";
            dateSelectorDept.CurrentItem = "指定";
            dateSelectorDept.CustomFormate = null;
            dateSelectorDept.DefaultButtonTitle = "指定";
            resources.ApplyResources(dateSelectorDept, "dateSelectorDept");
            dateSelectorDept.MaxDate = new DateTime(9998, 12, 31, 0, 0, 0, 0);
            dateSelectorDept.MinDate = new DateTime(1753, 1, 1, 0, 0, 0, 0);
            dateSelectorDept.Name = "dateSelectorDept";
            dateSelectorDept.Title = "检查时间";
            dateSelectorDept.ToolTipMessage = "指定";
            Column_DeviceID.DataPropertyName = "DEVICE_ID";
            resources.ApplyResources(Column_DeviceID, "Column_DeviceID");
            Column_DeviceID.Name = "Column_DeviceID";
            Column_DeviceID.ReadOnly = true;
            Column_DeviceName.DataPropertyName = "DEVICE_NAME";
            resources.ApplyResources(Column_DeviceName, "Column_DeviceName");
            Column_DeviceName.Name = "Column_DeviceName";
            Column_DeviceName.ReadOnly = true;
            Column_Total.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Column_Total.DataPropertyName = "TOTAL_COUNT";
            resources.ApplyResources(Column_Total, "Column_Total");
            Column_Total.Name = "Column_Total";
            Column_Total.ReadOnly = true;
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(242, 248, 251);
            Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(this, "$this");
            Name = "UcStatisticDevice";
            Load += new EventHandler(UcStatisticDevice_Load);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel3.ResumeLayout(false);
            ((ISupportInitialize)ixsanixDataGridView_device).EndInit();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            pnlleftbg.ResumeLayout(false);
            tableLayoutPanel6.ResumeLayout(false);
            enSpanel2.ResumeLayout(false);
            panel1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel15.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
