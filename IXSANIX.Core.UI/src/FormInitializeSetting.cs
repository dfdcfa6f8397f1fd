/*
 * Walks a user through first-run settings for hospital name, lead mode and lead order, automatic
 * export, print layout, paper orientation, regional formats and the data folder. Load fills each
 * control from the shared PcecgXml, SystemSetting and ReinstallSetting instances. The lead-mode
 * choice rebuilds the print-layout and lead-order lists. The print layout then decides whether
 * paper orientation stays editable. OK runs the Save methods in a fixed order and stops at the
 * first one that fails; FormClosed then marks the system initialized, copies demo files and runs
 * the database update on every close.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 初始化设置窗体
    /// </summary>
    public partial class FormInitializeSetting : Form
    {
        /// <summary>
        /// Shared by the Init and Save methods for culture, date/time codes and export flags;
        /// btnOK_Click and FormClosed both call SaveSystemSetting on this same instance.
        /// </summary>
        SystemSetting systemSetting = new SystemSetting();
        /// <summary>
        /// Holds ECG settings (lead mode, print format, paper orientation, AC filter and more);
        /// Init methods read it and Save methods assign it. It is created in the constructor after
        /// InitializeComponent.
        /// </summary>
        PcecgXml pcecgXml;

        /// <summary>
        /// Each date string is both the displayed item and the key SaveDateFormat compares against.
        /// Their order A, B, C matches the stored codes "0", "1", "2".
        /// </summary>
        string DateFormatA = "yyyy-MM-dd";
        string DateFormatB = "MM-dd-yyyy";
        string DateFormatC = "dd-MM-yyyy";
        /// <summary>
        /// Localized once at construction. SaveDateFormat compares the trimmed combo text against
        /// these exact strings, so the items added in InitDateFormat must come from these fields.
        /// </summary>
        string TimeFormatA = MultiLanguageSet.GetString("TimeFormatA", "24小时制");
        string TimeFormatB = MultiLanguageSet.GetString("TimeFormatB", "12小时制");

        /// <summary>
        /// The six print layouts offered for 9-lead mode, in list order. The first ("9*1") is the
        /// default that cboLeadMode_SelectedValueChanged selects.
        /// </summary>
        string cboPrintViewMode9_91 = "9*1";
        string cboPrintViewMode9_33 = "3*3";
        string cboPrintViewMode9_331R = "3*3+1R";
        string cboPrintViewMode9_333R = "3*3+3R";
        string cboPrintViewMode9_63 = "6+3";
        string cboPrintViewMode9_61 = "6*1";

        /// <summary>
        /// 初始化设置窗体构造函数
        /// </summary>
        public FormInitializeSetting()
        {
            // Creates the designer controls and wires their events before anything else touches
            // them. The Init methods run later, from Load, once the handle exists.
            InitializeComponent();
            Common.SampleBoxIsConnection();
            // Assigned after InitializeComponent. No designer event that reads this field fires
            // before Load, so the instance is in place by the time any handler uses it.
            pcecgXml = new PcecgXml();
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void FormInitializeSetting_Load(object sender, EventArgs e)
        {
            //加载语言
            this.ReloadControlStringForLanguage();
            // Runs before InitFileOutput so the ReinstallSetting.xml skeleton exists before the
            // save path is read from ReinstallSetting.
            this.CreatReinstallSetting();
            // Uses its own PcecgXml instance rather than the field. Only the field is written back
            // by SaveHospitalName.
            this.InitHospitalName();//初始化医院
            // In viewer mode without Holter management, only the area-related settings stay
            // visible. The Init calls below still run, so the hidden controls keep values that
            // btnOK_Click saves anyway.
            if (Common.IsViewer && !Common.IsHolterManagement)
            {
                this.HideSetting();
            }
            // Filling and selecting the lead mode drives the print-layout, lead-order and
            // paper-orientation controls through cboLeadMode_SelectedValueChanged. It therefore
            // has to come before InitcboPaperOrient, which then applies the stored orientation.
            this.InitLeadMode();
            this.InitcboPrintSequence();
            this.InitcboPaperOrient();
            this.InitcboACFilter();
            this.InitHeightAndWeight();
            // Also fills the time-format combo; both depend on systemSetting.CultureInfo.
            this.InitDateFormat();
            // May create the data folder on disk as a side effect, even if the dialog is later
            // cancelled.
            this.InitFileOutput();
            // Runs last in Load. chkAutoExport_CheckedChanged later picks "SCP" by display text
            // from this bound list.
            this.InitOutputFormat();
        }

        /// <summary>
        /// 初始化输出格式
        /// </summary>
        private void InitOutputFormat()
        {
            // Rows are added positionally as {key, value}. The table must therefore have the key
            // column first and a value column second, matching ValueMember and DisplayMember
            // below.
            DataTable dt = Common.GetDataTable();
            // The first object is the key that SaveExport switches on; the second is the text
            // shown. For the DICOM rows a localized suffix is appended, while the keys stay fixed.
            dt.Rows.Add(new object[] { "SCP", "SCP" });
            dt.Rows.Add(new object[] { "FDA-XML", "FDA-XML" });
            dt.Rows.Add(new object[] { "encapsuledPDF", "DICOM " + MultiLanguageSet.GetString("encapsuledPDF", "内嵌PDF") });
            dt.Rows.Add(new object[] { "ECGWaveform", "DICOM " + MultiLanguageSet.GetString("ECGWaveform", "ECG波形") });
            dt.Rows.Add(new object[] { "PDF", "PDF" });
            dt.Rows.Add(new object[] { "JPG", "JPG" });
            dt.Rows.Add(new object[] { "BMP", "BMP" });
            // DataSource is set before DisplayMember and ValueMember. The keys read back through
            // SelectedValue in SaveExport come from the "key" column.
            this.cboExportFormat.DataSource = dt;
            cboExportFormat.DisplayMember = "value";
            cboExportFormat.ValueMember = "key";
        }

        /// <summary>
        /// 检视时只需要场地设置
        /// </summary>
        private void HideSetting()
        {
            // Hides export, lead mode and the AC-filter row together through one chained
            // assignment.
            this.gboExportFormat.Visible = this.gboLeadMode.Visible = this.cboACFilter.Visible = this.lblACFilter.Visible = false;
            // Makes the area box as tall as the print box next to it in tableLayoutPanel4, after
            // the AC-filter row is hidden.
            this.gboAreaSetting.Height = this.gbpPrintSetting.Height;
        }

        /// <summary>
        /// 创建重装设置
        /// </summary>
        private void CreatReinstallSetting()
        {
            try
            {
                // BaseDirectory normally ends with a separator, so the file sits next to the
                // executable.
                string reinstallSettingPath = AppDomain.CurrentDomain.BaseDirectory + "ReinstallSetting.xml";
                // An existing file is never rewritten, so a saved SaveFilePath survives later
                // first-run dialogs.
                if (!File.Exists(reinstallSettingPath))
                {
                    string strXml = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n<root>\r\n" +
                        "  <Local>\r\n    <!--本地数据保存文件夹-->\r\n    <SaveFilePath></SaveFilePath>\r\n  </Local>\r\n" +
                        "</root>";
                    // AppendAllText creates the file when it is missing, which is the only case
                    // that reaches here. The skeleton holds one empty SaveFilePath element under
                    // root/Local.
                    File.AppendAllText(reinstallSettingPath, strXml);
                }
            }
            catch (Exception ex)
            {
                // Any I/O failure is only logged and Load continues. InitFileOutput then falls
                // back to the DATA folder if reading the path fails.
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// 加载医院名称
        /// </summary>
        private void InitHospitalName()
        {
            try
            {
                // A fresh instance is read here, separate from the pcecgXml field.
                PcecgXml pcecgXml = new PcecgXml();
                // A null or empty stored name shows as an empty box; SaveHospitalName accepts an
                // empty name.
                if (!string.IsNullOrEmpty(pcecgXml.HospitalName))
                {
                    this.txtHospitalName.Text = pcecgXml.HospitalName;
                }
                else
                {
                    this.txtHospitalName.Text = "";
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 加载导联模式
        /// </summary>
        private void InitLeadMode()
        {
            // 9-lead and 12-lead are always offered. These localized texts are also the keys that
            // SaveLeadMode and cboLeadMode_SelectedValueChanged compare against.
            this.cboLeadMode.Items.Add(MultiLanguageSet.GetString("LeadMode9", "9导联"));
            this.cboLeadMode.Items.Add(MultiLanguageSet.GetString("LeadMode12", "12导联"));
            // Records whether a device branch already added 15 and 16 leads, so the demo branch
            // below does not add them a second time.
            bool isAddlImited = false;
            // Device indexes "3" and "5" add 15 and 16 leads. Index "6" adds 18 as well, and any
            // other index keeps only 9 and 12 unless demo mode applies.
            if (pcecgXml.DeviceIndex == "3" || pcecgXml.DeviceIndex == "5")
            {
                this.cboLeadMode.Items.Add(MultiLanguageSet.GetString("LeadMode15", "15导联"));
                this.cboLeadMode.Items.Add(MultiLanguageSet.GetString("LeadMode16", "16导联"));
                isAddlImited = true;
            }
            if (pcecgXml.DeviceIndex == "6")
            {
                this.cboLeadMode.Items.Add(MultiLanguageSet.GetString("LeadMode15", "15导联"));
                this.cboLeadMode.Items.Add(MultiLanguageSet.GetString("LeadMode16", "16导联"));
                this.cboLeadMode.Items.Add(MultiLanguageSet.GetString("LeadMode18", "18导联"));
                isAddlImited = true;
            }
            // In demo mode with no matching device, 15 and 16 leads are still offered. For
            // example, DeviceIndex "1" with IsPcecgDemo gives 9, 12, 15 and 16.
            if (!isAddlImited && Common.IsPcecgDemo)
            {
                this.cboLeadMode.Items.Add(MultiLanguageSet.GetString("LeadMode15", "15导联"));
                this.cboLeadMode.Items.Add(MultiLanguageSet.GetString("LeadMode16", "16导联"));
                isAddlImited = true;
            }
            // Default is 12 leads. It stays in place when the stored code cannot be mapped and the
            // call below throws.
            this.cboLeadMode.Text = MultiLanguageSet.GetString("LeadMode12", "12导联");

            try
            {
                // The stored code (the same "0"–"4" codes SaveLeadMode writes) is turned back into
                // display text. When this changes the selection, the SelectedValueChanged handler
                // rebuilds the print-layout and lead-order lists.
                this.cboLeadMode.Text = Common.GetLeadModeNameByCode(pcecgXml.LeadMode);
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 加载导联顺序
        /// </summary>
        private void InitLeadSeqName()
        {
            // Rebuilds the lead-order list by running the lead-mode handler directly, with null
            // arguments.
            cboLeadMode_SelectedValueChanged(null, null);
        }

        /// <summary>
        /// 加载打印方式
        /// </summary>
        private void InitcboPrintViewMode()
        {
            // Same as InitLeadSeqName: the print-layout list is produced only by the lead-mode
            // handler.
            cboLeadMode_SelectedValueChanged(null, null);
        }

        /// <summary>
        /// 加载打印顺序
        /// </summary>
        private void InitcboPrintSequence()
        {
            // Item order matters: SavePrintSequence stores SelectedIndex, so index 0 is the first
            // text and index 1 the second.
            this.cboPrintSequence.Items.Add(MultiLanguageSet.GetString("cboPrintSequence_tb", "同步"));
            this.cboPrintSequence.Items.Add(MultiLanguageSet.GetString("cboPrintSequence_lx", "连续"));

            // Defaults to the second item (index 1). No stored sequence is read back here.
            this.cboPrintSequence.Text = MultiLanguageSet.GetString("cboPrintSequence_lx", "连续");
        }

        /// <summary>
        /// 加载纸张方向
        /// </summary>
        private void InitcboPaperOrient()
        {
            this.cboPaperOrient.Items.Add(MultiLanguageSet.GetString("cboPaperOrient_h", "横向"));
            this.cboPaperOrient.Items.Add(MultiLanguageSet.GetString("cboPaperOrient_v", "纵向"));
            // Shows the first item by text before the stored index is applied, so a failure below
            // still leaves a valid selection.
            this.cboPaperOrient.Text = MultiLanguageSet.GetString("cboPaperOrient_h", "横向");

            try
            {
                // PaperOrient is an item index (0 or 1), the same value SavePaperOrient writes. An
                // out-of-range value throws and is logged, keeping the first item.
                this.cboPaperOrient.SelectedIndex = pcecgXml.PaperOrient;
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 加载交流频率
        /// </summary>
        private void InitcboACFilter()
        {
            // SaveACFilter stores the index, so 0 means 50Hz and 1 means 60Hz.
            this.cboACFilter.Items.Add("50Hz");
            this.cboACFilter.Items.Add("60Hz");
            this.cboACFilter.Text = "50Hz";
            // This runs outside any try block. A stored index other than -1, 0 or 1 throws out of
            // Load.
            this.cboACFilter.SelectedIndex = pcecgXml.ACFilter;
        }

        /// <summary>
        /// 加载身高体重
        /// </summary>
        private void InitHeightAndWeight()
        {
            try
            {
                // Only the exact culture string "zh-CN" selects metric; every other culture gets
                // inch and pound.
                if (systemSetting.CultureInfo == "zh-CN")
                {
                    // The items come from resources. The text only becomes the selection if a
                    // resource item matches it exactly, and SaveHeightWeightUnit compares against
                    // the same two strings.
                    this.cboHeighWeightUnit.Text = "cm/kg";
                }
                else
                {
                    this.cboHeighWeightUnit.Text = "inch/lb.";
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 加载日期格式
        /// </summary>
        private void InitDateFormat()
        {
            // The three formats are added in code order A, B, C, which matches the "0", "1", "2"
            // codes below.
            this.cboDateFormat.Items.Add(DateFormatA);
            this.cboDateFormat.Items.Add(DateFormatB);
            this.cboDateFormat.Items.Add(DateFormatC);
            // The stored date code is used only for "zh-CN"; an unknown code falls back to
            // yyyy-MM-dd.
            if (systemSetting.CultureInfo == "zh-CN")
            {
                switch (systemSetting.DateSetting)
                {
                    case "0": this.cboDateFormat.Text = DateFormatA; break;
                    case "1": this.cboDateFormat.Text = DateFormatB; break;
                    case "2": this.cboDateFormat.Text = DateFormatC; break;
                    default: this.cboDateFormat.Text = DateFormatA; break;
                }
            }
            else
            {
                // Other cultures always start at dd-MM-yyyy, whatever DateSetting holds.
                this.cboDateFormat.Text = DateFormatC;
            }

            // TimeFormatA and TimeFormatB are the localized 24-hour and 12-hour labels, added in
            // that order.
            this.cboTimeFormat.Items.Add(TimeFormatA);
            this.cboTimeFormat.Items.Add(TimeFormatB);

            // Same culture rule as dates: the stored TimeSetting "0" selects A and "1" selects B.
            // Any other value selects A.
            if (systemSetting.CultureInfo == "zh-CN")
            {
                switch (systemSetting.TimeSetting)
                {
                    case "0": this.cboTimeFormat.Text = TimeFormatA; break;
                    case "1": this.cboTimeFormat.Text = TimeFormatB; break;
                    default: this.cboTimeFormat.Text = TimeFormatA; break;
                }
            }
            else
            {
                // Non-"zh-CN" cultures always start on TimeFormatB.
                this.cboTimeFormat.Text = TimeFormatB;
            }
        }

        /// <summary>
        /// 加载文件输出
        /// </summary>
        private void InitFileOutput()
        {
            // Both objects are built before the try block, so the catch can still set
            // AccessFileSetting.SaveFilePath.
            ReinstallSetting reinstallSetting = new ReinstallSetting();
            AccessFileSetting accessFileSetting = new AccessFileSetting();
            try
            {
                // A saved path is shown and created if missing, then copied into
                // AccessFileSetting. For example, "D:\Ecg" is created and used as is.
                if (!string.IsNullOrEmpty(reinstallSetting.SaveFilePath))
                {
                    this.txtSaveDataPath.Text = reinstallSetting.SaveFilePath;
                    // Existence is checked on the trimmed text, while AccessFileSetting gets the
                    // untrimmed ReinstallSetting value.
                    if (!Directory.Exists(txtSaveDataPath.Text.Trim()))
                    {
                        Directory.CreateDirectory(txtSaveDataPath.Text.Trim());
                    }
                    accessFileSetting.SaveFilePath = reinstallSetting.SaveFilePath;
                }
                else
                {
                    // With no saved path, the default is the DATA folder under the startup path,
                    // e.g. "C:\App" + "\\DATA" gives "C:\App\DATA".
                    if (!Directory.Exists(Application.StartupPath + "\\DATA"))
                    {
                        Directory.CreateDirectory(Application.StartupPath + "\\DATA");
                    }
                    txtSaveDataPath.Text = Application.StartupPath + "\\DATA";
                    accessFileSetting.SaveFilePath = Application.StartupPath + "\\DATA";
                }
            }
            catch (Exception ex)
            {
                // Any failure above, such as an invalid saved path, falls back to the same DATA
                // folder. A failure inside this catch is not caught and ends Load.
                if (!Directory.Exists(Application.StartupPath + "\\DATA"))
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\DATA");
                }
                txtSaveDataPath.Text = Application.StartupPath + "\\DATA";
                accessFileSetting.SaveFilePath = Application.StartupPath + "\\DATA";
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
            }
        }

        #region 事件
        /// <summary>
        /// 确定按钮事件
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saves run in a fixed order, and the first failure shows its dialog and returns
            // without closing. Values assigned by earlier steps are not reverted here.
            if (!SaveHospitalName())
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveHospitalNameFailed", "保存医院名称设置失败！"), string.Empty);
                return;
            }
            if (!SaveLeadMode())
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveLeadModeFailed", "保存导联模式失败！"), string.Empty);
                return;
            }
            if (!SaveLeadSeqName())
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveLeadSeqNameFailed", "保存导联顺序失败！"), string.Empty);
                return;
            }
            if (!SaveACFilter())
            {
                ErrorProcessing.ShowErrorDialog(string.Format(MultiLanguageSet.GetString("SaveFailed", "保存{0}设置失败！"), this.lblACFilter.Text), string.Empty);
                return;
            }
            if (!SaveDateFormat())
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveDateFormateFailed", "保存日期格式设置失败！"), string.Empty);
                return;
            }
            // The path is saved only while its text box is visible. SaveDataPath shows its own
            // dialog, so no message is shown here.
            if (this.txtSaveDataPath.Visible && !SaveDataPath())
            {
                return;
            }
            // Height and weight go to the database and to broker_setting.xml. This returns false
            // if either write fails, even though the other may have succeeded.
            if (!SaveHeightWeightUnit())
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("SaveHeightFailed", "保存身高单位失败！"), string.Empty);
                return;
            }
            if (!SavePrintFormat())
            {
                ErrorProcessing.ShowErrorDialog(string.Format(MultiLanguageSet.GetString("SaveFailed", "保存{0}设置失败！"), this.lblPrintViewMode.Text), string.Empty);
                return;
            }
            if (!SavePaperOrient())
            {
                ErrorProcessing.ShowErrorDialog(string.Format(MultiLanguageSet.GetString("SaveFailed", "保存{0}设置失败！"), this.lblPaperOrient.Text), string.Empty);
                return;
            }
            if (!SavePrintSequence())
            {
                ErrorProcessing.ShowErrorDialog(string.Format(MultiLanguageSet.GetString("SaveFailed", "保存{0}设置失败！"), this.lblPrintSequence.Text), string.Empty);
                return;
            }
            if (!SaveExport())
            {
                ErrorProcessing.ShowErrorDialog(string.Format(MultiLanguageSet.GetString("SaveFailed", "保存{0}设置失败！"), this.lblLeadSquence.Text), string.Empty);
                return;
            }

            // Marks setup done only after every save succeeds. FormClosed repeats this on any
            // close.
            systemSetting.IsInitialized = true;
            systemSetting.SaveSystemSetting();
            //刷新检索界面
            UcSearchRetrieve.InvokingEvent();
            // Asks the search view to refresh its list and time settings so it reflects the new
            // formats.
            UcSearchRetrieve.InvokingInitTime();
            // Closing raises FormClosed, which copies demo files and runs the database update.
            this.Close();
        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel still closes through FormClosed, which marks the system initialized and
            // copies demo files to whatever path the box shows.
            this.Close();
        }

        /// <summary>
        /// 保存医院名称
        /// </summary>
        private bool SaveHospitalName()
        {
            bool isValid = true;

            //保存医院名称
            try
            {
                string strHospitalName = txtHospitalName.Text;

                Common common = new Common();
                // Length is measured by Common.GetStringLength, and the limit of 40 matches the
                // designer's InputLength. An empty name passes.
                if (common.GetStringLength(strHospitalName) <= 40)
                {
                    pcecgXml.HospitalName = strHospitalName;
                }
                else
                {
                    // An over-long name shows a warning here, and btnOK_Click then shows its own
                    // error dialog as well.
                    ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("HospitalReportPostilRunOver",
                        "医院名称超过范围！"), string.Empty);
                    isValid = false;
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// 保存导联模式
        /// </summary>
        private bool SaveLeadMode()
        {
            bool isValid = true;

            try
            {
                // Display texts map to the codes 12→"0", 15→"1", 9→"2", 16→"3", 18→"4". Text that
                // matches none leaves LeadMode unchanged and still returns true.
                if (this.cboLeadMode.Text == MultiLanguageSet.GetString("LeadMode12", "12导联"))
                {
                    pcecgXml.LeadMode = "0";
                }
                else if (this.cboLeadMode.Text == MultiLanguageSet.GetString("LeadMode15", "15导联"))
                {
                    pcecgXml.LeadMode = "1";
                }
                else if (this.cboLeadMode.Text == MultiLanguageSet.GetString("LeadMode9", "9导联"))
                {
                    pcecgXml.LeadMode = "2";
                }
                else if (this.cboLeadMode.Text == MultiLanguageSet.GetString("LeadMode16", "16导联"))
                {
                    pcecgXml.LeadMode = "3";
                }
                else if (this.cboLeadMode.Text == MultiLanguageSet.GetString("LeadMode18", "18导联"))
                {
                    pcecgXml.LeadMode = "4";
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// 保存导联顺序
        /// </summary>
        private bool SaveLeadSeqName()
        {
            bool isValid = true;

            try
            {
                // The localized display text itself is stored, not an index or code.
                pcecgXml.LeadSeqName = this.cboLeadSquence.Text;
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// 保存日期格式
        /// </summary>
        private bool SaveDateFormat()
        {
            bool isValid = true;

            try
            {
                #region 保存日期格式
                // Date text maps to codes by position: yyyy-MM-dd→"0", MM-dd-yyyy→"1",
                // dd-MM-yyyy→"2". The same code goes to both SystemSetting and PcecgXml.
                if (cboDateFormat.Text.Trim() == DateFormatA)
                {
                    systemSetting.DateSetting = "0";
                    pcecgXml.DateFormat = "0";
                }
                else if (cboDateFormat.Text.Trim() == DateFormatB)
                {
                    systemSetting.DateSetting = "1";
                    pcecgXml.DateFormat = "1";
                }
                else if (cboDateFormat.Text.Trim() == DateFormatC)
                {
                    systemSetting.DateSetting = "2";
                    pcecgXml.DateFormat = "2";
                }
                else
                {
                    // Unrecognized text stores code "0" in both places and reports failure, so
                    // btnOK_Click stops.
                    systemSetting.DateSetting = "0";
                    pcecgXml.DateFormat = "0";
                    isValid = false;
                }

                #endregion

                #region 保存时间格式
                // Time format uses different codes in the two stores. TimeFormatA writes "0" to
                // SystemSetting but "1" to PcecgXml, and TimeFormatB writes "1" and "0".
                if (this.cboTimeFormat.Text.Trim() == TimeFormatA)
                {
                    systemSetting.TimeSetting = "0";
                    pcecgXml.TimeFormat = "1";
                }
                else if (this.cboTimeFormat.Text.Trim() == TimeFormatB)
                {
                    systemSetting.TimeSetting = "1";
                    pcecgXml.TimeFormat = "0";
                }
                else
                {
                    // Unrecognized time text writes "0" to both stores, then reports failure.
                    systemSetting.TimeSetting = "0";
                    pcecgXml.TimeFormat = "0";
                    isValid = false;
                }

                #endregion
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// 保存纸张方向
        /// </summary>
        private bool SavePaperOrient()
        {
            bool isValid = true;

            try
            {
                // Stores the item index; InitcboPaperOrient reads it back as SelectedIndex. When
                // orientation is locked by the print layout, this is the index of the first item.
                pcecgXml.PaperOrient = this.cboPaperOrient.SelectedIndex;
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// 保存打印顺序
        /// </summary>
        private bool SavePrintSequence()
        {
            bool isValid = true;

            try
            {
                // Stores the item index (0 or 1, in InitcboPrintSequence order); -1 is stored if
                // nothing is selected.
                pcecgXml.PrintSequenceIndex = this.cboPrintSequence.SelectedIndex;
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// 保存交流频率
        /// </summary>
        private bool SaveACFilter()
        {
            bool isValid = true;

            try
            {
                // Stores 0 for 50Hz or 1 for 60Hz, the index that InitcboACFilter restores.
                pcecgXml.ACFilter = this.cboACFilter.SelectedIndex;
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// 文件输出保存设置
        /// </summary>
        private bool SaveDataPath()
        {
            try
            {
                AccessFileSetting accessFileSetting = new AccessFileSetting();
                ReinstallSetting reinstallSetting = new ReinstallSetting();
                // The folder is created before the path is saved, so a path that cannot be created
                // fails here and nothing is stored.
                if (!Directory.Exists(this.txtSaveDataPath.Text.Trim()))
                {
                    Directory.CreateDirectory(this.txtSaveDataPath.Text.Trim());
                }
                // The trimmed path goes to both AccessFileSetting and ReinstallSetting, so the
                // next InitFileOutput shows it.
                accessFileSetting.SaveFilePath = this.txtSaveDataPath.Text.Trim();
                reinstallSetting.SaveFilePath = this.txtSaveDataPath.Text.Trim();
                return true;
            }
            catch (Exception ex)
            {
                // The error dialog gets the localized hint title and "label: invalid" text, and
                // focus returns to the path box.
                string MessageTitle = MultiLanguageSet.GetString("Hint", "提醒");
                string InvalidText = MultiLanguageSet.GetString("RoleInvalid", "无效");
                ErrorProcessing.ShowErrorDialog(MessageTitle, this.lblSaveDataPath.Text + ":" + InvalidText);
                this.txtSaveDataPath.Focus();
                ErrorProcessing.WriteErrorLog(ex.Message + ex.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 保存导出设置
        /// </summary>
        private bool SaveExport()
        {
            // Only the chosen format's flag is set to "1". Nothing is cleared, and an unchecked
            // box leaves every flag as it was.
            if (chkAutoExport.Checked)
            {
                // Switches on the "key" column bound as ValueMember, not on the displayed text.
                switch (this.cboExportFormat.SelectedValue.ToString())
                {
                    case "SCP":
                        systemSetting.IsSCPOutputAfterSample = "1"; break;
                    case "FDA-XML":
                        systemSetting.IsFDAXMLOutputAfterSample = "1"; break;
                    // Both DICOM keys set the same DICOM flag; DicomReportType "1" or "2" tells
                    // embedded PDF from waveform.
                    case "encapsuledPDF":
                        systemSetting.IsDICOMOutputAfterSample = "1";
                        systemSetting.DicomReportType = "1"; break;
                    case "ECGWaveform":
                        systemSetting.IsDICOMOutputAfterSample = "1";
                        systemSetting.DicomReportType = "2"; break;
                    case "PDF":
                        systemSetting.IsPDFOutputAfterSample = "1";
                        systemSetting.OutputType = "1"; break;
                    case "JPG":
                        systemSetting.IsPDFOutputAfterSample = "1";
                        systemSetting.OutputType = "2"; break;
                    case "BMP":
                        systemSetting.OutputType = "4";
                        systemSetting.IsPDFOutputAfterSample = "1"; break;
                    default:
                        break;
                }
            }
            // Reports success on every path.
            return true;
        }

        /// <summary>
        /// 保存身高体重单位
        /// </summary>
        /// <returns></returns>
        private bool SaveHeightWeightUnit()
        {
            bool isValid = true;
            string heightUnit = "";
            string weightUnit = "";
            // The flag written to broker_setting.xml: "1" for cm/kg, "2" for inch/pound.
            string flag = "";
            //根据选择的单位进行储存
            if (cboHeighWeightUnit.Text == "cm/kg")
            {
                heightUnit = "cm";
                weightUnit = "kg";
                flag = "1";
            }
            else if (cboHeighWeightUnit.Text == "inch/lb.")
            {
                heightUnit = "inch";
                weightUnit = "pound";
                flag = "2";
            }
            else
            {
                // Unknown text still writes metric units to both stores but marks the result as
                // failed.
                heightUnit = "cm";
                weightUnit = "kg";
                flag = "1";
                isValid = false;
            }

            try
            {
                //保存到数据库中
                AcSystemSetting ass = AcSystemSetting.GetInstance();
                // Each update must report at least one affected row. Both are tried even if the
                // first fails.
                if (ass.UpdateHeightUnitDataIsDefault(heightUnit) <= 0)
                {
                    isValid = false;
                }
                if (ass.UpdateWeightUnitDataIsDefault(weightUnit) <= 0)
                {
                    isValid = false;
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\r\n" + ex.StackTrace);
                isValid = false;
            }

            #region 保存到XML

            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                System.Xml.XmlElement xmlElem = null;
                // The XML step runs even after a database failure, so the file and the database
                // can end up holding different units.
                string strXmlPath = AppDomain.CurrentDomain.BaseDirectory + "\\broker_setting.xml";
                xmlDoc.Load(strXmlPath);
                xmlElem = (System.Xml.XmlElement)xmlDoc.DocumentElement.SelectSingleNode("/root/Units/HeightAndWeight");
                // The file is saved only when the stored flag differs. A missing
                // /root/Units/HeightAndWeight node throws and is logged as a failure.
                if (xmlElem.InnerText != flag)
                {
                    xmlElem.InnerText = flag;
                    xmlDoc.Save(strXmlPath);
                }
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "/n/n" + ex.StackTrace);
                isValid = false;
            }
            #endregion

            return isValid;
        }

        /// <summary>
        /// 保存打印方式
        /// </summary>
        private bool SavePrintFormat()
        {
            bool isValid = true;
            // The trimmed layout text is mapped to a PrintFormat name by an exact string match,
            // e.g. "3*4+1R" → ThreeByFourAddOneR.
            string strViewMode = this.cboPrintViewMode.Text.Trim();
            #region 根据相应的打印方式进行储存保存
            // Every layout that cboLeadMode_SelectedValueChanged offers has a branch below.
            // Several extra strings are mapped too, though this form never lists them.
            if (string.IsNullOrEmpty(strViewMode))
            {
                pcecgXml.PrintFormat = PrintFormat.ErrorViewType.ToString();
                isValid = false;
            }
            else if (strViewMode == "8*2")
                pcecgXml.PrintFormat = PrintFormat.EightByTwo.ToString();
            else if (strViewMode == "15*1")
                pcecgXml.PrintFormat = PrintFormat.FifteenByOne.ToString();
            else if (strViewMode == "4*4")
                pcecgXml.PrintFormat = PrintFormat.FourByFour.ToString();
            else if (strViewMode == "4*4+1R")
                pcecgXml.PrintFormat = PrintFormat.FourByFourAddOneR.ToString();
            else if (strViewMode == "4*1")
                pcecgXml.PrintFormat = PrintFormat.FourByOne.ToString();
            else if (strViewMode == "9*1")
                pcecgXml.PrintFormat = PrintFormat.NineByOne.ToString();
            else if (strViewMode == "6+9")
                pcecgXml.PrintFormat = PrintFormat.SixAddNine.ToString();
            else if (strViewMode == "6+9+1R")
                pcecgXml.PrintFormat = PrintFormat.SixAddNineAddOneR.ToString();
            else if (strViewMode == "6+6+3")
                pcecgXml.PrintFormat = PrintFormat.SixAddSixAddThree.ToString();
            else if (strViewMode == "6+6+3+1R")
                pcecgXml.PrintFormat = PrintFormat.SixAddSixAddThreeAddOneR.ToString();
            else if (strViewMode == "6+3")
                pcecgXml.PrintFormat = PrintFormat.SixAddThree.ToString();
            else if (strViewMode == "6*1")
                pcecgXml.PrintFormat = PrintFormat.SixByOne.ToString();
            else if (strViewMode == "6*2")
                pcecgXml.PrintFormat = PrintFormat.SixByTwo.ToString();
            else if (strViewMode == "6*2+1R")
                pcecgXml.PrintFormat = PrintFormat.SixByTwoAddOneR.ToString();
            else if (strViewMode == "16*1")
                pcecgXml.PrintFormat = PrintFormat.SixteenByOne.ToString();
            else if (strViewMode == "10*1")
                pcecgXml.PrintFormat = PrintFormat.TenByOne.ToString();
            else if (strViewMode == "3*5")
                pcecgXml.PrintFormat = PrintFormat.ThreeByFive.ToString();
            else if (strViewMode == "3*5+1R")
                pcecgXml.PrintFormat = PrintFormat.ThreeByFiveAddOneR.ToString();
            else if (strViewMode == "3*5+3R")
                pcecgXml.PrintFormat = PrintFormat.ThreeByFiveAddThreeR.ToString();
            else if (strViewMode == "3*4")
                pcecgXml.PrintFormat = PrintFormat.ThreeByFour.ToString();
            else if (strViewMode == "3*4+1R")
                pcecgXml.PrintFormat = PrintFormat.ThreeByFourAddOneR.ToString();
            else if (strViewMode == "3*4+3R")
                pcecgXml.PrintFormat = PrintFormat.ThreeByFourAddThreeR.ToString();
            else if (strViewMode == "3*1")
                pcecgXml.PrintFormat = PrintFormat.ThreeByOne.ToString();
            else if (strViewMode == "3*3")
                pcecgXml.PrintFormat = PrintFormat.ThreeByThree.ToString();
            else if (strViewMode == "3*3+1R")
                pcecgXml.PrintFormat = PrintFormat.ThreeByThreeAddOneR.ToString();
            else if (strViewMode == "3*3+3R")
                pcecgXml.PrintFormat = PrintFormat.ThreeByThreeAddThreeR.ToString();
            else if (strViewMode == "12*1")
                pcecgXml.PrintFormat = PrintFormat.TwelveByOne.ToString();
            else if (strViewMode == "6*3")
                pcecgXml.PrintFormat = PrintFormat.T6_3.ToString();
            else if (strViewMode == "6*3+1R")
                pcecgXml.PrintFormat = PrintFormat.T6_3_1R.ToString();
            else if (strViewMode == "6*2+6*1")
                pcecgXml.PrintFormat = PrintFormat.T6_2_6_1.ToString();
            else if (strViewMode == "6*2+1R+6*1")
                pcecgXml.PrintFormat = PrintFormat.T6_2_1R_6_1.ToString();
            else if (strViewMode == "12*1+6*1")
                pcecgXml.PrintFormat = PrintFormat.T12_1_6_1.ToString();
            else
            {
                // Unmatched text stores ErrorViewType and fails, so btnOK_Click shows the
                // print-format error.
                pcecgXml.PrintFormat = PrintFormat.ErrorViewType.ToString();
                isValid = false;
            }
            #endregion
            return isValid;
        }
        #endregion

        /// <summary>
        /// Rebuilds both the print-layout list and the lead-order list for the chosen lead count,
        /// then applies the paper-orientation rule. Text that matches no lead mode leaves both
        /// lists as they are.
        /// </summary>
        private void cboLeadMode_SelectedValueChanged(object sender, EventArgs e)
        {
            // Comparisons use the same localized strings InitLeadMode added, so the branch follows
            // the visible text.
            if (this.cboLeadMode.Text == MultiLanguageSet.GetString("LeadMode9", "9导联"))
            {
                // The text is cleared before the items, so no stale layout stays selected while
                // the list is rebuilt.
                this.cboPrintViewMode.Text = "";
                this.cboPrintViewMode.Items.Clear();
                this.cboPrintViewMode.Items.Add(cboPrintViewMode9_91);
                this.cboPrintViewMode.Items.Add(cboPrintViewMode9_33);
                this.cboPrintViewMode.Items.Add(cboPrintViewMode9_331R);
                this.cboPrintViewMode.Items.Add(cboPrintViewMode9_333R);
                this.cboPrintViewMode.Items.Add(cboPrintViewMode9_63);
                this.cboPrintViewMode.Items.Add(cboPrintViewMode9_61);

                // In the DropDownList combo, setting Text to an existing item selects it. That can
                // raise SelectedIndexChanged for paper orientation before the call at the end.
                this.cboPrintViewMode.Text = cboPrintViewMode9_91;//置显示值
                this.cboLeadSquence.Items.Clear();
                this.cboLeadSquence.Text = "";
                string LeadSqStr_eg_TJ = MultiLanguageSet.GetString("TJ_LeadMode9", "体检");
                this.cboLeadSquence.Items.Add(LeadSqStr_eg_TJ);
                this.cboLeadSquence.Text = LeadSqStr_eg_TJ;//置显示值
            }
            else if (this.cboLeadMode.Text == MultiLanguageSet.GetString("LeadMode12", "12导联"))
            {
                this.cboPrintViewMode.Text = "";
                this.cboPrintViewMode.Items.Clear();
                this.cboPrintViewMode.Items.Add("6*2");
                this.cboPrintViewMode.Items.Add("6*2+1R");
                this.cboPrintViewMode.Items.Add("3*4");
                this.cboPrintViewMode.Items.Add("3*4+1R");
                this.cboPrintViewMode.Items.Add("3*4+3R");
                this.cboPrintViewMode.Items.Add("12*1");
                this.cboPrintViewMode.Items.Add("6*1");

                this.cboPrintViewMode.Text = "6*2";//置显示值
                this.cboLeadSquence.Items.Clear();
                this.cboLeadSquence.Text = "";
                string LeadSqStr_eg_BZ_12 = MultiLanguageSet.GetString("BZ_LeadMode12", "标准");
                this.cboLeadSquence.Items.Add(LeadSqStr_eg_BZ_12);
                string LeadSqStr_eg_cabrera_12 = MultiLanguageSet.GetString("Cabrera_LeadMode12", "Cabrera");
                this.cboLeadSquence.Items.Add(LeadSqStr_eg_cabrera_12);
                // The children's lead order is offered for 12 leads only when Glasgow is enabled;
                // in 15-lead mode it is always offered.
                if (Common.IsGlasgow)
                {
                    string LeadSqStr_eg_Children_12 = MultiLanguageSet.GetString("Children_LeadMode15", "儿童模式");
                    this.cboLeadSquence.Items.Add(LeadSqStr_eg_Children_12);
                }
                this.cboLeadSquence.Text = LeadSqStr_eg_BZ_12;//置显示值
            }
            else if (this.cboLeadMode.Text == MultiLanguageSet.GetString("LeadMode15", "15导联"))
            {
                this.cboPrintViewMode.Text = "";
                this.cboPrintViewMode.Items.Clear();
                this.cboPrintViewMode.Items.Add("15*1");
                this.cboPrintViewMode.Items.Add("3*5");
                this.cboPrintViewMode.Items.Add("3*5+1R");
                this.cboPrintViewMode.Items.Add("3*5+3R");
                this.cboPrintViewMode.Items.Add("6+6+3");
                this.cboPrintViewMode.Items.Add("6+6+3+1R");
                this.cboPrintViewMode.Items.Add("6+9");
                this.cboPrintViewMode.Items.Add("6*1");

                this.cboPrintViewMode.Text = "15*1";//置显示值
                this.cboLeadSquence.Items.Clear();
                this.cboLeadSquence.Text = "";
                this.cboLeadSquence.Items.Add(MultiLanguageSet.GetString("BZY_LeadMode15", "标准+右"));
                this.cboLeadSquence.Items.Add(MultiLanguageSet.GetString("BZH_LeadMode15", "标准+后"));
                this.cboLeadSquence.Items.Add(MultiLanguageSet.GetString("BZNEHB_LeadMode15", "标准+NEHB"));
                this.cboLeadSquence.Items.Add(MultiLanguageSet.GetString("BZXYZ_LeadMode15", "标准+XYZ"));
                this.cboLeadSquence.Items.Add(MultiLanguageSet.GetString("Children_LeadMode15", "儿童模式"));
                this.cboLeadSquence.Text = MultiLanguageSet.GetString("BZY_LeadMode15", "标准+右");//置显示值
            }
            else if (this.cboLeadMode.Text == MultiLanguageSet.GetString("LeadMode16", "16导联"))
            {
                this.cboPrintViewMode.Text = "";
                this.cboPrintViewMode.Items.Clear();
                this.cboPrintViewMode.Items.Add("16*1");
                this.cboPrintViewMode.Items.Add("4*4");
                this.cboPrintViewMode.Items.Add("4*4+1R");

                this.cboPrintViewMode.Text = "16*1";//置显示值
                this.cboLeadSquence.Items.Clear();
                this.cboLeadSquence.Text = "";
                this.cboLeadSquence.Items.Add(MultiLanguageSet.GetString("BZY_LeadMode15", "标准+右"));

                this.cboLeadSquence.Text = MultiLanguageSet.GetString("BZY_LeadMode15", "标准+右");//置显示值
            }
            else if (this.cboLeadMode.Text == MultiLanguageSet.GetString("LeadMode18", "18导联"))
            {
                this.cboPrintViewMode.Text = "";
                this.cboPrintViewMode.Items.Clear();
                this.cboPrintViewMode.Items.Add("6*3");
                this.cboPrintViewMode.Items.Add("6*3+1R");
                this.cboPrintViewMode.Items.Add("6*2+6*1");
                this.cboPrintViewMode.Items.Add("6*2+1R+6*1");
                this.cboPrintViewMode.Items.Add("12*1+6*1");

                this.cboPrintViewMode.Text = "6*3";//置显示值
                this.cboLeadSquence.Items.Clear();
                this.cboLeadSquence.Text = "";
                this.cboLeadSquence.Items.Add(MultiLanguageSet.GetString("BZY_LeadMode18", "标准+右+后"));

                this.cboLeadSquence.Text = MultiLanguageSet.GetString("BZY_LeadMode18", "标准+右+后");//置显示值
            }

            // Called directly so paper orientation is updated even if no selection-change event
            // fired above.
            this.cboPrintViewMode_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 导出设置界面：浏览按钮
        /// </summary>
        private void btnViewer_Click(object sender, EventArgs e)
        {
            // Starts in the "Export" folder under the application directory and writes the result
            // into the data-path box, the same target as btnSaveBrowse.
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.SelectedPath = AppDomain.CurrentDomain.BaseDirectory + "Export";
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // A cancelled dialog leaves the path unchanged.
                this.txtSaveDataPath.Text = fd.SelectedPath;
            }
        }

        #region Excu  Method
        private void chkAutoExport_CheckedChanged(object sender, EventArgs e)
        {
            // The format list is enabled only while automatic export is checked.
            cboExportFormat.Enabled = chkAutoExport.Checked;
            if (cboExportFormat.Enabled)
            {
                // Turning export on always resets the choice to SCP, matched against the display
                // text from InitOutputFormat.
                this.cboExportFormat.Text = "SCP";
            }
        }
        #endregion

        /// <summary>
        /// 产品激活按钮事件
        /// </summary>
        private void btnExerciseEcgEnable_Click(object sender, EventArgs e)
        {
            try
            {
                string Procduct = "Release";//确认发布
                // Opens the product activation dialog modally, passing the current feature flags.
                // The third flag is true when ModelFlag contains "3".
                new ProductSetting(Common.IsBraletia, Common.IsConnectionPcecg, Common.ModelFlag.Contains("3"), Common.IsHL7, Common.IsGDT, Common.IsDicom, Common.IsHolterManagement, Common.IsGlasgow) { Procduct = Procduct }.ShowDialog();
            }
            catch (Exception ex)
            {
                string tmp = ex.Message;
                tmp += "\n" + ex.StackTrace;
                // On failure the full message and stack trace go straight into an error dialog,
                // not the log.
                ErrorProcessing.ShowErrorDialog(tmp, null);
            }
        }

        /// <summary>
        /// 打印格式设置指定纸张方向
        /// </summary>
        private void cboPrintViewMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the single-column layouts (12*1, 15*1, 16*1, 9*1, 12*1+6*1) let the user pick
            // orientation. The current choice is kept.
            if (this.cboPrintViewMode.Text == "12*1" || this.cboPrintViewMode.Text == "15*1" || this.cboPrintViewMode.Text == "16*1" || this.cboPrintViewMode.Text == "9*1" || this.cboPrintViewMode.Text == "12*1+6*1")
            { this.cboPaperOrient.Enabled = true; return; }

            // Every other layout, including an empty selection, forces the first orientation item
            // and locks the combo.
            string paperMode = MultiLanguageSet.GetString("cboPaperOrient_h", "横向");
            this.cboPaperOrient.Text = paperMode;
            this.cboPaperOrient.Enabled = false;
        }

        /// <summary>
        /// Runs on every close: after OK, after Cancel, or when the window is closed directly.
        /// </summary>
        private void FormInitializeSetting_FormClosed(object sender, FormClosedEventArgs e)
        {
            //主程序初始化设置项
            systemSetting.IsInitialized = true;
            // Demo files are copied to the path currently in the box, which may be an unsaved edit
            // after Cancel. The database update runs after that.
            systemSetting.SaveSystemSetting();
            //复制Demo文件到数据保存路径
            Common.copyDemoFile(txtSaveDataPath.Text);
            //执行数据库更新
            Common.ExecUpdateSql();

        }

        /// <summary>
        /// 控件字符串多语言设置
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            //Windows窗体标题
            this.Text = MultiLanguageSet.GetString("InitialSetting", "初始设置");

            #region groupBox控件组的标题显示文件字符串读取与重构
            // Runs first in Load so labels are localized before the error dialogs in btnOK_Click
            // use lblACFilter, lblPrintViewMode and similar labels.
            this.gboHospitalName.Text = MultiLanguageSet.GetString("gboHospitalName", "请输入医院名称");//医院名称
            this.txtHospitalName.TooltipMessage = MultiLanguageSet.GetString("TextLengthInvalid", "输入不能超限");

            this.gboLeadMode.Text = MultiLanguageSet.GetString("gboLeadMode", "请设置导联模式");//导联模式相关
            this.lblLeadMode.Text = MultiLanguageSet.GetString("lblLeadMode", "导联模式");
            this.lblLeadSquence.Text = MultiLanguageSet.GetString("lblLeadSquence", "导联顺序");

            this.gboExportFormat.Text = MultiLanguageSet.GetString("gboExportFormat", "请选择输出格式");//输出格式相关
            this.chkAutoExport.Text = MultiLanguageSet.GetString("ckbSCPOutputAfterSample", "数据采集后自动输出");

            this.gbpPrintSetting.Text = MultiLanguageSet.GetString("gbpPrintSetting", "打印设置");
            this.lblPrintViewMode.Text = MultiLanguageSet.GetString("lblPrintViewMode", "打印格式");
            this.lblPrintSequence.Text = MultiLanguageSet.GetString("lblPrintSequence", "打印顺序");
            this.lblPaperOrient.Text = MultiLanguageSet.GetString("lblPaperOrient", "纸张方向");

            this.gboAreaSetting.Text = MultiLanguageSet.GetString("groupBox_DateTimeSetting160", "区域设置");
            this.lblACFilter.Text = MultiLanguageSet.GetString("lblACFilter", "交流频率");
            this.lblHeighWeight.Text = MultiLanguageSet.GetString("lblHeighWeight", "身高/体重");
            this.lblDateFormat.Text = MultiLanguageSet.GetString("label_Date162", "日期格式");
            this.lblTimeFormat.Text = MultiLanguageSet.GetString("label_Time163", "时间格式");
            this.lblSaveDataPath.Text = MultiLanguageSet.GetString("lblSaveDataPath", "数据保存路径");
            #endregion

            #region 按钮的弹出框显示内容多语言设置
            // Both browse buttons share one localized caption.
            this.btnSaveBrowse.Text
                = this.btnViewer.Text
                = MultiLanguageSet.GetString("btnBrowse2", "浏览");
            this.btnExerciseEcgEnable.Text = MultiLanguageSet.GetString("btnActive154", "产品激活");
            this.btnOK.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
            this.btnCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
            #endregion
        }

        /// <summary>
        /// 保存数据浏览事件
        /// </summary>
        private void btnSaveBrowse_Click(object sender, EventArgs e)
        {
            // An empty starting path lets the dialog open at its default location.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = "";
            if (fbd.ShowDialog() == DialogResult.OK)//假如用户选择了一个文件夹
            {
                string newPath = fbd.SelectedPath;
                // The new path is only shown here; SaveDataPath creates and saves it when OK is
                // pressed.
                this.txtSaveDataPath.Text = newPath;

            }
        }
    }
}
