using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using IXSANIX.Core.Controls;
using IXSANIX.Core.Data;
using IXSANIX.Core.Error;

namespace IXSANIX.Core.UI
{
	public partial class FormNewPatientSportECG : Form
	{
		/// <summary>
		/// Builds the dialog layout; texts, sizes and positions come from the resource file, so
		/// property values here are only those not localized.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewPatientSportECG));
			tableLayoutPanelNewPatient = new System.Windows.Forms.TableLayoutPanel();
			tableLayoutPanelBasic = new System.Windows.Forms.TableLayoutPanel();
			leftcontrol = new System.Windows.Forms.TableLayoutPanel();
			ixsanixGroupBox1 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
			patientbaseControl = new System.Windows.Forms.FlowLayoutPanel();
			tbLpnlPtientID = new System.Windows.Forms.TableLayoutPanel();
			txtPatientID = new IXSANIX.Core.Controls.TextBoxRegex();
			label_patientID = new System.Windows.Forms.Label();
			tbLpnlName = new System.Windows.Forms.TableLayoutPanel();
			label_name = new System.Windows.Forms.Label();
			panel_back = new System.Windows.Forms.Panel();
			txtName = new IXSANIX.Core.Controls.TextBoxRegex();
			tableLayoutPanel_LastName = new System.Windows.Forms.TableLayoutPanel();
			label18 = new System.Windows.Forms.Label();
			panel4 = new System.Windows.Forms.Panel();
			textBoxRegex_LastName = new IXSANIX.Core.Controls.TextBoxRegex();
			tbLpnlSex = new System.Windows.Forms.TableLayoutPanel();
			panel7 = new System.Windows.Forms.Panel();
			flowLayoutPanel19 = new System.Windows.Forms.FlowLayoutPanel();
			cbosex = new IXSANIX.Core.Controls.ComboBoxRegex();
			label_sex = new System.Windows.Forms.Label();
			tbLpnlBirthday = new System.Windows.Forms.TableLayoutPanel();
			label19 = new System.Windows.Forms.Label();
			dtpBirth = new IXSANIX.Core.Controls.IXSANIXDateTimePicker();
			tbLpnlAge = new System.Windows.Forms.TableLayoutPanel();
			label_age = new System.Windows.Forms.Label();
			panel5 = new System.Windows.Forms.Panel();
			txtAge = new IXSANIX.Core.Controls.TextBoxRegex();
			flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			cboAge = new IXSANIX.Core.Controls.ComboBoxRegex();
			tbLpnlRace = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
			comboBox_race = new IXSANIX.Core.Controls.ComboBoxRegex();
			label_race = new System.Windows.Forms.Label();
			tbLpnlPhoneNumber = new System.Windows.Forms.TableLayoutPanel();
			label_telephone = new System.Windows.Forms.Label();
			txtTelephone = new IXSANIX.Core.Controls.TextBoxRegex();
			tbLpnlHeight = new System.Windows.Forms.TableLayoutPanel();
			label_heightUnit = new System.Windows.Forms.Label();
			label_height = new System.Windows.Forms.Label();
			txtHeight = new IXSANIX.Core.Controls.TextBoxRegex();
			comboBox_height = new IXSANIX.Core.Controls.ComboBoxRegex();
			tbLpnlWeight = new System.Windows.Forms.TableLayoutPanel();
			label_weightUnit = new System.Windows.Forms.Label();
			label_weight = new System.Windows.Forms.Label();
			txtWeight = new IXSANIX.Core.Controls.TextBoxRegex();
			comboBox_weight = new IXSANIX.Core.Controls.ComboBoxRegex();
			tbLpnlMailingAddress = new System.Windows.Forms.TableLayoutPanel();
			label_address = new System.Windows.Forms.Label();
			txtAddress = new IXSANIX.Core.Controls.TextBoxRegex();
			ixsanixGroupBox2 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
			tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel20 = new System.Windows.Forms.FlowLayoutPanel();
			tbLpnlExamDept = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
			comboBox_examDept = new IXSANIX.Core.Controls.ComboBoxRegex();
			label1 = new System.Windows.Forms.Label();
			tbLpnlSickBedNo = new System.Windows.Forms.TableLayoutPanel();
			txtBedNO = new IXSANIX.Core.Controls.TextBoxRegex();
			label3 = new System.Windows.Forms.Label();
			tbLpnlMachine = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			comboBox_machine = new IXSANIX.Core.Controls.ComboBoxRegex();
			label_machine = new System.Windows.Forms.Label();
			tbLpnlWardNo = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
			comboBox_wardNO = new IXSANIX.Core.Controls.ComboBoxRegex();
			label2 = new System.Windows.Forms.Label();
			tbLpnlVisitID = new System.Windows.Forms.TableLayoutPanel();
			txtOutpatientID = new IXSANIX.Core.Controls.TextBoxRegex();
			panel2 = new System.Windows.Forms.Panel();
			lblZYH = new System.Windows.Forms.Label();
			lblTJH = new System.Windows.Forms.Label();
			lblMZH = new System.Windows.Forms.Label();
			tbLpnlPatientSource = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			comboBox_patientComeFrom = new IXSANIX.Core.Controls.ComboBoxRegex();
			label_patientComeFrom = new System.Windows.Forms.Label();
			tbLpnl_AppointID = new System.Windows.Forms.TableLayoutPanel();
			label13 = new System.Windows.Forms.Label();
			labelRequestID = new System.Windows.Forms.Label();
			textBoxRequestID = new IXSANIX.Core.Controls.TextBoxRegex();
			comboBoxRegex2 = new IXSANIX.Core.Controls.ComboBoxRegex();
			tbLpnlPressure = new System.Windows.Forms.TableLayoutPanel();
			label_pressureUnit = new System.Windows.Forms.Label();
			label_systolic = new System.Windows.Forms.Label();
			txtSystolic = new IXSANIX.Core.Controls.TextBoxRegex();
			label_sys_dias_sep = new System.Windows.Forms.Label();
			txtDiastolic = new IXSANIX.Core.Controls.TextBoxRegex();
			comboBox_pressure = new IXSANIX.Core.Controls.ComboBoxRegex();
			tbLpnlReqDept = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
			comboBox_requestDept = new IXSANIX.Core.Controls.ComboBoxRegex();
			label_requestDept = new System.Windows.Forms.Label();
			tbLpnlDiagPhysician = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel18 = new System.Windows.Forms.FlowLayoutPanel();
			cboDiagPhysician = new IXSANIX.Core.Controls.ComboBoxRegex();
			lblDiagPhysician = new System.Windows.Forms.Label();
			tbLpnl_PRIORITY = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel17 = new System.Windows.Forms.FlowLayoutPanel();
			cbo_PRIORITY = new IXSANIX.Core.Controls.ComboBoxRegex();
			label10 = new System.Windows.Forms.Label();
			tableLayoutPanel_RateFee = new System.Windows.Forms.TableLayoutPanel();
			lblRateFeeUnit = new System.Windows.Forms.Label();
			label12 = new System.Windows.Forms.Label();
			textBoxRateFee = new IXSANIX.Core.Controls.TextBoxRegex();
			comboBoxRegex1 = new IXSANIX.Core.Controls.ComboBoxRegex();
			tbLpnlTechnician = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
			cboTechnician = new IXSANIX.Core.Controls.ComboBoxRegex();
			lblExamPhysician = new System.Windows.Forms.Label();
			tbLpnlReqPhysician = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
			comboBox_requestDoctor = new IXSANIX.Core.Controls.ComboBoxRegex();
			label_requestDoctor = new System.Windows.Forms.Label();
			tbLpnlSeverity = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
			comboBox_severity = new IXSANIX.Core.Controls.ComboBoxRegex();
			label_severity = new System.Windows.Forms.Label();
			tbLpnlCustom1 = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel15 = new System.Windows.Forms.FlowLayoutPanel();
			txtCustom1 = new IXSANIX.Core.Controls.ComboBoxRegex();
			label_Custom1 = new System.Windows.Forms.Label();
			tbLpnlCustom2 = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel14 = new System.Windows.Forms.FlowLayoutPanel();
			txtCustom2 = new IXSANIX.Core.Controls.ComboBoxRegex();
			label_Custom2 = new System.Windows.Forms.Label();
			tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
			label_Pacemaker = new System.Windows.Forms.Label();
			chkPacemaker = new System.Windows.Forms.CheckBox();
			flowLayoutPanel21 = new System.Windows.Forms.FlowLayoutPanel();
			tbLpnlClinSymp = new System.Windows.Forms.TableLayoutPanel();
			labelClinicalDiagnose = new System.Windows.Forms.Label();
			flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			cboClinicalDiagnose = new IXSANIX.Core.Controls.ComboBoxRegex();
			tbLpnlMedicineHistory = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel16 = new System.Windows.Forms.FlowLayoutPanel();
			comboBox_drug = new IXSANIX.Core.Controls.ComboBoxRegex();
			label_drug = new System.Windows.Forms.Label();
			tbLpnlDOCTORADVICE = new System.Windows.Forms.TableLayoutPanel();
			textBox_DOCTORADVICE = new IXSANIX.Core.Controls.TextBoxRegex();
			label9 = new System.Windows.Forms.Label();
			tbLpnlExamReason = new System.Windows.Forms.TableLayoutPanel();
			flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
			comboBox_examPurpose = new IXSANIX.Core.Controls.ComboBoxRegex();
			label_examPurpose = new System.Windows.Forms.Label();
			tbLpnlDiseaseHistory = new System.Windows.Forms.TableLayoutPanel();
			label_history = new System.Windows.Forms.Label();
			flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
			cboHistory = new IXSANIX.Core.Controls.ComboBoxRegex();
			tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			txtcheckmsg = new IXSANIX.Core.Controls.TextBoxRegex();
			label4 = new System.Windows.Forms.Label();
			tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			panel1 = new System.Windows.Forms.Panel();
			btnCancel = new IXSANIX.Core.Controls.IXSANIXButton();
			btnOK = new IXSANIX.Core.Controls.IXSANIXButton();
			btnSetting = new IXSANIX.Core.Controls.IXSANIXButton();
			label_examDept = new System.Windows.Forms.Label();
			panel3 = new System.Windows.Forms.Panel();
			label5 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			label8 = new System.Windows.Forms.Label();
			tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			textBoxRegex_FirstName = new IXSANIX.Core.Controls.TextBoxRegex();
			label11 = new System.Windows.Forms.Label();
			tbLpnlAppointID = new System.Windows.Forms.TableLayoutPanel();
			textBox_requestID = new IXSANIX.Core.Controls.TextBoxRegex();
			label_requestID = new System.Windows.Forms.Label();
			tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			label14 = new System.Windows.Forms.Label();
			label15 = new System.Windows.Forms.Label();
			textBoxRegex4 = new IXSANIX.Core.Controls.TextBoxRegex();
			tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
			label16 = new System.Windows.Forms.Label();
			label17 = new System.Windows.Forms.Label();
			textBoxRegex5 = new IXSANIX.Core.Controls.TextBoxRegex();
			tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
			label20 = new System.Windows.Forms.Label();
			panel6 = new System.Windows.Forms.Panel();
			radioButton4 = new System.Windows.Forms.RadioButton();
			radioButton5 = new System.Windows.Forms.RadioButton();
			radioButton6 = new System.Windows.Forms.RadioButton();
			comboBoxRegex3 = new IXSANIX.Core.Controls.ComboBoxRegex();
			comboBoxRegex4 = new IXSANIX.Core.Controls.ComboBoxRegex();
			tableLayoutPanelNewPatient.SuspendLayout();
			tableLayoutPanelBasic.SuspendLayout();
			leftcontrol.SuspendLayout();
			ixsanixGroupBox1.SuspendLayout();
			patientbaseControl.SuspendLayout();
			tbLpnlPtientID.SuspendLayout();
			tbLpnlName.SuspendLayout();
			panel_back.SuspendLayout();
			tableLayoutPanel_LastName.SuspendLayout();
			panel4.SuspendLayout();
			tbLpnlSex.SuspendLayout();
			panel7.SuspendLayout();
			flowLayoutPanel19.SuspendLayout();
			tbLpnlBirthday.SuspendLayout();
			tbLpnlAge.SuspendLayout();
			panel5.SuspendLayout();
			flowLayoutPanel1.SuspendLayout();
			tbLpnlRace.SuspendLayout();
			flowLayoutPanel11.SuspendLayout();
			tbLpnlPhoneNumber.SuspendLayout();
			tbLpnlHeight.SuspendLayout();
			tbLpnlWeight.SuspendLayout();
			tbLpnlMailingAddress.SuspendLayout();
			ixsanixGroupBox2.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			flowLayoutPanel20.SuspendLayout();
			tbLpnlExamDept.SuspendLayout();
			flowLayoutPanel5.SuspendLayout();
			tbLpnlSickBedNo.SuspendLayout();
			tbLpnlMachine.SuspendLayout();
			flowLayoutPanel4.SuspendLayout();
			tbLpnlWardNo.SuspendLayout();
			flowLayoutPanel10.SuspendLayout();
			tbLpnlVisitID.SuspendLayout();
			panel2.SuspendLayout();
			tbLpnlPatientSource.SuspendLayout();
			flowLayoutPanel3.SuspendLayout();
			tbLpnl_AppointID.SuspendLayout();
			tbLpnlPressure.SuspendLayout();
			tbLpnlReqDept.SuspendLayout();
			flowLayoutPanel6.SuspendLayout();
			tbLpnlDiagPhysician.SuspendLayout();
			flowLayoutPanel18.SuspendLayout();
			tbLpnl_PRIORITY.SuspendLayout();
			flowLayoutPanel17.SuspendLayout();
			tableLayoutPanel_RateFee.SuspendLayout();
			tbLpnlTechnician.SuspendLayout();
			flowLayoutPanel13.SuspendLayout();
			tbLpnlReqPhysician.SuspendLayout();
			flowLayoutPanel8.SuspendLayout();
			tbLpnlSeverity.SuspendLayout();
			flowLayoutPanel12.SuspendLayout();
			tbLpnlCustom1.SuspendLayout();
			flowLayoutPanel15.SuspendLayout();
			tbLpnlCustom2.SuspendLayout();
			flowLayoutPanel14.SuspendLayout();
			tableLayoutPanel8.SuspendLayout();
			flowLayoutPanel21.SuspendLayout();
			tbLpnlClinSymp.SuspendLayout();
			flowLayoutPanel2.SuspendLayout();
			tbLpnlMedicineHistory.SuspendLayout();
			flowLayoutPanel16.SuspendLayout();
			tbLpnlDOCTORADVICE.SuspendLayout();
			tbLpnlExamReason.SuspendLayout();
			flowLayoutPanel9.SuspendLayout();
			tbLpnlDiseaseHistory.SuspendLayout();
			flowLayoutPanel7.SuspendLayout();
			tableLayoutPanel3.SuspendLayout();
			tableLayoutPanel6.SuspendLayout();
			panel1.SuspendLayout();
			panel3.SuspendLayout();
			tableLayoutPanel4.SuspendLayout();
			tbLpnlAppointID.SuspendLayout();
			tableLayoutPanel5.SuspendLayout();
			tableLayoutPanel7.SuspendLayout();
			tableLayoutPanel9.SuspendLayout();
			panel6.SuspendLayout();
			SuspendLayout();
			// 
			// tableLayoutPanelNewPatient
			// 
			resources.ApplyResources(tableLayoutPanelNewPatient, "tableLayoutPanelNewPatient");
			tableLayoutPanelNewPatient.Controls.Add(tableLayoutPanelBasic, 0, 0);
			tableLayoutPanelNewPatient.Controls.Add(tableLayoutPanel6, 0, 1);
			tableLayoutPanelNewPatient.Name = "tableLayoutPanelNewPatient";
			// 
			// tableLayoutPanelBasic
			// 
			resources.ApplyResources(tableLayoutPanelBasic, "tableLayoutPanelBasic");
			tableLayoutPanelBasic.Controls.Add(leftcontrol, 0, 0);
			tableLayoutPanelBasic.Name = "tableLayoutPanelBasic";
			// 
			// leftcontrol
			// 
			resources.ApplyResources(leftcontrol, "leftcontrol");
			leftcontrol.Controls.Add(ixsanixGroupBox1, 0, 0);
			leftcontrol.Controls.Add(ixsanixGroupBox2, 0, 1);
			leftcontrol.Name = "leftcontrol";
			// 
			// ixsanixGroupBox1
			// 
			ixsanixGroupBox1.BorderColor = Color.FromArgb(63, 92, 125);
			ixsanixGroupBox1.Controls.Add(patientbaseControl);
			ixsanixGroupBox1.FontColor = SystemColors.ControlText;
			ixsanixGroupBox1.IsPaintBorder = true;
			resources.ApplyResources(ixsanixGroupBox1, "ixsanixGroupBox1");
			ixsanixGroupBox1.Name = "ixsanixGroupBox1";
			ixsanixGroupBox1.TabStop = false;
			// 
			// patientbaseControl
			// 
			patientbaseControl.Controls.Add(tbLpnlPtientID);
			patientbaseControl.Controls.Add(tbLpnlName);
			patientbaseControl.Controls.Add(tableLayoutPanel_LastName);
			patientbaseControl.Controls.Add(tbLpnlSex);
			patientbaseControl.Controls.Add(tbLpnlBirthday);
			patientbaseControl.Controls.Add(tbLpnlAge);
			patientbaseControl.Controls.Add(tbLpnlRace);
			patientbaseControl.Controls.Add(tbLpnlPhoneNumber);
			patientbaseControl.Controls.Add(tbLpnlHeight);
			patientbaseControl.Controls.Add(tbLpnlWeight);
			patientbaseControl.Controls.Add(tbLpnlMailingAddress);
			resources.ApplyResources(patientbaseControl, "patientbaseControl");
			patientbaseControl.Name = "patientbaseControl";
			// 
			// tbLpnlPtientID
			// 
			resources.ApplyResources(tbLpnlPtientID, "tbLpnlPtientID");
			tbLpnlPtientID.Controls.Add(txtPatientID, 1, 0);
			tbLpnlPtientID.Controls.Add(label_patientID, 0, 0);
			tbLpnlPtientID.Name = "tbLpnlPtientID";
			// 
			// txtPatientID
			// 
			txtPatientID.AllowEmpty = false;
			txtPatientID.BackColor = Color.LightPink;
			txtPatientID.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(txtPatientID, "txtPatientID");
			txtPatientID.InputLength = 30;
			txtPatientID.InvalidTextBackColor = Color.LightPink;
			txtPatientID.Name = "txtPatientID";
			txtPatientID.Pattern = RegexCheck.Patterns.NULL;
			txtPatientID.PatternString = "";
			txtPatientID.UseColors = true;
			txtPatientID.UseInvalidTextException = true;
			txtPatientID.UseTooltip = true;
			txtPatientID.ValidTextBackColor = Color.White;
			txtPatientID.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			txtPatientID.TextChanged += new System.EventHandler(txtPatientID_TextChanged);
			txtPatientID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtPatientID_KeyPress);
			txtPatientID.Leave += new System.EventHandler(txtPatientID_CursorChanged);
			// 
			// label_patientID
			// 
			resources.ApplyResources(label_patientID, "label_patientID");
			label_patientID.Name = "label_patientID";
			label_patientID.UseCompatibleTextRendering = true;
			// 
			// tbLpnlName
			// 
			resources.ApplyResources(tbLpnlName, "tbLpnlName");
			tbLpnlName.Controls.Add(label_name, 0, 0);
			tbLpnlName.Controls.Add(panel_back, 1, 0);
			tbLpnlName.Name = "tbLpnlName";
			// 
			// label_name
			// 
			resources.ApplyResources(label_name, "label_name");
			label_name.Name = "label_name";
			label_name.UseCompatibleTextRendering = true;
			// 
			// panel_back
			// 
			panel_back.Controls.Add(txtName);
			resources.ApplyResources(panel_back, "panel_back");
			panel_back.Name = "panel_back";
			// 
			// txtName
			// 
			txtName.AllowEmpty = true;
			txtName.BackColor = Color.White;
			txtName.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(txtName, "txtName");
			txtName.InputLength = 60;
			txtName.InvalidTextBackColor = Color.LightPink;
			txtName.Name = "txtName";
			txtName.Pattern = RegexCheck.Patterns.SMART_STRING;
			txtName.PatternString = "";
			txtName.UseColors = true;
			txtName.UseInvalidTextException = true;
			txtName.UseTooltip = true;
			txtName.ValidTextBackColor = Color.White;
			txtName.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			txtName.TextChanged += new System.EventHandler(txtName_TextChanged);
			// 
			// tableLayoutPanel_LastName
			// 
			resources.ApplyResources(tableLayoutPanel_LastName, "tableLayoutPanel_LastName");
			tableLayoutPanel_LastName.Controls.Add(label18, 0, 0);
			tableLayoutPanel_LastName.Controls.Add(panel4, 1, 0);
			tableLayoutPanel_LastName.Name = "tableLayoutPanel_LastName";
			// 
			// label18
			// 
			resources.ApplyResources(label18, "label18");
			label18.Name = "label18";
			label18.UseCompatibleTextRendering = true;
			// 
			// panel4
			// 
			panel4.Controls.Add(textBoxRegex_LastName);
			resources.ApplyResources(panel4, "panel4");
			panel4.Name = "panel4";
			// 
			// textBoxRegex_LastName
			// 
			textBoxRegex_LastName.AllowEmpty = true;
			textBoxRegex_LastName.BackColor = Color.White;
			textBoxRegex_LastName.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(textBoxRegex_LastName, "textBoxRegex_LastName");
			textBoxRegex_LastName.InputLength = 30;
			textBoxRegex_LastName.InvalidTextBackColor = Color.LightPink;
			textBoxRegex_LastName.Name = "textBoxRegex_LastName";
			textBoxRegex_LastName.Pattern = RegexCheck.Patterns.SMART_STRING;
			textBoxRegex_LastName.PatternString = "";
			textBoxRegex_LastName.UseColors = true;
			textBoxRegex_LastName.UseInvalidTextException = true;
			textBoxRegex_LastName.UseTooltip = true;
			textBoxRegex_LastName.ValidTextBackColor = Color.White;
			textBoxRegex_LastName.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			textBoxRegex_LastName.TextChanged += new System.EventHandler(textBoxRegex_LastName_TextChanged);
			// 
			// tbLpnlSex
			// 
			resources.ApplyResources(tbLpnlSex, "tbLpnlSex");
			tbLpnlSex.Controls.Add(panel7, 0, 0);
			tbLpnlSex.Name = "tbLpnlSex";
			// 
			// panel7
			// 
			panel7.Controls.Add(flowLayoutPanel19);
			panel7.Controls.Add(label_sex);
			resources.ApplyResources(panel7, "panel7");
			panel7.Name = "panel7";
			// 
			// flowLayoutPanel19
			// 
			flowLayoutPanel19.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel19.Controls.Add(cbosex);
			resources.ApplyResources(flowLayoutPanel19, "flowLayoutPanel19");
			flowLayoutPanel19.Name = "flowLayoutPanel19";
			// 
			// cbosex
			// 
			cbosex.AdjustListWidth = true;
			cbosex.AllowEmpty = true;
			cbosex.BackColor = Color.White;
			cbosex.DropDownStyle = ComboBoxStyle.DropDownList;
			cbosex.DropDownWidth = 150;
			resources.ApplyResources(cbosex, "cbosex");
			cbosex.FormattingEnabled = true;
			cbosex.InputLength = 0;
			cbosex.InvalidTextBackColor = Color.LightPink;
			cbosex.Name = "cbosex";
			cbosex.Pattern = RegexCheck.Patterns.SMART_STRING;
			cbosex.PatternString = "";
			cbosex.UseColors = true;
			cbosex.UseInvalidTextException = true;
			cbosex.UseTooltip = true;
			cbosex.ValidTextBackColor = Color.White;
			// 
			// label_sex
			// 
			resources.ApplyResources(label_sex, "label_sex");
			label_sex.Name = "label_sex";
			label_sex.UseCompatibleTextRendering = true;
			// 
			// tbLpnlBirthday
			// 
			resources.ApplyResources(tbLpnlBirthday, "tbLpnlBirthday");
			tbLpnlBirthday.Controls.Add(label19, 0, 0);
			tbLpnlBirthday.Controls.Add(dtpBirth, 1, 0);
			tbLpnlBirthday.Name = "tbLpnlBirthday";
			// 
			// label19
			// 
			resources.ApplyResources(label19, "label19");
			label19.Name = "label19";
			label19.UseCompatibleTextRendering = true;
			// 
			// dtpBirth
			// 
			resources.ApplyResources(dtpBirth, "dtpBirth");
			dtpBirth.Format = DateTimePickerFormat.Custom;
			dtpBirth.Name = "dtpBirth";
			dtpBirth.ValueChanged += new System.EventHandler(dtpBirth_ValueChanged);
			// 
			// tbLpnlAge
			// 
			resources.ApplyResources(tbLpnlAge, "tbLpnlAge");
			tbLpnlAge.Controls.Add(label_age, 0, 0);
			tbLpnlAge.Controls.Add(panel5, 1, 0);
			tbLpnlAge.Name = "tbLpnlAge";
			// 
			// label_age
			// 
			resources.ApplyResources(label_age, "label_age");
			label_age.Name = "label_age";
			label_age.UseCompatibleTextRendering = true;
			// 
			// panel5
			// 
			panel5.Controls.Add(txtAge);
			panel5.Controls.Add(flowLayoutPanel1);
			resources.ApplyResources(panel5, "panel5");
			panel5.Name = "panel5";
			// 
			// txtAge
			// 
			txtAge.AllowEmpty = true;
			txtAge.BackColor = Color.White;
			txtAge.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(txtAge, "txtAge");
			txtAge.InputLength = 0;
			txtAge.InvalidTextBackColor = Color.LightPink;
			txtAge.Name = "txtAge";
			txtAge.Pattern = RegexCheck.Patterns.AGE_INT;
			txtAge.PatternString = "0-220";
			txtAge.UseColors = true;
			txtAge.UseInvalidTextException = true;
			txtAge.UseTooltip = true;
			txtAge.ValidTextBackColor = Color.White;
			txtAge.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			// 
			// flowLayoutPanel1
			// 
			flowLayoutPanel1.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel1.Controls.Add(cboAge);
			resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
			flowLayoutPanel1.Name = "flowLayoutPanel1";
			// 
			// cboAge
			// 
			cboAge.AdjustListWidth = true;
			cboAge.AllowEmpty = true;
			cboAge.BackColor = Color.White;
			cboAge.DropDownStyle = ComboBoxStyle.DropDownList;
			cboAge.DropDownWidth = 180;
			resources.ApplyResources(cboAge, "cboAge");
			cboAge.FormattingEnabled = true;
			cboAge.InputLength = 0;
			cboAge.InvalidTextBackColor = Color.LightPink;
			cboAge.Name = "cboAge";
			cboAge.Pattern = RegexCheck.Patterns.SMART_STRING;
			cboAge.PatternString = "";
			cboAge.UseColors = true;
			cboAge.UseInvalidTextException = true;
			cboAge.UseTooltip = true;
			cboAge.ValidTextBackColor = Color.White;
			cboAge.SelectedValueChanged += new System.EventHandler(cboAge_SelectedValueChanged);
			// 
			// tbLpnlRace
			// 
			resources.ApplyResources(tbLpnlRace, "tbLpnlRace");
			tbLpnlRace.Controls.Add(flowLayoutPanel11, 1, 0);
			tbLpnlRace.Controls.Add(label_race, 0, 0);
			tbLpnlRace.Name = "tbLpnlRace";
			// 
			// flowLayoutPanel11
			// 
			flowLayoutPanel11.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel11.Controls.Add(comboBox_race);
			resources.ApplyResources(flowLayoutPanel11, "flowLayoutPanel11");
			flowLayoutPanel11.Name = "flowLayoutPanel11";
			// 
			// comboBox_race
			// 
			comboBox_race.AdjustListWidth = false;
			comboBox_race.AllowEmpty = true;
			comboBox_race.BackColor = Color.White;
			comboBox_race.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_race.DropDownWidth = 150;
			resources.ApplyResources(comboBox_race, "comboBox_race");
			comboBox_race.FormattingEnabled = true;
			comboBox_race.InputLength = 0;
			comboBox_race.InvalidTextBackColor = Color.LightPink;
			comboBox_race.Name = "comboBox_race";
			comboBox_race.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBox_race.PatternString = "";
			comboBox_race.UseColors = true;
			comboBox_race.UseInvalidTextException = true;
			comboBox_race.UseTooltip = true;
			comboBox_race.ValidTextBackColor = Color.White;
			// 
			// label_race
			// 
			resources.ApplyResources(label_race, "label_race");
			label_race.Name = "label_race";
			label_race.UseCompatibleTextRendering = true;
			// 
			// tbLpnlPhoneNumber
			// 
			resources.ApplyResources(tbLpnlPhoneNumber, "tbLpnlPhoneNumber");
			tbLpnlPhoneNumber.Controls.Add(label_telephone, 0, 0);
			tbLpnlPhoneNumber.Controls.Add(txtTelephone, 1, 0);
			tbLpnlPhoneNumber.Name = "tbLpnlPhoneNumber";
			// 
			// label_telephone
			// 
			resources.ApplyResources(label_telephone, "label_telephone");
			label_telephone.Name = "label_telephone";
			label_telephone.UseCompatibleTextRendering = true;
			// 
			// txtTelephone
			// 
			txtTelephone.AllowEmpty = true;
			txtTelephone.BackColor = Color.White;
			txtTelephone.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(txtTelephone, "txtTelephone");
			txtTelephone.InputLength = 30;
			txtTelephone.InvalidTextBackColor = Color.LightPink;
			txtTelephone.Name = "txtTelephone";
			txtTelephone.Pattern = RegexCheck.Patterns.PHONE_NUM;
			txtTelephone.PatternString = "";
			txtTelephone.UseColors = true;
			txtTelephone.UseInvalidTextException = true;
			txtTelephone.UseTooltip = true;
			txtTelephone.ValidTextBackColor = Color.White;
			txtTelephone.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			txtTelephone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtTelephone_KeyPress);
			// 
			// tbLpnlHeight
			// 
			resources.ApplyResources(tbLpnlHeight, "tbLpnlHeight");
			tbLpnlHeight.Controls.Add(label_heightUnit, 2, 0);
			tbLpnlHeight.Controls.Add(label_height, 0, 0);
			tbLpnlHeight.Controls.Add(txtHeight, 1, 0);
			tbLpnlHeight.Controls.Add(comboBox_height, 3, 0);
			tbLpnlHeight.Name = "tbLpnlHeight";
			// 
			// label_heightUnit
			// 
			resources.ApplyResources(label_heightUnit, "label_heightUnit");
			label_heightUnit.Name = "label_heightUnit";
			// 
			// label_height
			// 
			resources.ApplyResources(label_height, "label_height");
			label_height.Name = "label_height";
			label_height.UseCompatibleTextRendering = true;
			// 
			// txtHeight
			// 
			txtHeight.AllowEmpty = true;
			txtHeight.BackColor = Color.White;
			txtHeight.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(txtHeight, "txtHeight");
			txtHeight.InputLength = 0;
			txtHeight.InvalidTextBackColor = Color.LightPink;
			txtHeight.Name = "txtHeight";
			txtHeight.Pattern = RegexCheck.Patterns.PHONE_NUM;
			txtHeight.PatternString = "";
			txtHeight.UseColors = true;
			txtHeight.UseInvalidTextException = true;
			txtHeight.UseTooltip = true;
			txtHeight.ValidTextBackColor = Color.White;
			txtHeight.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			// 
			// comboBox_height
			// 
			comboBox_height.AdjustListWidth = true;
			comboBox_height.AllowEmpty = true;
			comboBox_height.BackColor = Color.LightGreen;
			comboBox_height.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_height.DropDownWidth = 180;
			resources.ApplyResources(comboBox_height, "comboBox_height");
			comboBox_height.FormattingEnabled = true;
			comboBox_height.InputLength = 0;
			comboBox_height.InvalidTextBackColor = Color.LightPink;
			comboBox_height.Name = "comboBox_height";
			comboBox_height.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBox_height.PatternString = "";
			comboBox_height.TabStop = false;
			comboBox_height.UseColors = true;
			comboBox_height.UseInvalidTextException = true;
			comboBox_height.UseTooltip = true;
			comboBox_height.ValidTextBackColor = Color.LightGreen;
			comboBox_height.SelectedValueChanged += new System.EventHandler(comboBox_height_SelectedValueChanged);
			// 
			// tbLpnlWeight
			// 
			resources.ApplyResources(tbLpnlWeight, "tbLpnlWeight");
			tbLpnlWeight.Controls.Add(label_weightUnit, 2, 0);
			tbLpnlWeight.Controls.Add(label_weight, 0, 0);
			tbLpnlWeight.Controls.Add(txtWeight, 1, 0);
			tbLpnlWeight.Controls.Add(comboBox_weight, 3, 0);
			tbLpnlWeight.Name = "tbLpnlWeight";
			// 
			// label_weightUnit
			// 
			resources.ApplyResources(label_weightUnit, "label_weightUnit");
			label_weightUnit.Name = "label_weightUnit";
			// 
			// label_weight
			// 
			resources.ApplyResources(label_weight, "label_weight");
			label_weight.Name = "label_weight";
			label_weight.UseCompatibleTextRendering = true;
			// 
			// txtWeight
			// 
			txtWeight.AllowEmpty = true;
			txtWeight.BackColor = Color.White;
			txtWeight.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(txtWeight, "txtWeight");
			txtWeight.InputLength = 0;
			txtWeight.InvalidTextBackColor = Color.LightPink;
			txtWeight.Name = "txtWeight";
			txtWeight.Pattern = RegexCheck.Patterns.AGE_INT;
			txtWeight.PatternString = "0-999";
			txtWeight.UseColors = true;
			txtWeight.UseInvalidTextException = true;
			txtWeight.UseTooltip = true;
			txtWeight.ValidTextBackColor = Color.White;
			txtWeight.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			// 
			// comboBox_weight
			// 
			comboBox_weight.AdjustListWidth = true;
			comboBox_weight.AllowEmpty = true;
			comboBox_weight.BackColor = Color.LightGreen;
			comboBox_weight.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_weight.DropDownWidth = 180;
			resources.ApplyResources(comboBox_weight, "comboBox_weight");
			comboBox_weight.FormattingEnabled = true;
			comboBox_weight.InputLength = 0;
			comboBox_weight.InvalidTextBackColor = Color.LightPink;
			comboBox_weight.Name = "comboBox_weight";
			comboBox_weight.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBox_weight.PatternString = "";
			comboBox_weight.TabStop = false;
			comboBox_weight.UseColors = true;
			comboBox_weight.UseInvalidTextException = true;
			comboBox_weight.UseTooltip = true;
			comboBox_weight.ValidTextBackColor = Color.LightGreen;
			comboBox_weight.SelectedValueChanged += new System.EventHandler(comboBox_weight_SelectedValueChanged);
			// 
			// tbLpnlMailingAddress
			// 
			resources.ApplyResources(tbLpnlMailingAddress, "tbLpnlMailingAddress");
			tbLpnlMailingAddress.Controls.Add(label_address, 0, 0);
			tbLpnlMailingAddress.Controls.Add(txtAddress, 1, 0);
			tbLpnlMailingAddress.Name = "tbLpnlMailingAddress";
			// 
			// label_address
			// 
			resources.ApplyResources(label_address, "label_address");
			label_address.Name = "label_address";
			label_address.UseCompatibleTextRendering = true;
			// 
			// txtAddress
			// 
			txtAddress.AllowEmpty = true;
			txtAddress.BackColor = Color.White;
			txtAddress.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(txtAddress, "txtAddress");
			txtAddress.InputLength = 200;
			txtAddress.InvalidTextBackColor = Color.LightPink;
			txtAddress.Name = "txtAddress";
			txtAddress.Pattern = RegexCheck.Patterns.SMART_STRING;
			txtAddress.PatternString = "";
			txtAddress.UseColors = true;
			txtAddress.UseInvalidTextException = true;
			txtAddress.UseTooltip = true;
			txtAddress.ValidTextBackColor = Color.White;
			txtAddress.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			// 
			// ixsanixGroupBox2
			// 
			resources.ApplyResources(ixsanixGroupBox2, "ixsanixGroupBox2");
			ixsanixGroupBox2.BorderColor = Color.FromArgb(63, 92, 125);
			ixsanixGroupBox2.Controls.Add(tableLayoutPanel2);
			ixsanixGroupBox2.FontColor = SystemColors.ControlText;
			ixsanixGroupBox2.IsPaintBorder = true;
			ixsanixGroupBox2.Name = "ixsanixGroupBox2";
			ixsanixGroupBox2.TabStop = false;
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
			tableLayoutPanel2.Controls.Add(flowLayoutPanel20, 0, 0);
			tableLayoutPanel2.Controls.Add(flowLayoutPanel21, 0, 1);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// flowLayoutPanel20
			// 
			flowLayoutPanel20.Controls.Add(tbLpnlExamDept);
			flowLayoutPanel20.Controls.Add(tbLpnlSickBedNo);
			flowLayoutPanel20.Controls.Add(tbLpnlMachine);
			flowLayoutPanel20.Controls.Add(tbLpnlWardNo);
			flowLayoutPanel20.Controls.Add(tbLpnlVisitID);
			flowLayoutPanel20.Controls.Add(tbLpnlPatientSource);
			flowLayoutPanel20.Controls.Add(tbLpnl_AppointID);
			flowLayoutPanel20.Controls.Add(tbLpnlPressure);
			flowLayoutPanel20.Controls.Add(tbLpnlReqDept);
			flowLayoutPanel20.Controls.Add(tbLpnlDiagPhysician);
			flowLayoutPanel20.Controls.Add(tbLpnl_PRIORITY);
			flowLayoutPanel20.Controls.Add(tableLayoutPanel_RateFee);
			flowLayoutPanel20.Controls.Add(tbLpnlTechnician);
			flowLayoutPanel20.Controls.Add(tbLpnlReqPhysician);
			flowLayoutPanel20.Controls.Add(tbLpnlSeverity);
			flowLayoutPanel20.Controls.Add(tbLpnlCustom1);
			flowLayoutPanel20.Controls.Add(tbLpnlCustom2);
			flowLayoutPanel20.Controls.Add(tableLayoutPanel8);
			resources.ApplyResources(flowLayoutPanel20, "flowLayoutPanel20");
			flowLayoutPanel20.Name = "flowLayoutPanel20";
			// 
			// tbLpnlExamDept
			// 
			resources.ApplyResources(tbLpnlExamDept, "tbLpnlExamDept");
			tbLpnlExamDept.Controls.Add(flowLayoutPanel5, 1, 0);
			tbLpnlExamDept.Controls.Add(label1, 0, 0);
			tbLpnlExamDept.Name = "tbLpnlExamDept";
			// 
			// flowLayoutPanel5
			// 
			flowLayoutPanel5.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel5.Controls.Add(comboBox_examDept);
			resources.ApplyResources(flowLayoutPanel5, "flowLayoutPanel5");
			flowLayoutPanel5.Name = "flowLayoutPanel5";
			// 
			// comboBox_examDept
			// 
			comboBox_examDept.AdjustListWidth = false;
			comboBox_examDept.AllowEmpty = true;
			comboBox_examDept.BackColor = Color.White;
			comboBox_examDept.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_examDept.DropDownWidth = 150;
			resources.ApplyResources(comboBox_examDept, "comboBox_examDept");
			comboBox_examDept.FormattingEnabled = true;
			comboBox_examDept.InputLength = 0;
			comboBox_examDept.InvalidTextBackColor = Color.LightPink;
			comboBox_examDept.Name = "comboBox_examDept";
			comboBox_examDept.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBox_examDept.PatternString = "";
			comboBox_examDept.UseColors = true;
			comboBox_examDept.UseInvalidTextException = true;
			comboBox_examDept.UseTooltip = true;
			comboBox_examDept.ValidTextBackColor = Color.White;
			comboBox_examDept.SelectedValueChanged += new System.EventHandler(comboBox_examDept_SelectedValueChanged);
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			label1.UseCompatibleTextRendering = true;
			// 
			// tbLpnlSickBedNo
			// 
			resources.ApplyResources(tbLpnlSickBedNo, "tbLpnlSickBedNo");
			tbLpnlSickBedNo.Controls.Add(txtBedNO, 1, 0);
			tbLpnlSickBedNo.Controls.Add(label3, 0, 0);
			tbLpnlSickBedNo.Name = "tbLpnlSickBedNo";
			// 
			// txtBedNO
			// 
			txtBedNO.AllowEmpty = true;
			txtBedNO.BackColor = Color.White;
			txtBedNO.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(txtBedNO, "txtBedNO");
			txtBedNO.InputLength = 30;
			txtBedNO.InvalidTextBackColor = Color.LightPink;
			txtBedNO.Name = "txtBedNO";
			txtBedNO.Pattern = RegexCheck.Patterns.SMART_STRING;
			txtBedNO.PatternString = "";
			txtBedNO.UseColors = true;
			txtBedNO.UseInvalidTextException = true;
			txtBedNO.UseTooltip = true;
			txtBedNO.ValidTextBackColor = Color.White;
			txtBedNO.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			label3.UseCompatibleTextRendering = true;
			// 
			// tbLpnlMachine
			// 
			resources.ApplyResources(tbLpnlMachine, "tbLpnlMachine");
			tbLpnlMachine.Controls.Add(flowLayoutPanel4, 1, 0);
			tbLpnlMachine.Controls.Add(label_machine, 0, 0);
			tbLpnlMachine.Name = "tbLpnlMachine";
			// 
			// flowLayoutPanel4
			// 
			flowLayoutPanel4.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel4.Controls.Add(comboBox_machine);
			resources.ApplyResources(flowLayoutPanel4, "flowLayoutPanel4");
			flowLayoutPanel4.Name = "flowLayoutPanel4";
			// 
			// comboBox_machine
			// 
			comboBox_machine.AdjustListWidth = false;
			comboBox_machine.AllowEmpty = true;
			comboBox_machine.BackColor = Color.White;
			comboBox_machine.DropDownWidth = 150;
			resources.ApplyResources(comboBox_machine, "comboBox_machine");
			comboBox_machine.FormattingEnabled = true;
			comboBox_machine.InputLength = 0;
			comboBox_machine.InvalidTextBackColor = Color.LightPink;
			comboBox_machine.Name = "comboBox_machine";
			comboBox_machine.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBox_machine.PatternString = "";
			comboBox_machine.UseColors = true;
			comboBox_machine.UseInvalidTextException = true;
			comboBox_machine.UseTooltip = true;
			comboBox_machine.ValidTextBackColor = Color.White;
			// 
			// label_machine
			// 
			resources.ApplyResources(label_machine, "label_machine");
			label_machine.Name = "label_machine";
			label_machine.UseCompatibleTextRendering = true;
			// 
			// tbLpnlWardNo
			// 
			resources.ApplyResources(tbLpnlWardNo, "tbLpnlWardNo");
			tbLpnlWardNo.Controls.Add(flowLayoutPanel10, 1, 0);
			tbLpnlWardNo.Controls.Add(label2, 0, 0);
			tbLpnlWardNo.Name = "tbLpnlWardNo";
			// 
			// flowLayoutPanel10
			// 
			flowLayoutPanel10.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel10.Controls.Add(comboBox_wardNO);
			resources.ApplyResources(flowLayoutPanel10, "flowLayoutPanel10");
			flowLayoutPanel10.Name = "flowLayoutPanel10";
			// 
			// comboBox_wardNO
			// 
			comboBox_wardNO.AdjustListWidth = false;
			comboBox_wardNO.AllowEmpty = true;
			comboBox_wardNO.BackColor = Color.White;
			comboBox_wardNO.DropDownWidth = 150;
			resources.ApplyResources(comboBox_wardNO, "comboBox_wardNO");
			comboBox_wardNO.FormattingEnabled = true;
			comboBox_wardNO.InputLength = 30;
			comboBox_wardNO.InvalidTextBackColor = Color.LightPink;
			comboBox_wardNO.Name = "comboBox_wardNO";
			comboBox_wardNO.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBox_wardNO.PatternString = "";
			comboBox_wardNO.UseColors = true;
			comboBox_wardNO.UseInvalidTextException = true;
			comboBox_wardNO.UseTooltip = true;
			comboBox_wardNO.ValidTextBackColor = Color.White;
			comboBox_wardNO.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			comboBox_wardNO.SelectedIndexChanged += new System.EventHandler(comboBox_wardNO_SelectedIndexChanged);
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			label2.UseCompatibleTextRendering = true;
			// 
			// tbLpnlVisitID
			// 
			resources.ApplyResources(tbLpnlVisitID, "tbLpnlVisitID");
			tbLpnlVisitID.Controls.Add(txtOutpatientID, 1, 0);
			tbLpnlVisitID.Controls.Add(panel2, 0, 0);
			tbLpnlVisitID.Name = "tbLpnlVisitID";
			// 
			// txtOutpatientID
			// 
			txtOutpatientID.AllowEmpty = true;
			txtOutpatientID.BackColor = Color.White;
			txtOutpatientID.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(txtOutpatientID, "txtOutpatientID");
			txtOutpatientID.InputLength = 30;
			txtOutpatientID.InvalidTextBackColor = Color.LightPink;
			txtOutpatientID.Name = "txtOutpatientID";
			txtOutpatientID.Pattern = RegexCheck.Patterns.NULL;
			txtOutpatientID.PatternString = "";
			txtOutpatientID.UseColors = true;
			txtOutpatientID.UseInvalidTextException = true;
			txtOutpatientID.UseTooltip = true;
			txtOutpatientID.ValidTextBackColor = Color.White;
			txtOutpatientID.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			// 
			// panel2
			// 
			panel2.Controls.Add(lblZYH);
			panel2.Controls.Add(lblTJH);
			panel2.Controls.Add(lblMZH);
			resources.ApplyResources(panel2, "panel2");
			panel2.Name = "panel2";
			// 
			// lblZYH
			// 
			resources.ApplyResources(lblZYH, "lblZYH");
			lblZYH.Name = "lblZYH";
			// 
			// lblTJH
			// 
			resources.ApplyResources(lblTJH, "lblTJH");
			lblTJH.Name = "lblTJH";
			// 
			// lblMZH
			// 
			lblMZH.AutoEllipsis = true;
			resources.ApplyResources(lblMZH, "lblMZH");
			lblMZH.Name = "lblMZH";
			lblMZH.UseCompatibleTextRendering = true;
			// 
			// tbLpnlPatientSource
			// 
			resources.ApplyResources(tbLpnlPatientSource, "tbLpnlPatientSource");
			tbLpnlPatientSource.Controls.Add(flowLayoutPanel3, 1, 0);
			tbLpnlPatientSource.Controls.Add(label_patientComeFrom, 0, 0);
			tbLpnlPatientSource.Name = "tbLpnlPatientSource";
			// 
			// flowLayoutPanel3
			// 
			flowLayoutPanel3.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel3.Controls.Add(comboBox_patientComeFrom);
			resources.ApplyResources(flowLayoutPanel3, "flowLayoutPanel3");
			flowLayoutPanel3.Name = "flowLayoutPanel3";
			// 
			// comboBox_patientComeFrom
			// 
			comboBox_patientComeFrom.AdjustListWidth = false;
			comboBox_patientComeFrom.AllowEmpty = true;
			comboBox_patientComeFrom.BackColor = Color.White;
			comboBox_patientComeFrom.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_patientComeFrom.DropDownWidth = 150;
			resources.ApplyResources(comboBox_patientComeFrom, "comboBox_patientComeFrom");
			comboBox_patientComeFrom.FormattingEnabled = true;
			comboBox_patientComeFrom.InputLength = 0;
			comboBox_patientComeFrom.InvalidTextBackColor = Color.LightPink;
			comboBox_patientComeFrom.Name = "comboBox_patientComeFrom";
			comboBox_patientComeFrom.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBox_patientComeFrom.PatternString = "";
			comboBox_patientComeFrom.UseColors = true;
			comboBox_patientComeFrom.UseInvalidTextException = true;
			comboBox_patientComeFrom.UseTooltip = true;
			comboBox_patientComeFrom.ValidTextBackColor = Color.White;
			comboBox_patientComeFrom.SelectedValueChanged += new System.EventHandler(comboBox_patientComeFrom_SelectedValueChanged);
			// 
			// label_patientComeFrom
			// 
			resources.ApplyResources(label_patientComeFrom, "label_patientComeFrom");
			label_patientComeFrom.Name = "label_patientComeFrom";
			label_patientComeFrom.UseCompatibleTextRendering = true;
			// 
			// tbLpnl_AppointID
			// 
			resources.ApplyResources(tbLpnl_AppointID, "tbLpnl_AppointID");
			tbLpnl_AppointID.Controls.Add(label13, 2, 0);
			tbLpnl_AppointID.Controls.Add(labelRequestID, 0, 0);
			tbLpnl_AppointID.Controls.Add(textBoxRequestID, 1, 0);
			tbLpnl_AppointID.Controls.Add(comboBoxRegex2, 3, 0);
			tbLpnl_AppointID.Name = "tbLpnl_AppointID";
			// 
			// label13
			// 
			resources.ApplyResources(label13, "label13");
			label13.Name = "label13";
			// 
			// labelRequestID
			// 
			resources.ApplyResources(labelRequestID, "labelRequestID");
			labelRequestID.Name = "labelRequestID";
			labelRequestID.UseCompatibleTextRendering = true;
			// 
			// textBoxRequestID
			// 
			textBoxRequestID.AllowEmpty = true;
			textBoxRequestID.BackColor = Color.White;
			textBoxRequestID.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(textBoxRequestID, "textBoxRequestID");
			textBoxRequestID.InputLength = 64;
			textBoxRequestID.InvalidTextBackColor = Color.LightPink;
			textBoxRequestID.Name = "textBoxRequestID";
			textBoxRequestID.Pattern = RegexCheck.Patterns.NULL;
			textBoxRequestID.PatternString = "";
			textBoxRequestID.UseColors = true;
			textBoxRequestID.UseInvalidTextException = true;
			textBoxRequestID.UseTooltip = true;
			textBoxRequestID.ValidTextBackColor = Color.White;
			textBoxRequestID.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			// 
			// comboBoxRegex2
			// 
			comboBoxRegex2.AdjustListWidth = true;
			comboBoxRegex2.AllowEmpty = true;
			comboBoxRegex2.BackColor = Color.LightGreen;
			comboBoxRegex2.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxRegex2.DropDownWidth = 180;
			resources.ApplyResources(comboBoxRegex2, "comboBoxRegex2");
			comboBoxRegex2.FormattingEnabled = true;
			comboBoxRegex2.InputLength = 0;
			comboBoxRegex2.InvalidTextBackColor = Color.LightPink;
			comboBoxRegex2.Name = "comboBoxRegex2";
			comboBoxRegex2.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBoxRegex2.PatternString = "";
			comboBoxRegex2.TabStop = false;
			comboBoxRegex2.UseColors = true;
			comboBoxRegex2.UseInvalidTextException = true;
			comboBoxRegex2.UseTooltip = true;
			comboBoxRegex2.ValidTextBackColor = Color.LightGreen;
			// 
			// tbLpnlPressure
			// 
			resources.ApplyResources(tbLpnlPressure, "tbLpnlPressure");
			tbLpnlPressure.Controls.Add(label_pressureUnit, 4, 0);
			tbLpnlPressure.Controls.Add(label_systolic, 0, 0);
			tbLpnlPressure.Controls.Add(txtSystolic, 1, 0);
			tbLpnlPressure.Controls.Add(label_sys_dias_sep, 2, 0);
			tbLpnlPressure.Controls.Add(txtDiastolic, 3, 0);
			tbLpnlPressure.Controls.Add(comboBox_pressure, 5, 0);
			tbLpnlPressure.Name = "tbLpnlPressure";
			// 
			// label_pressureUnit
			// 
			resources.ApplyResources(label_pressureUnit, "label_pressureUnit");
			label_pressureUnit.Name = "label_pressureUnit";
			// 
			// label_systolic
			// 
			resources.ApplyResources(label_systolic, "label_systolic");
			label_systolic.Name = "label_systolic";
			label_systolic.UseCompatibleTextRendering = true;
			// 
			// txtSystolic
			// 
			txtSystolic.AllowEmpty = true;
			txtSystolic.BackColor = Color.White;
			txtSystolic.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(txtSystolic, "txtSystolic");
			txtSystolic.InputLength = 0;
			txtSystolic.InvalidTextBackColor = Color.LightPink;
			txtSystolic.Name = "txtSystolic";
			txtSystolic.Pattern = RegexCheck.Patterns.BLOOD_PRESSURE;
			txtSystolic.PatternString = "";
			txtSystolic.UseColors = true;
			txtSystolic.UseInvalidTextException = true;
			txtSystolic.UseTooltip = true;
			txtSystolic.ValidTextBackColor = Color.White;
			txtSystolic.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			// 
			// label_sys_dias_sep
			// 
			resources.ApplyResources(label_sys_dias_sep, "label_sys_dias_sep");
			label_sys_dias_sep.Name = "label_sys_dias_sep";
			// 
			// txtDiastolic
			// 
			txtDiastolic.AllowEmpty = true;
			txtDiastolic.BackColor = Color.White;
			txtDiastolic.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(txtDiastolic, "txtDiastolic");
			txtDiastolic.InputLength = 0;
			txtDiastolic.InvalidTextBackColor = Color.LightPink;
			txtDiastolic.Name = "txtDiastolic";
			txtDiastolic.Pattern = RegexCheck.Patterns.BLOOD_PRESSURE;
			txtDiastolic.PatternString = "";
			txtDiastolic.UseColors = true;
			txtDiastolic.UseInvalidTextException = true;
			txtDiastolic.UseTooltip = true;
			txtDiastolic.ValidTextBackColor = Color.White;
			txtDiastolic.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			// 
			// comboBox_pressure
			// 
			comboBox_pressure.AdjustListWidth = true;
			comboBox_pressure.AllowEmpty = true;
			comboBox_pressure.BackColor = Color.LightGreen;
			comboBox_pressure.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox_pressure.DropDownWidth = 180;
			resources.ApplyResources(comboBox_pressure, "comboBox_pressure");
			comboBox_pressure.FormattingEnabled = true;
			comboBox_pressure.InputLength = 0;
			comboBox_pressure.InvalidTextBackColor = Color.LightPink;
			comboBox_pressure.Name = "comboBox_pressure";
			comboBox_pressure.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBox_pressure.PatternString = "";
			comboBox_pressure.UseColors = true;
			comboBox_pressure.UseInvalidTextException = true;
			comboBox_pressure.UseTooltip = true;
			comboBox_pressure.ValidTextBackColor = Color.LightGreen;
			comboBox_pressure.SelectedValueChanged += new System.EventHandler(comboBox_pressure_SelectedValueChanged);
			// 
			// tbLpnlReqDept
			// 
			resources.ApplyResources(tbLpnlReqDept, "tbLpnlReqDept");
			tbLpnlReqDept.Controls.Add(flowLayoutPanel6, 1, 0);
			tbLpnlReqDept.Controls.Add(label_requestDept, 0, 0);
			tbLpnlReqDept.Name = "tbLpnlReqDept";
			// 
			// flowLayoutPanel6
			// 
			flowLayoutPanel6.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel6.Controls.Add(comboBox_requestDept);
			resources.ApplyResources(flowLayoutPanel6, "flowLayoutPanel6");
			flowLayoutPanel6.Name = "flowLayoutPanel6";
			// 
			// comboBox_requestDept
			// 
			comboBox_requestDept.AdjustListWidth = false;
			comboBox_requestDept.AllowEmpty = true;
			comboBox_requestDept.BackColor = Color.White;
			comboBox_requestDept.DropDownWidth = 150;
			resources.ApplyResources(comboBox_requestDept, "comboBox_requestDept");
			comboBox_requestDept.FormattingEnabled = true;
			comboBox_requestDept.InputLength = 30;
			comboBox_requestDept.InvalidTextBackColor = Color.LightPink;
			comboBox_requestDept.Name = "comboBox_requestDept";
			comboBox_requestDept.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBox_requestDept.PatternString = "";
			comboBox_requestDept.UseColors = true;
			comboBox_requestDept.UseInvalidTextException = true;
			comboBox_requestDept.UseTooltip = true;
			comboBox_requestDept.ValidTextBackColor = Color.White;
			comboBox_requestDept.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			comboBox_requestDept.SelectedIndexChanged += new System.EventHandler(comboBox_requestDept_SelectedIndexChanged);
			// 
			// label_requestDept
			// 
			resources.ApplyResources(label_requestDept, "label_requestDept");
			label_requestDept.Name = "label_requestDept";
			label_requestDept.UseCompatibleTextRendering = true;
			// 
			// tbLpnlDiagPhysician
			// 
			resources.ApplyResources(tbLpnlDiagPhysician, "tbLpnlDiagPhysician");
			tbLpnlDiagPhysician.Controls.Add(flowLayoutPanel18, 1, 0);
			tbLpnlDiagPhysician.Controls.Add(lblDiagPhysician, 0, 0);
			tbLpnlDiagPhysician.Name = "tbLpnlDiagPhysician";
			// 
			// flowLayoutPanel18
			// 
			flowLayoutPanel18.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel18.Controls.Add(cboDiagPhysician);
			resources.ApplyResources(flowLayoutPanel18, "flowLayoutPanel18");
			flowLayoutPanel18.Name = "flowLayoutPanel18";
			// 
			// cboDiagPhysician
			// 
			cboDiagPhysician.AdjustListWidth = false;
			cboDiagPhysician.AllowEmpty = true;
			cboDiagPhysician.BackColor = Color.White;
			cboDiagPhysician.DropDownWidth = 150;
			resources.ApplyResources(cboDiagPhysician, "cboDiagPhysician");
			cboDiagPhysician.FormattingEnabled = true;
			cboDiagPhysician.InputLength = 60;
			cboDiagPhysician.InvalidTextBackColor = Color.LightPink;
			cboDiagPhysician.Name = "cboDiagPhysician";
			cboDiagPhysician.Pattern = RegexCheck.Patterns.SMART_STRING;
			cboDiagPhysician.PatternString = "";
			cboDiagPhysician.UseColors = true;
			cboDiagPhysician.UseInvalidTextException = true;
			cboDiagPhysician.UseTooltip = true;
			cboDiagPhysician.ValidTextBackColor = Color.White;
			cboDiagPhysician.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			cboDiagPhysician.SelectedIndexChanged += new System.EventHandler(cboDiagPhysician_SelectedIndexChanged);
			// 
			// lblDiagPhysician
			// 
			resources.ApplyResources(lblDiagPhysician, "lblDiagPhysician");
			lblDiagPhysician.Name = "lblDiagPhysician";
			lblDiagPhysician.UseCompatibleTextRendering = true;
			// 
			// tbLpnl_PRIORITY
			// 
			resources.ApplyResources(tbLpnl_PRIORITY, "tbLpnl_PRIORITY");
			tbLpnl_PRIORITY.Controls.Add(flowLayoutPanel17, 1, 0);
			tbLpnl_PRIORITY.Controls.Add(label10, 0, 0);
			tbLpnl_PRIORITY.Name = "tbLpnl_PRIORITY";
			// 
			// flowLayoutPanel17
			// 
			flowLayoutPanel17.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel17.Controls.Add(cbo_PRIORITY);
			resources.ApplyResources(flowLayoutPanel17, "flowLayoutPanel17");
			flowLayoutPanel17.Name = "flowLayoutPanel17";
			// 
			// cbo_PRIORITY
			// 
			cbo_PRIORITY.AdjustListWidth = true;
			cbo_PRIORITY.AllowEmpty = true;
			cbo_PRIORITY.BackColor = Color.White;
			cbo_PRIORITY.DropDownStyle = ComboBoxStyle.DropDownList;
			cbo_PRIORITY.DropDownWidth = 180;
			resources.ApplyResources(cbo_PRIORITY, "cbo_PRIORITY");
			cbo_PRIORITY.FormattingEnabled = true;
			cbo_PRIORITY.InputLength = 0;
			cbo_PRIORITY.InvalidTextBackColor = Color.LightPink;
			cbo_PRIORITY.Name = "cbo_PRIORITY";
			cbo_PRIORITY.Pattern = RegexCheck.Patterns.SMART_STRING;
			cbo_PRIORITY.PatternString = "";
			cbo_PRIORITY.UseColors = true;
			cbo_PRIORITY.UseInvalidTextException = true;
			cbo_PRIORITY.UseTooltip = true;
			cbo_PRIORITY.ValidTextBackColor = Color.White;
			// 
			// label10
			// 
			resources.ApplyResources(label10, "label10");
			label10.Name = "label10";
			label10.UseCompatibleTextRendering = true;
			// 
			// tableLayoutPanel_RateFee
			// 
			resources.ApplyResources(tableLayoutPanel_RateFee, "tableLayoutPanel_RateFee");
			tableLayoutPanel_RateFee.Controls.Add(lblRateFeeUnit, 2, 0);
			tableLayoutPanel_RateFee.Controls.Add(label12, 0, 0);
			tableLayoutPanel_RateFee.Controls.Add(textBoxRateFee, 1, 0);
			tableLayoutPanel_RateFee.Controls.Add(comboBoxRegex1, 3, 0);
			tableLayoutPanel_RateFee.Name = "tableLayoutPanel_RateFee";
			// 
			// lblRateFeeUnit
			// 
			resources.ApplyResources(lblRateFeeUnit, "lblRateFeeUnit");
			lblRateFeeUnit.Name = "lblRateFeeUnit";
			lblRateFeeUnit.UseCompatibleTextRendering = true;
			// 
			// label12
			// 
			resources.ApplyResources(label12, "label12");
			label12.Name = "label12";
			label12.UseCompatibleTextRendering = true;
			// 
			// textBoxRateFee
			// 
			textBoxRateFee.AllowEmpty = true;
			textBoxRateFee.BackColor = Color.White;
			textBoxRateFee.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(textBoxRateFee, "textBoxRateFee");
			textBoxRateFee.InputLength = WM_SETREDRAW;
			textBoxRateFee.InvalidTextBackColor = Color.LightPink;
			textBoxRateFee.Name = "textBoxRateFee";
			textBoxRateFee.Pattern = RegexCheck.Patterns.DECIMAL;
			textBoxRateFee.PatternString = "^(([1-9][0-9]{0,3}[\\\\.|,][0-9]{0,2})|([0-9][\\\\.|,][0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";
			textBoxRateFee.UseColors = true;
			textBoxRateFee.UseInvalidTextException = true;
			textBoxRateFee.UseTooltip = true;
			textBoxRateFee.ValidTextBackColor = Color.White;
			textBoxRateFee.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			textBoxRateFee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textBoxRateFee_KeyPress);
			// 
			// comboBoxRegex1
			// 
			comboBoxRegex1.AdjustListWidth = true;
			comboBoxRegex1.AllowEmpty = true;
			comboBoxRegex1.BackColor = Color.LightGreen;
			comboBoxRegex1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxRegex1.DropDownWidth = 180;
			resources.ApplyResources(comboBoxRegex1, "comboBoxRegex1");
			comboBoxRegex1.FormattingEnabled = true;
			comboBoxRegex1.InputLength = 0;
			comboBoxRegex1.InvalidTextBackColor = Color.LightPink;
			comboBoxRegex1.Name = "comboBoxRegex1";
			comboBoxRegex1.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBoxRegex1.PatternString = "";
			comboBoxRegex1.TabStop = false;
			comboBoxRegex1.UseColors = true;
			comboBoxRegex1.UseInvalidTextException = true;
			comboBoxRegex1.UseTooltip = true;
			comboBoxRegex1.ValidTextBackColor = Color.LightGreen;
			// 
			// tbLpnlTechnician
			// 
			resources.ApplyResources(tbLpnlTechnician, "tbLpnlTechnician");
			tbLpnlTechnician.Controls.Add(flowLayoutPanel13, 1, 0);
			tbLpnlTechnician.Controls.Add(lblExamPhysician, 0, 0);
			tbLpnlTechnician.Name = "tbLpnlTechnician";
			// 
			// flowLayoutPanel13
			// 
			flowLayoutPanel13.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel13.Controls.Add(cboTechnician);
			resources.ApplyResources(flowLayoutPanel13, "flowLayoutPanel13");
			flowLayoutPanel13.Name = "flowLayoutPanel13";
			// 
			// cboTechnician
			// 
			cboTechnician.AdjustListWidth = false;
			cboTechnician.AllowEmpty = true;
			cboTechnician.BackColor = Color.White;
			cboTechnician.DropDownWidth = 150;
			resources.ApplyResources(cboTechnician, "cboTechnician");
			cboTechnician.FormattingEnabled = true;
			cboTechnician.InputLength = 60;
			cboTechnician.InvalidTextBackColor = Color.LightPink;
			cboTechnician.Name = "cboTechnician";
			cboTechnician.Pattern = RegexCheck.Patterns.SMART_STRING;
			cboTechnician.PatternString = "";
			cboTechnician.UseColors = true;
			cboTechnician.UseInvalidTextException = true;
			cboTechnician.UseTooltip = true;
			cboTechnician.ValidTextBackColor = Color.White;
			cboTechnician.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			cboTechnician.SelectedIndexChanged += new System.EventHandler(cboTechnician_SelectedIndexChanged);
			// 
			// lblExamPhysician
			// 
			resources.ApplyResources(lblExamPhysician, "lblExamPhysician");
			lblExamPhysician.Name = "lblExamPhysician";
			lblExamPhysician.UseCompatibleTextRendering = true;
			// 
			// tbLpnlReqPhysician
			// 
			resources.ApplyResources(tbLpnlReqPhysician, "tbLpnlReqPhysician");
			tbLpnlReqPhysician.Controls.Add(flowLayoutPanel8, 1, 0);
			tbLpnlReqPhysician.Controls.Add(label_requestDoctor, 0, 0);
			tbLpnlReqPhysician.Name = "tbLpnlReqPhysician";
			// 
			// flowLayoutPanel8
			// 
			flowLayoutPanel8.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel8.Controls.Add(comboBox_requestDoctor);
			resources.ApplyResources(flowLayoutPanel8, "flowLayoutPanel8");
			flowLayoutPanel8.Name = "flowLayoutPanel8";
			// 
			// comboBox_requestDoctor
			// 
			comboBox_requestDoctor.AdjustListWidth = false;
			comboBox_requestDoctor.AllowEmpty = true;
			comboBox_requestDoctor.BackColor = Color.White;
			comboBox_requestDoctor.DropDownWidth = 150;
			resources.ApplyResources(comboBox_requestDoctor, "comboBox_requestDoctor");
			comboBox_requestDoctor.FormattingEnabled = true;
			comboBox_requestDoctor.InputLength = 60;
			comboBox_requestDoctor.InvalidTextBackColor = Color.LightPink;
			comboBox_requestDoctor.Name = "comboBox_requestDoctor";
			comboBox_requestDoctor.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBox_requestDoctor.PatternString = "";
			comboBox_requestDoctor.UseColors = true;
			comboBox_requestDoctor.UseInvalidTextException = true;
			comboBox_requestDoctor.UseTooltip = true;
			comboBox_requestDoctor.ValidTextBackColor = Color.White;
			comboBox_requestDoctor.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			comboBox_requestDoctor.SelectedIndexChanged += new System.EventHandler(comboBox_requestDoctor_SelectedIndexChanged);
			// 
			// label_requestDoctor
			// 
			resources.ApplyResources(label_requestDoctor, "label_requestDoctor");
			label_requestDoctor.Name = "label_requestDoctor";
			label_requestDoctor.UseCompatibleTextRendering = true;
			// 
			// tbLpnlSeverity
			// 
			resources.ApplyResources(tbLpnlSeverity, "tbLpnlSeverity");
			tbLpnlSeverity.Controls.Add(flowLayoutPanel12, 1, 0);
			tbLpnlSeverity.Controls.Add(label_severity, 0, 0);
			tbLpnlSeverity.Name = "tbLpnlSeverity";
			// 
			// flowLayoutPanel12
			// 
			flowLayoutPanel12.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel12.Controls.Add(comboBox_severity);
			resources.ApplyResources(flowLayoutPanel12, "flowLayoutPanel12");
			flowLayoutPanel12.Name = "flowLayoutPanel12";
			// 
			// comboBox_severity
			// 
			comboBox_severity.AdjustListWidth = true;
			comboBox_severity.AllowEmpty = true;
			comboBox_severity.BackColor = Color.White;
			comboBox_severity.DropDownWidth = 180;
			resources.ApplyResources(comboBox_severity, "comboBox_severity");
			comboBox_severity.FormattingEnabled = true;
			comboBox_severity.InputLength = 0;
			comboBox_severity.InvalidTextBackColor = Color.LightPink;
			comboBox_severity.Name = "comboBox_severity";
			comboBox_severity.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBox_severity.PatternString = "";
			comboBox_severity.UseColors = true;
			comboBox_severity.UseInvalidTextException = true;
			comboBox_severity.UseTooltip = true;
			comboBox_severity.ValidTextBackColor = Color.White;
			// 
			// label_severity
			// 
			resources.ApplyResources(label_severity, "label_severity");
			label_severity.Name = "label_severity";
			label_severity.UseCompatibleTextRendering = true;
			// 
			// tbLpnlCustom1
			// 
			resources.ApplyResources(tbLpnlCustom1, "tbLpnlCustom1");
			tbLpnlCustom1.Controls.Add(flowLayoutPanel15, 1, 0);
			tbLpnlCustom1.Controls.Add(label_Custom1, 0, 0);
			tbLpnlCustom1.Name = "tbLpnlCustom1";
			// 
			// flowLayoutPanel15
			// 
			flowLayoutPanel15.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel15.Controls.Add(txtCustom1);
			resources.ApplyResources(flowLayoutPanel15, "flowLayoutPanel15");
			flowLayoutPanel15.Name = "flowLayoutPanel15";
			// 
			// txtCustom1
			// 
			txtCustom1.AdjustListWidth = false;
			txtCustom1.AllowEmpty = true;
			txtCustom1.BackColor = Color.White;
			txtCustom1.DropDownWidth = 150;
			resources.ApplyResources(txtCustom1, "txtCustom1");
			txtCustom1.InputLength = 30;
			txtCustom1.InvalidTextBackColor = Color.LightPink;
			txtCustom1.Name = "txtCustom1";
			txtCustom1.Pattern = RegexCheck.Patterns.SMART_STRING;
			txtCustom1.PatternString = "";
			txtCustom1.UseColors = true;
			txtCustom1.UseInvalidTextException = true;
			txtCustom1.UseTooltip = true;
			txtCustom1.ValidTextBackColor = Color.White;
			txtCustom1.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			txtCustom1.SelectedValueChanged += new System.EventHandler(txtCustom1_SelectedValueChanged);
			// 
			// label_Custom1
			// 
			resources.ApplyResources(label_Custom1, "label_Custom1");
			label_Custom1.Name = "label_Custom1";
			label_Custom1.UseCompatibleTextRendering = true;
			// 
			// tbLpnlCustom2
			// 
			resources.ApplyResources(tbLpnlCustom2, "tbLpnlCustom2");
			tbLpnlCustom2.Controls.Add(flowLayoutPanel14, 1, 0);
			tbLpnlCustom2.Controls.Add(label_Custom2, 0, 0);
			tbLpnlCustom2.Name = "tbLpnlCustom2";
			// 
			// flowLayoutPanel14
			// 
			flowLayoutPanel14.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel14.Controls.Add(txtCustom2);
			resources.ApplyResources(flowLayoutPanel14, "flowLayoutPanel14");
			flowLayoutPanel14.Name = "flowLayoutPanel14";
			// 
			// txtCustom2
			// 
			txtCustom2.AdjustListWidth = false;
			txtCustom2.AllowEmpty = true;
			txtCustom2.BackColor = Color.White;
			txtCustom2.DropDownWidth = 150;
			resources.ApplyResources(txtCustom2, "txtCustom2");
			txtCustom2.InputLength = 30;
			txtCustom2.InvalidTextBackColor = Color.LightPink;
			txtCustom2.Name = "txtCustom2";
			txtCustom2.Pattern = RegexCheck.Patterns.SMART_STRING;
			txtCustom2.PatternString = "";
			txtCustom2.UseColors = true;
			txtCustom2.UseInvalidTextException = true;
			txtCustom2.UseTooltip = true;
			txtCustom2.ValidTextBackColor = Color.White;
			txtCustom2.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			txtCustom2.SelectedValueChanged += new System.EventHandler(txtCustom2_SelectedValueChanged);
			// 
			// label_Custom2
			// 
			resources.ApplyResources(label_Custom2, "label_Custom2");
			label_Custom2.Name = "label_Custom2";
			label_Custom2.UseCompatibleTextRendering = true;
			// 
			// tableLayoutPanel8
			// 
			resources.ApplyResources(tableLayoutPanel8, "tableLayoutPanel8");
			tableLayoutPanel8.Controls.Add(label_Pacemaker, 0, 0);
			tableLayoutPanel8.Controls.Add(chkPacemaker, 1, 0);
			tableLayoutPanel8.Name = "tableLayoutPanel8";
			// 
			// label_Pacemaker
			// 
			resources.ApplyResources(label_Pacemaker, "label_Pacemaker");
			label_Pacemaker.Name = "label_Pacemaker";
			label_Pacemaker.UseCompatibleTextRendering = true;
			// 
			// chkPacemaker
			// 
			resources.ApplyResources(chkPacemaker, "chkPacemaker");
			chkPacemaker.Name = "chkPacemaker";
			chkPacemaker.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel21
			// 
			flowLayoutPanel21.Controls.Add(tbLpnlClinSymp);
			flowLayoutPanel21.Controls.Add(tbLpnlMedicineHistory);
			flowLayoutPanel21.Controls.Add(tbLpnlDOCTORADVICE);
			flowLayoutPanel21.Controls.Add(tbLpnlExamReason);
			flowLayoutPanel21.Controls.Add(tbLpnlDiseaseHistory);
			flowLayoutPanel21.Controls.Add(tableLayoutPanel3);
			resources.ApplyResources(flowLayoutPanel21, "flowLayoutPanel21");
			flowLayoutPanel21.Name = "flowLayoutPanel21";
			// 
			// tbLpnlClinSymp
			// 
			resources.ApplyResources(tbLpnlClinSymp, "tbLpnlClinSymp");
			tbLpnlClinSymp.Controls.Add(labelClinicalDiagnose, 0, 0);
			tbLpnlClinSymp.Controls.Add(flowLayoutPanel2, 1, 0);
			tbLpnlClinSymp.Name = "tbLpnlClinSymp";
			// 
			// labelClinicalDiagnose
			// 
			resources.ApplyResources(labelClinicalDiagnose, "labelClinicalDiagnose");
			labelClinicalDiagnose.Name = "labelClinicalDiagnose";
			labelClinicalDiagnose.UseCompatibleTextRendering = true;
			// 
			// flowLayoutPanel2
			// 
			flowLayoutPanel2.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel2.Controls.Add(cboClinicalDiagnose);
			resources.ApplyResources(flowLayoutPanel2, "flowLayoutPanel2");
			flowLayoutPanel2.Name = "flowLayoutPanel2";
			// 
			// cboClinicalDiagnose
			// 
			cboClinicalDiagnose.AdjustListWidth = false;
			cboClinicalDiagnose.AllowEmpty = true;
			cboClinicalDiagnose.BackColor = Color.White;
			cboClinicalDiagnose.DropDownWidth = 150;
			resources.ApplyResources(cboClinicalDiagnose, "cboClinicalDiagnose");
			cboClinicalDiagnose.FormattingEnabled = true;
			cboClinicalDiagnose.InputLength = 60;
			cboClinicalDiagnose.InvalidTextBackColor = Color.LightPink;
			cboClinicalDiagnose.Name = "cboClinicalDiagnose";
			cboClinicalDiagnose.Pattern = RegexCheck.Patterns.SMART_STRING;
			cboClinicalDiagnose.PatternString = "";
			cboClinicalDiagnose.UseColors = true;
			cboClinicalDiagnose.UseInvalidTextException = true;
			cboClinicalDiagnose.UseTooltip = true;
			cboClinicalDiagnose.ValidTextBackColor = Color.White;
			cboClinicalDiagnose.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			cboClinicalDiagnose.SelectedIndexChanged += new System.EventHandler(cboClinicalDiagnose_SelectedIndexChanged);
			// 
			// tbLpnlMedicineHistory
			// 
			resources.ApplyResources(tbLpnlMedicineHistory, "tbLpnlMedicineHistory");
			tbLpnlMedicineHistory.Controls.Add(flowLayoutPanel16, 1, 0);
			tbLpnlMedicineHistory.Controls.Add(label_drug, 0, 0);
			tbLpnlMedicineHistory.Name = "tbLpnlMedicineHistory";
			// 
			// flowLayoutPanel16
			// 
			flowLayoutPanel16.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel16.Controls.Add(comboBox_drug);
			resources.ApplyResources(flowLayoutPanel16, "flowLayoutPanel16");
			flowLayoutPanel16.Name = "flowLayoutPanel16";
			// 
			// comboBox_drug
			// 
			comboBox_drug.AdjustListWidth = false;
			comboBox_drug.AllowEmpty = true;
			comboBox_drug.BackColor = Color.White;
			comboBox_drug.DropDownWidth = 150;
			resources.ApplyResources(comboBox_drug, "comboBox_drug");
			comboBox_drug.FormattingEnabled = true;
			comboBox_drug.InputLength = 60;
			comboBox_drug.InvalidTextBackColor = Color.LightPink;
			comboBox_drug.Name = "comboBox_drug";
			comboBox_drug.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBox_drug.PatternString = "";
			comboBox_drug.UseColors = true;
			comboBox_drug.UseInvalidTextException = true;
			comboBox_drug.UseTooltip = true;
			comboBox_drug.ValidTextBackColor = Color.White;
			comboBox_drug.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			comboBox_drug.SelectedValueChanged += new System.EventHandler(comboBox_drug_SelectedValueChanged);
			// 
			// label_drug
			// 
			resources.ApplyResources(label_drug, "label_drug");
			label_drug.Name = "label_drug";
			label_drug.UseCompatibleTextRendering = true;
			// 
			// tbLpnlDOCTORADVICE
			// 
			resources.ApplyResources(tbLpnlDOCTORADVICE, "tbLpnlDOCTORADVICE");
			tbLpnlDOCTORADVICE.Controls.Add(textBox_DOCTORADVICE, 1, 0);
			tbLpnlDOCTORADVICE.Controls.Add(label9, 0, 0);
			tbLpnlDOCTORADVICE.Name = "tbLpnlDOCTORADVICE";
			// 
			// textBox_DOCTORADVICE
			// 
			textBox_DOCTORADVICE.AllowEmpty = true;
			textBox_DOCTORADVICE.BackColor = Color.White;
			textBox_DOCTORADVICE.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(textBox_DOCTORADVICE, "textBox_DOCTORADVICE");
			textBox_DOCTORADVICE.InputLength = 60;
			textBox_DOCTORADVICE.InvalidTextBackColor = Color.LightPink;
			textBox_DOCTORADVICE.Name = "textBox_DOCTORADVICE";
			textBox_DOCTORADVICE.Pattern = RegexCheck.Patterns.SMART_STRING;
			textBox_DOCTORADVICE.PatternString = "";
			textBox_DOCTORADVICE.UseColors = true;
			textBox_DOCTORADVICE.UseInvalidTextException = true;
			textBox_DOCTORADVICE.UseTooltip = true;
			textBox_DOCTORADVICE.ValidTextBackColor = Color.White;
			textBox_DOCTORADVICE.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			// 
			// label9
			// 
			resources.ApplyResources(label9, "label9");
			label9.Name = "label9";
			label9.UseCompatibleTextRendering = true;
			// 
			// tbLpnlExamReason
			// 
			resources.ApplyResources(tbLpnlExamReason, "tbLpnlExamReason");
			tbLpnlExamReason.Controls.Add(flowLayoutPanel9, 1, 0);
			tbLpnlExamReason.Controls.Add(label_examPurpose, 0, 0);
			tbLpnlExamReason.Name = "tbLpnlExamReason";
			// 
			// flowLayoutPanel9
			// 
			flowLayoutPanel9.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel9.Controls.Add(comboBox_examPurpose);
			resources.ApplyResources(flowLayoutPanel9, "flowLayoutPanel9");
			flowLayoutPanel9.Name = "flowLayoutPanel9";
			// 
			// comboBox_examPurpose
			// 
			comboBox_examPurpose.AdjustListWidth = false;
			comboBox_examPurpose.AllowEmpty = true;
			comboBox_examPurpose.BackColor = Color.White;
			comboBox_examPurpose.DropDownWidth = 150;
			resources.ApplyResources(comboBox_examPurpose, "comboBox_examPurpose");
			comboBox_examPurpose.FormattingEnabled = true;
			comboBox_examPurpose.InputLength = 60;
			comboBox_examPurpose.InvalidTextBackColor = Color.LightPink;
			comboBox_examPurpose.Name = "comboBox_examPurpose";
			comboBox_examPurpose.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBox_examPurpose.PatternString = "";
			comboBox_examPurpose.UseColors = true;
			comboBox_examPurpose.UseInvalidTextException = true;
			comboBox_examPurpose.UseTooltip = true;
			comboBox_examPurpose.ValidTextBackColor = Color.White;
			comboBox_examPurpose.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			comboBox_examPurpose.SelectedValueChanged += new System.EventHandler(comboBox_examPurpose_SelectedValueChanged);
			// 
			// label_examPurpose
			// 
			resources.ApplyResources(label_examPurpose, "label_examPurpose");
			label_examPurpose.Name = "label_examPurpose";
			label_examPurpose.UseCompatibleTextRendering = true;
			// 
			// tbLpnlDiseaseHistory
			// 
			resources.ApplyResources(tbLpnlDiseaseHistory, "tbLpnlDiseaseHistory");
			tbLpnlDiseaseHistory.Controls.Add(label_history, 0, 0);
			tbLpnlDiseaseHistory.Controls.Add(flowLayoutPanel7, 1, 0);
			tbLpnlDiseaseHistory.Name = "tbLpnlDiseaseHistory";
			// 
			// label_history
			// 
			resources.ApplyResources(label_history, "label_history");
			label_history.Name = "label_history";
			label_history.UseCompatibleTextRendering = true;
			// 
			// flowLayoutPanel7
			// 
			flowLayoutPanel7.BackColor = Color.FromArgb(180, 180, 180);
			flowLayoutPanel7.Controls.Add(cboHistory);
			resources.ApplyResources(flowLayoutPanel7, "flowLayoutPanel7");
			flowLayoutPanel7.Name = "flowLayoutPanel7";
			// 
			// cboHistory
			// 
			cboHistory.AdjustListWidth = false;
			cboHistory.AllowEmpty = true;
			cboHistory.BackColor = Color.White;
			cboHistory.DropDownWidth = 150;
			resources.ApplyResources(cboHistory, "cboHistory");
			cboHistory.FormattingEnabled = true;
			cboHistory.InputLength = 60;
			cboHistory.InvalidTextBackColor = Color.LightPink;
			cboHistory.Name = "cboHistory";
			cboHistory.Pattern = RegexCheck.Patterns.SMART_STRING;
			cboHistory.PatternString = "";
			cboHistory.UseColors = true;
			cboHistory.UseInvalidTextException = true;
			cboHistory.UseTooltip = true;
			cboHistory.ValidTextBackColor = Color.White;
			cboHistory.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			cboHistory.SelectedIndexChanged += new System.EventHandler(cboHistory_SelectedIndexChanged);
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(tableLayoutPanel3, "tableLayoutPanel3");
			tableLayoutPanel3.Controls.Add(txtcheckmsg, 1, 0);
			tableLayoutPanel3.Controls.Add(label4, 0, 0);
			tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// txtcheckmsg
			// 
			txtcheckmsg.AllowEmpty = true;
			txtcheckmsg.BackColor = SystemColors.Window;
			txtcheckmsg.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(txtcheckmsg, "txtcheckmsg");
			txtcheckmsg.InputLength = 400;
			txtcheckmsg.InvalidTextBackColor = Color.LightPink;
			txtcheckmsg.Name = "txtcheckmsg";
			txtcheckmsg.Pattern = RegexCheck.Patterns.SMART_STRING;
			txtcheckmsg.PatternString = "";
			txtcheckmsg.UseColors = false;
			txtcheckmsg.UseInvalidTextException = false;
			txtcheckmsg.UseTooltip = false;
			txtcheckmsg.ValidTextBackColor = Color.White;
			// 
			// label4
			// 
			label4.AutoEllipsis = true;
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			label4.UseCompatibleTextRendering = true;
			// 
			// tableLayoutPanel6
			// 
			resources.ApplyResources(tableLayoutPanel6, "tableLayoutPanel6");
			tableLayoutPanel6.Controls.Add(panel1, 1, 0);
			tableLayoutPanel6.Name = "tableLayoutPanel6";
			// 
			// panel1
			// 
			panel1.Controls.Add(btnCancel);
			panel1.Controls.Add(btnOK);
			panel1.Controls.Add(btnSetting);
			resources.ApplyResources(panel1, "panel1");
			panel1.Name = "panel1";
			// 
			// btnCancel
			// 
			btnCancel.AutoEllipsis = true;
			btnCancel.BackgroundColor = Color.Empty;
			btnCancel.FocusImage = null;
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.ForegroundColor = Color.Empty;
			btnCancel.IsPaintImage = false;
			btnCancel.Name = "btnCancel";
			btnCancel.NormalImage = null;
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			// 
			// btnOK
			// 
			btnOK.AutoEllipsis = true;
			btnOK.BackgroundColor = Color.Empty;
			btnOK.FocusImage = null;
			resources.ApplyResources(btnOK, "btnOK");
			btnOK.ForegroundColor = Color.Empty;
			btnOK.IsPaintImage = false;
			btnOK.Name = "btnOK";
			btnOK.NormalImage = null;
			btnOK.Click += new System.EventHandler(btnOK_Click);
			// 
			// btnSetting
			// 
			btnSetting.AutoEllipsis = true;
			btnSetting.BackgroundColor = Color.Empty;
			btnSetting.FocusImage = null;
			resources.ApplyResources(btnSetting, "btnSetting");
			btnSetting.ForegroundColor = Color.Empty;
			btnSetting.IsPaintImage = false;
			btnSetting.Name = "btnSetting";
			btnSetting.NormalImage = null;
			btnSetting.Click += new System.EventHandler(btnSetting_Click);
			// 
			// label_examDept
			// 
			resources.ApplyResources(label_examDept, "label_examDept");
			label_examDept.Name = "label_examDept";
			// 
			// panel3
			// 
			panel3.Controls.Add(label5);
			panel3.Controls.Add(label6);
			panel3.Controls.Add(label7);
			resources.ApplyResources(panel3, "panel3");
			panel3.Name = "panel3";
			// 
			// label5
			// 
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			// 
			// label6
			// 
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			// 
			// label7
			// 
			resources.ApplyResources(label7, "label7");
			label7.Name = "label7";
			// 
			// label8
			// 
			resources.ApplyResources(label8, "label8");
			label8.Name = "label8";
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(tableLayoutPanel4, "tableLayoutPanel4");
			tableLayoutPanel4.Controls.Add(textBoxRegex_FirstName, 1, 0);
			tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// textBoxRegex_FirstName
			// 
			textBoxRegex_FirstName.AllowEmpty = true;
			textBoxRegex_FirstName.BackColor = Color.White;
			textBoxRegex_FirstName.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(textBoxRegex_FirstName, "textBoxRegex_FirstName");
			textBoxRegex_FirstName.InputLength = 30;
			textBoxRegex_FirstName.InvalidTextBackColor = Color.LightPink;
			textBoxRegex_FirstName.Name = "textBoxRegex_FirstName";
			textBoxRegex_FirstName.Pattern = RegexCheck.Patterns.SMART_STRING;
			textBoxRegex_FirstName.PatternString = "";
			textBoxRegex_FirstName.UseColors = true;
			textBoxRegex_FirstName.UseInvalidTextException = true;
			textBoxRegex_FirstName.UseTooltip = true;
			textBoxRegex_FirstName.ValidTextBackColor = Color.White;
			textBoxRegex_FirstName.TextInvalidEvent += new TextInvalidEventHandler(TextBoxInvalidError);
			// 
			// label11
			// 
			resources.ApplyResources(label11, "label11");
			label11.Name = "label11";
			// 
			// tbLpnlAppointID
			// 
			resources.ApplyResources(tbLpnlAppointID, "tbLpnlAppointID");
			tbLpnlAppointID.Controls.Add(textBox_requestID, 1, 0);
			tbLpnlAppointID.Name = "tbLpnlAppointID";
			// 
			// textBox_requestID
			// 
			textBox_requestID.AllowEmpty = true;
			textBox_requestID.BackColor = Color.White;
			textBox_requestID.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(textBox_requestID, "textBox_requestID");
			textBox_requestID.InputLength = 30;
			textBox_requestID.InvalidTextBackColor = Color.LightPink;
			textBox_requestID.Name = "textBox_requestID";
			textBox_requestID.Pattern = RegexCheck.Patterns.NULL;
			textBox_requestID.PatternString = "";
			textBox_requestID.UseColors = true;
			textBox_requestID.UseInvalidTextException = true;
			textBox_requestID.UseTooltip = true;
			textBox_requestID.ValidTextBackColor = Color.White;
			// 
			// label_requestID
			// 
			resources.ApplyResources(label_requestID, "label_requestID");
			label_requestID.Name = "label_requestID";
			// 
			// tableLayoutPanel5
			// 
			resources.ApplyResources(tableLayoutPanel5, "tableLayoutPanel5");
			tableLayoutPanel5.Controls.Add(label14, 2, 0);
			tableLayoutPanel5.Controls.Add(label15, 0, 0);
			tableLayoutPanel5.Controls.Add(textBoxRegex4, 1, 0);
			tableLayoutPanel5.Name = "tableLayoutPanel5";
			// 
			// label14
			// 
			resources.ApplyResources(label14, "label14");
			label14.Name = "label14";
			// 
			// label15
			// 
			resources.ApplyResources(label15, "label15");
			label15.Name = "label15";
			// 
			// textBoxRegex4
			// 
			textBoxRegex4.AllowEmpty = true;
			textBoxRegex4.BackColor = Color.White;
			textBoxRegex4.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(textBoxRegex4, "textBoxRegex4");
			textBoxRegex4.InputLength = 30;
			textBoxRegex4.InvalidTextBackColor = Color.LightPink;
			textBoxRegex4.Name = "textBoxRegex4";
			textBoxRegex4.Pattern = RegexCheck.Patterns.NULL;
			textBoxRegex4.PatternString = "";
			textBoxRegex4.UseColors = true;
			textBoxRegex4.UseInvalidTextException = true;
			textBoxRegex4.UseTooltip = true;
			textBoxRegex4.ValidTextBackColor = Color.White;
			// 
			// tableLayoutPanel7
			// 
			resources.ApplyResources(tableLayoutPanel7, "tableLayoutPanel7");
			tableLayoutPanel7.Controls.Add(label16, 2, 0);
			tableLayoutPanel7.Controls.Add(label17, 0, 0);
			tableLayoutPanel7.Controls.Add(textBoxRegex5, 1, 0);
			tableLayoutPanel7.Name = "tableLayoutPanel7";
			// 
			// label16
			// 
			resources.ApplyResources(label16, "label16");
			label16.Name = "label16";
			// 
			// label17
			// 
			resources.ApplyResources(label17, "label17");
			label17.Name = "label17";
			// 
			// textBoxRegex5
			// 
			textBoxRegex5.AllowEmpty = true;
			textBoxRegex5.BackColor = Color.White;
			textBoxRegex5.BorderStyle = BorderStyle.FixedSingle;
			resources.ApplyResources(textBoxRegex5, "textBoxRegex5");
			textBoxRegex5.InputLength = 30;
			textBoxRegex5.InvalidTextBackColor = Color.LightPink;
			textBoxRegex5.Name = "textBoxRegex5";
			textBoxRegex5.Pattern = RegexCheck.Patterns.NULL;
			textBoxRegex5.PatternString = "";
			textBoxRegex5.UseColors = true;
			textBoxRegex5.UseInvalidTextException = true;
			textBoxRegex5.UseTooltip = true;
			textBoxRegex5.ValidTextBackColor = Color.White;
			// 
			// tableLayoutPanel9
			// 
			resources.ApplyResources(tableLayoutPanel9, "tableLayoutPanel9");
			tableLayoutPanel9.Controls.Add(label20, 0, 0);
			tableLayoutPanel9.Name = "tableLayoutPanel9";
			// 
			// label20
			// 
			resources.ApplyResources(label20, "label20");
			label20.Name = "label20";
			// 
			// panel6
			// 
			panel6.Controls.Add(radioButton4);
			panel6.Controls.Add(radioButton5);
			panel6.Controls.Add(radioButton6);
			resources.ApplyResources(panel6, "panel6");
			panel6.Name = "panel6";
			// 
			// radioButton4
			// 
			resources.ApplyResources(radioButton4, "radioButton4");
			radioButton4.Name = "radioButton4";
			radioButton4.UseVisualStyleBackColor = true;
			// 
			// radioButton5
			// 
			resources.ApplyResources(radioButton5, "radioButton5");
			radioButton5.Name = "radioButton5";
			radioButton5.UseVisualStyleBackColor = true;
			// 
			// radioButton6
			// 
			resources.ApplyResources(radioButton6, "radioButton6");
			radioButton6.Checked = true;
			radioButton6.Name = "radioButton6";
			radioButton6.TabStop = true;
			radioButton6.UseVisualStyleBackColor = true;
			// 
			// comboBoxRegex3
			// 
			comboBoxRegex3.AdjustListWidth = true;
			comboBoxRegex3.AllowEmpty = true;
			comboBoxRegex3.BackColor = Color.LightGreen;
			comboBoxRegex3.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxRegex3.DropDownWidth = 180;
			resources.ApplyResources(comboBoxRegex3, "comboBoxRegex3");
			comboBoxRegex3.FormattingEnabled = true;
			comboBoxRegex3.InputLength = 0;
			comboBoxRegex3.InvalidTextBackColor = Color.LightPink;
			comboBoxRegex3.Name = "comboBoxRegex3";
			comboBoxRegex3.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBoxRegex3.PatternString = "";
			comboBoxRegex3.TabStop = false;
			comboBoxRegex3.UseColors = true;
			comboBoxRegex3.UseInvalidTextException = true;
			comboBoxRegex3.UseTooltip = true;
			comboBoxRegex3.ValidTextBackColor = Color.LightGreen;
			// 
			// comboBoxRegex4
			// 
			comboBoxRegex4.AdjustListWidth = true;
			comboBoxRegex4.AllowEmpty = true;
			comboBoxRegex4.BackColor = Color.LightGreen;
			comboBoxRegex4.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxRegex4.DropDownWidth = 180;
			resources.ApplyResources(comboBoxRegex4, "comboBoxRegex4");
			comboBoxRegex4.FormattingEnabled = true;
			comboBoxRegex4.InputLength = 0;
			comboBoxRegex4.InvalidTextBackColor = Color.LightPink;
			comboBoxRegex4.Name = "comboBoxRegex4";
			comboBoxRegex4.Pattern = RegexCheck.Patterns.SMART_STRING;
			comboBoxRegex4.PatternString = "";
			comboBoxRegex4.TabStop = false;
			comboBoxRegex4.UseColors = true;
			comboBoxRegex4.UseInvalidTextException = true;
			comboBoxRegex4.UseTooltip = true;
			comboBoxRegex4.ValidTextBackColor = Color.LightGreen;
			// 
			// FormNewPatientSportECG
			// 
			AcceptButton = btnOK;
			AutoScaleMode = AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			BackColor = Color.FromArgb(242, 248, 251);
			Controls.Add(tableLayoutPanelNewPatient);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormNewPatientSportECG";
			ShowIcon = false;
			ShowInTaskbar = false;
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormNewPatient_FormClosing);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(FormNewPatient_FormClosed);
			Load += new System.EventHandler(FormNewPatientSportECG_Load);
			tableLayoutPanelNewPatient.ResumeLayout(false);
			tableLayoutPanelNewPatient.PerformLayout();
			tableLayoutPanelBasic.ResumeLayout(false);
			tableLayoutPanelBasic.PerformLayout();
			leftcontrol.ResumeLayout(false);
			leftcontrol.PerformLayout();
			ixsanixGroupBox1.ResumeLayout(false);
			patientbaseControl.ResumeLayout(false);
			tbLpnlPtientID.ResumeLayout(false);
			tbLpnlPtientID.PerformLayout();
			tbLpnlName.ResumeLayout(false);
			panel_back.ResumeLayout(false);
			panel_back.PerformLayout();
			tableLayoutPanel_LastName.ResumeLayout(false);
			panel4.ResumeLayout(false);
			panel4.PerformLayout();
			tbLpnlSex.ResumeLayout(false);
			panel7.ResumeLayout(false);
			flowLayoutPanel19.ResumeLayout(false);
			tbLpnlBirthday.ResumeLayout(false);
			tbLpnlAge.ResumeLayout(false);
			panel5.ResumeLayout(false);
			panel5.PerformLayout();
			flowLayoutPanel1.ResumeLayout(false);
			tbLpnlRace.ResumeLayout(false);
			flowLayoutPanel11.ResumeLayout(false);
			tbLpnlPhoneNumber.ResumeLayout(false);
			tbLpnlPhoneNumber.PerformLayout();
			tbLpnlHeight.ResumeLayout(false);
			tbLpnlHeight.PerformLayout();
			tbLpnlWeight.ResumeLayout(false);
			tbLpnlWeight.PerformLayout();
			tbLpnlMailingAddress.ResumeLayout(false);
			tbLpnlMailingAddress.PerformLayout();
			ixsanixGroupBox2.ResumeLayout(false);
			ixsanixGroupBox2.PerformLayout();
			tableLayoutPanel2.ResumeLayout(false);
			flowLayoutPanel20.ResumeLayout(false);
			tbLpnlExamDept.ResumeLayout(false);
			flowLayoutPanel5.ResumeLayout(false);
			tbLpnlSickBedNo.ResumeLayout(false);
			tbLpnlSickBedNo.PerformLayout();
			tbLpnlMachine.ResumeLayout(false);
			flowLayoutPanel4.ResumeLayout(false);
			tbLpnlWardNo.ResumeLayout(false);
			flowLayoutPanel10.ResumeLayout(false);
			tbLpnlVisitID.ResumeLayout(false);
			tbLpnlVisitID.PerformLayout();
			panel2.ResumeLayout(false);
			tbLpnlPatientSource.ResumeLayout(false);
			flowLayoutPanel3.ResumeLayout(false);
			tbLpnl_AppointID.ResumeLayout(false);
			tbLpnl_AppointID.PerformLayout();
			tbLpnlPressure.ResumeLayout(false);
			tbLpnlPressure.PerformLayout();
			tbLpnlReqDept.ResumeLayout(false);
			flowLayoutPanel6.ResumeLayout(false);
			tbLpnlDiagPhysician.ResumeLayout(false);
			flowLayoutPanel18.ResumeLayout(false);
			tbLpnl_PRIORITY.ResumeLayout(false);
			flowLayoutPanel17.ResumeLayout(false);
			tableLayoutPanel_RateFee.ResumeLayout(false);
			tableLayoutPanel_RateFee.PerformLayout();
			tbLpnlTechnician.ResumeLayout(false);
			flowLayoutPanel13.ResumeLayout(false);
			tbLpnlReqPhysician.ResumeLayout(false);
			flowLayoutPanel8.ResumeLayout(false);
			tbLpnlSeverity.ResumeLayout(false);
			flowLayoutPanel12.ResumeLayout(false);
			tbLpnlCustom1.ResumeLayout(false);
			flowLayoutPanel15.ResumeLayout(false);
			tbLpnlCustom2.ResumeLayout(false);
			flowLayoutPanel14.ResumeLayout(false);
			tableLayoutPanel8.ResumeLayout(false);
			flowLayoutPanel21.ResumeLayout(false);
			tbLpnlClinSymp.ResumeLayout(false);
			flowLayoutPanel2.ResumeLayout(false);
			tbLpnlMedicineHistory.ResumeLayout(false);
			flowLayoutPanel16.ResumeLayout(false);
			tbLpnlDOCTORADVICE.ResumeLayout(false);
			tbLpnlDOCTORADVICE.PerformLayout();
			tbLpnlExamReason.ResumeLayout(false);
			flowLayoutPanel9.ResumeLayout(false);
			tbLpnlDiseaseHistory.ResumeLayout(false);
			flowLayoutPanel7.ResumeLayout(false);
			tableLayoutPanel3.ResumeLayout(false);
			tableLayoutPanel3.PerformLayout();
			tableLayoutPanel6.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel3.ResumeLayout(false);
			tableLayoutPanel4.ResumeLayout(false);
			tableLayoutPanel4.PerformLayout();
			tbLpnlAppointID.ResumeLayout(false);
			tbLpnlAppointID.PerformLayout();
			tableLayoutPanel5.ResumeLayout(false);
			tableLayoutPanel5.PerformLayout();
			tableLayoutPanel7.ResumeLayout(false);
			tableLayoutPanel7.PerformLayout();
			tableLayoutPanel9.ResumeLayout(false);
			panel6.ResumeLayout(false);
			panel6.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
