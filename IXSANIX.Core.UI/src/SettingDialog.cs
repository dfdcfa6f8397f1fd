/*
 * A settings dialog that shows configuration for several subsystems on separate tab pages, each of
 * which the constructor may remove depending on flags in Common. The constructor builds the
 * controls, matches the font to the active skin, prunes the tabs, then opens the ini file and runs
 * a fixed series of loaders that fill the controls before snapshotting them into
 * controlInitialState. Settings that only apply after a restart are collected, without duplicates,
 * in listModifySettings. The three events let the owner reopen the scanner, read a pending barcode
 * or restart its refresh timers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.AccessFile;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;
using IXSANIX.Core.Scan;
using IXSANIX.Core.Skin;
using IXSANIX.Core.UI.Properties;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
	public partial class SettingDialog : Form
	{
		
		private void AddModifiedSettingNeedToRestartToValid(string strSetting)
		{
			// FindIndex walks the whole list and compares with ordinal, case-sensitive equality,
			// so "Language" and "language" would both be kept as separate entries.
			int num = this.listModifySettings.FindIndex((string s) => s == strSetting);
			// The name is only added when it is absent, so adding "Skin" twice leaves a single
			// "Skin" entry and the list stays a set of distinct setting names.
			if (num == -1)
			{
				this.listModifySettings.Add(strSetting);
			}
		}

		/// <summary>Raised after the scanner settings are saved, to read a pending barcode (MainFrame's axScanner1_BarcodeArrive).</summary>
		public delegate void ActiveScanner(object sender, EventArgs e);

		/// <summary>Raised after the scanner settings are saved, so the owner reopens the scanner.</summary>
		public delegate void InitScanner();

		/// <summary>Raised when a list refresh time was changed, so the owner restarts its timers.</summary>
		public delegate void RefreshTime();

		/// <summary>The hint and refresh-time values as loaded, compared by the Check*Modified methods.</summary>
		private class InitialState
		{
			public string voiceMode;
			public string flashMode;
			public string voiceName;
			/// <summary>
			/// The four refresh-time fields hold the per-list intervals as integers, so a change is
			/// detected by a plain integer comparison against the current control values.
			/// </summary>
			public int UCSearchRefreshTimeRequest;
			public int UCSearchRefreshTimeRegisted;
			public int UCSearchRefreshTimeExamed;
			public int UCSearchRefreshTimeAll;
		}

		/// <summary>
		/// Like the other two events, this is null when no handler is attached, so whatever raises
		/// it has to check for null before invoking it.
		/// </summary>
		public event ActiveScanner ActiveScannerEvent;

		public event InitScanner InitScannerEvent;

		public event RefreshTime RefreshTimeEvent;

		
		/// <summary>
		/// The native echo routine takes all four values as wide strings (CharSet.Unicode makes
		/// LPTStr marshal as UTF-16), including the port, and uses the cdecl calling convention;
		/// its integer result is the only outcome returned to the caller.
		/// </summary>
		[DllImport("BRALETIAEchoScu.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern int EchoDCM([MarshalAs(UnmanagedType.LPTStr)] [In] [Out] string ourTitle, [MarshalAs(UnmanagedType.LPTStr)] [In] [Out] string peerTitle, [MarshalAs(UnmanagedType.LPTStr)] [In] [Out] string scpIP, [MarshalAs(UnmanagedType.LPTStr)] [In] [Out] string scpPort);

		/// <summary>
		/// Maps a string key to a string message, one entry per key, since Dictionary does not
		/// allow duplicate keys.
		/// </summary>
		private Dictionary<string, string> cbboxErrors = new Dictionary<string, string>();

		private bool dispSet;

		private bool braletia;

		private bool fileoutput;

		private bool gdt;

		private bool dicom;

		private bool scanner;

		private bool mpps;

		private bool storagecomitment;

		private bool other;

		private string imagePath = null;

		/// <summary>
		/// Paired with listModifySettings: the flag records that a restart is needed, while the
		/// list names which settings caused it.
		/// </summary>
		private bool isNeedRestart;

		/// <summary>
		/// Filled only through AddModifiedSettingNeedToRestartToValid, which keeps each name once.
		/// </summary>
		private List<string> listModifySettings = new List<string>();

		private SystemSetting systemSetting = new SystemSetting();

		private PcecgXml pcecgSetting = new PcecgXml();

		/// <summary>
		/// Obtained through GetInstance rather than constructed, unlike systemSetting and
		/// pcecgSetting, which are new objects created for this dialog.
		/// </summary>
		private AcSystemSetting acUcSystemSetting = AcSystemSetting.GetInstance();

		private IXSANIX.Core.Data.DbType dbType = new IXSANIX.Core.Data.DbType();

		private Common commonClass = new Common();

		/// <summary>
		/// Stays null when the IniFile constructor throws in the constructor below, because that
		/// failure is logged and then ignored, so any code that reads it later must cope with null.
		/// </summary>
		private IniFile inifile;

		private int index;

		private int currentY;

		/// <summary>
		/// Resolved against the executable's folder, so with a startup folder of X the file read is
		/// X\Plugins\PC ECG.ini, regardless of the current working directory.
		/// </summary>
		private string iniPath = Application.StartupPath + "\\Plugins\\PC ECG.ini";

		private string FileName = "";

		private bool IsLoadOtherSetting;

		private bool IsLoadBarCode;

		/// <summary>
		/// Explicitly set to false, which is the same value the other IsLoad flags get by default
		/// as bool fields.
		/// </summary>
		private bool IsLoadDicomWorklist = false;

		private bool IsLoadGdt;

		private bool IsLoadFileOutPut;

		private bool IsLoadCommunicationSetting;

		private bool IsLoadHL7;

		private bool IsLoadDefault;

		private ArrayList PreifxArray = new ArrayList();

		private ToolTip tip;

		private DataTable dtRegisterColumns = new DataTable();

		/// <summary>
		/// Written once by SaveInitialState after all loaders have run; it is the baseline the
		/// Check*Modified methods compare against.
		/// </summary>
		private SettingDialog.InitialState controlInitialState = new SettingDialog.InitialState();

		private ArrayList printContents = new ArrayList();

		/// <summary>
		/// Designer-owned container; it stays null unless InitializeComponent assigns it.
		/// </summary>
		private IContainer components = null;

		private IXSANIXTabControl tabControlCommon;

		private TabPage tabPage_basicSetting;

		private Label label_registedMinute;

		private IXSANIXButton button_ok;

		private IXSANIXButton button_cancel;

		private Panel panel2;

		private TabPage tabPage_otherSetting;

		private Label lblCustomTitle;

		private TextBox textBox_CustomTitle;

		private LinkLabel linkLabel_AddLogo;

		private IXSANIXButton btnSettingPassword;

		private IXSANIXGroupBox groupBox1;

		private TabPage tabPageDicomWorklist;

		private TabPage tabPageGdt;

		private IXSANIXGroupBox gbGDToutputSet;

		private CheckBox chkStartGDT;

		private CheckBox chkOutputdiagnose;

		private CheckBox chkOutputSample;

		private TextBox txtEDPName;

		private Label label24;

		private TextBox txtECGName;

		private Label label23;

		private TextBox txtOutputFileName;

		private Label label22;

		private TextBox txtInputFileName;

		private Label label21;

		private IXSANIXButton btnGdtBrowse;

		private TextBox txtGdtPath;

		private Label label20;

		private TabPage tabPageBarCode;

		private IXSANIXGroupBox gbBarCode;

		private TextBox txtDayS;

		private Label label37;

		private TextBox txtMonthS;

		private Label label38;

		private TextBox txtYearS;

		private Label label39;

		private TextBox txtWomanCode;

		private Label label30;

		private TextBox txtSexE;

		private Label label31;

		private TextBox txtFamilyNameE;

		private Label label32;

		private TextBox txtNameE;

		private Label label33;

		private TextBox txtIdE;

		private Label label34;

		private TextBox txtManCode;

		private Label label25;

		private TextBox txtSexS;

		private Label label26;

		private TextBox txtFamilyNameS;

		private Label label27;

		private TextBox txtNameS;

		private Label label28;

		private TextBox txtIdS;

		private Label label29;

		private CheckBox chkStartBarcode;

		private Label label48;

		private Label label49;

		private Label label50;

		private Label label47;

		private Label label46;

		private Label label45;

		private TextBox txtDayE;

		private Label label42;

		private TextBox txtMonthE;

		private Label label43;

		private TextBox txtYearE;

		private Label label44;

		private ComboBox cboDevicePort;

		private Label label35;

		private TabPage tabPageCommunicationSetting;

		private IXSANIXGroupBox groupBoxVoiceSetting;

		private Label labelPromptVoiceType;

		private ComboBox comboBox_PromptVoiceType;

		private IXSANIXGroupBox ixsanixGroupBoxCommunicationSetting;

		private Label labelPromptSpan;

		private ComboBox comboBox_PromptSpan;

		private CheckBox checkBox_BatchDiagnose;

		private CheckBox checkBox_AutoAnalyse;

		private TabPage tabPageFileOutput;

		private IXSANIXGroupBox ixsanixGroupBox7;

		private CheckBox ckbSCPOutputWhenDiagnose;

		private CheckBox ckbSCPOutputAfterSample;

		private CheckBox ckbCompress;

		private IXSANIXGroupBox groupBox_FileName;

		private Label label7;

		private Label label6;

		private Label label5;

		private Label label4;

		private ComboBox comboBox_FileNameE;

		private ComboBox comboBox_FileNameD;

		private ComboBox comboBox_FileNameC;

		private ComboBox comboBox_FileNameB;

		private ComboBox comboBox_FileNameA;

		private Label label3;

		private IXSANIXGroupBox ixsanixGroupBox8;

		private CheckBox ckbPDFOutputWhenDiagnose;

		private CheckBox ckbPDFOutputAfterSample;

		private Label label36;

		private ComboBox comboBoxOutputType;

		private IXSANIXGroupBox ixsanixGroupBox9;

		private CheckBox ckbFDAXMLOutputWhenDiagnose;

		private CheckBox ckbFDAXMLOutputAfterSample;

		private IXSANIXGroupBox ixsanixGroupBox10;

		private CheckBox ckbDICOMOutputWhenDiagnose;

		private CheckBox ckbDICOMOutputAfterSample;

		private IXSANIXButton btnOutputPath;

		private Label lblOutputPath;

		private TextBox txtOutputPath;

		private IXSANIXGroupBox groupBox_DateTimeSetting;

		private ComboBox comboBox_Date;

		private Label label_Date;

		private ComboBox comboBox_Time;

		private Label label_Time;

		private IXSANIXGroupBox ixsanixGroupBox12;

		private IXSANIXGroupBox ixsanixGroupBox11;

		private Label lblCustom2;

		private Label lblCustom1;

		private Label lblReport;

		private TextBox txtCustom2;

		private TextBox txtCustom1;

		private TextBox txtReport;

		private RadioButton rdoBuildIDAuto;

		private RadioButton rdoBuildIDAccumulative;

		private RadioButton rdoBuildIDManual;

		private TextBox txtPostfix;

		private TextBox txtPrefix;

		private RadioButton rdoLocal;

		private IXSANIXButton butBasicSet;

		private ComboBox cmbPressureUnit;

		private Label label40;

		private ComboBox cmbHeightUnit;

		private Label label41;

		private ComboBox cmbLanguage;

		private Label label2;

		private IXSANIXButton btnSettingImport;

		private IXSANIXButton btnSettingExport;

		private IXSANIXButton btnadvancedSet;

		private IXSANIXButton btnPrintSetting;

		private ComboBox cmbWeightUnit;

		private Label label52;

		private IXSANIXGroupBox gbSort;

		private Label label59;

		private IXSANIXGroupBox ixsanixGroupBox13;

		private ComboBox comboBoxCustom1;

		private Label label61;

		private ComboBox comboBoxCustom2;

		private Label label62;

		private CheckBox checkBox2;

		private CheckBox checkBox1;

		private CheckBox chkExam;

		private CheckBox chkRegister;

		private CheckBox chkMsgBox;

		private CheckBox chkFlash;

		private CheckBox chkSound;

		private IXSANIXGroupBox ixsanixGroupBox14;

		private RadioButton rad001;

		private RadioButton radget;

		private Label label1;

		private CheckBox chkAllEnable;

		private CheckBox chkRegisterEnable;

		private FlowLayoutPanel flowLayoutPanel1;

		private Label label53;

		private Panel pnlRegister;

		private Panel pnlAll;

		private CheckBox ckbDeliveryWhenDiagnose;

		private TabPage tabPage_displaySetting;

		private IXSANIXGroupBox ixsanixGroupBox15;

		private FlowLayoutPanel flowLayoutPanel2;

		private CheckBox chkFirstLastName;

		private CheckBox chkVisitID;

		private CheckBox chkDevice;

		private CheckBox chkDiseaseHistory;

		private CheckBox chkBirthday;

		private CheckBox chkPatientSource;

		private CheckBox chkPerformedBy;

		private CheckBox chkMailingAddress;

		private CheckBox chkBodyHeight;

		private CheckBox chkExamReason;

		private CheckBox chkReporter;

		private CheckBox chkClinDiag;

		private CheckBox chkWardNo;

		private CheckBox chkReqDeptName;

		private CheckBox chkSickBedNo;

		private CheckBox chkPacemake;

		private CheckBox chkAppointID;

		private CheckBox chkTechnician;

		private CheckBox chkPhoneNumber;

		private CheckBox chkPressure;

		private CheckBox chkMedicineHistory;

		private CheckBox chkRace;

		private CheckBox chkReqPhysician;

		private CheckBox chkBodyWeight;

		private CheckBox chkDOCTORADVICE;

		private CheckBox chkPRIORITY2;

		private CheckBox chkRate;

		private IXSANIXGroupBox ixsanixGroupBox16;

		private TableLayoutPanel tableLayoutPanel7;

		private TableLayoutPanel tableLayoutPanel8;

		private CheckBox checkBox_AuotoRegister;

		private CheckBox checkBox_AutoExamination;

		private TableLayoutPanel tableLayoutPanel10;

		private CheckBox checkBox_autoPrint;

		private CheckBox ckb_ShowRegisterBeforeExam;

		private IXSANIXButton btnActive;

		private CheckBox ckbIsDistinguishDataSource;

		private Label labele_min;

		private NumericUpDown nudEndMM;

		private Label labeld;

		private NumericUpDown nudEndHH;

		private Label labelc;

		private NumericUpDown nudBeginMM;

		private Label labelb;

		private NumericUpDown nudBeginHH;

		private Label labela;

		private CheckBox checkBox4;

		private CheckBox chkSendSms;

		private CheckBox chkCustom1;

		private CheckBox chkCustom2;

		private IXSANIXButton btninit;

		private TableLayoutPanel tableLayoutPanel1;

		private TableLayoutPanel tableLayoutPanel2;

		private TextBox textBox_registedList;

		private TextBox txtAll;

		private TableLayoutPanel tableLayoutPanel3;

		private TableLayoutPanel tableLayoutPanel4;

		private TableLayoutPanel tableLayoutPanel5;

		private TableLayoutPanel tableLayoutPanel6;

		private TableLayoutPanel tableLayoutPanel9;

		private TableLayoutPanel tableLayoutPanel11;

		private CheckBox chkok;

		private Panel pnlbase;

		private Panel pnldispSet;

		private Panel pnledan;

		private Panel pnlfileoutput;

		private Panel pnlgdt;

		private Panel pnldicom;

		private Panel pnlscanner;

		private Panel pnlother;

		private CheckBox chkER;

		private IXSANIXGroupBox ixsanixGroupBox1;

		private Panel pnlstore;

		private TextBoxRegex storePort;

		private TextBox txtclientae_H;

		private Label lblservice_c;

		private Label label10;

		private TextBox storeAE;

		private IXSANIXButton btnECHO;

		private Label label9;

		private Label lblservice_s;

		private IpBox storeIp;

		private CheckBox chkstore;

		private CheckBox chksampleStore;

		private CheckBox chkDiagnoseStore;

		private IXSANIXGroupBox ixsanixGroupBox3;

		private Label label14;

		private Label lblrefresh;

		private TextBox txtrefresh;

		private Panel pnlworklist;

		private TextBoxRegex txtDicomWorklistPort;

		private TextBox txtdownloadcount;

		private TextBox txtclientae_C;

		private Label lblclient_c;

		private Label label16;

		private CheckBox chkautoworklist;

		private IXSANIXButton btnworklist;

		private Label label19;

		private TextBox txtDicomWorklistAE;

		private IpBox txtworklistIp;

		private Label lblclient_S;

		private Label label15;

		private CheckBox ckbUseDicomWorklist;

		private TabPage tabPageHL7Setting;

		private CheckBox ckbUseHL7Gateway;

		private Panel panelHL7;

		private Label lblhl7codeType;

		private ComboBox comboBox_Encoding;

		private TextBox txtHL7GatewayFacility;

		private Label lblhl7userdevicename;

		private TextBox txtHL7GatewayID;

		private Label lblhl7useid;

		private TextBox txtHISFacility;

		private Label hl7hisname;

		private TextBox txtHISID;

		private Label lblhl7hisid;

		private TextBoxRegex txtHL7GatewayPort;

		private Label lblhl7gatewayport;

		private TextBoxRegex txtHISPort;

		private Label lblhl7port;

		private Label lblhl7hisip;

		private IpBox txtHL7HisIP;

		private Label lblcusotmer1;

		private Label lblcustomer2;

		private TextBox txtcusomter1_st;

		private TextBox txtcusomter1_ed;

		private Label label8;

		private TextBox txtcusomter2_st;

		private TextBox txtcusomter2_ed;

		private Label label11;

		private IXSANIXGroupBox gbskin;

		private ComboBox cboskin;

		private TableLayoutPanel tableLayoutPanel12;

		private GroupBox hl7store;

		private CheckBox chkHL7sampleStore;

		private CheckBox chkHL7DiagnoseStore;

		private CheckBox hl7autoAccept;

		private IXSANIXGroupBox groupBoxHL7Gateway;

		private CheckBox ckcheckmsg;

		private TableLayoutPanel tableLayoutPanel13;

		private CheckBox checkBox_ExamOrd;

		private NumericUpDown nudExamOrd;

		private Label label12;

		private Label label_CommunicationPort;

		private ComboBox comboBox_CommunicationPort;

		private Label lblLeadSquence;

		private ComboBox cboLeadSquence;

		private TableLayoutPanel tableLayoutPanel14;

		private Label label_com;

		private CheckBox ckSynEcgTime;

		private ComboBox comboBox_ExamDevice;

		private Label labelExamDevice;

		private ComboBox comboBox_TypeFromECG;

		private Label label_TypeFromECG;

		private ComboBox comboBox_com;

		private IXSANIXGroupBox ixsanixGroupBoxFunctionAndAlgorithm;

		private ComboBox comboBoxAdvanceDiag;

		private Label labelAdvanceAutoDiag;

		private ComboBox comboBoxNormalDiag;

		private Label labelNormalAutoDiag;

		private TableLayoutPanel tableLayoutPanel15;

		private ComboBox comboBoxDicomReportType;

		private Label labelDicomReportType;

		private CheckBox ckbAlwaysMatch;

		private IXSANIXGroupBox ixsanixGroupBox2;

		private RadioButton rad7Bit;

		private RadioButton radIBM437;

		private RadioButton radANSI;

		private CheckBox chkAutoPrintAfterSample;

		private IXSANIXGroupBox ixsanixGroupBoxStorageCommitment;

		private CheckBox ckBUseStorageCommit;

		private TextBox txtStorageCommitClientAE;

		private Label label58;

		private IpBox txtStorageCommitIp;

		private TextBox txtStorageCommitAEHead;

		private Label label55;

		private Label label57;

		private TextBoxRegex txtStorageCommitPort;

		private Label label56;

		private IXSANIXGroupBox ixsanixGroupBoxMPPS;

		private CheckBox ckBUseMPPS;

		private TextBox txtMPPSClientAE;

		private TextBoxRegex txtMPPSPort;

		private Label label51;

		private IpBox txtMPPSIp;

		private TextBox txtMPPSAE;

		private Label label13;

		private Label label18;

		private Label label17;

		private CheckBox ckbCreateECGSR;

		private Panel panelMPPS;

		private Panel panelStorageCommitment;

		private IXSANIXButton btnEchoStorage;

		private IXSANIXButton btnEchoMPPS;

		private IXSANIXButton ixsanixButtonImportCertificate;

		private Label lblHL7UploadHisIp;

		private IpBox txtHL7UploadHisIP;

		private IXSANIXGroupBox ixsanixGroupBox5;

		private IXSANIXGroupBox ixsanixGroupBox4;

		private TextBoxRegex textHisQueryPort;

		private Label lblHL7QueryPort;

		public SettingDialog()
		{
			// Must run first: every line below reads or changes controls such as chkER and
			// tabControlCommon, which only exist after this call.
			InitializeComponent();
			// Only the exact string "0" checks the box; any other value, including null or " 0",
			// leaves it unchecked.
			chkER.Checked = systemSetting.ChangeStatus == "0";
			// When no skin instance exists, the form keeps the font set by the designer.
			if (ControlsSkin.GetInstance != null)
			{
				FontFamily skinFamily = ControlsSkin.GetInstance.CommonSkin.FontEx.FontFamily;
				// Trim ignores padding around the family name, but the comparison is
				// case-sensitive: "Arial" gives 9pt, while "arial" or any other family gives
				// 8.25pt.
				float fontSize = skinFamily.Name.Trim() == "Arial" ? 9f : 8.25f;
				this.Font = new Font(skinFamily, fontSize);
			}

			// Holding the collection once lets each removal below act directly on the live tab
			// list, so a page removed by one check is already gone when the next check runs.
			TabControl.TabPageCollection pages = tabControlCommon.TabPages;
			// The communication tab is kept only for the Braletia variant. Each removal is guarded
			// by Contains, because several of the checks below can target the same page, for
			// example the demo check and the IsGDT/IsHL7/IsDicom checks. The checks are
			// independent, so their order does not change the final set of visible tabs.
			if (!Common.IsBraletia && pages.Contains(tabPageCommunicationSetting))
			{
				pages.Remove(tabPageCommunicationSetting);
			}
			// In demo mode four pages are dropped together, whatever the individual feature flags
			// say.
			if (Common.IsPcecgDemo)
			{
				if (pages.Contains(tabPageHL7Setting))
				{
					pages.Remove(tabPageHL7Setting);
				}
				if (pages.Contains(tabPageCommunicationSetting))
				{
					pages.Remove(tabPageCommunicationSetting);
				}
				if (pages.Contains(tabPageGdt))
				{
					pages.Remove(tabPageGdt);
				}
				if (pages.Contains(tabPageDicomWorklist))
				{
					pages.Remove(tabPageDicomWorklist);
				}
			}
			// GDT, HL7 and DICOM worklist pages are removed independently when their flag is off,
			// so with IsGDT false and IsHL7 true only the GDT page disappears.
			if (!Common.IsGDT && pages.Contains(tabPageGdt))
			{
				pages.Remove(tabPageGdt);
			}
			if (!Common.IsHL7 && pages.Contains(tabPageHL7Setting))
			{
				pages.Remove(tabPageHL7Setting);
			}
			if (!Common.IsDicom && pages.Contains(tabPageDicomWorklist))
			{
				pages.Remove(tabPageDicomWorklist);
			}

			// One outer try covers all loaders: an exception in any of them skips every later
			// step, including SaveInitialState, and is reported through ProcessError while the
			// dialog is still created.
			try
			{
				InitPageSort();
				// A failure to open the ini file is only written to the error log, so loading
				// continues with inifile left null.
				try
				{
					inifile = new IniFile(iniPath);
				}
				catch (Exception iniError)
				{
					ErrorProcessing.WriteErrorLog(MultiLanguageSet.GetString("NotExistIni", "ini格式配置文件不存在！") + Environment.NewLine + iniError.Message);
				}
				// Runs after the ini file is opened so it can use inifile; placing it before the
				// assignment would always see null.
				IniRefreshTime();
				InitHospitalName();
				InitHospitalReportPostil();
				InitCustomFirstName();
				InitCustomSecondName();
				InitMemoryCheck();
				InitBuildIDType();
				InitWorkMode();
				InitLedSeq();
				LoadHL7Setting();
				// Must follow every loader, so the snapshot records the values just loaded; taken
				// earlier, the Check*Modified methods would report changes the user never made.
				SaveInitialState();
				// Both handlers are invoked with null sender and event arguments, so they can rely
				// only on control state; this runs them once so that whatever they derive from the
				// checkboxes matches the values just loaded.
				ckbUseHL7Gateway_CheckedChanged(null, null);
				chkhl7other_CheckedChanged(null, null);
			}
			catch (Exception ex)
			{
				ErrorProcessing.ProcessError(MultiLanguageSet.GetString("ErrCanNotInitSetting", "无法初始化设置对话框！"), ex);
			}
		}

		/// <summary>
		/// Fills the HL7 page from the application's stored user settings and then calls
		/// InitHL7Gateway for the gateway fields.
		/// </summary>
		private void LoadHL7Setting()
		{
			// Settings.Default is the single shared instance of the generated settings class, so
			// these values are the same ones other code in the application reads and saves.
			Settings settings = Settings.Default;
			hl7autoAccept.Checked = settings.hl7AutoAccept;
			chkHL7sampleStore.Checked = settings.hl7sampleStore;
			chkHL7DiagnoseStore.Checked = settings.hl7diagnoseStore;
			InitHL7Gateway();
			// Focus is requested while the form is still being constructed from the constructor's
			// call to this method, before it is shown.
			ckbUseHL7Gateway.Focus();
		}
	}
}
