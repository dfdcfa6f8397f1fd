/*
 * A Windows Forms user control where a Holter exam's patient and exam data are entered or edited.
 * The constructor's mode chooses whether the form starts empty, loads a patient by patient ID or
 * exam ID, or edits a given PatientInformation object. Each path then records the starting UI
 * state. The Load handler sizes the basic-info group to the rows that patient-info settings show
 * and sets up language strings and tooltips. Patient data can also come from a recorder scan,
 * which fills patientInfomation and recordInfo by reference, or from a GDT exchange file, which is
 * parsed as XML into the controls and then deleted.
 */
using IXSANIX.Core.Skin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;

using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using System.Drawing.Text;

namespace IXSANIX.Core.UI
{
    public partial class UcNewPatientHolterCR : IXSANIXControl
    {
        public int RealHeight
        {
            get { return this.realHeight; }
        }
        ToolTip tip;
        /// <summary>
        /// Set to true in the modify modes and false for new, sample and merge modes.
        /// </summary>
        bool isModify = false;
        /// <summary>
        /// Patient record shared by the constructors, SetPatientInfo and ScanRecorFile;
        /// HolterIntegration.ScanRecord may overwrite it through its ref parameter.
        /// </summary>
        PatientInformation patientInfomation;
        Common.ShowPatientInfoType ShowNewPatienInfo;

        private bool isOpenAfterRead;
        /// <summary>
        /// ScanRecorFile tests this for null after LoadPatientIfRegistedPatientExist runs, to
        /// decide whether to push the scanned patient data into the controls.
        /// </summary>
        private string registerExamId;
        public bool isSelCboDiagPhysician = false;
        IXSANIX.Core.Data.SystemSetting systemSetting = new IXSANIX.Core.Data.SystemSetting();
        private int realHeight;
        /// <summary>
        /// Assigned in both constructors before InitializeComponent runs.
        /// </summary>
        HOLTER_FUNCTION_TYPE functionType;
        Dictionary<int, string> textboxErrors = new Dictionary<int, string>();
        List<int> textboxErrorsList = new List<int>();
        string recorderBoxPath;
        /// <summary>
        /// Filled by reference in ScanRecorFile; RecordFilePath reads its arrRecordPath member.
        /// </summary>
        RECORD_INFO recordInfo;
        IXSANIX.Core.Data.SystemSetting systemSettingUI = new IXSANIX.Core.Data.SystemSetting();
        Setting.Custom custom = new Setting.Custom();
        bool checkModified = true;
        /// <summary>
        /// GDT settings used by readGDT and getGDTFilePath: StartGDT, postfix, GdtPath and
        /// InFileName.
        /// </summary>
        IXSANIX.Core.UI.Setting.GDT gdt = new IXSANIX.Core.UI.Setting.GDT();

        bool isPatientIDExist;
        bool shouldResponsePatientIDChanged = true;
        /// <summary>
        /// LoginMode and AccessDbType from this object decide in Initialize whether the physician
        /// combos accept free text.
        /// </summary>
        IXSANIX.Core.Data.DbType dbType = new IXSANIX.Core.Data.DbType();
        InitialState controlInitialState = new InitialState();

