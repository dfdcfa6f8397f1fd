/*
 * Registers a new patient or edits an existing one in a Windows Forms dialog, choosing its
 * behaviour from the ShowPatientInfoType value passed to the constructor. Each constructor path
 * fills the controls in a fixed order: Initialize prepares fonts, patterns, tab indexes and combo
 * styles, then InitInterface, LoadLastOperation and LoadPatientInfo run as the mode requires, and
 * SaveInitialState runs after the fields are filled. The Load handler then reloads language
 * strings, fills the remaining controls and calls SaveInitialState again. Only when the form is
 * not in modify mode does it try to import a patient from a GDT exchange file; in demo mode it
 * fills fixed demo values. The mode, the isModify flag and the loaded PatientInformation are
 * shared between the constructors and the later handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Skin;
using IXSANIX.Core.CommonSettings;
using IXSANIX.Core.Error;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Scan;
using MultiLanguageLibrary;
using IXSANIX.Core.UI.Setting;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 新病人登录
    /// </summary>
    public partial class FormNewPatient : System.Windows.Forms.Form
    {
        #region 变量
        /// <summary>
        /// Created in the Load handler and used there to attach tooltips to label1 and label4.
        /// </summary>
        private ToolTip tip;
        //表示是否为修改病人信息,默认false表示新病人登录
        private bool isModify;
        //保存病人信息
        private PatientInformation patientInfomation;
        //区分不同界面调用，不同的病人信息
        private Common.ShowPatientInfoType ShowNewPatienInfo;
        /// <summary>
        /// Set by both constructors from their last argument; it is one of the three flags that
        /// must all be true before the exercise ECG option is shown.
        /// </summary>
        private bool isExerciseUseable;
        #endregion
        /// <summary>
        /// Its ReadGDTCodeType value selects the text encoding used to read the GDT file.
        /// </summary>
        private SystemSetting systemSetting = new SystemSetting();

        public bool isSelCboDiagPhysician = false;

        private bool isPatientIDExist;
        /// <summary>
        /// Win32 message number that switches redrawing of a window on or off when sent through
        /// SendMessage.
        /// </summary>
        private const int WM_SETREDRAW = 11;

        private Dictionary<int, string> textboxErrors = new Dictionary<int, string>();
        private List<int> textboxErrorsList = new List<int>();
        /// <summary>
        /// Supplies the DateFormat applied to the birthday picker in the Load handler.
        /// </summary>
        private SystemSetting systemSettingUI = new SystemSetting();
        private Custom custom = new Custom();
        private bool checkModified = true;
        /// <summary>
        /// Supplies the switch, file suffix, folder and file name that readGDT and getGDTFilePath
        /// use to locate the import file.
        /// </summary>
        private GDT gdt = new GDT();
        /// <summary>
        /// LoginMode and AccessDbType decide in Initialize whether the physician combo boxes accept
        /// typed text.
        /// </summary>
        private IXSANIX.Core.Data.DbType dbType = new IXSANIX.Core.Data.DbType();
        private InitialState controlInitialState = new InitialState();

        #region 控件
        private IContainer components;
        private TableLayoutPanel tableLayoutPanelNewPatient;
        private TableLayoutPanel tableLayoutPanelBasic;
        private TableLayoutPanel tableLayoutPanel1;
        private IXSANIXGroupBox groupBoxExamItem;
        private RadioButton rdoVECGandSAECG;
        private RadioButton rdoHRV;
        private RadioButton rdoRestingECG;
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
        private Label labelClinicalDiagnose;
        private TableLayoutPanel tbLpnlReqDept;
        private ComboBoxRegex comboBox_requestDept;
        private Label label_requestDept;
        private TableLayoutPanel tbLpnlBirthday;
        private TableLayoutPanel tbLpnlPressure;
        private Label label_pressureUnit;
        private Label label_systolic;
        private TextBoxRegex txtSystolic;
        private Label label_sys_dias_sep;
        private TextBoxRegex txtDiastolic;
        private ComboBoxRegex comboBox_pressure;
        private TableLayoutPanel tbLpnlHeight;
        private Label label_heightUnit;
        private Label label_height;
        private TextBoxRegex txtHeight;
        private ComboBoxRegex comboBox_height;
        private TableLayoutPanel tbLpnlWeight;
        private Label label_weightUnit;
        private Label label_weight;
        private TextBoxRegex txtWeight;
        private ComboBoxRegex comboBox_weight;
        private TableLayoutPanel tbLpnlRace;
        private Label label_race;
        private ComboBoxRegex comboBox_race;
        private TableLayoutPanel tbLpnlWardNo;
        private Label label2;
        private ComboBoxRegex comboBox_wardNO;
        private TableLayoutPanel tbLpnlExamReason;
        private Label label_examPurpose;
        private TableLayoutPanel tbLpnlReqPhysician;
        private ComboBoxRegex comboBox_requestDoctor;
        private Label label_requestDoctor;
        private TableLayoutPanel tbLpnlDiseaseHistory;
        private Label label_history;
        private ComboBoxRegex cboHistory;
        private TableLayoutPanel tbLpnlMedicineHistory;
        private Label label_drug;
        private TableLayoutPanel tbLpnlPhoneNumber;
        private Label label_telephone;
        private TextBoxRegex txtTelephone;
        private TableLayoutPanel tbLpnlMailingAddress;
        private Label label_address;
        private TableLayoutPanel tbLpnlCustom1;
        private ComboBoxRegex txtCustom1;
        private Label label_Custom1;
        private TableLayoutPanel tbLpnlCustom2;
        private ComboBoxRegex txtCustom2;
        private Label label_Custom2;
        private IXSANIXButton btnSetting;
        private TableLayoutPanel tbLpnlTechnician;
        private ComboBoxRegex cboTechnician;
        private Label lblExamPhysician;
        private TableLayoutPanel tbLpnlDiagPhysician;
        private ComboBoxRegex cboDiagPhysician;
        private Label lblDiagPhysician;
        private Panel panel2;
        private Label lblZYH;
        private Label lblTJH;
        private Label lblMZH;
        private TextBoxRegex txtAddress;
        private TableLayoutPanel tbLpnlExamDept;
        private ComboBoxRegex comboBox_examDept;
        private Label label_examDept;
        private Label label1;
        private Panel panel3;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private TableLayoutPanel tbLpnlDOCTORADVICE;
        private TextBoxRegex textBox_DOCTORADVICE;
        private Label label9;
        private TableLayoutPanel tbLpnl_PRIORITY;
        private ComboBoxRegex cbo_PRIORITY;
        private Label label10;
        private TableLayoutPanel tableLayoutPanel_RateFee;
        private Label lblRateFeeUnit;
        private Label label12;
        /// <summary>
        /// Its input pattern is built in Initialize from the current culture's decimal separator.
        /// </summary>
        private TextBoxRegex textBoxRateFee;
        private ComboBoxRegex comboBoxRegex1;
        private TableLayoutPanel tableLayoutPanel4;
        private TextBoxRegex textBoxRegex_FirstName;
        private Label label11;
        private Panel panel_back;
        private ComboBoxRegex comboBox_examPurpose;
        private ComboBoxRegex comboBox_drug;
        private TableLayoutPanel tbLpnl_AppointID;
        private Label label13;
        private Label labelRequestID;
        /// <summary>
        /// Receives the AccessionNumber value when a GDT file is imported.
        /// </summary>
        private TextBoxRegex textBoxRequestID;
        private ComboBoxRegex comboBoxRegex2;
        private TableLayoutPanel tbLpnlAppointID;
        private TextBoxRegex textBox_requestID;
        private Label label_requestID;
        private TableLayoutPanel tbLpnlAge;
        private Label label_age;
        private TextBoxRegex txtAge;
        private ComboBoxRegex cboAge;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label14;
        private Label label15;
        private TextBoxRegex textBoxRegex4;
        private ComboBoxRegex comboBoxRegex3;
        private TableLayoutPanel tableLayoutPanel7;
        private Label label16;
        private Label label17;
        private TextBoxRegex textBoxRegex5;
        private ComboBoxRegex comboBoxRegex4;
        private TableLayoutPanel tableLayoutPanel_LastName;
        private Label label18;
        private Panel panel4;
        private TextBoxRegex textBoxRegex_LastName;
        private TableLayoutPanel tbLpnlSex;
        private Label label_sex;
        private TableLayoutPanel tableLayoutPanel9;
        private Label label20;
        private Panel panel6;
        private RadioButton radioButton4;
        private RadioButton radioButton5;
        private RadioButton radioButton6;
        private Label label19;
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
        /// <summary>
        /// Bound to Common.InitSex in Initialize; readGDT selects indexes 0, 1 or 2 from the
        /// imported sex code.
        /// </summary>
        private ComboBoxRegex cbosex;
        /// <summary>
        /// Its MaxDate is set in Initialize and its display format in the Load handler from
        /// systemSettingUI.DateFormat.
        /// </summary>
        private IXSANIXDateTimePicker dtpBirth;
        private TableLayoutPanel leftcontrol;
        private IXSANIXGroupBox ixsanixGroupBox1;
        private FlowLayoutPanel patientbaseControl;
        private IXSANIXGroupBox ixsanixGroupBox2;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel21;
        private FlowLayoutPanel flowLayoutPanel20;
        private Panel panel7;
        private TableLayoutPanel tableLayoutPanel3;
        private TextBoxRegex txtcheckmsg;
        private Label label4;
        /// <summary>
        /// In NewPatient mode it is placed 90 pixels below rdoRestingECG.
        /// </summary>
        private RadioButton raoDrugStudy;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label_Pacemaker;
        /// <summary>
        /// Hidden together with its label in ModifyPatientInfoByPatientID mode.
        /// </summary>
        private CheckBox chkPacemaker;
        /// <summary>
        /// Visibility is set by ResetExerciseRadioStatus; readGDT checks it only while it is
        /// visible and the imported exam item starts with "ERGO".
        /// </summary>
        private RadioButton radioButtonExerciseECG;
        #endregion

        /// <summary>
        /// Platform call into the user32 SendMessage function, which delivers a window message such
        /// as WM_SETREDRAW to a window handle.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, IntPtr lParam);

        # region 构造函数
        /// <summary>
        /// 区分不同界面对应的病人信息
        /// </summary>
        /// <param name="patientInfo">病人信息PatientInformation,已经从数据库读出来</param>
        /// <param name="showNewPatienInfo">区分不同界面调用，不同的病人信息</param>
        public FormNewPatient(PatientInformation patientInfo, Common.ShowPatientInfoType showNewPatienInfo, bool isExerciseECGUseable)
        {
            // This constructor does further work only in ModifyPatitInfoByPatientInfo mode; in any
            // other mode the form keeps only what InitializeComponent set up, without Initialize
            // or any data loading.
            InitializeComponent();
            ShowNewPatienInfo = showNewPatienInfo;
            isExerciseUseable = isExerciseECGUseable;
            if (showNewPatienInfo == Common.ShowPatientInfoType.ModifyPatitInfoByPatientInfo)
            { //修改病人信息，直接读取病人信息
                Initialize();
                InitInterface();
                isModify = true;
                // The record passed in is used as it is, with no database read, and isModify is
                // set before the controls are filled from it.
                patientInfomation = patientInfo;
                LoadPatientInfo(patientInfomation);
                // Runs after LoadPatientInfo so it is called with the loaded values already in the
                // controls.
                SaveInitialState();
            }
        }

        /// <summary>
        /// 区分不同界面对应的病人信息
        /// </summary>
        /// <param name="patientIdOrExamId">病人编号or检查编号</param>
        /// <param name="showNewPatienInfo">区分不同界面调用，不同的病人信息</param>
        public FormNewPatient(string patientIdOrExamId, Common.ShowPatientInfoType showNewPatienInfo, bool isExerciseECGUseable)
        {
            InitializeComponent();
            this.ShowNewPatienInfo = showNewPatienInfo;
            isExerciseUseable = isExerciseECGUseable;
            // Runs for every mode before the branch, so fonts, the fee pattern, tab indexes and
            // physician combo styles are in place before any data is loaded.
            Initialize();
            if (showNewPatienInfo == Common.ShowPatientInfoType.NewPatient)
            { //新病人登录
                // Set only in this branch; no other path in this form changes it.
                Common.IsNewPatientForm = true;
                InitInterface();     //初始化界面
                LoadLastOperation();//载入上一次操作界面医生信息
                // Stacks the exam item radio buttons under rdoRestingECG in 30-pixel steps; with
                // the resting ECG button at Y = 20 the others land at 50, 80 and 110.
                Point location = new Point(this.rdoRestingECG.Location.X, rdoRestingECG.Location.Y + 30);
                rdoVECGandSAECG.Location = location;
                location = new Point(this.rdoRestingECG.Location.X, rdoRestingECG.Location.Y + 60);
                rdoHRV.Location = location;
                location = new Point(this.rdoRestingECG.Location.X, rdoRestingECG.Location.Y + 90);
                raoDrugStudy.Location = location;

                isModify = false; //非修改病人
            }
            else if (Common.ShowPatientInfoType.PatientIDSample == showNewPatienInfo)
            { //病人编号查询，用于不同采次，病人信息重复登录
                InitInterface(); //初始化界面
                LoadLastOperation(); //载入上一次操作界面的人员
                Common c = new Common();
                //读取病人信息
                patientInfomation = c.GetPatientInfoByPatientID(patientIdOrExamId,true);

                isModify = false;
                LoadPatientInfo(patientInfomation);
                dtpBirth.Enabled = true;
                // Only one way of entering age stays editable: when the birthday row is visible
                // the age text and unit are disabled, and when it is hidden they are enabled.
                if (tbLpnlBirthday.Visible)
                {
                    tbLpnlAge.Enabled = false;
                    txtAge.Enabled = false;
                    cboAge.Enabled = false;
                }
                else
                {
                    tbLpnlAge.Enabled = true;
                    txtAge.Enabled = true;
                    cboAge.Enabled = true;
                }
                // Only this mode loads exam item fees in the constructor.
                LoadExamItemFee();
            }
            else if (Common.ShowPatientInfoType.MergePatienInfo == showNewPatienInfo)
            {
                // Merge mode loads no patient record and disables the resting ECG, HRV and VECG
                // choices, unchecking resting ECG so none of them stays selected.
                InitInterface(); //初始化界面
                LoadLastOperation(); //载入上一次操作界面的人员
                isModify = false;
                this.rdoRestingECG.Enabled = false;
                this.rdoRestingECG.Checked = false;
                this.rdoHRV.Enabled = false;
                this.rdoVECGandSAECG.Enabled = false;

            }
            else if (Common.ShowPatientInfoType.ModifyPatientInfoByExamID == showNewPatienInfo)
            { //修改病人信息
                // Here isModify is set before InitInterface runs, so it already holds true during
                // interface setup.
                isModify = true;
                InitInterface(); //初始化界面
                LoadLastOperation(); //载入上一次操作界面的人员
                Common c = new Common();
                //读取病人信息
                patientInfomation = c.GetPatientInfoByExamID(patientIdOrExamId,true);
                // Replaces the window title with the localized "BtnModify" string, falling back to
                // the built-in text when no translation exists.
                this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnModify", "修改");
                LoadPatientInfo(patientInfomation);
                // When Common.IsCheckRecord is set and the signed-in user is anyone other than
                // "ECG", both physician combo boxes are locked.
                if (Common.IsCheckRecord && IXSANIXDataCenter.Default.User != "ECG")
                {
                    cboDiagPhysician.Enabled = cboTechnician.Enabled = false;
                }
            }
            else if (Common.ShowPatientInfoType.ModifyPatientInfoByPatientID == showNewPatienInfo)
            { //修改病人档案信息
                // Editing by patient ID hides the pacemaker option, enables the last-name row and
                // disables the address, height, weight, phone and age inputs.
                isModify = true;
                InitInterface(); //初始化界面
                LoadLastOperation(); //载入上一次操作界面的人员
                Common c = new Common();
                //读取病人信息
                patientInfomation = c.GetPatientInfoByPatientID(patientIdOrExamId,true);
                this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnModify", "修改");
                LoadPatientInfo(patientInfomation);
                this.chkPacemaker.Visible = false;
                this.label_Pacemaker.Visible = false;
                this.tableLayoutPanel_LastName.Enabled = true;
                if (Common.IsCheckRecord && IXSANIXDataCenter.Default.User != "ECG")
                {
                    cboDiagPhysician.Enabled = cboTechnician.Enabled = false;
                }
                this.tbLpnlMailingAddress.Enabled = false;
                this.tbLpnlHeight.Enabled = false;
                this.tbLpnlWeight.Enabled = false;
                this.tbLpnlPhoneNumber.Enabled = false;
                this.txtAge.Enabled = false;  
                this.cboAge.Enabled = false;
            }
            else
            {
                // An unrecognised mode shows a warning and closes the form.
                ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("OpenNewPatientInfoFail", "打开新病人界面失败！"));
                this.Close();
            }
            // Reached from every branch of the constructor, including the one that has just called
            // Close.
            SaveInitialState();
        }

        private void Initialize()
        {
            // Sex options come from Common.InitSex, shown by "value" and stored by "key"; index 0
            // is the default that readGDT also uses for code "1".
            cbosex.DataSource = Common.InitSex();
            cbosex.DisplayMember = "value";
            cbosex.ValueMember = "key";
            cbosex.SelectedIndex = 0;

            // The fee pattern follows the decimal separator of the current thread culture, so the
            // user types fees the same way the culture formats numbers.
            string seprator = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (seprator == ".")
            {
                textBoxRateFee.PatternString = "^(([1-9][0-9]{0,3}[\\\\.][0-9]{0,2})|([0-9][\\\\.][0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";
            }
            else
            {
                // With "," the pattern accepts up to four integer digits without a leading zero,
                // or a single digit, optionally followed by the separator and at most two
                // decimals: "1234,56", "0,5" and "12" match, while "12345" and "01" do not.
                textBoxRateFee.PatternString = "^(([1-9][0-9]{0,3}" + seprator + "[0-9]{0,2})|([0-9]" + seprator + "[0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";
            }
            

            //获得当前系统字体名称，设置窗体字体为当前皮肤字体
            if (ControlsSkin.GetInstance != null)
            {
                //原来的字体大小统一修改为8.25
                this.Font = new Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 8.25f);
            }
            // Lets the form see key events before the focused control does.
            this.KeyPreview = true;

            //界面居中
            this.SetBounds(
                (Screen.GetBounds(this).Width / 2) - (Width / 2),
                (Screen.GetBounds(this).Height / 2) - (Height / 2),
                Width, Height, BoundsSpecified.Location);

            int index = 0;
            // Numbers controls in tab order from 0, starting with the form itself.
            SetControlTagIndex(this, index);

            // Physician lists accept free text only when LoginMode is not "1" and AccessDbType is
            // not "Network"; either condition alone forces a pick-only list.
            if (dbType.LoginMode != "1" && dbType.AccessDbType != "Network")
            {
                //医师列表可编辑
                cboTechnician.DropDownStyle = ComboBoxStyle.DropDown;
                cboDiagPhysician.DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                //医师列表不可编辑
                cboTechnician.DropDownStyle = ComboBoxStyle.DropDownList;
                cboDiagPhysician.DropDownStyle = ComboBoxStyle.DropDownList;
            }

            if (ControlsSkin.GetInstance != null)
            {
                // Replaces the 8.25-point font set above with the skin font itself; SetControlFont
                // is then called only for top-level children that have children of their own.
                this.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                if (this.Controls.Count > 0)
                {
                    foreach (Control childControl in this.Controls)
                    {
                        if (childControl.Controls.Count > 0)
                        {
                            SetControlFont(childControl, ControlsSkin.GetInstance.CommonSkin.FontEx);
                        }
                    }
                }
            }
            // Lifts the picker's upper bound to the largest date the control supports.
            this.dtpBirth.MaxDate = DateTimePicker.MaximumDateTime;

        }
        #endregion

        #region 方法
        /// <summary>
        /// Shows the exercise ECG option only when isExerciseUseable, Common.IsShowExerciseForm and
        /// Common.IsShowNewPatientForm are all true and the mode is NewPatient or PatientIDSample;
        /// otherwise it hides the option and unchecks it so a hidden choice cannot stay selected.
        /// </summary>
        private void ResetExerciseRadioStatus()
        {
            if (isExerciseUseable && Common.IsShowExerciseForm && Common.IsShowNewPatientForm)
            {
                if (Common.ShowPatientInfoType.PatientIDSample == ShowNewPatienInfo || ShowNewPatienInfo == Common.ShowPatientInfoType.NewPatient)
                {
                    radioButtonExerciseECG.Visible = true;
                    return;
                }
            }
            radioButtonExerciseECG.Visible = false;
            radioButtonExerciseECG.Checked = false;
        }

        //设置Control的控件标签
        private void SetControlTagIndex(Control c, int index)
        {
            if (c != null)
            {
                c.Tag = index;
                SetControlTagIndex(this.GetNextControl(c, true), index + 1);
            }
        }
        private void FormNewPatient_Load(object sender, EventArgs e)
        {
            // Control heights are adjusted only when the skin font is Arial.
            if (ControlsSkin.GetInstance.CommonSkin.FontEx.Name == "Arial")
            {
                UpdateControlHeight();
            }
            ReloadControlStringForLanguage();
            this.rdoVECGandSAECG.Visible = true;
            this.rdoHRV.Visible = true;
            LoadPatientinfo_base();
            LoadOtherControl();
            LoadOtherControl1();
            // The tooltip puts the patient source text first, followed by the localized length
            // hint formatted with 0 and 30.
            txtOutpatientID.TooltipMessage = comboBox_patientComeFrom.Text + string.Format(MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符(字母或数字)"), "0", "30");
            // Called before the GDT import and the demo values, so values filled in by those steps
            // come after this call.
            SaveInitialState();
            // Importing from a GDT file is only done for new registrations, never when editing.
            if (!isModify)
            {
                readGDT();
            }
            // Demo mode fixes the patient ID to "DEMOTest", locks it and fills the remaining demo
            // identity.
            if (Common.IsPcecgDemo)
            {
                txtPatientID.Text = "DEMOTest";
                txtPatientID.Enabled = false;
                ShowDemoInfo();
            }

            // The height unit selector is always hidden once the form has loaded.
            this.comboBox_height.Visible = false;

            this.dtpBirth.CustomFormat = systemSettingUI.DateFormat;

            ReloadControlStringForLanguage();    //加载当前系统语言
            InitCustomFirstName();
            InitCustomSecondName();

            //实例化一个对象
            tip = new ToolTip();
            //弹出提示框持续时间，5秒（默认值是5000）
            tip.AutoPopDelay = 5000;
            //工具提示出现前间隔时间，0.5秒（默认值是500）
            tip.InitialDelay = 500;
            //指针不动后,切换到另一个组件时工具显示的时间，0.3秒（默认值是100）
            tip.ReshowDelay = 300;
            //如果该值为true，则在非活动窗体中显示工具提示.
            tip.ShowAlways = true;

            // Each label's own text is passed as both the text to measure and the tooltip text,
            // together with the form font.
            UIHelper.SetControlTooptipWhenCanShowAllText(tip, label1, label1.Text, label1.Text, this.Font);
            UIHelper.SetControlTooptipWhenCanShowAllText(tip, label4, label4.Text, label4.Text, this.Font);

        }

        /// <summary>
        /// Fills and locks a fixed demo identity with an empty last name.
        /// </summary>
        private void ShowDemoInfo()
        {
            txtName.Text = "DEMOTest";
            txtName.Enabled = false;
            textBoxRegex_LastName.Enabled = false;
            textBoxRegex_LastName.Text = string.Empty;
            cbosex.Text = MultiLanguageSet.GetString("Male", "男");
            cbosex.Enabled = false;
            try
            {
                // If this conversion throws, the error is only logged and the picker stays
                // enabled, because the Enabled line is skipped.
                dtpBirth.Value = Convert.ToDateTime("2000-12-30");
                dtpBirth.Enabled = false;
            }
            catch (Exception ex)
            {
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
            }
            // The race entry is chosen by the value "UNKNOWN", so it depends on that value being
            // in the combo box's data source.
            comboBox_race.SelectedValue = "UNKNOWN";
            comboBox_race.Enabled = false;
        }

        #region 读取GDT文件
        /// <summary>
        /// Imports patient details into the form from the exchange file; it does nothing unless
        /// Common.IsGDT and gdt.StartGDT are set and the configured suffix is ".gdt".
        /// </summary>
        private void readGDT()
        {
            if (!Common.IsGDT)
                return;
            if (gdt.StartGDT && gdt.postfix == ".gdt")
            {
                try
                {
                    Setting.FormPatientInfoSetting informSetting = new Setting.FormPatientInfoSetting();

                    string xmlPath = getGDTFilePath();
                    // An empty path means the file is missing; getGDTFilePath has already told the
                    // user.
                    if (xmlPath == "")
                    {
                        return;
                    }
                    string getStr = "";
                    // "ANSI" maps to the system default encoding; any other setting is passed to
                    // Encoding.GetEncoding as a name such as "UTF-8", and an unknown name throws
                    // into the catch below, where it is logged.
                    if (systemSetting.ReadGDTCodeType == "ANSI")
                    {
                        getStr = GDTReadAndWrite.ReadInfoFromGDTFile(xmlPath, System.Text.Encoding.Default);
                    }
                    else
                    {
                        getStr = GDTReadAndWrite.ReadInfoFromGDTFile(xmlPath, System.Text.Encoding.GetEncoding(systemSetting.ReadGDTCodeType));
                    }
                    // The file content is parsed as XML; null means parsing failed and an error
                    // dialog has already been shown.
                    System.Xml.XmlDocument dom = getXML(getStr);

                    if (dom != null)
                    {
                        txtPatientID.Text = getXMLItem(dom, "PatientID");
                        string strFirstName = getXMLItem(dom, "FirstName");
                        string strName = getXMLItem(dom, "Name");
                        // With the name setting on, first name and surname go to separate boxes;
                        // otherwise both go into txtName as surname, a space, then first name, so
                        // Name "Smith" and FirstName "Anna" give "Smith Anna".
                        if (informSetting.Name)//姓名
                        {
                            txtName.Text = strFirstName;
                            this.textBoxRegex_LastName.Text = strName;
                        }
                        else//中文习惯
                        {
                            txtName.Text = strName;
                            if (!string.IsNullOrEmpty(strFirstName))
                            {
                                txtName.Text = strName + Convert.ToChar(32) + strFirstName;

                            }
                        }

                        string strTemp = getXMLItem(dom, "BirthDate");
                        // Only an eight-character ddMMyyyy value is used: "30122000" becomes 30
                        // December 2000, and anything else leaves the picker unchanged.
                        if (strTemp != "" && strTemp.Length == 8)
                        {
                            DateTime dt;
                            if (DateTime.TryParseExact(strTemp, "ddMMyyyy", null, System.Globalization.DateTimeStyles.None, out dt))
                            {
                                dtpBirth.Value = dt;
                            }
                        }
                        // Code "1" selects index 0 and "2" selects index 1; any other code, or a
                        // missing one, selects index 2.
                        strTemp = getXMLItem(dom, "Sex");
                        if (strTemp != "")
                        {
                            if (strTemp == "1")
                            {
                                cbosex.SelectedIndex = 0;
                            }
                            else if (strTemp == "2")
                            {
                                cbosex.SelectedIndex = 1;
                            }
                            else
                            {
                                cbosex.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            cbosex.SelectedIndex = 2;
                        }
                        // "ERGO…" selects exercise ECG only while that option is visible; "EKG…"
                        // selects resting ECG; any other value leaves the exam choice as it was.
                        strTemp = getXMLItem(dom, "ExamItem");
                        if (strTemp != "")
                        {
                            if (this.radioButtonExerciseECG.Visible && strTemp.StartsWith("ERGO"))
                            {
                                radioButtonExerciseECG.Checked = true;
                            }
                            else if (strTemp.StartsWith("EKG"))
                            {
                                rdoRestingECG.Checked = true;
                            }
                        }
                        // Height and weight are copied as raw text, with no conversion or range
                        // check here.
                        txtHeight.Text = getXMLItem(dom, "Stature");
                        txtWeight.Text = getXMLItem(dom, "Weight");
                        // Street and residence are joined with no separator between them.
                        txtAddress.Text = getXMLItem(dom, "Street") + getXMLItem(dom, "Residence");
                        this.textBoxRequestID.Text = getXMLItem(dom, "AccessionNumber");
                        // The file is deleted only after every field has been filled; if an
                        // exception occurs first, the file stays in place.
                        System.IO.File.Delete(xmlPath);
                    }
                }
                catch (Exception ex)
                {
                    ErrorProcessing.WriteErrorLog(ex.ToString());
                }

            }
        }

        /// <summary>
        /// 获取GDT文件路径
        /// </summary>
        /// <returns></returns>
        public string getGDTFilePath()
        {
            // Builds the path as the configured folder, a backslash, the configured file name and
            // ".gdt"; when no file exists there it tells the user and returns an empty string.
            string filePath = gdt.GdtPath + "\\" + gdt.InFileName + ".gdt";
            if (System.IO.File.Exists(filePath))
            {
                return filePath;
            }
            ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("CurrentPatientNotReady", "当前病人没有准备好！"), null);
            return "";
        }

        private string getXMLItem(System.Xml.XmlDocument xml, string strName)
        {
            // Reads the element root/ECGPatInfo/<name>; a missing element gives an empty string,
            // which callers test with "".
            System.Xml.XmlNode xn = xml.SelectSingleNode("root/ECGPatInfo/" + strName);
            if (xn != null)
            {
                return xn.InnerText;
            }

            return "";
        }

        private System.Xml.XmlDocument getXML(string strXML)
        {
            try
            {
                System.Xml.XmlDocument dom = new System.Xml.XmlDocument();
                // With no resolver set, no external resources are fetched while the document
                // loads.
                dom.XmlResolver = null;
                dom.LoadXml(strXML);
                return dom;
            }
            catch
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("ReadPatientError", " 读取病人信息异常"), null);
                return null;
            }
        }
        #endregion

       
        #endregion
    }
}
