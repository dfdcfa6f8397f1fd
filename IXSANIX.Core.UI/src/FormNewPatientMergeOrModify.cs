/*
 * A dialog that creates, merges or edits a patient record, with its mode chosen by the
 * Common.ShowPatientInfoType value passed to a constructor. Each constructor builds the designer
 * layout and, for most modes, applies shared setup. It then fetches the record through Common by
 * patient ID or exam ID, loads it into the controls, sets which fields can be edited, and takes an
 * initial-state snapshot. The Load handler then localizes the text, sizes the basic-information
 * group from the number of rows shown, and sets input rules. For entries that are not edits, it
 * can fill the fields from a GDT exchange file, which it deletes after reading.
 */
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Skin;
using IXSANIX.Core.UI.Setting;
using MultiLanguageLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Xml;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    public partial class FormNewPatientMergeOrModify : Form
    {
        /// <summary>
        /// True for the modify modes. When false, the Load handler tries to read a GDT file.
        /// </summary>
        private bool isModify;

        /// <summary>
        /// Record fetched or passed in by a constructor and handed to LoadPatientInfo.
        /// </summary>
        private PatientInformation patientInfomation;

        /// <summary>
        /// Only its ReadGDTCodeType is read here, to pick the text encoding of the GDT file.
        /// </summary>
        private SystemSetting systemSetting = new SystemSetting();

        private Dictionary<int, string> textboxErrors = new Dictionary<int, string>();

        private List<int> textboxErrorsList = new List<int>();

        /// <summary>
        /// Its DateFormat becomes the birth-date picker's custom format in the Load handler.
        /// </summary>
        private SystemSetting systemSettingUI = new SystemSetting();

        private Custom custom = new Custom();

        /// <summary>
        /// Mode chosen by the caller. It holds EmptyPatientInfo until a constructor overwrites it.
        /// </summary>
        private Common.ShowPatientInfoType ShowNewPatienInfo = Common.ShowPatientInfoType.EmptyPatientInfo;

        private bool checkModified = true;

        /// <summary>
        /// Gives readGDT and getGDTFilePath the on/off switch, the expected file suffix, the folder
        /// and the file name.
        /// </summary>
        private GDT gdt = new GDT();

        /// <summary>
        /// LoginMode and AccessDbType decide in Initialize whether the two physician combos accept
        /// free text.
        /// </summary>
        private DbType dbType = new DbType();

        private InitialState controlInitialState = new InitialState();

        public bool isSelCboDiagPhysician = false;

        /// <summary>
        /// 检查登记号是否已存在
        /// </summary>
        private bool isPatientIDExist;


        #region---WindowsFormControls----
        private TableLayoutPanel tableLayoutPanelNewPatient;

        private TableLayoutPanel tableLayoutPanelBasic;

        private TableLayoutPanel tableLayoutPanel6;

        private Panel panel1;

        private IXSANIXButton btnCancel;

        private IXSANIXButton btnOK;

        private TableLayoutPanel tbLpnlPtientID;

        private Label label_patientID;

        private TextBoxRegex txtPatientID;

        private TableLayoutPanel tbLpnlName;

        private TextBoxRegex txtName;

        private Label label_name;

        private TableLayoutPanel tbLpnlSickBedNo;

        private TextBoxRegex txtBedNO;

        private Label label3;

        private TableLayoutPanel tbLpnlPatientSource;

        private Label label_patientComeFrom;

        private ComboBoxRegex comboBox_patientComeFrom;

        private TableLayoutPanel tbLpnlVisitID;

        private TextBoxRegex txtOutpatientID;

        private TableLayoutPanel tbLpnlClinSymp;

        private ComboBoxRegex cboClinicalDiagnose;

        private System.Windows.Forms.Label labelClinicalDiagnose;

        private TableLayoutPanel tbLpnlReqDept;

        private ComboBoxRegex comboBox_requestDept;

        private System.Windows.Forms.Label label_requestDept;

        private TableLayoutPanel tbLpnlBirthday;

        private TableLayoutPanel tbLpnlPressure;

        private Label label_pressureUnit;

        private Label label_systolic;

        private TextBoxRegex txtSystolic;

        private System.Windows.Forms.Label label_sys_dias_sep;

        private TextBoxRegex txtDiastolic;

        private ComboBoxRegex comboBox_pressure;

        private TableLayoutPanel tbLpnlHeight;

        private Label label_heightUnit;

        private System.Windows.Forms.Label label_height;

        private TextBoxRegex txtHeight;

        private ComboBoxRegex comboBox_height;

        private TableLayoutPanel tbLpnlWeight;

        private Label label_weightUnit;

        private System.Windows.Forms.Label label_weight;

        private TextBoxRegex txtWeight;

        private ComboBoxRegex comboBox_weight;

        private TableLayoutPanel tbLpnlRace;

        private System.Windows.Forms.Label label_race;

        private ComboBoxRegex comboBox_race;

        private TableLayoutPanel tbLpnlWardNo;

        private System.Windows.Forms.Label label2;

        private ComboBoxRegex comboBox_wardNO;

        private TableLayoutPanel tbLpnlExamReason;

        private Label label_examPurpose;

        private TableLayoutPanel tbLpnlReqPhysician;

        private ComboBoxRegex comboBox_requestDoctor;

        private System.Windows.Forms.Label label_requestDoctor;

        private TableLayoutPanel tbLpnlDiseaseHistory;

        private System.Windows.Forms.Label label_history;

        private ComboBoxRegex cboHistory;

        private TableLayoutPanel tbLpnlMedicineHistory;

        private System.Windows.Forms.Label label_drug;

        private TableLayoutPanel tbLpnlPhoneNumber;

        private System.Windows.Forms.Label label_telephone;

        private TextBoxRegex txtTelephone;

        private TableLayoutPanel tbLpnlMailingAddress;

        private System.Windows.Forms.Label label_address;

        private TableLayoutPanel tbLpnlCustom1;

        private ComboBoxRegex txtCustom1;

        private System.Windows.Forms.Label label_Custom1;

        private TableLayoutPanel tbLpnlCustom2;

        private ComboBoxRegex txtCustom2;

        private System.Windows.Forms.Label label_Custom2;

        private TableLayoutPanel tbLpnlTechnician;

        private ComboBoxRegex cboTechnician;

        private System.Windows.Forms.Label lblExamPhysician;

        private TableLayoutPanel tbLpnlDiagPhysician;

        private ComboBoxRegex cboDiagPhysician;

        private System.Windows.Forms.Label lblDiagPhysician;

        private Panel panel2;

        private System.Windows.Forms.Label lblZYH;

        private System.Windows.Forms.Label lblTJH;

        private System.Windows.Forms.Label lblMZH;

        private TextBoxRegex txtAddress;

        private TableLayoutPanel tbLpnlExamDept;

        private ComboBoxRegex comboBox_examDept;

        private System.Windows.Forms.Label label_examDept;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Panel panel3;

        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.Label label7;

        private System.Windows.Forms.Label label8;

        private TableLayoutPanel tbLpnlDOCTORADVICE;

        private TextBoxRegex textBox_DOCTORADVICE;

        private System.Windows.Forms.Label label9;
        private TableLayoutPanel tbLpnl_PRIORITY;

        private IXSANIX.Core.Controls.ComboBoxRegex cbo_PRIORITY;

        private System.Windows.Forms.Label label10;

        private TableLayoutPanel tableLayoutPanel_RateFee;

        private Label lblRateFeeUnit;

        private System.Windows.Forms.Label label12;

        private TextBoxRegex textBoxRateFee;

        private ComboBoxRegex comboBoxRegex1;

        private TableLayoutPanel tableLayoutPanel4;

        private TextBoxRegex textBoxRegex_FirstName;

        private System.Windows.Forms.Label label11;

        private System.Windows.Forms.Panel panel_back;

        private ComboBoxRegex comboBox_examPurpose;

        private ComboBoxRegex comboBox_drug;

        private TableLayoutPanel tbLpnl_AppointID;

        private System.Windows.Forms.Label label13;

        private System.Windows.Forms.Label labelRequestID;

        private TextBoxRegex textBoxRequestID;

        private ComboBoxRegex comboBoxRegex2;

        private TableLayoutPanel tbLpnlAppointID;

        private TextBoxRegex textBox_requestID;

        private System.Windows.Forms.Label label_requestID;

        private TableLayoutPanel tbLpnlAge;

        private System.Windows.Forms.Label label_age;

        private TextBoxRegex txtAge;

        private ComboBoxRegex cboAge;

        private TableLayoutPanel tableLayoutPanel5;

        private System.Windows.Forms.Label label14;

        private System.Windows.Forms.Label label15;

        private TextBoxRegex textBoxRegex4;

        private ComboBoxRegex comboBoxRegex3;

        private TableLayoutPanel tableLayoutPanel7;

        private System.Windows.Forms.Label label16;

        private System.Windows.Forms.Label label17;

        private TextBoxRegex textBoxRegex5;

        private ComboBoxRegex comboBoxRegex4;

        private TableLayoutPanel tableLayoutPanel_LastName;

        private System.Windows.Forms.Label label18;

        private System.Windows.Forms.Panel panel4;

        private TextBoxRegex textBoxRegex_LastName;

        private TableLayoutPanel tbLpnlSex;

        private System.Windows.Forms.Label label_sex;

        private TableLayoutPanel tableLayoutPanel9;

        private System.Windows.Forms.Label label20;

        private Panel panel6;

        private RadioButton radioButton4;

        private RadioButton radioButton5;

        private RadioButton radioButton6;

        private System.Windows.Forms.Label label19;

        private TableLayoutPanel tbLpnlSeverity;

        private Label label_severity;

        private ComboBoxRegex comboBox_severity;

        private TableLayoutPanel tbLpnlMachine;

        private Label label_machine;

        private ComboBoxRegex comboBox_machine;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel3;
        private FlowLayoutPanel flowLayoutPanel4;
        private FlowLayoutPanel flowLayoutPanel5;
        private FlowLayoutPanel flowLayoutPanel6;
        private FlowLayoutPanel flowLayoutPanel7;
        private FlowLayoutPanel flowLayoutPanel8;
        private FlowLayoutPanel flowLayoutPanel9;
        private FlowLayoutPanel flowLayoutPanel10;
        private FlowLayoutPanel flowLayoutPanel11;
        private FlowLayoutPanel flowLayoutPanel12;
        private FlowLayoutPanel flowLayoutPanel13;
        private FlowLayoutPanel flowLayoutPanel14;
        private FlowLayoutPanel flowLayoutPanel15;
        private FlowLayoutPanel flowLayoutPanel16;
        private Panel panel5;
        private FlowLayoutPanel flowLayoutPanel18;
        private FlowLayoutPanel flowLayoutPanel17;
        private FlowLayoutPanel flowLayoutPanel19;
        private ComboBoxRegex cbosex;
        private IXSANIXDateTimePicker dtpBirth;
        private TableLayoutPanel leftcontrol;

        private IXSANIXGroupBox ixsanixGroupBox1;
        private IXSANIXGroupBox ixsanixGroupBox2;
        private FlowLayoutPanel patientbaseControl;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel21;
        private FlowLayoutPanel flowLayoutPanel20;
        private Panel panel7;
        private TableLayoutPanel tableLayoutPanel3;
        private TextBoxRegex txtcheckmsg;
        private Label label4;
        /// <summary>
        /// 起搏器标志请求
        /// </summary>
        private TableLayoutPanel tableLayoutPanel8;
        private Label label_Pacemaker;
        private CheckBox chkPacemaker;


        #endregion

        #region -----SetWinFormstyle----
        /// <summary>
        /// Win32 SendMessage import. WM_SETREDRAW is the standard message that switches a window's
        /// redrawing on or off.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, IntPtr lParam);
        private const int WM_SETREDRAW = 11;
        #endregion


        /// <summary>
        /// Handles only the ModifyPatitInfoByPatientInfo mode, editing a record the caller already
        /// holds. For any other mode, only the designer layout is built. Initialize runs before
        /// InitInterface, and the snapshot is taken after LoadPatientInfo, so the loaded values are
        /// the baseline.
        /// </summary>
        public FormNewPatientMergeOrModify(PatientInformation patientInfo, Common.ShowPatientInfoType showNewPatienInfo)

        {
            this.InitializeComponent();
            this.ShowNewPatienInfo = showNewPatienInfo;
            if (Common.ShowPatientInfoType.ModifyPatitInfoByPatientInfo == showNewPatienInfo)
            {
                this.Initialize();
                this.InitInterface();
                this.isModify = true;
                this.patientInfomation = patientInfo;
                this.LoadPatientInfo(this.patientInfomation);
                this.SaveInitialState();
            }
        }

        /// <summary>
        /// The string is read as a patient ID or as an exam ID, depending on the mode branch. Every
        /// valid branch calls Initialize first and then InitInterface and LoadLastOperation before
        /// any record is loaded.
        /// </summary>
        public FormNewPatientMergeOrModify(string patientIdOrExamId, Common.ShowPatientInfoType showNewPatienInfo)
        {
            this.InitializeComponent();
            this.ShowNewPatienInfo = showNewPatienInfo;
            this.Initialize();

            #region 窗体初始化
            if (Common.ShowPatientInfoType.NewPatient == showNewPatienInfo)
            {
                // Sets a shared static flag, so it stays set after this dialog closes.
                Common.IsNewPatientForm = true;
                this.InitInterface();
                this.LoadLastOperation();
                this.isModify = false;
            }
            else if (Common.ShowPatientInfoType.PatientIDSample == showNewPatienInfo)
            {
                this.InitInterface();
                this.LoadLastOperation();
                Common common = new Common();
                // PatientIDSample starts a new entry pre-filled from an existing patient, so
                // isModify stays false even though a record is loaded.
                this.patientInfomation = common.GetPatientInfoByPatientID(patientIdOrExamId, true);
                this.isModify = false;
                this.LoadPatientInfo(this.patientInfomation);
                this.dtpBirth.Enabled = true;
                // Birth date and age are never both editable. When the birthday row is shown, the
                // age inputs are disabled; otherwise age is typed directly.
                if (this.tbLpnlBirthday.Visible)
                {
                    this.tbLpnlAge.Enabled = false;
                    this.txtAge.Enabled = false;
                    this.cboAge.Enabled = false;
                }
                else
                {
                    this.tbLpnlAge.Enabled = true;
                    this.txtAge.Enabled = true;
                    this.cboAge.Enabled = true;
                }
                // Only this sample mode loads the exam item fee in the constructor.
                this.LoadExamItemFee();
            }
            else if (Common.ShowPatientInfoType.MergePatienInfo == showNewPatienInfo)
            {
                this.InitInterface();
                this.LoadLastOperation();
                this.isModify = false;
            }
            else if (Common.ShowPatientInfoType.ModifyPatientInfoByExamID == showNewPatienInfo)
            {
                this.isModify = true;
                this.InitInterface();
                this.LoadLastOperation();
                Common common2 = new Common();
                this.patientInfomation = common2.GetPatientInfoByExamID(patientIdOrExamId, true);
                this.Text = MultiLanguageSet.GetString("BtnModify", "修改");
                this.LoadPatientInfo(this.patientInfomation);
                // When Common.IsCheckRecord is set and the data-center user is not "ECG", the
                // technician and diagnosing-physician combos are locked. The chained assignment
                // sets both to false.
                if (Common.IsCheckRecord && IXSANIXDataCenter.Default.User != "ECG")
                {
                    this.cboDiagPhysician.Enabled = (this.cboTechnician.Enabled = false);
                }
            }
            else if (Common.ShowPatientInfoType.ModifyPatientInfoByPatientID == showNewPatienInfo)
            {
                this.isModify = true;
                this.InitInterface();
                this.LoadLastOperation();
                Common common3 = new Common();
                // This branch looks the record up with GetPatientInfoByPatientID, so the
                // string passed in is used as a patient ID.
                this.patientInfomation = common3.GetPatientInfoByPatientID(patientIdOrExamId, true);
                this.Text = MultiLanguageSet.GetString("BtnModify", "修改");
                this.LoadPatientInfo(this.patientInfomation);
                // In this mode the pacemaker flag is hidden and the last-name row stays editable.
                this.chkPacemaker.Visible = false;
                this.label_Pacemaker.Visible = false;
                this.tableLayoutPanel_LastName.Enabled = true;
                if (Common.IsCheckRecord && IXSANIXDataCenter.Default.User != "ECG")
                {
                    this.cboDiagPhysician.Enabled = (this.cboTechnician.Enabled = false);
                }
                // Address, height, weight and phone rows are read-only when editing by patient ID.
                this.tbLpnlMailingAddress.Enabled = false;
                this.tbLpnlHeight.Enabled = false;
                this.tbLpnlWeight.Enabled = false;
                this.tbLpnlPhoneNumber.Enabled = false;
            }
            else
            {
                // Any other mode shows a warning and closes the form.
                ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("OpenNewPatientInfoFail", "打开新病人界面失败！"));
                base.Close();
            }

            // Runs after every branch, including the failure branch, so the snapshot holds
            // whatever the branch loaded.
            this.SaveInitialState();
            #endregion
        }

        private void Initialize()
        {
            // Sex choices are bound as key/value pairs, with key as the value and value as the
            // display text. Index 0 is the default, and readGDT later picks entries by index.
            this.cbosex.DataSource = Common.InitSex();
            this.cbosex.DisplayMember = "value";
            this.cbosex.ValueMember = "key";
            this.cbosex.SelectedIndex = 0;
            // The rate-fee pattern follows the current culture's decimal separator. It allows a
            // whole part of one digit, or of one to four digits without a leading zero, optionally
            // followed by the separator and up to two decimals. For example, "1234.56" and "0.5"
            // match, while "01" and "12345" do not.
            string numberDecimalSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (numberDecimalSeparator == ".")
            {
                this.textBoxRateFee.PatternString = "^(([1-9][0-9]{0,3}[\\\\.][0-9]{0,2})|([0-9][\\\\.][0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";
            }
            else
            {
                // The separator is placed into the pattern as it stands. With "," as separator,
                // "12,5" matches.
                this.textBoxRateFee.PatternString = "^(([1-9][0-9]{0,3}" + numberDecimalSeparator + "[0-9]{0,2})|([0-9]" + numberDecimalSeparator + "[0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";
            }
            if (ControlsSkin.GetInstance != null)
            {
                this.Font = new System.Drawing.Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 8.25f);
            }
            this.KeyPreview = true;
            // Centres the form on its screen. Only the location changes. For a 1920-pixel-wide
            // screen and an 800-pixel form, x = 960 - 400 = 560.
            base.SetBounds(Screen.GetBounds(this).Width / 2 - base.Width / 2, Screen.GetBounds(this).Height / 2 - base.Height / 2, base.Width, base.Height, BoundsSpecified.Location);
            int index = 0;
            // Numbers every control in tab order, starting with the form itself at 0.
            this.SetControlTagIndex(this, index);
            // Physician combos accept typed names only when LoginMode is not "1" and AccessDbType
            // is not "Network". Otherwise they are restricted to list entries.
            if (!(this.dbType.LoginMode == "1") && !(this.dbType.AccessDbType == "Network"))
            {
                this.cboTechnician.DropDownStyle = ComboBoxStyle.DropDown;
                this.cboDiagPhysician.DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                this.cboTechnician.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cboDiagPhysician.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            if (ControlsSkin.GetInstance != null)
            {
                // The skin font is pushed through SetControlFont to each top-level child that has
                // children of its own. Top-level controls without children only take it from the
                // form.
                this.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                if (base.Controls.Count > 0)
                {
                    foreach (System.Windows.Forms.Control control in base.Controls)
                    {
                        if (control.Controls.Count > 0)
                        {
                            this.SetControlFont(control, ControlsSkin.GetInstance.CommonSkin.FontEx);
                        }
                    }
                }
            }
            DateTime now = DateTime.Now;
            // Lets the birth-date picker accept any date up to the control's own maximum.
            this.dtpBirth.MaxDate = DateTimePicker.MaximumDateTime;
        }


        /// <summary>
        /// 设置每个控件的Tag属性与按Tab按键顺序是一样的，便于根据控件的顺序对控件进行排序（数据模型和UI视图分离）
        /// </summary>
        /// <param name="c"></param>
        private void SetControlTagIndex(System.Windows.Forms.Control c, int index)
        {
            if (c != null)
            {
                c.Tag = index;
                SetControlTagIndex(this.GetNextControl(c, true), index + 1);
            }
        }
        /// <summary>
        /// Loading event for display
        /// </summary>
        private void FormNewPatient_Load(object sender, EventArgs e)
        {
            // Row heights are adjusted only when the skin font is Arial.
            if (ControlsSkin.GetInstance != null && ControlsSkin.GetInstance.CommonSkin.FontEx.Name == "Arial")
            {
                UpdateControlHeight();
            }
            this.ReloadControlStringForLanguage();
            this.LoadPatientinfo_base();
            // The order matters: localized text first, then the row layout, then the
            // required-field borders and tooltips, which work on the controls as now shown.
            this.LoadOtherControl();                            //进行控件的必须输入项设置（border和tooltip）
            this.LoadOtherControl1();
            // The outpatient-ID tooltip starts with the currently selected patient source,
            // followed by the 0–30 character hint.
            this.txtOutpatientID.TooltipMessage = this.comboBox_patientComeFrom.Text + string.Format(MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符(字母或数字)"), "0", "30");
            // The snapshot is taken before GDT and demo values are written. Values filled in by
            // those steps therefore come after the baseline.
            this.SaveInitialState();
            if (!isModify)
            {
                this.readGDT();
            }
            //demo
            if (Common.IsPcecgDemo)
            {
                this.txtPatientID.Text = "DEMOTest";
                this.txtPatientID.Enabled = false;
                this.ShowDemoInfo();
            }

            // The height unit combo is always hidden, whatever the patient settings say.
            this.comboBox_height.Visible = false;
            dtpBirth.CustomFormat = this.systemSettingUI.DateFormat;
            // Language strings are applied a second time, after the demo and GDT steps have
            // changed the controls.
            this.ReloadControlStringForLanguage();
            this.InitCustomFirstName();
            this.InitCustomSecondName();
        }

        /// <summary>
        /// 全局第一次进入demo
        /// </summary>
        private void ShowDemoInfo()
        {
            this.txtName.Text = "DEMOTest";
            this.txtName.Enabled = false;
            this.textBoxRegex_LastName.Enabled = false;
            this.textBoxRegex_LastName.Text = string.Empty;
            this.cbosex.Text = MultiLanguageSet.GetString("Male", "男");
            this.cbosex.Enabled = false;
            try
            {
                // A birth date that cannot be parsed is only logged; the picker then stays enabled
                // with its previous value.
                this.dtpBirth.Value = Convert.ToDateTime("2000-12-30");
                this.dtpBirth.Enabled = false;
            }
            catch (Exception ex)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
            }

            // Selects race by value, not by index.
            this.comboBox_race.SelectedValue = "UNKNOWN";
            this.comboBox_race.Enabled = false;
        }


        #region GDT



        /// <summary>
        /// Runs only when Common.IsGDT is set, GDT is started and the configured suffix is ".gdt".
        /// A missing file ends the method after getGDTFilePath has shown its notice. Any exception
        /// is logged, and the file is then left in place.
        /// </summary>
        private void readGDT()
        {
            if (!Common.IsGDT)
            {
                return;
            }
            if (this.gdt.StartGDT && this.gdt.postfix == ".gdt")
            {
                try
                {
                    Setting.FormPatientInfoSetting frmSetting = new Setting.FormPatientInfoSetting();
                    StringBuilder gdtFileInfo = new StringBuilder(2000);
                    string gdtFilePath = this.getGDTFilePath();
                    if (gdtFilePath == "")
                    {
                        return;
                    }
                    string gdtInfo = "";
                    // "ANSI" maps to the system default encoding. Any other setting is used as an
                    // encoding name for Encoding.GetEncoding, and an unknown name throws into the
                    // catch below.
                    if (this.systemSetting.ReadGDTCodeType == "ANSI")
                    {
                        gdtInfo = GDTReadAndWrite.ReadInfoFromGDTFile(gdtFilePath, System.Text.Encoding.Default);
                    }
                    else
                    {
                        gdtInfo = GDTReadAndWrite.ReadInfoFromGDTFile(gdtFilePath, System.Text.Encoding.GetEncoding(this.systemSetting.ReadGDTCodeType));
                    }
                    XmlDocument xml = this.getXML(gdtInfo);
                    if (xml != null)
                    {
                        this.txtPatientID.Text = this.getXMLItem(xml, "PatientID");
                        string firstname = this.getXMLItem(xml, "FirstName");
                        string name = this.getXMLItem(xml, "Name");
                        // With separate name rows enabled, FirstName goes to the name box and Name
                        // to the last-name box. Otherwise both are joined with a space, so Name
                        // "Smith" and FirstName "Anna" give "Smith Anna".
                        if (frmSetting.Name)
                        {
                            this.txtName.Text = firstname;
                            this.textBoxRegex_LastName.Text = name;
                        }
                        else
                        {
                            this.txtName.Text = name;
                            if (!string.IsNullOrEmpty(firstname))
                            {
                                this.txtName.Text = name + Convert.ToChar(32) + firstname;
                            }
                        }


                        DateTime birthday;
                        string gdtdate = this.getXMLItem(xml, "BirthDate");
                        // Only an exact 8-character ddMMyyyy value is used; "05031980" becomes 5
                        // March 1980. Anything else leaves the picker unchanged.
                        if (gdtdate != "" && gdtdate.Length == 8 && DateTime.TryParseExact(gdtdate, "ddMMyyyy", null, System.Globalization.DateTimeStyles.None, out birthday))
                        {
                            this.dtpBirth.Value = birthday;
                        }
                        // The sex code is read into the same variable. "1" selects entry 0, "2"
                        // selects entry 1, and any other or missing code selects entry 2.
                        gdtdate = this.getXMLItem(xml, "Sex");
                        if (gdtdate != "")
                        {
                            if (gdtdate == "1")
                            {
                                this.cbosex.SelectedIndex = 0;
                            }
                            else if (gdtdate == "2")
                            {
                                this.cbosex.SelectedIndex = 1;
                            }
                            else
                            {
                                this.cbosex.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            this.cbosex.SelectedIndex = 2;
                        }
                        this.txtHeight.Text = this.getXMLItem(xml, "Stature");
                        this.txtWeight.Text = this.getXMLItem(xml, "Weight");
                        // Street and residence are joined with no separator.
                        this.txtAddress.Text = this.getXMLItem(xml, "Street") + this.getXMLItem(xml, "Residence");
                        // The file is deleted only after its XML parsed and the fields were
                        // filled, so the same file is not imported twice. If parsing fails, the
                        // file is kept.
                        File.Delete(gdtFilePath);
                    }
                }
                catch (Exception ex)
                {
                    IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(ex.ToString());
                }
            }
        }
        /// <summary>
        /// Builds the path as folder + "\" + file name + ".gdt". If the file is absent, it shows a
        /// not-ready notice and returns "", which callers treat as no file.
        /// </summary>
        public string getGDTFilePath()
        {
            string filePath = this.gdt.GdtPath + "\\" + this.gdt.InFileName + ".gdt";
            if (File.Exists(filePath))
            {
                return filePath;
            }
            ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("CurrentPatientNotReady", "当前病人没有准备好！"), null);

            return "";
        }
        /// <summary>
        /// Reads the child of root/ECGPatInfo with the given name. A missing element gives "", so
        /// callers never receive null.
        /// </summary>
        private string getXMLItem(XmlDocument xml, string strName)
        {
            XmlNode patientID1 = xml.SelectSingleNode("root/ECGPatInfo/" + strName);
            if (patientID1 != null)
            {
                return patientID1.InnerText;
            }
            return "";
        }
        /// <summary>
        /// External resources are not resolved while parsing. Malformed text shows an error dialog
        /// and returns null, which readGDT checks before using the document.
        /// </summary>
        private XmlDocument getXML(string strXML)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(strXML);
                return doc;
            }
            catch
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("ReadPatientError", " 读取病人信息异常"), null);
                return null;
            }
        }
        #endregion

        #region Load or Read By different conditions;

        /// <summary>
        /// 布局;
        /// </summary>
        private void LoadPatientinfo_base()
        {
            Setting.FormPatientInfoSetting frmPatientSetting = new Setting.FormPatientInfoSetting();
            int number = 0;

            if (this.tbLpnlPtientID.Visible) number++;


            if (frmPatientSetting.Name)
            {
                this.tableLayoutPanel_LastName.Visible = true;
                // With split names, the name box takes the first-name box's input length limit.
                this.txtName.InputLength = this.textBoxRegex_FirstName.InputLength;
                number++;
            }
            else
            {
                number++;
                this.tableLayoutPanel_LastName.Visible = false;
            }

            if (this.tableLayoutPanel_LastName.Visible) number++;

            // Birthday, height, weight, race, address and phone rows take their visibility from
            // the patient-info settings. ID, age and sex rows are only counted as they already
            // are.
            this.tbLpnlBirthday.Visible = frmPatientSetting.Birthday;
            if (frmPatientSetting.Birthday)
                number++;

            if (this.tbLpnlAge.Visible) number++;

            // Same rule as in the constructors: a shown birthday row disables age entry.
            if (this.tbLpnlBirthday.Visible)
                this.tbLpnlAge.Enabled = false;


            this.tbLpnlHeight.Visible = frmPatientSetting.BodyHeight;
            if (this.tbLpnlHeight.Visible) number++;

            this.tbLpnlWeight.Visible = frmPatientSetting.BodyWeight;
            if (frmPatientSetting.BodyWeight)
                number++;

            this.tbLpnlRace.Visible = frmPatientSetting.Race;
            if (frmPatientSetting.Race)
                number++;

            this.tbLpnlMailingAddress.Visible = frmPatientSetting.MailingAddress;
            if (frmPatientSetting.MailingAddress)
            {
                number++;
                number++;
            }

            if (this.tbLpnlSex.Visible)
                number++;

            this.tbLpnlPhoneNumber.Visible = frmPatientSetting.PhoneNumber;
            if (this.tbLpnlPhoneNumber.Visible)
                number++;

            // Re-centres the form after the rows have changed.
            base.SetBounds(Screen.GetBounds(this).Width / 2 - base.Width / 2, Screen.GetBounds(this).Height / 2 - base.Height / 2, base.Width, base.Height, BoundsSpecified.Location);

            // Buckets: 1–3 rows give 60, 4–6 give 90, 7–9 give 130. Any other count, including 0,
            // falls through to 170.
            if (number > 0 && number <= 3)
            {

                this.ixsanixGroupBox1.Height = 60;
            }
            else if (number >= 4 && number <= 6)
            {
                this.ixsanixGroupBox1.Height = 90;
            }
            else if (number >= 7 && number <= 9)
            {
                this.ixsanixGroupBox1.Height = 130;
            }
            else
            {

                this.ixsanixGroupBox1.Height = 170;
            }

        }
        #endregion
    }
}
