/*
 * Registers or edits an examination for a patient and can be shown as a standalone dialog or
 * embedded as a child control. Each constructor runs Initialize, which builds the controls,
 * applies the skin font and date format, loads the sex list and defaults, and sets the technician
 * and physician drop-down style. The constructors then prefill fields for their mode: blank, from
 * a request, embedded with optional HL7 gateway wiring, editing by exam ID, or from exam
 * information. The Load event sets search-button visibility from the network, DICOM, HL7 and GDT
 * settings, loads settings and edit data, and fills demo data if needed. It also starts the DICOM
 * worklist refresh timer when that is enabled; bLoading, isModify and bUserControl carry the mode
 * between these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Skin;
using IXSANIX.Core.UI.Setting;
using System.Data;
using IXSANIX.Core.CommonSettings;
using System.Runtime.InteropServices;
using IXSANIX.Core.UI.Properties;
using System.Text;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.ElectronicSignature;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 注册对话框
    /// </summary>
    public partial class RegisterDialog : Form
    {
        /// <summary>
        /// Chooses between the skin's form background and a fixed RGB color for groupBox_basic,
        /// both in the user-control constructor and in Load.
        /// </summary>
        private bool IsChangeSkin = false;
        /// <summary>
        /// Set only by the examID constructor; in Load it keeps the search button hidden, triggers
        /// LoadEditInformation and leaves the worklist button hidden.
        /// </summary>
        private bool isModify = false;
        private int orderTimeSecond = 0;
        private string registUserID;
        /// <summary>
        /// Win32 message that switches a window's redrawing on or off when sent through SendMessage
        /// below.
        /// </summary>
        private const int WM_SETREDRAW = 0x000B;

        /// <summary>
        /// P/Invoke binding to user32 SendMessage, taking a window handle, a message id, wParam and
        /// lParam.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, IntPtr lParam);

        private ToolTip tip;
        private Dictionary<int, string> textboxErrors = new Dictionary<int, string>();
        private List<int> textboxErrorsList = new List<int>();
        private Dictionary<string, string> retreiveButtonVisible = new Dictionary<string, string>();
        private SystemSetting systemSetting = new SystemSetting();
        private string recordGuid = "";   //在线更新时的guid

        private string PatientID = string.Empty;
        private string PatientSourceName = string.Empty;
        private string VisitID = string.Empty;
        private string AppointID = string.Empty;
        private string reqDeptName = string.Empty;
        private string examItemCode = "";
        private string examClassCode = "";
        private string examDeptCode = "";

        /// <summary>患者信息，用于广域网查询传递</summary>
        private PatientInformation BroadQueryPatInfo;
        /// <summary>
        /// Set to true by the examID constructor, so it marks a form opened to edit an existing
        /// exam.
        /// </summary>
        private bool checkModified = false;
        private AcUcServerConfig acUcServerConfig = AcUcServerConfig.GetInstance();
        /// <summary>
        /// Load replaces this with a fresh GDT before reading StartGDT, so the value read there
        /// reflects the settings at load time.
        /// </summary>
        private GDT gdt = new GDT();
        private bool isPatientIDExist = false;
        private IXSANIX.Core.Data.PatientInformation pInfo = new PatientInformation();     //用来接收查询的一个病人信息
        /// <summary>
        /// Static, so this flag and the one below are shared by every RegisterDialog instance
        /// rather than held per form.
        /// </summary>
        private static  bool isButton_regist_Click = false;
        private static bool bSearchClick = false;
        /// <summary>批量预约模式</summary>
        public static bool batchRegister = false;

        #region 临床契约基础数据相关词汇
        private int iTotalRowCount = 4;
        private int iPerRowCount = 4;
        private Hashtable hsSex = new Hashtable();
        #endregion
        private InitialState controlInitialState = new InitialState();
        /// <summary>
        /// Initialize reads LoginMode from this instance; Load later replaces it with a new DbType
        /// before reading IsConnectNet.
        /// </summary>
        private IXSANIX.Core.Data.DbType dbType = new IXSANIX.Core.Data.DbType();

        /// <summary>
        /// Readonly, so only a constructor can assign it; among these constructors only the
        /// user-control one does, and only when the HL7 gateway setting is "True".
        /// </summary>
        private readonly HisIntegrate gateway;
        private bool bDetail;
        private bool Modify;

        #region 控件
        private System.ComponentModel.IContainer components;
        private Label label_address;
        private Label label_company;
        private Label label_height;
        private Label label_requestDept;
        private Label label_examDept;
        private Label label_drug;
        private Label label_history;
        private Label label_sex;
        private Label label_examType;
        private Label label_weight;
        private Label label_requestDoctor;
        private Label label_age;
        private Label label_examItem;
        private Label label_zipcode;
        private Label label_systolic;
        private Label label_race;
        private Label label_machine;
        private Label label_telephone;
        private Label label_examPurpose;
        private Label labelCustom1;
        private Label labelCustom2;
        private Label label_patientID;
        private Label label_patientComeFrom;
        private Label label_MZH;
        private Label label_requestID;
        private Label label_sys_dias_sep;
        private ComboBoxRegex comboBox_examType;
        private ComboBoxRegex comboBox_machine;
        private ComboBoxRegex comboBox_race;
        private ComboBoxRegex comboBox_age;
        private ComboBoxRegex comboBox_height;
        private ComboBoxRegex comboBox_weight;
        private ComboBoxRegex comboBox_pressure;
        private ComboBoxRegex comboBox_patientComeFrom;
        private IXSANIXGroupBox groupBox_basic;
        private TextBoxRegex textBox_name;
        private TextBoxRegex textBox_address;
        private TextBoxRegex textBox_company;
        private TextBoxRegex textBox_height;
        private ComboBoxRegex comboBox_drug;
        private TextBoxRegex textBox_age;
        private TextBoxRegex txtcheckmsg;
        private TextBoxRegex textBox_systolic;
        private ComboBoxRegex comboBox_examPurpose;
        private ComboBoxRegex txtCustom1;
        private ComboBoxRegex txtCustom2;
        private TextBoxRegex textBox_telephone;
        private TextBoxRegex textBox_diastolic;
        private TextBoxRegex textBox_patientID;
        private TextBoxRegex textBox_outpatientID;
        private TextBoxRegex textBox_requestID;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private IXSANIXButton button_regist;
        private IXSANIXButton button_save;
        private IXSANIXButton button_search;
        private IXSANIXButton button_reset;
        private Label label_BCH_Reg;
        private TextBoxRegex textBox_bedNO;
        private FlowLayoutPanel flpnlPtioentInfo;
        private TableLayoutPanel tbLpnlName;
        private TableLayoutPanel tbLpnlSex;
        private TableLayoutPanel tbLpnlExamDept;
        private TableLayoutPanel tbLpnlExamClass;
        private TableLayoutPanel tbLpnlAge;
        private TableLayoutPanel tbLpnlRace;
        private TableLayoutPanel tbLpnlBirthday;
        private TableLayoutPanel tbLpnlHeight;
        private TableLayoutPanel tbLpnlWeight;
        private TableLayoutPanel tbLpnlPressure;
        private TableLayoutPanel tbLpnlExamItem;
        private TableLayoutPanel tbLpnlReqDept;
        private TableLayoutPanel tbLpnlReqPhysician;
        private TableLayoutPanel tbLpnlMachine;
        private TableLayoutPanel tbLpnlSickBedNo;
        private TableLayoutPanel tbLpnlExamReason;
        private TableLayoutPanel tbLpnlMailingAddress;
        private TableLayoutPanel tbLpnlZipCode;
        private TableLayoutPanel tbLpnlDiseaseHistory;
        private TableLayoutPanel tbLpnlMedicineHistory;
        private TableLayoutPanel tbLpnlCompany;
        private TableLayoutPanel tbLpnlPhoneNumber;
        private TableLayoutPanel tbLpnlRegistDateTime;
        private TableLayoutPanel tbLpnlCustom1;
        private TableLayoutPanel tbLpnlCustom2;
        private TableLayoutPanel tbLpnlPtientID;
        private TableLayoutPanel tbLpnlPatientSource;
        private TableLayoutPanel tbLpnlVisitID;
        private TableLayoutPanel tbLpnlAppointID;
        private Label label_heightUnit;
        private Label label_weightUnit;
        private Label label_pressureUnit;
        private TableLayoutPanel tbLpnlWardNo;
        private Label label2;
        private ComboBoxRegex comboBox_wardNO;
        private ComboBoxRegex comboBox_requestDept;
        private ComboBoxRegex comboBox_requestDoctor;
        private ComboBoxRegex comboBox_examDept;
        private Panel panel1;
        private Label label_TJH;
        private Label label_ZYH;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private TableLayoutPanel tableLayoutPanel30;
        private Label labelMultiResult2;
        private Panel panel2;
        private TableLayoutPanel tbLpnlSeverity;
        private Label label_severity;
        private TableLayoutPanel tbLpnlDiagPhysician;
        private ComboBoxRegex cboDiagPhysician;
        private Label lbleDiagPhsician;
        private TableLayoutPanel tableLayoutPanel4;
        private ComboBoxRegex comboBoxRegex1;
        private Label label1;
        private TableLayoutPanel tbLpnlTechnician;
        private ComboBoxRegex cboTechnician;
        private Label lblTechnician;
        private Label lblRateUnit;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label6;
        private TextBoxRegex textBoxRegex2;
        private TableLayoutPanel tbLpnlRate;
        private Label label_feeUnit;
        private Label label_fee;
        private TextBoxRegex textBox_Rate;
        private TableLayoutPanel tbLpnlClinSymp;
        private ComboBoxRegex cboClinicalDiagnose;
        private Label labelClinicalDiagnose;
        private TableLayoutPanel tbLpnlPRIORITY;
        private ComboBoxRegex cboPRIORITY;
        private Label lblPRIORITY;
        private TableLayoutPanel tbLpnlDOCTORADVICE;
        private Label lblDOCTORADVICE;
        private TextBoxRegex textBox_DOCTORADVICE;
        private TextBoxRegex txtFirstName;
        private Label lbl_LastName;
        private TableLayoutPanel tbLpnlLastName;
        private TextBoxRegex txtLastName;
        private TableLayoutPanel tbLpnlPacemaker;
        private Label label_QBQ_Reg;
        private ComboBoxRegex cmbPacemaker;
        private Label label5;
        private Label label7;
        private Label label_name;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer dicomRefresh;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel3;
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
        private FlowLayoutPanel flowLayoutPanel19;
        private FlowLayoutPanel flowLayoutPanel17;
        private FlowLayoutPanel flowLayoutPanel18;
        private FlowLayoutPanel flowLayoutPanel20;
        private FlowLayoutPanel flowLayoutPanel21;
        private ComboBoxRegex comboBox_examItem;
        private ComboBoxRegex cboHistory;
        private ComboBoxRegex comboBox_severity;
        private FlowLayoutPanel flowLayoutPanel1;
        private ComboBoxRegex cbosex;
        private IXSANIXDateTimePicker dateTimePicker_birth;
        private TableLayoutPanel tableLayoutPanel6;
        private TextBoxRegex txtMinute;
        private Label label8;
        private IXSANIXDateTimePicker dtpRegistDateTime;
        private TextBoxRegex txtHour;
        private Panel panel4;
        private Panel panel5;
        private Panel panel6;
        private TextBoxRegex textBox_weight;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label4;
        private FlowLayoutPanel flowLayoutPanel23;
        private ComboBoxRegex comboBoxRegex2;
        private TableLayoutPanel tlpRequestedProcedureId;
        private Label lblRequestedProcedureId;
        private TextBoxRegex textRequestedProcedureID;
        private Label labelMultiResult;
        private TableLayoutPanel tableLayoutPanel7;
        private Label label3;
        private FlowLayoutPanel flowLayoutPanel22;
        private TableLayoutPanel tableLayoutPanel13;
        private TableLayoutPanel tableLayoutPanel14;
        private Label label13;
        private FlowLayoutPanel flowLayoutPanel28;
        private ComboBoxRegex comboBoxRegex7;
        private Label label14;
        private FlowLayoutPanel flowLayoutPanel29;
        private IXSANIXButton button_query;
        #endregion

        /// <summary>构造函数</summary>
        public RegisterDialog()
        {
            // Any exception during setup is passed to ErrorProcessing with a localized message
            // instead of leaving the constructor, so the caller still gets a form object, possibly
            // only partly set up.
            try
            {
                // Must come first because it creates the controls through InitializeComponent;
                // setting the title and SaveInitialState both rely on them.
                Initialize();
                this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnRegister", "预约");
                // Runs after the title and defaults are in place, so whatever it records reflects
                // the freshly initialized form.
                SaveInitialState();
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(MultiLanguageLibrary.MultiLanguageSet.GetString("ErrCanNotInit", "无法初始化预约对话框！"), ex);
            }
        }

        /// <summary>由申请单登记：带入病人ID、病人来源、门诊/住院号、申请单号和申请科室</summary>
        public RegisterDialog(string patientID, string patientSourceName, string visitID, string appointID, string requestDeptName)
            : this()
        {
            // The chained parameterless constructor has already built the controls and called
            // SaveInitialState, so these request values are written after that call and overwrite
            // the defaults.
            textBox_patientID.Text = patientID;
            comboBox_patientComeFrom.Text = patientSourceName;
            textBox_outpatientID.Text = visitID;
            textBox_requestID.Text = appointID;
            comboBox_requestDept.Text = requestDeptName;
        }

        private bool bLoading = false;
        private bool bUserControl = false;

        /// <summary>用户控件</summary>
        public RegisterDialog(bool bUserControl)
        {
            // Does not chain to the parameterless constructor, so it repeats the Initialize and
            // error-handling pattern itself and adds the HL7 wiring.
            try
            {
                Initialize();
                // Exact, case-sensitive comparison: only the setting text "True" turns on the
                // gateway wiring.
                if (HL7Common.getHL7Setting("EnableHL7Gateway") == "True")
                {
                    try
                    {
                        // Init has to run before GetInstance, which returns the gateway object the
                        // callbacks are registered on.
                        HisIntegrate.Init();
                        gateway = HisIntegrate.GetInstance();
                        // Appointment and patient-information callbacks are registered only when
                        // automatic HL7 acceptance is configured and Common.IsHL7 is also set.
                        if (Settings.Default.hl7AutoAccept && Common.IsHL7)
                        {
                            gateway.SetAppointProcess(HL7Common.InsertAppointList);
                            gateway.SetPatientInforProcess(HL7Common.GetPatientInfor);
                        }
                        // The query-result and request-doctor refresh subscriptions are made
                        // whether or not auto-accept is on. These are static events on HL7Common,
                        // so they keep a reference to this form through its handler methods.
                        HL7Common.GetResult += new HL7Common.GetQueryHl7(GetQueryHl7);
                        gateway.SetQueryResultProcess(HL7Common.GetQueryResult);
                        HL7Common.RefreshResuqtDoc += new HL7Common.RefershResuqtDocList(ReadXMLLoadCombox);

                    }
                    catch (Exception ex)
                    {
                       // HL7 failures are shown in a dialog but do not stop construction. The
                       // embedding setup below still runs, and gateway stays null if the failure
                       // came before GetInstance.
                       IXSANIX.Core.Error.ErrorProcessing.ShowErrorDialog("HL7  error:" + ex.Message, ex.ToString());
                    }
                }
                // Marks the form as embedded whatever value was passed; Load reads this flag to
                // skip centering the window on screen.
                this.bUserControl = true;
                this.FormBorderStyle = FormBorderStyle.None;
                groupBox_basic.BackColor = IsChangeSkin ? ControlsSkin.GetInstance.CommonSkin.FormBgColor : Color.FromArgb(241, 241, 241);
                // A form with TopLevel false can be added to another control's Controls collection
                // as a child.
                this.TopLevel = false;
                this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnRegister", "预约");
                this.Visible = true;
                groupBox_basic.AutoSize = false;
                flpnlPtioentInfo.Dock = DockStyle.None;
                SaveInitialState();
                // Publishes this instance through Common.registerDialog so other code can reach
                // the embedded form.
                Common.registerDialog = this;
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(MultiLanguageLibrary.MultiLanguageSet.GetString("ErrCanNotInit", "无法初始化预约对话框！"), ex);
            }
        }

        /// <summary>
        /// Created in Load each time the form loads.
        /// </summary>
        private IXSANIX.Core.UI.Setting.RegistDialog registerDialogSettings;
        /// <summary>
        /// Holds groupBox_basic's height as captured in Load, after the skin and language
        /// adjustments there.
        /// </summary>
        private int getHeight = 0;

        /// <summary>修改病人基本信息准备数据</summary>
        public RegisterDialog(string examID)
        {
            try
            {
                // Set before Initialize so the form is already in edit mode for everything that
                // follows.
                isModify = true;
                Initialize();
                // Load later passes examID to LoadEditInformation to fill the form with the stored
                // exam.
                ExamID = examID;
                this.checkModified = true;
                // During record checking by any user other than "ECG", the technician and
                // diagnosing physician combos are locked.
                if ((Common.IsCheckRecord)&&( IXSANIX.Core.Data.IXSANIXDataCenter.Default.User != "ECG"))//医生修改时
                {
                    cboDiagPhysician.Enabled = cboTechnician.Enabled=false;
                }
                // Both lookup buttons are hidden in edit mode; Load also skips showing them when
                // isModify is true.
                button_search.Visible = false;
                button_query.Visible = false;
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(MultiLanguageLibrary.MultiLanguageSet.GetString("ErrCanNotInit", "无法初始化预约对话框！"), ex);
            }
        }

        /// <summary>编辑检查基本信息</summary>
        /// <param name="examinfo">检查基本信息</param>
        public RegisterDialog(IXSANIX.Core.Scan.ExamInformation examinfo)
        {
            try
            {
                Initialize();
                // A null examinfo skips all prefilling and leaves the defaults from Initialize.
                if (examinfo != null)
                {
                    // The Name setting decides whether the name is entered in two boxes (first and
                    // last) or in textBox_name alone.
                    Setting.FormPatientInfoSetting patientInfoSetting = new Setting.FormPatientInfoSetting();//是否姓名分两列显示
                    if (patientInfoSetting.Name)
                    {
                        string FirstName = string.Empty;
                        string LastName = string.Empty;
                        // The name is split on carets, first component to LastName and second to
                        // FirstName: "Smith^John" gives LastName "Smith" and FirstName "John". A
                        // name with no caret, such as "Smith", goes wholly to FirstName;
                        // components after the second are ignored.
                        string[] sPatientName = examinfo.PatientName.Split('^');
                        if (sPatientName != null)
                        {
                            if (sPatientName.Length > 1)
                            {
                             
                                FirstName = sPatientName[1].ToString();
                                LastName = sPatientName[0].ToString();
                            }
                            else
                            {
                                FirstName = sPatientName[0].ToString();
                            }
                            txtFirstName.Text = FirstName;
                            txtLastName.Text = LastName;
                        }
                    }
                    else
                    {
                        // Single-box layout shows the carets as spaces: "Smith^John" becomes
                        // "Smith John".
                        textBox_name.Text = examinfo.PatientName.Replace("^", " ");
                    }
                    
                    textBox_patientID.Text = examinfo.PatientID;
                    // A non-empty sex code is matched against the combo's key values; an empty or
                    // null code selects the entry at index 2 of the list built by Common.InitSex.
                    if (!string.IsNullOrEmpty(examinfo.PatientSex))
                    {
                        cbosex.SelectedValue = examinfo.PatientSex;
                    }
                    else
                    {
                        cbosex.SelectedIndex = 2;
                    }
                    
                }

                this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnRegister", "预约");
                SaveInitialState();
            }
            catch (Exception ex)
            {
                ErrorProcessing.ProcessError(MultiLanguageLibrary.MultiLanguageSet.GetString("ErrCanNotInit", "无法初始化预约对话框！"), ex);
            }
        }

        #region 临床契约基础数据相关函数

        /// <summary>
        /// Shared setup for every constructor; it must finish before any control is touched,
        /// because InitializeComponent creates them.
        /// </summary>
        private void Initialize()
        {
            InitializeComponent();
            //根据皮肤来调整字体
            if (ControlsSkin.GetInstance!=null) 
            {
                // Only the skin's font family is used; the size is fixed at 8.25 points.
                this.Font = new Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 8.25f);
            }
            // Both date pickers use the date format from SystemSetting, so registration and birth
            // dates display alike.
            dtpRegistDateTime.CustomFormat = systemSetting.DateFormat;
            dateTimePicker_birth.CustomFormat = systemSetting.DateFormat;
            // The skin is applied before data is loaded into the combos, and DesignMode stops data
            // loading inside the designer.
            ChangeSkin();
            //加载初始化，避免在设计器界面加载数据
            if (!DesignMode)
            {
                //DO 加载性别
                cbosex.DataSource =Common.InitSex();
                // The combo shows each entry's "value" and stores its "key", so SelectedValue
                // reads and writes the key; the examinfo constructor relies on this when it
                // assigns PatientSex.
                cbosex.DisplayMember = "value";
                cbosex.ValueMember = "key";
                cbosex.SelectedIndex = 0;
                IXSANIX.Core.Data.DbType CurrentDbType = IXSANIXDataCenter.Default;
                //初始化布局
                int startIndex = 0;
                // Starts at index 0 with the form itself as the root control.
                SetControlTagIndex(this, startIndex);
                // LoadDefaultAll runs again in Load, so defaults are applied both at construction
                // and at load.
                LoadDefaultAll();

                //DO 显示下拉框值必须在窗体上进行显示，否则修改时无法带出下拉框值。
                if (dbType.LoginMode != "1")
                {
                    // When LoginMode is not "1" the two combos accept typed text; with "1" they
                    // are limited to list entries.
                    cboTechnician.DropDownStyle = ComboBoxStyle.DropDown;
                    cboDiagPhysician.DropDownStyle = ComboBoxStyle.DropDown;
                }
                else
                {
                    // DropDownList style allows only list entries, so typed text cannot be entered
                    // in login mode "1".
                    cboTechnician.DropDownStyle = ComboBoxStyle.DropDownList;
                    cboDiagPhysician.DropDownStyle = ComboBoxStyle.DropDownList;
                }
                // Limits each open list to 150 pixels high; longer lists scroll.
                cboTechnician.DropDownHeight = 150;
                cboDiagPhysician.DropDownHeight = 150;
            }
            // Attached here so every constructor path gets exactly one close handler, since each
            // runs Initialize once.
            FormClosed += new FormClosedEventHandler(RegisterDialog_FormClosed);
        }

        /// <summary>
        /// Runs when the form loads, after the constructor; it finishes the setup that depends on
        /// the current settings and on edit or new mode.
        /// </summary>
        private void RegisterDialog_Load(object sender, EventArgs e)
        {
            // Only when the skin font is named "Arial" are the panel heights adjusted to fit their
            // combo boxes.
            if (IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx.Name == "Arial")
            { UpdateControlHeight(); };
            ReloadControlStringForLanguage();

            // Overwrites the color set by the user-control constructor; the fixed fallback here is
            // RGB 239,244,246.
            groupBox_basic.BackColor = IsChangeSkin ? ControlsSkin.GetInstance.CommonSkin.FormBgColor : Color.FromArgb(239, 244, 246);
            groupBox_basic.ForeColor = SystemColors.ControlText;
            groupBox_basic.FontColor = SystemColors.ControlText;
            
            getHeight = groupBox_basic.Height;

            // Stays true through settings and edit-data loading and is cleared just before focus
            // moves to the patient ID box.
            bLoading = true;
            if (!DesignMode)
            {
                // For new registrations the search button starts hidden and is shown if any one of
                // four sources is on: network connection, DICOM worklist, HL7 gateway or GDT. They
                // are checked in that order, and every match has the same effect.
                if (!isModify)
                {
                    button_search.Visible = false;
                    // Fresh instances here make the IsConnectNet and StartGDT checks below read
                    // the current settings.
                    dbType = new IXSANIX.Core.Data.DbType();
                    gdt = new GDT();
                    // Network lookup counts as enabled only when IsConnectNet is exactly "1".
                    if (dbType.IsConnectNet == "1")
                    {
                        button_search.Visible = true;
                    }
                    else if (DicomWorkList.Default.UseDicomWorkList && Common.IsDicom)
                    {
                        button_search.Visible = true;
                    }
                    else if ((HL7Common.getHL7Setting("EnableHL7Gateway") == "True") && (Common.IsHL7))
                    {
                        button_search.Visible = true;
                    }
                    else if (gdt.StartGDT && Common.IsGDT)
                    {
                        button_search.Visible = true;
                    }
                    
                }
                if (!this.DesignMode)
                {
                    // Cleared on each load so a GUID from an earlier online update is not carried
                    // into this registration.
                    recordGuid = "";
                    registerDialogSettings = new IXSANIX.Core.UI.Setting.RegistDialog();
                    InitCurrencyUnit();
                    InitCustomFirstName();
                    InitCustomSecondName();
                    InitInterface();
                    // LoadPatientInfoSetting runs only when a sender is supplied; a direct call
                    // with a null sender skips it but still does the rest.
                    if (null != sender)
                    {
                        LoadPatientInfoSetting();
                    }
                    // Called after the interface and patient settings are set up, so the defaults
                    // land on the current layout.
                    LoadDefaultAll();

                    if (isModify == true)
                    {
                        // Fills the form from the stored exam; this comes before SaveInitialState,
                        // so the recorded state is the loaded exam.
                        LoadEditInformation(examID);

                        this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnRegister", "预约");
                    }
                    SaveInitialState();
                }
            }

            // Only a standalone dialog is centered, using integer division: a 1920-pixel-wide
            // screen and an 800-pixel-wide form give Left = 560.
            if (!bUserControl)
            {
                //窗口居中显示
                this.Left = (Screen.PrimaryScreen.Bounds.Width - this.Width) / 2;
                this.Top = (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2;
            }
            // Cleared before the focus change and the demo fill, so those changes happen outside
            // the loading phase.
            bLoading = false;
            textBox_patientID.Focus();

            // In the demo build the patient ID is fixed and disabled, and ShowDemoInfo locks the
            // remaining identity fields.
            if (Common.IsPcecgDemo)
            {
                //DO 如果是DEMO-PCECG版本，则调用测试病人信息
                textBox_patientID.Text = "DEMOTest";
                textBox_patientID.Enabled = false;
                ShowDemoInfo();
            }

            // A new DicomWorkList instance is read here, separate from DicomWorkList.Default used
            // earlier in Load.
            IXSANIX.Core.UI.Setting.DicomWorkList dicom = new DicomWorkList();
            if (dicom.UseDicomWorkList)
            {
                if (dicom.autoworklist)
                {
                    if (Common.IsDicom)
                    {
                        // If refreshTime is missing or does not parse, Interval keeps its earlier
                        // value. If it parses, the number is multiplied by 30000: "10" gives
                        // 300000 ms.
                        int refershtime = 300000;
                        if (!string.IsNullOrEmpty(dicom.refreshTime) && int.TryParse(dicom.refreshTime, out refershtime))
                        {
                            dicomRefresh.Interval = refershtime * 30000;
                        }
                        // The current exam class, item and department codes are captured once
                        // here. Each is left unchanged when its combo has no selected value.
                        if (comboBox_examType.SelectedValue != null)
                        {
                            examClassCode = comboBox_examType.SelectedValue.ToString();
                        }
                        if (comboBox_examItem.SelectedValue != null)
                        {
                            examItemCode = comboBox_examItem.SelectedValue.ToString();
                        }
                        if (comboBox_examDept.SelectedValue != null)
                        {
                            examDeptCode = comboBox_examDept.SelectedValue.ToString();
                        }
                        // Enabling the timer starts periodic worklist refreshes at the interval
                        // set above.
                        dicomRefresh.Enabled = true;//刷新worklist
                    }
                }
            }
            //修改 不显示worklist按钮
            if(!isModify)
                button_query.Visible = dicom.UseDicomWorkList;
        }
        /// <summary>
        /// 更新控件高度函数（如果系统设置的字体是Arial，此下拉框选项将会出现向上偏移现象）
        /// </summary>
        private void UpdateControlHeight()
        {
            //性别 ：
            this.flowLayoutPanel1.Height = this.cbosex.Height + 2;
            //年龄单位：
            this.flowLayoutPanel19.Height = this.comboBox_age.Height + 2;
            //检查类型 
            this.flowLayoutPanel8.Height = this.comboBox_examType.Height + 2;
            //检查项目 ：
            this.flowLayoutPanel13.Height = this.comboBox_examItem.Height + 2;
            //病人来源 ：
            this.panel3.Height = this.comboBox_patientComeFrom.Height + 2;
            //申请科室：
            this.flowLayoutPanel21.Height = this.comboBox_requestDept.Height + 2;
            //申请医生 ：
            this.flowLayoutPanel2.Height = this.comboBox_requestDoctor.Height + 2;
            //检查科室 ：
            this.flowLayoutPanel9.Height = this.comboBox_examDept.Height + 2;
            //检查设备 ：
            this.flowLayoutPanel14.Height = this.comboBox_machine.Height + 2;
            //临床初步诊断 ：
            this.flowLayoutPanel20.Height = this.cboClinicalDiagnose.Height + 2;
            //种族 ：
            this.flowLayoutPanel3.Height = this.comboBox_race.Height + 2;
            //病区 ：
            this.flowLayoutPanel4.Height = this.comboBox_wardNO.Height + 2;
            //检查目的 ：
            this.flowLayoutPanel5.Height = this.comboBox_examPurpose.Height + 2;
            //疾病史 ：
            this.flowLayoutPanel10.Height = this.cboHistory.Height + 2;
            //吸烟史 ：
            this.flowLayoutPanel15.Height = this.comboBox_drug.Height + 2;
            //自定义字段1
            this.flowLayoutPanel6.Height = this.txtCustom1.Height + 2;
            //自定义字段2
            this.flowLayoutPanel11.Height = this.txtCustom2.Height + 2;
            //病情
            this.flowLayoutPanel16.Height = this.comboBox_severity.Height + 2;
            //技师 ：
            this.flowLayoutPanel12.Height = this.cboTechnician.Height + 2;
            //诊断医师 ：
            this.flowLayoutPanel17.Height = this.cboDiagPhysician.Height + 2;
            //执行优先级 ：
            this.flowLayoutPanel7.Height = this.cboPRIORITY.Height + 2;
            //起搏器 ：
            this.flowLayoutPanel18.Height = this.cmbPacemaker.Height + 2;

        }

        /// <summary>
        /// Fills fixed demo patient data and disables those fields so the demo patient cannot be
        /// edited.
        /// </summary>
        private void ShowDemoInfo()
        {
            Setting.FormPatientInfoSetting patientInfoSetting = new Setting.FormPatientInfoSetting();
            cbosex.Enabled = false;
            // Selects the first entry of the sex list.
            cbosex.SelectedIndex = 0;//显示'男'
            try
            {
                // The Name setting decides which name box receives the demo name, matching the
                // layout chosen in the examinfo constructor.
                if (patientInfoSetting.Name)
                {
                    txtFirstName.Text = "DEMOTest";
                    txtFirstName.Enabled = false;
                    txtLastName.Enabled = false;
                }
                else
                {
                    textBox_name.Text = "DEMOTest";
                    textBox_name.Enabled = false;
                }
                // Convert.ToDateTime parses with the current culture; if it throws, the picker
                // stays enabled and the error goes only to the log.
                dateTimePicker_birth.Value = Convert.ToDateTime("2000-12-30");
                dateTimePicker_birth.Enabled =  false;
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
            }
            // Set outside the try block, so the race field is filled and locked even if the name
            // or birth-date steps failed.
            comboBox_race.SelectedValue = "UNKNOWN";//显示'未知'
            comboBox_race.Enabled = false;
        }

        #endregion
    }
}