        private IContainer components;
        private Panel panel_CardRead;
        private TableLayoutPanel leftcontrol;
        private IXSANIXGroupBox ixsanixGroupBox1;
        private FlowLayoutPanel patientbaseControl;
        private TableLayoutPanel tbLpnlPtientID;
        private TextBoxRegex txtPatientID;
        private Label label_patientID;
        private TableLayoutPanel tbLpnlName;
        private Label label_name;
        private Panel panel_back;
        private TextBoxRegex txtName;
        private TableLayoutPanel tableLayoutPanel_LastName;
        private Label label18;
        private Panel panel4;
        private TextBoxRegex textBoxRegex_LastName;
        private TableLayoutPanel tbLpnlSex;
        private Panel panel7;
        private FlowLayoutPanel flowLayoutPanel19;
        private ComboBoxRegex cbosex;
        private Label label_sex;
        private TableLayoutPanel tbLpnlBirthday;
        private Label label19;
        private IXSANIXDateTimePicker dtpBirth;
        private TableLayoutPanel tbLpnlAge;
        private Label label_age;
        private Panel panel5;
        private TextBoxRegex txtAge;
        private FlowLayoutPanel flowLayoutPanel1;
        private ComboBoxRegex cboAge;
        private TableLayoutPanel tbLpnlRace;
        private FlowLayoutPanel flowLayoutPanel11;
        private ComboBoxRegex comboBox_race;
        private Label label_race;
        private TableLayoutPanel tbLpnlPhoneNumber;
        private Label label_telephone;
        private TextBoxRegex txtTelephone;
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
        private TableLayoutPanel tbLpnlMailingAddress;
        private Label label_address;
        private TextBoxRegex txtAddress;
        private TextBoxRegex textBoxRegex_FirstName;
        private IXSANIXGroupBox ixsanixGroupBox2;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel20;
        private TableLayoutPanel tbLpnlExamDept;
        private FlowLayoutPanel flowLayoutPanel5;
        private ComboBoxRegex comboBox_examDept;
        private Label label1;
        private TableLayoutPanel tbLpnlSickBedNo;
        private TextBoxRegex txtBedNO;
        private Label label3;
        private TableLayoutPanel tbLpnlMachine;
        private FlowLayoutPanel flowLayoutPanel4;
        private ComboBoxRegex comboBox_machine;
        private Label label_machine;
        private TableLayoutPanel tbLpnlWardNo;
        private FlowLayoutPanel flowLayoutPanel10;
        private ComboBoxRegex comboBox_wardNO;
        private Label label2;
        private TableLayoutPanel tbLpnlVisitID;
        private TextBoxRegex txtOutpatientID;
        private Panel panel2;
        private Label lblZYH;
        private Label lblTJH;
        private Label lblMZH;
        private TableLayoutPanel tbLpnlPatientSource;
        private FlowLayoutPanel flowLayoutPanel3;
        private ComboBoxRegex comboBox_patientComeFrom;
        private Label label_patientComeFrom;
        private TableLayoutPanel tbLpnl_AppointID;
        private Label label13;
        private Label labelRequestID;
        private TextBoxRegex textBoxRequestID;
        private ComboBoxRegex comboBoxRegex2;
        private TableLayoutPanel tbLpnlPressure;
        private Label label_pressureUnit;
        private Label label_systolic;
        private TextBoxRegex txtSystolic;
        private Label label_sys_dias_sep;
        private TextBoxRegex txtDiastolic;
        private ComboBoxRegex comboBox_pressure;
        private TableLayoutPanel tbLpnlReqDept;
        private FlowLayoutPanel flowLayoutPanel6;
        private ComboBoxRegex comboBox_requestDept;
        private Label label_requestDept;
        private TableLayoutPanel tbLpnlDiagPhysician;
        private FlowLayoutPanel flowLayoutPanel18;
        private ComboBoxRegex cboDiagPhysician;
        private Label lblDiagPhysician;
        private TableLayoutPanel tbLpnl_PRIORITY;
        private FlowLayoutPanel flowLayoutPanel17;
        private ComboBoxRegex cbo_PRIORITY;
        private Label label10;
        private TableLayoutPanel tableLayoutPanel_RateFee;
        private Label lblRateFeeUnit;
        private Label label12;
        private TextBoxRegex textBoxRateFee;
        private ComboBoxRegex comboBoxRegex1;
        private TableLayoutPanel tbLpnlTechnician;
        private FlowLayoutPanel flowLayoutPanel13;
        private ComboBoxRegex cboTechnician;
        private Label lblExamPhysician;
        private TableLayoutPanel tbLpnlReqPhysician;
        private FlowLayoutPanel flowLayoutPanel8;
        private ComboBoxRegex comboBox_requestDoctor;
        private Label label_requestDoctor;
        private TableLayoutPanel tbLpnlSeverity;
        private FlowLayoutPanel flowLayoutPanel12;
        private ComboBoxRegex comboBox_severity;
        private Label label_severity;
        private TableLayoutPanel tbLpnlCustom1;
        private FlowLayoutPanel flowLayoutPanel15;
        private ComboBoxRegex txtCustom1;
        private Label label_Custom1;
        private TableLayoutPanel tbLpnlCustom2;
        private FlowLayoutPanel flowLayoutPanel14;
        private ComboBoxRegex txtCustom2;
        private Label label_Custom2;
        private TableLayoutPanel tableLayoutPanel8;
        private Label label_Pacemaker;
        private CheckBox chkPacemaker;
        private ComboBoxRegex pacerType;
        private FlowLayoutPanel flowLayoutPanel21;
        private TableLayoutPanel tbLpnlClinSymp;
        private Label labelClinicalDiagnose;
        private FlowLayoutPanel flowLayoutPanel2;
        private ComboBoxRegex cboClinicalDiagnose;
        private TableLayoutPanel tbLpnlMedicineHistory;
        private FlowLayoutPanel flowLayoutPanel16;
        private ComboBoxRegex comboBox_drug;
        private Label label_drug;
        private TableLayoutPanel tbLpnlDOCTORADVICE;
        private TextBoxRegex textBox_DOCTORADVICE;
        private Label label9;
        private TableLayoutPanel tbLpnlExamReason;
        private FlowLayoutPanel flowLayoutPanel9;
        private ComboBoxRegex comboBox_examPurpose;
        private Label label_examPurpose;
        private TableLayoutPanel tbLpnlDiseaseHistory;
        private Label label_history;
        private FlowLayoutPanel flowLayoutPanel7;
        private ComboBoxRegex cboHistory;
        private TableLayoutPanel tableLayoutPanel3;
        private TextBoxRegex txtcheckmsg;
        private Label label4;
        private Label labelTip;

