/*
 * Builds and fills a WinForms dialog for entering or editing a patient's basic data. The
 * constructors pick a mode from Common.ShowPatientInfoType. They run Initialize for fonts, the fee
 * input pattern, tab-order tags and physician list style, then InitInterface, and in most modes
 * the last operation plus a patient record fetched by patient ID or exam ID, before
 * SaveInitialState records a baseline. The Load handler then sizes the basic-info group from
 * FormPatientInfoSetting, applies language strings and defaults, and in non-modify modes imports a
 * GDT file through getGDTFilePath, getXML and getXMLItem, deleting the file once its XML parses.
 * The static Common.IsNewPatientForm flag and the Common.IsGDT, IsPcecgDemo and IsCheckRecord
 * switches are state shared with code outside this form.
 */
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Skin;
using IXSANIX.Core.UI.Setting;

using MultiLanguageLibrary;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 输入病人基本信息界面
    /// </summary>
    public partial class FormNewPatientSportECG : System.Windows.Forms.Form
    {
        /// <summary>
        /// 是否是修改信息界面
        /// </summary>
        private bool isModify = false;
        /// <summary>
        /// 病人基本信息表
        /// </summary>
        private PatientInformation patientInfomation = null;
        /// <summary>
        /// 病人信息界面显示方式，新建、修改和合并信息界面
        /// </summary>
        private Common.ShowPatientInfoType ShowNewPatienInfo;
        /// <summary>
        /// 是否选用医师下拉列表框中的值
        /// </summary>
        public bool isSelCboDiagPhysician = false;
        /// <summary>
        /// 病人输入ID是否在数据库中存在
        /// </summary>
        private bool isPatientIDExist = false;

        /// <summary>
        /// Win32 SendMessage import; paired with WM_SETREDRAW it lets a caller switch a window's
        /// repainting off (wParam 0) and back on (wParam 1) around bulk control updates.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "SendMessage")]
        private static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, IntPtr lParam);

        /// <summary>
        /// Win32 message number for WM_SETREDRAW, passed as wMsg to SendMessage.
        /// </summary>
        private const int WM_SETREDRAW = 11;

        /// <summary>
        /// Settings instance read by readGDT for the text encoding name of the GDT file.
        /// </summary>
        SystemSetting systemSetting = new SystemSetting();

        Dictionary<int, string> textboxErrors = new Dictionary<int, string>();
        List<int> textboxErrorsList = new List<int>();
        /// <summary>
        /// Separate settings instance; the Load handler takes the birth date picker's display
        /// format from it.
        /// </summary>
        SystemSetting systemSettingUI = new SystemSetting();

        Custom custom = new Custom();

        private bool checkModified = true;
        /// <summary>
        /// GDT settings holder; readGDT checks its StartGDT flag and postfix, and getGDTFilePath
        /// builds the input file path from its GdtPath and InFileName.
        /// </summary>
        private IXSANIX.Core.UI.Setting.GDT gdt = new IXSANIX.Core.UI.Setting.GDT();
        /// <summary>
        /// Database mode settings; Initialize reads LoginMode and AccessDbType to choose how the
        /// physician and technician lists accept input.
        /// </summary>
        private IXSANIX.Core.Data.DbType dbType = new IXSANIX.Core.Data.DbType();
        /// <summary>
        /// Nested InitialState instance kept alongside the SaveInitialState calls that run after
        /// each load step.
        /// </summary>
        private FormNewPatientSportECG.InitialState controlInitialState = new FormNewPatientSportECG.InitialState();

        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelNewPatient;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelBasic;
        private System.Windows.Forms.TableLayoutPanel leftcontrol;
        private IXSANIX.Core.Controls.IXSANIXGroupBox ixsanixGroupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel20;
        private System.Windows.Forms.TableLayoutPanel tbLpnlExamDept;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBox_examDept;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tbLpnlSickBedNo;
        private IXSANIX.Core.Controls.TextBoxRegex txtBedNO;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tbLpnlMachine;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBox_machine;
        private System.Windows.Forms.Label label_machine;
        private System.Windows.Forms.TableLayoutPanel tbLpnlWardNo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBox_wardNO;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tbLpnlVisitID;
        private IXSANIX.Core.Controls.TextBoxRegex txtOutpatientID;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblZYH;
        private System.Windows.Forms.Label lblTJH;
        private System.Windows.Forms.Label lblMZH;
        private System.Windows.Forms.TableLayoutPanel tbLpnlPatientSource;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBox_patientComeFrom;
        private System.Windows.Forms.Label label_patientComeFrom;
        private System.Windows.Forms.TableLayoutPanel tbLpnl_AppointID;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label labelRequestID;
        private IXSANIX.Core.Controls.TextBoxRegex textBoxRequestID;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBoxRegex2;
        private System.Windows.Forms.TableLayoutPanel tbLpnlPressure;
        private System.Windows.Forms.Label label_pressureUnit;
        private System.Windows.Forms.Label label_systolic;
        private IXSANIX.Core.Controls.TextBoxRegex txtSystolic;
        private System.Windows.Forms.Label label_sys_dias_sep;
        private IXSANIX.Core.Controls.TextBoxRegex txtDiastolic;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBox_pressure;
        private System.Windows.Forms.TableLayoutPanel tbLpnlReqDept;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBox_requestDept;
        private System.Windows.Forms.Label label_requestDept;
        private System.Windows.Forms.TableLayoutPanel tbLpnlDiagPhysician;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel18;
        private IXSANIX.Core.Controls.ComboBoxRegex cboDiagPhysician;
        private System.Windows.Forms.Label lblDiagPhysician;
        private System.Windows.Forms.TableLayoutPanel tbLpnl_PRIORITY;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel17;
        private IXSANIX.Core.Controls.ComboBoxRegex cbo_PRIORITY;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_RateFee;
        private System.Windows.Forms.Label lblRateFeeUnit;
        private System.Windows.Forms.Label label12;
        private IXSANIX.Core.Controls.TextBoxRegex textBoxRateFee;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBoxRegex1;
        private System.Windows.Forms.TableLayoutPanel tbLpnlTechnician;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
        private IXSANIX.Core.Controls.ComboBoxRegex cboTechnician;
        private System.Windows.Forms.Label lblExamPhysician;
        private System.Windows.Forms.TableLayoutPanel tbLpnlReqPhysician;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBox_requestDoctor;
        private System.Windows.Forms.Label label_requestDoctor;
        private System.Windows.Forms.TableLayoutPanel tbLpnlSeverity;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBox_severity;
        private System.Windows.Forms.Label label_severity;
        private System.Windows.Forms.TableLayoutPanel tbLpnlCustom1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel15;
        private IXSANIX.Core.Controls.ComboBoxRegex txtCustom1;
        private System.Windows.Forms.Label label_Custom1;
        private System.Windows.Forms.TableLayoutPanel tbLpnlCustom2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel14;
        private IXSANIX.Core.Controls.ComboBoxRegex txtCustom2;
        private System.Windows.Forms.Label label_Custom2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel21;
        private System.Windows.Forms.TableLayoutPanel tbLpnlClinSymp;
        private System.Windows.Forms.Label labelClinicalDiagnose;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private IXSANIX.Core.Controls.ComboBoxRegex cboClinicalDiagnose;
        private System.Windows.Forms.TableLayoutPanel tbLpnlMedicineHistory;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel16;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBox_drug;
        private System.Windows.Forms.Label label_drug;
        private System.Windows.Forms.TableLayoutPanel tbLpnlDOCTORADVICE;
        private IXSANIX.Core.Controls.TextBoxRegex textBox_DOCTORADVICE;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TableLayoutPanel tbLpnlExamReason;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBox_examPurpose;
        private System.Windows.Forms.Label label_examPurpose;
        private System.Windows.Forms.TableLayoutPanel tbLpnlDiseaseHistory;
        private System.Windows.Forms.Label label_history;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private IXSANIX.Core.Controls.ComboBoxRegex cboHistory;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private IXSANIX.Core.Controls.TextBoxRegex txtcheckmsg;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Panel panel1;
        private IXSANIX.Core.Controls.IXSANIXButton btnCancel;
        private IXSANIX.Core.Controls.IXSANIXButton btnOK;
        private IXSANIX.Core.Controls.IXSANIXButton btnSetting;
        private System.Windows.Forms.Label label_requestID;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private IXSANIX.Core.Controls.TextBoxRegex textBoxRegex4;
        private IXSANIX.Core.Controls.TextBoxRegex textBox_requestID;
        private System.Windows.Forms.TableLayoutPanel tbLpnlAppointID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private IXSANIX.Core.Controls.TextBoxRegex textBoxRegex_FirstName;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private IXSANIX.Core.Controls.TextBoxRegex textBoxRegex5;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton6;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBoxRegex3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label_examDept;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label6;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBoxRegex4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.CheckBox chkPacemaker;
        private IXSANIX.Core.Controls.IXSANIXGroupBox ixsanixGroupBox1;
        private System.Windows.Forms.FlowLayoutPanel patientbaseControl;
        private System.Windows.Forms.TableLayoutPanel tbLpnlPtientID;
        private IXSANIX.Core.Controls.TextBoxRegex txtPatientID;
        private System.Windows.Forms.Label label_patientID;
        private System.Windows.Forms.TableLayoutPanel tbLpnlName;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Panel panel_back;
        private IXSANIX.Core.Controls.TextBoxRegex txtName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_LastName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel4;
        private IXSANIX.Core.Controls.TextBoxRegex textBoxRegex_LastName;
        private System.Windows.Forms.TableLayoutPanel tbLpnlSex;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel19;
        private IXSANIX.Core.Controls.ComboBoxRegex cbosex;
        private System.Windows.Forms.Label label_sex;
        private System.Windows.Forms.TableLayoutPanel tbLpnlBirthday;
        private System.Windows.Forms.Label label19;
        private IXSANIX.Core.Controls.IXSANIXDateTimePicker dtpBirth;
        private System.Windows.Forms.TableLayoutPanel tbLpnlAge;
        private System.Windows.Forms.Label label_age;
        private System.Windows.Forms.Panel panel5;
        private IXSANIX.Core.Controls.TextBoxRegex txtAge;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private IXSANIX.Core.Controls.ComboBoxRegex cboAge;
        private System.Windows.Forms.TableLayoutPanel tbLpnlRace;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBox_race;
        private System.Windows.Forms.Label label_race;
        private System.Windows.Forms.TableLayoutPanel tbLpnlPhoneNumber;
        private System.Windows.Forms.Label label_telephone;
        private IXSANIX.Core.Controls.TextBoxRegex txtTelephone;
        private System.Windows.Forms.TableLayoutPanel tbLpnlHeight;
        private System.Windows.Forms.Label label_heightUnit;
        private System.Windows.Forms.Label label_height;
        private IXSANIX.Core.Controls.TextBoxRegex txtHeight;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBox_height;
        private System.Windows.Forms.TableLayoutPanel tbLpnlWeight;
        private System.Windows.Forms.Label label_weightUnit;
        private System.Windows.Forms.Label label_weight;
        private IXSANIX.Core.Controls.TextBoxRegex txtWeight;
        private IXSANIX.Core.Controls.ComboBoxRegex comboBox_weight;
        private System.Windows.Forms.TableLayoutPanel tbLpnlMailingAddress;
        private System.Windows.Forms.Label label_address;
        private IXSANIX.Core.Controls.TextBoxRegex txtAddress;
        private System.Windows.Forms.Label label_Pacemaker;

        #endregion

        #region form UI control auto register , no error.

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="patientInfo">当前病人信息</param>
        /// <param name="showNewPatienInfo">Common.ShowPatientInfoType</param>
        public FormNewPatientSportECG(IXSANIX.Core.Data.PatientInformation patientInfo, Common.ShowPatientInfoType showNewPatienInfo)
        {
            // Designer controls must exist before Initialize and the loaders touch them; in any
            // other mode this constructor stops here, so no fonts, patterns or patient data are
            // applied.
            InitializeComponent();


            // The mode is stored so later code can tell how the form was opened.
            ShowNewPatienInfo = showNewPatienInfo;
            if (Common.ShowPatientInfoType.ModifyPatitInfoByPatientInfo == showNewPatienInfo)//修改病人信息
            {
                // Setup, interface build, patient load and baseline snapshot run only for the
                // modify-by-record mode, in this order, so the snapshot reflects the loaded
                // patient.
                this.Initialize();
                this.InitInterface();
                isModify = true;
                // The caller's record object is used as given; no lookup by ID happens in this
                // mode.
                patientInfomation = patientInfo;
                LoadPatientInfo(patientInfomation);
                SaveInitialState();

            }
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        /// <param name="patientIdOrExamId">病人ID或检查记录ID</param>
        /// <param name="showNewPatienInfo">Common.ShowPatientInfoType</param>
        public FormNewPatientSportECG(string patientIdOrExamId, Common.ShowPatientInfoType showNewPatienInfo)
        {
            // Designer controls must exist before Initialize, which runs for every mode before the
            // branch.
            InitializeComponent();
            ShowNewPatienInfo = showNewPatienInfo;
            //设置字体，创建界面控件
            this.Initialize();
            if (Common.ShowPatientInfoType.NewPatientInfo == showNewPatienInfo)//打开新病人信息界面
            {
                // Static flag shared with other code, raised only when a brand-new patient form
                // opens.
                Common.IsNewPatientForm = true;
                this.InitInterface();
                LoadLastOperation();
                isModify = false;
            }
            else if (Common.ShowPatientInfoType.PatientIDSample == showNewPatienInfo)//根据病人ID打开病人信息界面
            {
                // Patient-ID mode: the record is looked up by ID and shown, but isModify stays
                // false, so Load still attempts the GDT import and SaveInitialState runs after the
                // fee is loaded.
                this.InitInterface();
                LoadLastOperation();
                Common commonall = new Common();
                // The second argument to GetPatientInfoByPatientID is passed as true; its meaning
                // is defined by Common.
                patientInfomation = commonall.GetPatientInfoByPatientID(patientIdOrExamId, true);
                isModify = false;

                this.LoadPatientInfo(patientInfomation);
                // Birth date stays editable after loading, even though LoadPatientInfo may have
                // set controls.
                dtpBirth.Enabled = true;

                // While a birthday row is shown the age row and its unit box are locked; with the
                // birthday hidden they are unlocked so age can be typed directly.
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
                // The exam item fee is loaded last, after the patient fields are filled.
                this.LoadExamItemFee();
            }
            else if (Common.ShowPatientInfoType.MergePatienInfo == showNewPatienInfo)//合并病人信息
            {
                // Merge mode only builds the interface and restores the last operation; no patient
                // record is loaded here.
                this.InitInterface();
                LoadLastOperation();
                isModify = false;

            }
            else if (Common.ShowPatientInfoType.ModifyPatientInfoByExamID == showNewPatienInfo)//修改病人信息
            {
                // Here isModify is raised before InitInterface, unlike the patient-ID modify
                // branch where it is set after LoadLastOperation.
                isModify = true;
                this.InitInterface();

                LoadLastOperation();

                Common comm = new Common();
                // The record is fetched by exam ID, so the given string is treated as an exam
                // identifier in this branch.
                patientInfomation = comm.GetPatientInfoByExamID(patientIdOrExamId, true);
                // Window title becomes the localized "modify" text, falling back to the Chinese
                // default when no translation is found.
                this.Text = MultiLanguageSet.GetString("BtnModify", "修改");
                LoadPatientInfo(patientInfomation);
                // When Common.IsCheckRecord is set and the logged-in user is not "ECG", the
                // diagnosing physician and technician lists are locked so those assignments can't
                // change.
                if (Common.IsCheckRecord && IXSANIX.Core.Data.IXSANIXDataCenter.Default.User != "ECG")
                {
                    this.cboDiagPhysician.Enabled = this.cboTechnician.Enabled = false;
                }
            }
            else if (Common.ShowPatientInfoType.ModifyPatientInfoByPatientID == showNewPatienInfo)
            {
                isModify = true;
                this.InitInterface();

                LoadLastOperation();

                // Same flow as the exam-ID branch, but the record is looked up by patient ID.
                Common comm = new Common();
                patientInfomation = comm.GetPatientInfoByPatientID(patientIdOrExamId, true);
                this.Text = MultiLanguageSet.GetString("BtnModify", "修改");
                LoadPatientInfo(patientInfomation);
                // Pacemaker checkbox and its label are hidden only in this mode.
                chkPacemaker.Visible = false;
                label_Pacemaker.Visible = false;
                // The last-name row is explicitly enabled here; the Load handler later only
                // changes its visibility.
                this.tableLayoutPanel_LastName.Enabled = true;
                if (Common.IsCheckRecord && IXSANIX.Core.Data.IXSANIXDataCenter.Default.User != "ECG")
                {
                    this.cboDiagPhysician.Enabled = this.cboTechnician.Enabled = false;
                }

                //以下控件禁用
                tbLpnlMailingAddress.Enabled = false;
                tbLpnlHeight.Enabled = false;
                tbLpnlWeight.Enabled = false;
                tbLpnlPhoneNumber.Enabled = false;

            }
            else
            {
                // Unknown mode: the user is warned and the form is closed from inside the
                // constructor.
                ErrorProcessing.ShowWarningDialog(MultiLanguageSet.GetString("OpenNewPatientInfoFail", "打开新病人界面失败！"));
                Close();
            }
            // Runs for every branch, including the unknown-mode one, so the snapshot matches
            // whatever the branch loaded.
            SaveInitialState();
        }

        #region Initialize methods

        /// <summary>
        /// 初始化界面
        /// </summary>
        private void Initialize()
        {


            // Sex list is bound to Common.InitSex with key as value and value as display text;
            // index 0 is selected, and readGDT later maps GDT sex codes onto indexes 0, 1 and 2 of
            // this list.
            this.cbosex.DataSource = Common.InitSex();
            this.cbosex.DisplayMember = "value";
            this.cbosex.ValueMember = "key";
            this.cbosex.SelectedIndex = 0;

            // The current culture's decimal separator decides the fee input pattern.
            string currentCount = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            if (currentCount == ".")
            {
                // Fee accepts up to four integer digits with no leading zero, or a single digit,
                // optionally followed by the separator and at most two decimals; for example
                // "1234", "12.5" and "0.75" match, while "0123" and "12345" do not.
                this.textBoxRateFee.PatternString = "^(([1-9][0-9]{0,3}[\\\\.][0-9]{0,2})|([0-9][\\\\.][0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";
            }
            else
            {

                // Same rule with the culture's separator spliced in as literal text; with "," the
                // input "12,5" matches and "12.5" does not.
                this.textBoxRateFee.PatternString = "^(([1-9][0-9]{0,3}" + currentCount + "[0-9]{0,2})|([0-9]" + currentCount + "[0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";
            }

            // First font assignment uses the skin font family at 8.25 points; the block below then
            // replaces it with the skin font itself.
            if (null != ControlsSkin.GetInstance)
                this.Font = new Font(ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily, 8.25F);

            //增加快捷键支持
            this.KeyPreview = true;
            // Centers the form on the screen that contains it, changing only its location; for a
            // 1920-pixel-wide screen and an 800-pixel form, x becomes 960 - 400 = 560.
            this.SetBounds((System.Windows.Forms.Screen.GetBounds(this).Width) / 2 - this.Width / 2,
            (System.Windows.Forms.Screen.GetBounds(this).Height) / 2 - this.Height / 2, this.Width, this.Height, BoundsSpecified.Location);
            // Each control gets a consecutive integer Tag in tab order, starting from 0 on the
            // form itself.
            int intIndex = 0; this.SetControlTagIndex(this, intIndex); //参数2表示控件的第一个index的值

            // With LoginMode "1" or a networked database, technicians and physicians must be
            // chosen from the list; otherwise free text may be typed as well.
            if (dbType.LoginMode == "1" || dbType.AccessDbType == "Network")
            {
                this.cboTechnician.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cboDiagPhysician.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            else
            {
                this.cboTechnician.DropDownStyle = ComboBoxStyle.DropDown;
                this.cboDiagPhysician.DropDownStyle = ComboBoxStyle.DropDown;
            }

            // Only top-level controls that have children are passed to SetControlFont; childless
            // top-level controls keep the font inherited from the form.
            if (null != ControlsSkin.GetInstance)
            {
                this.Font = ControlsSkin.GetInstance.CommonSkin.FontEx;
                if (this.Controls.Count > 0)
                {
                    foreach (Control control in this.Controls)
                    {
                        if (control.Controls.Count > 0)
                        {
                            SetControlFont(control, ControlsSkin.GetInstance.CommonSkin.FontEx);
                        }
                    }
                }
            }

            DateTime time = System.DateTime.Now;
            // Birth date picker accepts dates up to the control's own maximum, so the upper limit
            // is set by the control type rather than by today's date.
            this.dtpBirth.MaxDate = DateTimePicker.MaximumDateTime;
        }

        /// <summary>
        /// Walks the form's tab order recursively: each control gets index as its Tag and the next
        /// control in tab order gets index + 1, stopping when GetNextControl returns null;
        /// recursion depth equals the number of controls reached.
        /// </summary>
        private void SetControlTagIndex(Control c, int index)
        {
            if (c != null)
            {
                c.Tag = index;
                this.SetControlTagIndex(this.GetNextControl(c, true), index + 1);
            }
        }
        #endregion
        #endregion
        #region Event

        /// <summary>
        /// Load handler; it runs after the constructor, so the patient data and snapshot taken
        /// there come first.
        /// </summary>
        private void FormNewPatientSportECG_Load(object sender, EventArgs e)
        {

            // Control heights are adjusted only when the skin font is Arial; this reads
            // ControlsSkin.GetInstance without the null check Initialize uses.
            if (ControlsSkin.GetInstance.CommonSkin.FontEx.Name == "Arial")
                UpdateControlHeight();
            // Language strings are applied early here and again at the end, after the GDT, demo
            // and name setup have run.
            this.ReloadControlStringForLanguage();

            //载入病人基本信息
            LoadPatientinfo_base();
            //载入其他界面显示信息
            LoadOtherControl();
            //由系统设置取得界面默认信息
            LoadOtherControl1();

            // Outpatient ID tooltip combines the selected patient-source text with the localized
            // "0 to 30 characters" hint.
            this.txtOutpatientID.TooltipMessage = comboBox_patientComeFrom.Text + string.Format(MultiLanguageSet.GetString("InputCharacterRange2", "请输入{0}~{1}个字符(字母或数字)"), "0", "30");

            // A second snapshot, taken after defaults and settings are applied but before the GDT
            // import and demo values below.
            this.SaveInitialState();

            // GDT import runs only for non-modify modes, so an existing record is never
            // overwritten by an external file.
            if (!isModify)
            {
                readGDT();
            }


            // Demo mode runs after the GDT import, so its fixed patient ID and details replace any
            // imported values and are locked.
            if (Common.IsPcecgDemo)
            {
                this.txtPatientID.Text = "DEMOTest";
                this.txtPatientID.Enabled = false;
                this.ShowDemoInfo();
            }

            // Height unit list is hidden regardless of settings.
            this.comboBox_height.Visible = false;
            // Birth date display follows the configured date format.
            this.dtpBirth.CustomFormat = this.systemSettingUI.DateFormat;
            ReloadControlStringForLanguage();
            InitCustomFirstName();
            InitCustomSecondName();
        }
        /// <summary>
        /// 设置DEMO默认信息
        /// </summary>
        private void ShowDemoInfo()
        {
            // Fixed demo identity: name set and locked, last name cleared and locked.
            this.txtName.Text = "DEMOTest";
            this.txtName.Enabled = false;
            this.textBoxRegex_LastName.Enabled = false;
            this.textBoxRegex_LastName.Text = string.Empty;

            // Sex is chosen by the localized "Male" display text, so this depends on InitSex
            // supplying that same text.
            this.cbosex.Text = MultiLanguageSet.GetString("Male", "男");
            this.cbosex.Enabled = false;

            // The fixed birth date is parsed with the current culture; if parsing fails the error
            // is logged and the picker is left enabled with its previous value.
            try
            {
                this.dtpBirth.Value = Convert.ToDateTime("2000-12-30");
                this.dtpBirth.Enabled = false;
            }
            catch (Exception exp)
            {
                ErrorProcessing.WriteErrorLog(exp.Message + "\n" + exp.StackTrace);
            }

            // Race is set by value key, so the race list's value member must contain "UNKNOWN" for
            // this to select anything.
            this.comboBox_race.SelectedValue = "UNKNOWN";
            this.comboBox_race.Enabled = false;

        }

        /// <summary>
        /// Imports patient data from a GDT file; it does nothing unless the global GDT switch, the
        /// StartGDT flag and a ".gdt" postfix are all set.
        /// </summary>
        private void readGDT()
        {
            if (!Common.IsGDT)
            {
                return;
            }

            if (gdt.StartGDT && gdt.postfix == ".gdt")
            {
                try
                {
                    // Patient info settings are read here to decide whether first and last name go
                    // in separate boxes.
                    Setting.FormPatientInfoSetting fm = new Setting.FormPatientInfoSetting();

                    string filePath = getGDTFilePath();
                    // An empty path means the file was missing; getGDTFilePath has already told
                    // the user.
                    if (filePath == "")
                        return;

                    string data = "";
                    // "ANSI" maps to the system default encoding; any other value is passed to
                    // Encoding.GetEncoding, which throws for an unknown name, and that exception
                    // lands in the catch below and is only logged.
                    if (systemSetting.ReadGDTCodeType == "ANSI")
                    {
                        data = GDTReadAndWrite.ReadInfoFromGDTFile(filePath, System.Text.Encoding.Default);
                    }
                    else
                    {
                        data = GDTReadAndWrite.ReadInfoFromGDTFile(filePath, System.Text.Encoding.GetEncoding(systemSetting.ReadGDTCodeType));
                    }

                    // A null document means the XML didn't parse and the user was shown an error;
                    // the file is then left on disk.
                    System.Xml.XmlDocument xml = getXML(data);
                    if (xml != null)
                    {
                        // Every field is read from root/ECGPatInfo; a missing element yields an
                        // empty string, so a missing PatientID clears the box.
                        txtPatientID.Text = getXMLItem(xml, "PatientID");


                        string firstName = getXMLItem(xml, "FirstName");
                        string name = getXMLItem(xml, "Name");
                        // With separate name boxes FirstName and Name go to the first and last
                        // name boxes; otherwise they are joined into one box as Name, a space,
                        // then FirstName, e.g. "Smith" and "John" give "Smith John".
                        if (fm.Name)
                        {
                            this.txtName.Text = firstName;
                            this.textBoxRegex_LastName.Text = name;
                        }
                        else
                        {
                            this.txtName.Text = name;
                            if (!string.IsNullOrEmpty(firstName))
                            {
                                this.txtName.Text = name + Convert.ToChar(32).ToString() + firstName;
                            }
                        }

                        string tmp = getXMLItem(xml, "BirthDate");

                        DateTime tmpdt;
                        // Birth date must be exactly eight characters in ddMMyyyy form, e.g.
                        // "30122000" is 30 December 2000; anything else leaves the picker
                        // unchanged.
                        if (tmp != "" && tmp.Length == 8 && DateTime.TryParseExact(tmp, "ddMMyyyy", null, System.Globalization.DateTimeStyles.None, out tmpdt))
                        {
                            this.dtpBirth.Value = tmpdt;
                        }

                        // Sex code "1" picks list index 0, "2" index 1, and any other value or an
                        // empty field index 2.
                        tmp = getXMLItem(xml, "Sex");
                        if (tmp != "")
                        {
                            if (tmp == "1")
                                this.cbosex.SelectedIndex = 0;
                            else if (tmp == "2")
                                this.cbosex.SelectedIndex = 1;
                            else
                                this.cbosex.SelectedIndex = 2;
                        }
                        else
                        {
                            this.cbosex.SelectedIndex = 2;
                        }

                        this.txtHeight.Text = getXMLItem(xml, "Stature");
                        this.txtWeight.Text = getXMLItem(xml, "Weight");

                        // Street and residence are concatenated with no separator between them.
                        this.txtAddress.Text = getXMLItem(xml, "Street") + getXMLItem(xml, "Residence");
                        textBoxRequestID.Text = getXMLItem(xml, "AccessionNumber");

                        // The input file is deleted only after its XML parsed and all fields were
                        // copied; an exception anywhere above skips the delete.
                        System.IO.File.Delete(filePath);
                    }
                }
                catch (Exception exp)
                {
                    // Any failure in reading, encoding lookup or field assignment is logged
                    // without notifying the user.
                    ErrorProcessing.WriteErrorLog(exp.ToString());
                }
            }
        }

        /// <summary>
        /// Returns the full GDT input path when that file exists; otherwise it shows an info dialog
        /// and returns an empty string, which callers test for.
        /// </summary>
        public string getGDTFilePath()
        {
            // Path is built as GdtPath, a backslash, InFileName, then ".gdt"; no check is made
            // whether GdtPath already ends with a backslash.
            string filePath = gdt.GdtPath + "\\" + gdt.InFileName + ".gdt";
            if (System.IO.File.Exists(filePath))
                return filePath;
            else
                ErrorProcessing.ShowInfoDialog(MultiLanguageSet.GetString("CurrentPatientNotReady", "当前病人没有准备好！"));
            return "";
        }

        /// <summary>
        /// Returns the inner text of root/ECGPatInfo/strName, or an empty string when the node is
        /// absent, so callers can't tell a missing element from an empty one.
        /// </summary>
        private string getXMLItem(System.Xml.XmlDocument xml, string strName)
        {
            System.Xml.XmlNode xmlnode = xml.SelectSingleNode("root/ECGPatInfo/" + strName);
            if (xmlnode != null)
                return xmlnode.InnerText;
            else
                return "";
        }
        /// <summary>
        /// Parses the text into an XML document; any parse failure shows an error dialog and
        /// returns null, and readGDT checks for that null.
        /// </summary>
        private System.Xml.XmlDocument getXML(string strXML)
        {
            try
            {
                System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
                xml.LoadXml(strXML);
                return xml;
            }
            catch
            {
                ErrorProcessing.ShowErrorDialog(MultiLanguageSet.GetString("ReadPatientError", " 读取病人信息异常"));
                return null;
            }
        }

        /// <summary>
        /// 定义病人信息子界面各项显示风格设定
        /// </summary>
        private void LoadPatientinfo_base()
        {
            // Reads display settings, sets row visibility from them, and counts the visible rows
            // in nCount to pick the group box height.
            Setting.FormPatientInfoSetting fm = new Setting.FormPatientInfoSetting();
            int nCount = 0;
            if (this.tbLpnlPtientID.Visible)
            {
                nCount++;
            }
            // Both branches add one for the name row; when separate names are on, the last-name
            // row is shown and the name box takes the first-name box's input length.
            if (fm.Name)
            {
                this.tableLayoutPanel_LastName.Visible = true;
                txtName.InputLength = textBoxRegex_FirstName.InputLength;
                nCount++;
            }
            else
            {
                nCount++;
                this.tableLayoutPanel_LastName.Visible = false;
            }
            // The visible last-name row is counted separately, so separate names add two in total.
            if (this.tableLayoutPanel_LastName.Visible)
            {
                nCount++;
            }
            this.tbLpnlBirthday.Visible = fm.Birthday;
            if (fm.Birthday)
            {
                nCount++;
            }
            if (this.tbLpnlAge.Visible)
            {
                nCount++;
            }
            // While the birthday row is shown the age row is disabled.
            if (this.tbLpnlBirthday.Visible)
            {
                this.tbLpnlAge.Enabled = false;
            }
            this.tbLpnlHeight.Visible = fm.BodyHeight;
            if (this.tbLpnlHeight.Visible)
            {
                nCount++;
            }
            this.tbLpnlWeight.Visible = fm.BodyWeight;
            if (fm.BodyWeight)
            {
                nCount++;
            }
            this.tbLpnlRace.Visible = fm.Race;
            if (fm.Race)
            {
                nCount++;
            }
            this.tbLpnlMailingAddress.Visible = fm.MailingAddress;
            // Mailing address counts as two rows.
            if (fm.MailingAddress)
            {
                nCount += 2;
            }

            // Patient ID, age and sex rows are counted only if already visible; this method does
            // not set their visibility.
            if (this.tbLpnlSex.Visible)
            {
                nCount++;
            }
            this.tbLpnlPhoneNumber.Visible = fm.PhoneNumber;
            if (this.tbLpnlPhoneNumber.Visible)
            {
                nCount++;
            }
            // Re-centers the form on its screen with the same arithmetic as Initialize, changing
            // only the location.
            this.SetBounds((System.Windows.Forms.Screen.GetBounds(this).Width) / 2 - this.Width / 2,
                (System.Windows.Forms.Screen.GetBounds(this).Height) / 2 - this.Height / 2, this.Width, this.Height, BoundsSpecified.Location);
            // Since the name branch above always adds one, nCount is at least 1; 1 to 3 rows give
            // height 60, 4 to 6 give 90, 7 to 9 give 130, and ten or more give 170. For example
            // ID, name, birthday, age and sex visible gives 5, so height 90.
            if (nCount > 0 && nCount <= 3)
            {
                this.ixsanixGroupBox1.Height = 60;
            }
            else if (nCount >= 4 && nCount <= 6)
            {
                this.ixsanixGroupBox1.Height = 90;
            }
            else if (nCount >= 7 && nCount <= 9)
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