        /// <summary>
        /// Returns the recording path that the last successful ScanRecorFile call stored in
        /// recordInfo.
        /// </summary>
        public string RecordFilePath
        {
            get
            {
                return this.recordInfo.arrRecordPath;
            }
        }

        public string RecorderBoxPath
        {
            get
            {
                return this.recorderBoxPath;
            }
        }

        /// <summary>
        /// Replaces the stored patient and refreshes the controls from it straight away.
        /// </summary>
        public void SetPatientInfo(PatientInformation patInfo)
        {
            this.patientInfomation = patInfo;
            LoadPatientInfo(this.patientInfomation);
        }

        public void SetTipVisible(bool bVisible)
        {
            this.labelTip.Visible = bVisible;
        }

        /// <summary>
        /// Update repaints the label synchronously, so the new tip appears even when the UI thread
        /// stays busy right after this call.
        /// </summary>
        public void SetTipInfo(string strTip)
        {
            this.labelTip.Text = strTip;
            this.labelTip.Update();
        }

        /// <summary>
        /// HolterIntegration.ScanRecord fills both the patient and the record info by reference.
        /// Only on success is a registered patient looked up by the scanned ID, with null as its
        /// second argument. The scanned data go to the controls only if registerExamId is still
        /// null after that lookup.
        /// </summary>
        public void ScanRecorFile()
        {
            HolterIntegration holter = new HolterIntegration();
            if (holter.ScanRecord(ref this.patientInfomation, ref this.recordInfo))
            {
                LoadPatientIfRegistedPatientExist(this.patientInfomation.PatientID, null);
                if (this.registerExamId == null)
                {
                    LoadPatientInfo(this.patientInfomation);
                }
            }
        }

        /// <summary>
        /// Only the ModifyPatitInfoByPatientInfo mode gets full setup here. For any other mode this
        /// constructor runs just InitializeComponent and stores the mode; it skips Initialize,
        /// InitInterface and the initial-state snapshot.
        /// </summary>
        public UcNewPatientHolterCR(PatientInformation patientInfo, Common.ShowPatientInfoType showNewPatienInfo, HOLTER_FUNCTION_TYPE type)
        {
            this.functionType = type;
            InitializeComponent();
            this.ShowNewPatienInfo = showNewPatienInfo;

            // Initialize and InitInterface must run before LoadPatientInfo so the bound lists and
            // layout exist when the patient values are written. The snapshot is taken last, so it
            // already holds the loaded patient.
            if (Common.ShowPatientInfoType.ModifyPatitInfoByPatientInfo == showNewPatienInfo)
            {
                Initialize();
                InitInterface();
                isModify = true;
                this.patientInfomation = patientInfo;
                LoadPatientInfo(this.patientInfomation);

                //保存初始化界面状态
                SaveInitialState();

            }
        }

        /// <summary>
        /// Initialize runs for every mode before the branch. Each known mode then calls
        /// InitInterface and LoadLastOperation, and some modes load the patient by patient ID or by
        /// exam ID, as patientIdOrExamId is read per mode. SaveInitialState runs at the end even
        /// for an unknown mode, after Close has raised EventClose.
        /// </summary>
        public UcNewPatientHolterCR(string patientIdOrExamId, Common.ShowPatientInfoType showNewPatienInfo, HOLTER_FUNCTION_TYPE type)
        {
            this.functionType = type;

            InitializeComponent();
            this.ShowNewPatienInfo = showNewPatienInfo;
            this.Initialize();

            if (showNewPatienInfo == Common.ShowPatientInfoType.NewPatient)
            {
                // Static flag on Common, so it is visible outside this control.
                Common.IsNewPatientForm = true;
                InitInterface();
                this.LoadLastOperation();

                isModify = false;
            }
            else if (Common.ShowPatientInfoType.PatientIDSample == showNewPatienInfo)
            {
                InitInterface();

                this.LoadLastOperation();

                Common com = new Common();
                this.patientInfomation = com.GetPatientInfoByPatientID(patientIdOrExamId, true);
                this.isModify = false;
                this.LoadPatientInfo(this.patientInfomation);
                // The birth-date picker is always enabled here. The age fields are editable only
                // while the birthday row is hidden, so only one of the two inputs is active.
                this.dtpBirth.Enabled = true;

                if (tbLpnlBirthday.Visible)
                {
                    tbLpnlAge.Enabled = false;
                    this.txtAge.Enabled = false;
                    this.cboAge.Enabled = false;
                }
                else
                {
                    this.tbLpnlAge.Enabled = true;
                    this.txtAge.Enabled = true;
                    this.cboAge.Enabled = true;
                }

                // Loads the exam item fee only for the patient-ID sample mode.
                LoadExamItemFee();
            }
            else if (Common.ShowPatientInfoType.MergePatienInfo == showNewPatienInfo)
            {
                InitInterface();
                this.LoadLastOperation();

                this.isModify = false;
            }
            else if (Common.ShowPatientInfoType.ModifyPatientInfoByExamID == showNewPatienInfo)
            {
                this.isModify = true;
                InitInterface();
                this.LoadLastOperation();

                Common com = new Common();
                this.patientInfomation = com.GetPatientInfoByExamID(patientIdOrExamId, true);

                this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnModify", "修改");

                this.LoadPatientInfo(this.patientInfomation);

                // When IsCheckRecord is on and the current user is not "ECG", the diagnosing
                // physician and technician choices cannot be changed while editing.
                if (Common.IsCheckRecord && IXSANIXDataCenter.Default.User != "ECG")
                {
                    this.cboDiagPhysician.Enabled = this.cboTechnician.Enabled = false;
                }
            }
            else if (Common.ShowPatientInfoType.ModifyPatientInfoByPatientID == showNewPatienInfo)
            {
                this.isModify = true;
                InitInterface();
                this.LoadLastOperation();

                Common com = new Common();
                this.patientInfomation = com.GetPatientInfoByPatientID(patientIdOrExamId, true);

                this.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("BtnModify", "修改");

                this.LoadPatientInfo(this.patientInfomation);
                // Editing by patient ID hides the pacemaker inputs and disables the address,
                // height, weight and phone rows further down, while the last-name row stays
                // enabled.
                this.chkPacemaker.Visible = false;
                this.label_Pacemaker.Visible = false;
                this.pacerType.Visible = false;

                this.tableLayoutPanel_LastName.Enabled = true;

                if (Common.IsCheckRecord && IXSANIXDataCenter.Default.User != "ECG")
                {
                    this.cboDiagPhysician.Enabled = this.cboTechnician.Enabled = false;
                }

                this.tbLpnlMailingAddress.Enabled = false;
                this.tbLpnlHeight.Enabled = false;
                this.tbLpnlWeight.Enabled = false;
                this.tbLpnlPhoneNumber.Enabled = false;
            }
            else
            {
                // An unrecognised mode shows a warning and raises EventClose through the private
                // Close; construction still continues to the snapshot below.
                IXSANIX.Core.Error.ErrorProcessing.ShowWarningDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("OpenNewPatientInfoFail", "打开新病人界面失败！"));
                this.Close();
            }

            //保存初始化界面状态
            SaveInitialState();
        }


        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        public delegate void CloseWnd();
        /// <summary>
        /// Raised only by the private Close method; with no subscriber, Close does nothing.
        /// </summary>
        public event CloseWnd EventClose;
        private void Close()
        {
            if (this.EventClose != null)
            {
                this.EventClose();
            }
        }
        #region 初始化操作

        /// <summary>
        /// Sets up data and behaviour that do not depend on a patient: the sex list, the fee input
        /// pattern, fonts, tab-order tags, physician combo styles and the birth-date limit.
        /// </summary>
        private void Initialize()
        {

            //绑定性别
            cbosex.DataSource = Common.InitSex();
            cbosex.DisplayMember = "value";
            cbosex.ValueMember = "key";
            // Selects the first entry of the list from Common.InitSex as the default sex.
            cbosex.SelectedIndex = 0;

            //读取不同的语言环境小数点符号
            string strDecimalSepertor = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // The fee pattern allows a whole part of one digit, or up to four digits with no
            // leading zero. It may be followed by the culture's decimal separator and at most two
            // decimals. With a comma separator, "1234,56", "0,5" and "12," match, but "12345" and
            // "05" do not. The separator is spliced into the pattern as read from the culture.
            if (strDecimalSepertor == ".")
            {
                this.textBoxRateFee.PatternString = @"^(([1-9][0-9]{0,3}[\\.][0-9]{0,2})|([0-9][\\.][0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";//收费标准用
            }
            else
            {
                this.textBoxRateFee.PatternString = @"^(([1-9][0-9]{0,3}" + strDecimalSepertor + "[0-9]{0,2})|([0-9]" + strDecimalSepertor + "[0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";//收费标准用
            }

            if (ControlsSkin.GetInstance != null)
            {
                this.Font = new Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 8.25f);
            }
            
            //设置接触顺序
            int index = 0;
            // Numbers every control reachable in tab order, starting with this control at 0.
            SetControlTagIndex(this, index);

            // Unless LoginMode is "1" or the access type is "Network", the technician and
            // diagnosing physician combos accept typed names; otherwise only list entries can be
            // chosen.
            if (dbType.LoginMode != "1" && dbType.AccessDbType != "Network")
            {
                this.cboTechnician.DropDownStyle = ComboBoxStyle.DropDown;
                this.cboDiagPhysician.DropDownStyle = ComboBoxStyle.DropDown;
            }
            else
            {
                this.cboTechnician.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cboDiagPhysician.DropDownStyle = ComboBoxStyle.DropDownList;
            }

            // Applies the skin font to this control, then passes each direct child that has
            // children of its own to SetControlFont. Direct children with no children are not
            // passed to SetControlFont by this loop.
            if (ControlsSkin.GetInstance != null)
            {
                this.Font = IXSANIX.Core.Skin.ControlsSkin.GetInstance.CommonSkin.FontEx;
                //遍历所有控件
                if (Controls.Count > 0)
                {
                    foreach (Control ctrl in Controls)
                    {
                        if (ctrl.Controls.Count > 0)
                        {
                            this.SetControlFont(ctrl, ControlsSkin.GetInstance.CommonSkin.FontEx);
                        }
                    }
                }
            }
            // Lifts the picker's upper limit to the largest date the DateTimePicker supports.
            this.dtpBirth.MaxDate = DateTimePicker.MaximumDateTime;
        }

        #endregion

        #region 迭代 给控件赋予序号

        /// <summary>
        /// Walks the tab order recursively: each call stores index in the control's Tag,
        /// overwriting any previous Tag, then moves to this control's next tab-order child with
        /// index plus one. The walk stops when GetNextControl returns null, so recursion depth
        /// grows with the number of controls in tab order.
        /// </summary>
        private void SetControlTagIndex(Control c, int index)
        {
            if (c != null)
            {
                c.Tag = index;

                SetControlTagIndex(this.GetNextControl(c, true), index + 1);
            }
        }

        #endregion

        /// <summary>
        /// UpdateControlHeight runs only when the skin font is Arial. Visible rows and lists are
        /// loaded before the snapshot, so the saved state includes them. Demo values and the later
        /// language and tooltip setup are applied after that snapshot.
        /// </summary>
        private void UcNewPatientHolterCR_Load(object sender, EventArgs e)
        {
            if (ControlsSkin.GetInstance.CommonSkin.FontEx.Name == "Arial")
            {
                this.UpdateControlHeight();
            }
            this.ReloadControlStringForLanguage();

            LoadPatientinfo_base();
            LoadOtherControl();
            LoadOtherControl1();

            //病人ID提示
            txtOutpatientID.TooltipMessage = this.comboBox_patientComeFrom.Text + string.Format(MultiLanguageLibrary.MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符(字母或数字)"), "0", "30");

            //保存初始化界面状态
            SaveInitialState();
            if (Common.IsPcecgDemo)
            {
                txtPatientID.Text = "DEMOTest";
                txtPatientID.Enabled = false;
                ShowDemoInfo();
            }

            this.comboBox_height.Visible = false;

            this.dtpBirth.CustomFormat = systemSettingUI.DateFormat;

            this.ReloadControlStringForLanguage();

            InitCustomFirstName();
            InitCustomSecondName();

            //添加Label控件鼠标滑过提示
            tip = new ToolTip();
            // Delays are in milliseconds: the tip stays up for five seconds, appears after half a
            // second and reappears after 0.3 seconds between controls. ShowAlways shows it even
            // when the form is not active.
            tip.AutoPopDelay = 5000;
            tip.InitialDelay = 500;
            tip.ReshowDelay = 300;
            tip.ShowAlways = true;

            // The helper receives the label and its full text, so these two labels get a hover
            // tooltip with their own text.
            UIHelper.SetControlTooptipWhenCanShowAllText(tip, label1, label1.Text, label1.Text, Font);
            UIHelper.SetControlTooptipWhenCanShowAllText(tip, label4, label4.Text, label4.Text, Font);

        }

        /// <summary>
        /// 显示DEMO病人信息
        /// </summary>
        private void ShowDemoInfo()
        {
            txtName.Text = "DEMOTest";
            txtName.Enabled = false;

            textBoxRegex_LastName.Enabled = false;
            textBoxRegex_LastName.Text = string.Empty;

            cbosex.Text = MultiLanguageLibrary.MultiLanguageSet.GetString("Male", "男");
            cbosex.Enabled = false;

            try
            {
                // Convert.ToDateTime follows the current culture; if this string cannot be parsed,
                // the error is logged, the picker stays unlocked and the race setup still runs.
                dtpBirth.Value = Convert.ToDateTime("2000-12-30");
                dtpBirth.Enabled = false;
            }
            catch (Exception err)
            {
                IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(err.Message + "\n" + err.StackTrace);
            }
            comboBox_race.SelectedValue = "UNKNOWN";
            comboBox_race.Enabled = false;
        }

        

        #region „GDT”

        /// <summary>
        /// Does nothing unless GDT is enabled, StartGDT is on and the postfix is ".gdt". The file
        /// is decoded, turned into XML and mapped field by field onto the controls. Any exception
        /// is logged, and the file is kept if the failure happens before the delete.
        /// </summary>
        public void readGDT()
        {
            if (!Common.IsGDT)
            {
                return;
            }
            if (gdt.StartGDT && gdt.postfix == ".gdt")
            {
                try
                {
                    IXSANIX.Core.UI.Setting.FormPatientInfoSetting pSet = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
                    string filePath = this.getGDTFilePath();
                    if (filePath == "")
                    {
                        return;
                    }
                    string s = "";
                    // "ANSI" maps to the system default encoding; any other setting is passed as a
                    // name to Encoding.GetEncoding, which throws into the catch below if the name
                    // is unknown.
                    if (systemSetting.ReadGDTCodeType == "ANSI")
                    {

                        s = IXSANIX.Core.Scan.GDTReadAndWrite.ReadInfoFromGDTFile(filePath, Encoding.Default);
                    }
                    else
                    {
                        s = IXSANIX.Core.Scan.GDTReadAndWrite.ReadInfoFromGDTFile(filePath, Encoding.GetEncoding(systemSetting.ReadGDTCodeType));
                    }

                    XmlDocument readInfo = this.getXML(s);
                    //读取信息
                    if (readInfo != null)
                    {
                        this.txtPatientID.Text = this.getXMLItem(readInfo, "PatientID");

                        string x = this.getXMLItem(readInfo, "FirstName");
                        string y = this.getXMLItem(readInfo, "Name");
                        // With separate name fields, FirstName goes to txtName and Name goes to
                        // the last-name box. Otherwise both go into txtName as Name, a space, then
                        // FirstName, so Name "Smith" and FirstName "Anna" give "Smith Anna".
                        if (pSet.Name)
                        {
                            this.txtName.Text = x;
                            this.textBoxRegex_LastName.Text = y;
                        }
                        else
                        {
                            this.txtName.Text = y;
                            if (!string.IsNullOrEmpty(x))
                            {
                                this.txtName.Text += Convert.ToChar(32).ToString() + x;
                            }
                        }

                        string itemValue = this.getXMLItem(readInfo, "BirthDate");

                        // Only an eight-character value in ddMMyyyy form is used, so "30122000"
                        // sets 30 December 2000. Any other value leaves the picker unchanged.
                        if (itemValue != "" && itemValue.Length == 8)
                        {
                            DateTime outTime;
                            if (DateTime.TryParseExact(itemValue, "ddMMyyyy", null, System.Globalization.DateTimeStyles.None, out outTime))
                            {
                                this.dtpBirth.Value = outTime;
                            } 
                        }

                        itemValue = this.getXMLItem(readInfo, "Sex");

                        // Sex code "1" selects list index 0 and "2" selects index 1; any other
                        // value, or an empty or missing one, selects index 2. This depends on the
                        // order of the bound sex list.
                        if (itemValue != "")
                        {
                            if (itemValue == "1")
                            {
                                this.cbosex.SelectedIndex = 0;
                            }
                            else if (itemValue == "2")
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

                        this.txtHeight.Text = this.getXMLItem(readInfo, "Stature");

                        this.txtWeight.Text = this.getXMLItem(readInfo, "Weight");

                        // Street and Residence are joined with no separator between them.
                        this.txtAddress.Text = getXMLItem(readInfo, "Street") + getXMLItem(readInfo, "Residence");

                        //病历号
                        this.textBoxRequestID.Text = getXMLItem(readInfo, "AccessionNumber");

                        // The file is deleted only after every field was filled; if parsing failed
                        // and getXML returned null, the file stays for a later attempt.
                        System.IO.File.Delete(filePath);

                    }
                }
                catch (System.Exception err)
                {
                    IXSANIX.Core.Error.ErrorProcessing.WriteErrorLog(err.ToString());
                }
            }
        }

        /// <summary>
        /// The path is the folder, a backslash, the file name and ".gdt", so folder X and name Y
        /// give X\Y.gdt. If the file is absent, an info dialog is shown and an empty string tells
        /// readGDT to stop.
        /// </summary>
        public string getGDTFilePath()
        {
            string path = gdt.GdtPath + @"\" + gdt.InFileName + ".gdt";
            if (File.Exists(path))
            {
                return path;
            }
            else
            {
                IXSANIX.Core.Error.ErrorProcessing.ShowInfoDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("CurrentPatientNotReady", "当前病人没有准备好！"), null);
                return "";
            }
        }

        /// <summary>
        /// 释放xml
        /// </summary>
        /// <param name="xml">xml</param>
        /// <param name="strName">xml的key</param>
        /// <returns>返回xml的键值</returns>
        private string getXMLItem(XmlDocument xml, string strName)
        {
            XmlNode node = xml.SelectSingleNode("root/ECGPatInfo/" + strName);
            if (node != null)
            {
                return node.InnerText;
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 获取XML文档
        /// </summary>
        /// <param name="strXML">xml</param>
        /// <returns></returns>
        private XmlDocument getXML(string strXML)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(strXML);
                return xmlDoc;
            }
            catch
            {
                IXSANIX.Core.Error.ErrorProcessing.ShowErrorDialog(MultiLanguageLibrary.MultiLanguageSet.GetString("ReadPatientError", " 读取病人信息异常"), null);
                return null;
            }
        }

        #endregion

        #region LoadPatientinfo_base

        /// <summary>
        /// Sets row visibility from the patient-info settings and counts the rows to size the
        /// basic-info panel. Name always adds one and a visible last-name row adds another; the
        /// mailing address adds two, and each other visible row adds one.
        /// </summary>
        private void LoadPatientinfo_base()
        {
            IXSANIX.Core.UI.Setting.FormPatientInfoSetting pSet = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
            int iNum = 0;
            if (this.tbLpnlPtientID.Visible)
                iNum++;

            if (pSet.Name)
            {
                this.tableLayoutPanel_LastName.Visible = true;
                // With separate name fields, the main name box takes the first-name box's input
                // length and max length.
                this.txtName.InputLength = this.textBoxRegex_FirstName.InputLength;
                this.txtName.MaxLength = this.textBoxRegex_FirstName.MaxLength;
                iNum++;
            }
            else
            {
                iNum++;
                this.tableLayoutPanel_LastName.Visible = false;
            }

            if (this.tableLayoutPanel_LastName.Visible)
                iNum++;

            this.tbLpnlBirthday.Visible = pSet.Birthday;

            if (pSet.Birthday)
                iNum++;

            if (this.tbLpnlAge.Visible)
                iNum++;

            // While the birthday row shows, the age row is disabled, so age is not typed
            // separately.
            if (this.tbLpnlBirthday.Visible)
            {
                this.tbLpnlAge.Enabled = false;
            }

            this.tbLpnlHeight.Visible = pSet.BodyHeight;

            if (this.tbLpnlHeight.Visible) iNum++;

            this.tbLpnlWeight.Visible = pSet.BodyWeight;

            if (pSet.BodyWeight) iNum++;

            this.tbLpnlRace.Visible = pSet.Race;

            if (pSet.Race) iNum++;

            this.tbLpnlMailingAddress.Visible = pSet.MailingAddress;

            if (pSet.MailingAddress) iNum += 2;

            if (this.tbLpnlSex.Visible) iNum++;

            this.tbLpnlPhoneNumber.Visible = pSet.PhoneNumber;

            if (this.tbLpnlPhoneNumber.Visible) iNum++;

            // A count of 1 to 3 gives height 60, 4 to 6 gives 90 and 7 to 9 gives 130; 0 or 10 and
            // above give 170. For example, ID, name, last name, birthday, age and sex make 6, so
            // the panel is 90 and the group box, 20 taller, is 110.
            if (iNum > 0 && iNum <= 3)
                this.patientbaseControl.Height = 60;
            else if (iNum >= 4 && iNum <= 6)
                this.patientbaseControl.Height = 90;
            else if (iNum >= 7 && iNum <= 9)
                this.patientbaseControl.Height = 130;
            else
                this.patientbaseControl.Height = 170;

            this.ixsanixGroupBox1.Height = this.patientbaseControl.Height + 20;
        }

        #endregion

    }
}
