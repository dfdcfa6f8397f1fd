using IXSANIX.Core.Controls;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace IXSANIX.Core.UI
{
    partial class FormNewPatient
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNewPatient));
            this.tableLayoutPanelNewPatient = new TableLayoutPanel();
            this.tableLayoutPanelBasic = new TableLayoutPanel();
            this.leftcontrol = new TableLayoutPanel();
            this.ixsanixGroupBox1 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.patientbaseControl = new FlowLayoutPanel();
            this.tbLpnlPtientID = new TableLayoutPanel();
            this.txtPatientID = new TextBoxRegex();
            this.label_patientID = new Label();
            this.tbLpnlName = new TableLayoutPanel();
            this.label_name = new Label();
            this.panel_back = new Panel();
            this.txtName = new TextBoxRegex();
            this.tableLayoutPanel_LastName = new TableLayoutPanel();
            this.label18 = new Label();
            this.panel4 = new Panel();
            this.textBoxRegex_LastName = new TextBoxRegex();
            this.tbLpnlSex = new TableLayoutPanel();
            this.panel7 = new Panel();
            this.flowLayoutPanel19 = new FlowLayoutPanel();
            this.cbosex = new ComboBoxRegex();
            this.label_sex = new Label();
            this.tbLpnlBirthday = new TableLayoutPanel();
            this.label19 = new Label();
            this.dtpBirth = new IXSANIXDateTimePicker();
            this.tbLpnlAge = new TableLayoutPanel();
            this.label_age = new Label();
            this.panel5 = new Panel();
            this.txtAge = new TextBoxRegex();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.cboAge = new ComboBoxRegex();
            this.tbLpnlRace = new TableLayoutPanel();
            this.flowLayoutPanel11 = new FlowLayoutPanel();
            this.comboBox_race = new ComboBoxRegex();
            this.label_race = new Label();
            this.tbLpnlPhoneNumber = new TableLayoutPanel();
            this.label_telephone = new Label();
            this.txtTelephone = new TextBoxRegex();
            this.tbLpnlHeight = new TableLayoutPanel();
            this.label_heightUnit = new Label();
            this.label_height = new Label();
            this.txtHeight = new TextBoxRegex();
            this.comboBox_height = new ComboBoxRegex();
            this.tbLpnlWeight = new TableLayoutPanel();
            this.label_weightUnit = new Label();
            this.label_weight = new Label();
            this.txtWeight = new TextBoxRegex();
            this.comboBox_weight = new ComboBoxRegex();
            this.tbLpnlMailingAddress = new TableLayoutPanel();
            this.label_address = new Label();
            this.txtAddress = new TextBoxRegex();
            this.ixsanixGroupBox2 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.flowLayoutPanel20 = new FlowLayoutPanel();
            this.tbLpnlExamDept = new TableLayoutPanel();
            this.flowLayoutPanel5 = new FlowLayoutPanel();
            this.comboBox_examDept = new ComboBoxRegex();
            this.label1 = new Label();
            this.tbLpnlSickBedNo = new TableLayoutPanel();
            this.txtBedNO = new TextBoxRegex();
            this.label3 = new Label();
            this.tbLpnlMachine = new TableLayoutPanel();
            this.flowLayoutPanel4 = new FlowLayoutPanel();
            this.comboBox_machine = new ComboBoxRegex();
            this.label_machine = new Label();
            this.tbLpnlWardNo = new TableLayoutPanel();
            this.flowLayoutPanel10 = new FlowLayoutPanel();
            this.comboBox_wardNO = new ComboBoxRegex();
            this.label2 = new Label();
            this.tbLpnlVisitID = new TableLayoutPanel();
            this.txtOutpatientID = new TextBoxRegex();
            this.panel2 = new Panel();
            this.lblZYH = new Label();
            this.lblTJH = new Label();
            this.lblMZH = new Label();
            this.tbLpnlPatientSource = new TableLayoutPanel();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.comboBox_patientComeFrom = new ComboBoxRegex();
            this.label_patientComeFrom = new Label();
            this.tbLpnl_AppointID = new TableLayoutPanel();
            this.label13 = new Label();
            this.labelRequestID = new Label();
            this.textBoxRequestID = new TextBoxRegex();
            this.comboBoxRegex2 = new ComboBoxRegex();
            this.tbLpnlPressure = new TableLayoutPanel();
            this.label_pressureUnit = new Label();
            this.label_systolic = new Label();
            this.txtSystolic = new TextBoxRegex();
            this.label_sys_dias_sep = new Label();
            this.txtDiastolic = new TextBoxRegex();
            this.comboBox_pressure = new ComboBoxRegex();
            this.tbLpnlReqDept = new TableLayoutPanel();
            this.flowLayoutPanel6 = new FlowLayoutPanel();
            this.comboBox_requestDept = new ComboBoxRegex();
            this.label_requestDept = new Label();
            this.tbLpnlDiagPhysician = new TableLayoutPanel();
            this.flowLayoutPanel18 = new FlowLayoutPanel();
            this.cboDiagPhysician = new ComboBoxRegex();
            this.lblDiagPhysician = new Label();
            this.tbLpnl_PRIORITY = new TableLayoutPanel();
            this.flowLayoutPanel17 = new FlowLayoutPanel();
            this.cbo_PRIORITY = new ComboBoxRegex();
            this.label10 = new Label();
            this.tableLayoutPanel_RateFee = new TableLayoutPanel();
            this.lblRateFeeUnit = new Label();
            this.label12 = new Label();
            this.textBoxRateFee = new TextBoxRegex();
            this.comboBoxRegex1 = new ComboBoxRegex();
            this.tbLpnlTechnician = new TableLayoutPanel();
            this.flowLayoutPanel13 = new FlowLayoutPanel();
            this.cboTechnician = new ComboBoxRegex();
            this.lblExamPhysician = new Label();
            this.tbLpnlReqPhysician = new TableLayoutPanel();
            this.flowLayoutPanel8 = new FlowLayoutPanel();
            this.comboBox_requestDoctor = new ComboBoxRegex();
            this.label_requestDoctor = new Label();
            this.tbLpnlSeverity = new TableLayoutPanel();
            this.flowLayoutPanel12 = new FlowLayoutPanel();
            this.comboBox_severity = new ComboBoxRegex();
            this.label_severity = new Label();
            this.tbLpnlCustom1 = new TableLayoutPanel();
            this.flowLayoutPanel15 = new FlowLayoutPanel();
            this.txtCustom1 = new ComboBoxRegex();
            this.label_Custom1 = new Label();
            this.tbLpnlCustom2 = new TableLayoutPanel();
            this.flowLayoutPanel14 = new FlowLayoutPanel();
            this.txtCustom2 = new ComboBoxRegex();
            this.label_Custom2 = new Label();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.label_Pacemaker = new Label();
            this.chkPacemaker = new CheckBox();
            this.flowLayoutPanel21 = new FlowLayoutPanel();
            this.tbLpnlClinSymp = new TableLayoutPanel();
            this.labelClinicalDiagnose = new Label();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.cboClinicalDiagnose = new ComboBoxRegex();
            this.tbLpnlMedicineHistory = new TableLayoutPanel();
            this.flowLayoutPanel16 = new FlowLayoutPanel();
            this.comboBox_drug = new ComboBoxRegex();
            this.label_drug = new Label();
            this.tbLpnlDOCTORADVICE = new TableLayoutPanel();
            this.textBox_DOCTORADVICE = new TextBoxRegex();
            this.label9 = new Label();
            this.tbLpnlExamReason = new TableLayoutPanel();
            this.flowLayoutPanel9 = new FlowLayoutPanel();
            this.comboBox_examPurpose = new ComboBoxRegex();
            this.label_examPurpose = new Label();
            this.tbLpnlDiseaseHistory = new TableLayoutPanel();
            this.label_history = new Label();
            this.flowLayoutPanel7 = new FlowLayoutPanel();
            this.cboHistory = new ComboBoxRegex();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.txtcheckmsg = new TextBoxRegex();
            this.label4 = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.groupBoxExamItem = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.radioButtonExerciseECG = new RadioButton();
            this.raoDrugStudy = new RadioButton();
            this.rdoVECGandSAECG = new RadioButton();
            this.rdoHRV = new RadioButton();
            this.rdoRestingECG = new RadioButton();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.btnCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnOK = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnSetting = new IXSANIX.Core.Controls.IXSANIXButton();
            this.label_examDept = new Label();
            this.panel3 = new Panel();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.textBoxRegex_FirstName = new TextBoxRegex();
            this.label11 = new Label();
            this.tbLpnlAppointID = new TableLayoutPanel();
            this.textBox_requestID = new TextBoxRegex();
            this.label_requestID = new Label();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.label14 = new Label();
            this.label15 = new Label();
            this.textBoxRegex4 = new TextBoxRegex();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.label16 = new Label();
            this.label17 = new Label();
            this.textBoxRegex5 = new TextBoxRegex();
            this.tableLayoutPanel9 = new TableLayoutPanel();
            this.label20 = new Label();
            this.panel6 = new Panel();
            this.radioButton4 = new RadioButton();
            this.radioButton5 = new RadioButton();
            this.radioButton6 = new RadioButton();
            this.comboBoxRegex3 = new ComboBoxRegex();
            this.comboBoxRegex4 = new ComboBoxRegex();
            this.tableLayoutPanelNewPatient.SuspendLayout();
            this.tableLayoutPanelBasic.SuspendLayout();
            this.leftcontrol.SuspendLayout();
            this.ixsanixGroupBox1.SuspendLayout();
            this.patientbaseControl.SuspendLayout();
            this.tbLpnlPtientID.SuspendLayout();
            this.tbLpnlName.SuspendLayout();
            this.panel_back.SuspendLayout();
            this.tableLayoutPanel_LastName.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tbLpnlSex.SuspendLayout();
            this.panel7.SuspendLayout();
            this.flowLayoutPanel19.SuspendLayout();
            this.tbLpnlBirthday.SuspendLayout();
            this.tbLpnlAge.SuspendLayout();
            this.panel5.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tbLpnlRace.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.tbLpnlPhoneNumber.SuspendLayout();
            this.tbLpnlHeight.SuspendLayout();
            this.tbLpnlWeight.SuspendLayout();
            this.tbLpnlMailingAddress.SuspendLayout();
            this.ixsanixGroupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel20.SuspendLayout();
            this.tbLpnlExamDept.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.tbLpnlSickBedNo.SuspendLayout();
            this.tbLpnlMachine.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.tbLpnlWardNo.SuspendLayout();
            this.flowLayoutPanel10.SuspendLayout();
            this.tbLpnlVisitID.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tbLpnlPatientSource.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.tbLpnl_AppointID.SuspendLayout();
            this.tbLpnlPressure.SuspendLayout();
            this.tbLpnlReqDept.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.tbLpnlDiagPhysician.SuspendLayout();
            this.flowLayoutPanel18.SuspendLayout();
            this.tbLpnl_PRIORITY.SuspendLayout();
            this.flowLayoutPanel17.SuspendLayout();
            this.tableLayoutPanel_RateFee.SuspendLayout();
            this.tbLpnlTechnician.SuspendLayout();
            this.flowLayoutPanel13.SuspendLayout();
            this.tbLpnlReqPhysician.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.tbLpnlSeverity.SuspendLayout();
            this.flowLayoutPanel12.SuspendLayout();
            this.tbLpnlCustom1.SuspendLayout();
            this.flowLayoutPanel15.SuspendLayout();
            this.tbLpnlCustom2.SuspendLayout();
            this.flowLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel21.SuspendLayout();
            this.tbLpnlClinSymp.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tbLpnlMedicineHistory.SuspendLayout();
            this.flowLayoutPanel16.SuspendLayout();
            this.tbLpnlDOCTORADVICE.SuspendLayout();
            this.tbLpnlExamReason.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.tbLpnlDiseaseHistory.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBoxExamItem.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tbLpnlAppointID.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelNewPatient
            // 
            resources.ApplyResources(this.tableLayoutPanelNewPatient, "tableLayoutPanelNewPatient");
            this.tableLayoutPanelNewPatient.Controls.Add(this.tableLayoutPanelBasic, 0, 0);
            this.tableLayoutPanelNewPatient.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanelNewPatient.Name = "tableLayoutPanelNewPatient";
            // 
            // tableLayoutPanelBasic
            // 
            resources.ApplyResources(this.tableLayoutPanelBasic, "tableLayoutPanelBasic");
            this.tableLayoutPanelBasic.Controls.Add(this.leftcontrol, 0, 0);
            this.tableLayoutPanelBasic.Controls.Add(this.tableLayoutPanel1, 1, 0);
            this.tableLayoutPanelBasic.Name = "tableLayoutPanelBasic";
            // 
            // leftcontrol
            // 
            resources.ApplyResources(this.leftcontrol, "leftcontrol");
            this.leftcontrol.Controls.Add(this.ixsanixGroupBox1, 0, 0);
            this.leftcontrol.Controls.Add(this.ixsanixGroupBox2, 0, 1);
            this.leftcontrol.Name = "leftcontrol";
            // 
            // ixsanixGroupBox1
            // 
            this.ixsanixGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.ixsanixGroupBox1.Controls.Add(this.patientbaseControl);
            this.ixsanixGroupBox1.FontColor = System.Drawing.SystemColors.ControlText;
            this.ixsanixGroupBox1.IsPaintBorder = true;
            resources.ApplyResources(this.ixsanixGroupBox1, "ixsanixGroupBox1");
            this.ixsanixGroupBox1.Name = "ixsanixGroupBox1";
            this.ixsanixGroupBox1.TabStop = false;
            // 
            // patientbaseControl
            // 
            this.patientbaseControl.Controls.Add(this.tbLpnlPtientID);
            this.patientbaseControl.Controls.Add(this.tbLpnlName);
            this.patientbaseControl.Controls.Add(this.tableLayoutPanel_LastName);
            this.patientbaseControl.Controls.Add(this.tbLpnlSex);
            this.patientbaseControl.Controls.Add(this.tbLpnlBirthday);
            this.patientbaseControl.Controls.Add(this.tbLpnlAge);
            this.patientbaseControl.Controls.Add(this.tbLpnlRace);
            this.patientbaseControl.Controls.Add(this.tbLpnlPhoneNumber);
            this.patientbaseControl.Controls.Add(this.tbLpnlHeight);
            this.patientbaseControl.Controls.Add(this.tbLpnlWeight);
            this.patientbaseControl.Controls.Add(this.tbLpnlMailingAddress);
            resources.ApplyResources(this.patientbaseControl, "patientbaseControl");
            this.patientbaseControl.Name = "patientbaseControl";
            // 
            // tbLpnlPtientID
            // 
            resources.ApplyResources(this.tbLpnlPtientID, "tbLpnlPtientID");
            this.tbLpnlPtientID.Controls.Add(this.txtPatientID, 1, 0);
            this.tbLpnlPtientID.Controls.Add(this.label_patientID, 0, 0);
            this.tbLpnlPtientID.Name = "tbLpnlPtientID";
            // 
            // txtPatientID
            // 
            this.txtPatientID.AllowEmpty = false;
            this.txtPatientID.BackColor = System.Drawing.Color.LightPink;
            this.txtPatientID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtPatientID, "txtPatientID");
            this.txtPatientID.InputLength = 30;
            this.txtPatientID.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtPatientID.Name = "txtPatientID";
            this.txtPatientID.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.AsciiIgnoreBlank;
            this.txtPatientID.PatternString = "";
            this.txtPatientID.UseColors = true;
            this.txtPatientID.UseInvalidTextException = true;
            this.txtPatientID.UseTooltip = true;
            this.txtPatientID.ValidTextBackColor = System.Drawing.Color.White;
            this.txtPatientID.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.txtPatientID.TextChanged += new System.EventHandler(this.txtPatientID_TextChanged);
            this.txtPatientID.KeyPress += new KeyPressEventHandler(this.txtPatientID_KeyPress);
            this.txtPatientID.Leave += new System.EventHandler(this.txtPatientID_CursorChanged);
            // 
            // label_patientID
            // 
            resources.ApplyResources(this.label_patientID, "label_patientID");
            this.label_patientID.Name = "label_patientID";
            this.label_patientID.UseCompatibleTextRendering = true;
            // 
            // tbLpnlName
            // 
            resources.ApplyResources(this.tbLpnlName, "tbLpnlName");
            this.tbLpnlName.Controls.Add(this.label_name, 0, 0);
            this.tbLpnlName.Controls.Add(this.panel_back, 1, 0);
            this.tbLpnlName.Name = "tbLpnlName";
            // 
            // label_name
            // 
            resources.ApplyResources(this.label_name, "label_name");
            this.label_name.Name = "label_name";
            this.label_name.UseCompatibleTextRendering = true;
            // 
            // panel_back
            // 
            this.panel_back.Controls.Add(this.txtName);
            resources.ApplyResources(this.panel_back, "panel_back");
            this.panel_back.Name = "panel_back";
            // 
            // txtName
            // 
            this.txtName.AllowEmpty = true;
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.InputLength = 60;
            this.txtName.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtName.Name = "txtName";
            this.txtName.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.txtName.PatternString = "";
            this.txtName.UseColors = true;
            this.txtName.UseInvalidTextException = true;
            this.txtName.UseTooltip = true;
            this.txtName.ValidTextBackColor = System.Drawing.Color.White;
            this.txtName.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // tableLayoutPanel_LastName
            // 
            resources.ApplyResources(this.tableLayoutPanel_LastName, "tableLayoutPanel_LastName");
            this.tableLayoutPanel_LastName.Controls.Add(this.label18, 0, 0);
            this.tableLayoutPanel_LastName.Controls.Add(this.panel4, 1, 0);
            this.tableLayoutPanel_LastName.Name = "tableLayoutPanel_LastName";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.label18.UseCompatibleTextRendering = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.textBoxRegex_LastName);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // textBoxRegex_LastName
            // 
            this.textBoxRegex_LastName.AllowEmpty = true;
            this.textBoxRegex_LastName.BackColor = System.Drawing.Color.White;
            this.textBoxRegex_LastName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxRegex_LastName, "textBoxRegex_LastName");
            this.textBoxRegex_LastName.InputLength = 30;
            this.textBoxRegex_LastName.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxRegex_LastName.Name = "textBoxRegex_LastName";
            this.textBoxRegex_LastName.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.textBoxRegex_LastName.PatternString = "";
            this.textBoxRegex_LastName.UseColors = true;
            this.textBoxRegex_LastName.UseInvalidTextException = true;
            this.textBoxRegex_LastName.UseTooltip = true;
            this.textBoxRegex_LastName.ValidTextBackColor = System.Drawing.Color.White;
            this.textBoxRegex_LastName.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.textBoxRegex_LastName.TextChanged += new EventHandler(this.textBoxRegex_LastName_TextChanged);
            // 
            // tbLpnlSex
            // 
            resources.ApplyResources(this.tbLpnlSex, "tbLpnlSex");
            this.tbLpnlSex.Controls.Add(this.panel7, 0, 0);
            this.tbLpnlSex.Name = "tbLpnlSex";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.flowLayoutPanel19);
            this.panel7.Controls.Add(this.label_sex);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // flowLayoutPanel19
            // 
            this.flowLayoutPanel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel19.Controls.Add(this.cbosex);
            resources.ApplyResources(this.flowLayoutPanel19, "flowLayoutPanel19");
            this.flowLayoutPanel19.Name = "flowLayoutPanel19";
            // 
            // cbosex
            // 
            this.cbosex.AdjustListWidth = true;
            this.cbosex.AllowEmpty = true;
            this.cbosex.BackColor = System.Drawing.Color.White;
            this.cbosex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbosex.DropDownWidth = 150;
            resources.ApplyResources(this.cbosex, "cbosex");
            this.cbosex.FormattingEnabled = true;
            this.cbosex.InputLength = 0;
            this.cbosex.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cbosex.Name = "cbosex";
            this.cbosex.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.cbosex.PatternString = "";
            this.cbosex.UseColors = true;
            this.cbosex.UseInvalidTextException = true;
            this.cbosex.UseTooltip = true;
            this.cbosex.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_sex
            // 
            resources.ApplyResources(this.label_sex, "label_sex");
            this.label_sex.Name = "label_sex";
            this.label_sex.UseCompatibleTextRendering = true;
            // 
            // tbLpnlBirthday
            // 
            resources.ApplyResources(this.tbLpnlBirthday, "tbLpnlBirthday");
            this.tbLpnlBirthday.Controls.Add(this.label19, 0, 0);
            this.tbLpnlBirthday.Controls.Add(this.dtpBirth, 1, 0);
            this.tbLpnlBirthday.Name = "tbLpnlBirthday";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            this.label19.UseCompatibleTextRendering = true;
            // 
            // dtpBirth
            // 
            resources.ApplyResources(this.dtpBirth, "dtpBirth");
            this.dtpBirth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBirth.Name = "dtpBirth";
            this.dtpBirth.ValueChanged += new System.EventHandler(this.dtpBirth_ValueChanged);
            // 
            // tbLpnlAge
            // 
            resources.ApplyResources(this.tbLpnlAge, "tbLpnlAge");
            this.tbLpnlAge.Controls.Add(this.label_age, 0, 0);
            this.tbLpnlAge.Controls.Add(this.panel5, 1, 0);
            this.tbLpnlAge.Name = "tbLpnlAge";
            // 
            // label_age
            // 
            resources.ApplyResources(this.label_age, "label_age");
            this.label_age.Name = "label_age";
            this.label_age.UseCompatibleTextRendering = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.txtAge);
            this.panel5.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // txtAge
            // 
            this.txtAge.AllowEmpty = true;
            this.txtAge.BackColor = System.Drawing.Color.White;
            this.txtAge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAge, "txtAge");
            this.txtAge.InputLength = 0;
            this.txtAge.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtAge.Name = "txtAge";
            this.txtAge.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntNumberWithRange;
            this.txtAge.PatternString = "0-220";
            this.txtAge.UseColors = true;
            this.txtAge.UseInvalidTextException = true;
            this.txtAge.UseTooltip = true;
            this.txtAge.ValidTextBackColor = System.Drawing.Color.White;
            this.txtAge.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel1.Controls.Add(this.cboAge);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // cboAge
            // 
            this.cboAge.AdjustListWidth = true;
            this.cboAge.AllowEmpty = true;
            this.cboAge.BackColor = System.Drawing.Color.White;
            this.cboAge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAge.DropDownWidth = 180;
            resources.ApplyResources(this.cboAge, "cboAge");
            this.cboAge.FormattingEnabled = true;
            this.cboAge.InputLength = 0;
            this.cboAge.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cboAge.Name = "cboAge";
            this.cboAge.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.cboAge.PatternString = "";
            this.cboAge.UseColors = true;
            this.cboAge.UseInvalidTextException = true;
            this.cboAge.UseTooltip = true;
            this.cboAge.ValidTextBackColor = System.Drawing.Color.White;
            this.cboAge.SelectedValueChanged += new System.EventHandler(this.cboAge_SelectedValueChanged);
            // 
            // tbLpnlRace
            // 
            resources.ApplyResources(this.tbLpnlRace, "tbLpnlRace");
            this.tbLpnlRace.Controls.Add(this.flowLayoutPanel11, 1, 0);
            this.tbLpnlRace.Controls.Add(this.label_race, 0, 0);
            this.tbLpnlRace.Name = "tbLpnlRace";
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel11.Controls.Add(this.comboBox_race);
            resources.ApplyResources(this.flowLayoutPanel11, "flowLayoutPanel11");
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            // 
            // comboBox_race
            // 
            this.comboBox_race.AdjustListWidth = false;
            this.comboBox_race.AllowEmpty = true;
            this.comboBox_race.BackColor = System.Drawing.Color.White;
            this.comboBox_race.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_race.DropDownWidth = 150;
            resources.ApplyResources(this.comboBox_race, "comboBox_race");
            this.comboBox_race.FormattingEnabled = true;
            this.comboBox_race.InputLength = 0;
            this.comboBox_race.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_race.Name = "comboBox_race";
            this.comboBox_race.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBox_race.PatternString = "";
            this.comboBox_race.UseColors = true;
            this.comboBox_race.UseInvalidTextException = true;
            this.comboBox_race.UseTooltip = true;
            this.comboBox_race.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_race
            // 
            resources.ApplyResources(this.label_race, "label_race");
            this.label_race.Name = "label_race";
            this.label_race.UseCompatibleTextRendering = true;
            // 
            // tbLpnlPhoneNumber
            // 
            resources.ApplyResources(this.tbLpnlPhoneNumber, "tbLpnlPhoneNumber");
            this.tbLpnlPhoneNumber.Controls.Add(this.label_telephone, 0, 0);
            this.tbLpnlPhoneNumber.Controls.Add(this.txtTelephone, 1, 0);
            this.tbLpnlPhoneNumber.Name = "tbLpnlPhoneNumber";
            // 
            // label_telephone
            // 
            resources.ApplyResources(this.label_telephone, "label_telephone");
            this.label_telephone.Name = "label_telephone";
            this.label_telephone.UseCompatibleTextRendering = true;
            // 
            // txtTelephone
            // 
            this.txtTelephone.AllowEmpty = true;
            this.txtTelephone.BackColor = System.Drawing.Color.White;
            this.txtTelephone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtTelephone, "txtTelephone");
            this.txtTelephone.InputLength = 30;
            this.txtTelephone.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Phone;
            this.txtTelephone.PatternString = "";
            this.txtTelephone.UseColors = true;
            this.txtTelephone.UseInvalidTextException = true;
            this.txtTelephone.UseTooltip = true;
            this.txtTelephone.ValidTextBackColor = System.Drawing.Color.White;
            this.txtTelephone.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.txtTelephone.KeyPress += new KeyPressEventHandler(this.txtTelephone_KeyPress);
            // 
            // tbLpnlHeight
            // 
            resources.ApplyResources(this.tbLpnlHeight, "tbLpnlHeight");
            this.tbLpnlHeight.Controls.Add(this.label_heightUnit, 2, 0);
            this.tbLpnlHeight.Controls.Add(this.label_height, 0, 0);
            this.tbLpnlHeight.Controls.Add(this.txtHeight, 1, 0);
            this.tbLpnlHeight.Controls.Add(this.comboBox_height, 3, 0);
            this.tbLpnlHeight.Name = "tbLpnlHeight";
            // 
            // label_heightUnit
            // 
            resources.ApplyResources(this.label_heightUnit, "label_heightUnit");
            this.label_heightUnit.Name = "label_heightUnit";
            // 
            // label_height
            // 
            resources.ApplyResources(this.label_height, "label_height");
            this.label_height.Name = "label_height";
            this.label_height.UseCompatibleTextRendering = true;
            // 
            // txtHeight
            // 
            this.txtHeight.AllowEmpty = true;
            this.txtHeight.BackColor = System.Drawing.Color.White;
            this.txtHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtHeight, "txtHeight");
            this.txtHeight.InputLength = 0;
            this.txtHeight.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Phone;
            this.txtHeight.PatternString = "";
            this.txtHeight.UseColors = true;
            this.txtHeight.UseInvalidTextException = true;
            this.txtHeight.UseTooltip = true;
            this.txtHeight.ValidTextBackColor = System.Drawing.Color.White;
            this.txtHeight.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // comboBox_height
            // 
            this.comboBox_height.AdjustListWidth = true;
            this.comboBox_height.AllowEmpty = true;
            this.comboBox_height.BackColor = System.Drawing.Color.LightGreen;
            this.comboBox_height.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_height.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_height, "comboBox_height");
            this.comboBox_height.FormattingEnabled = true;
            this.comboBox_height.InputLength = 0;
            this.comboBox_height.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_height.Name = "comboBox_height";
            this.comboBox_height.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBox_height.PatternString = "";
            this.comboBox_height.TabStop = false;
            this.comboBox_height.UseColors = true;
            this.comboBox_height.UseInvalidTextException = true;
            this.comboBox_height.UseTooltip = true;
            this.comboBox_height.ValidTextBackColor = System.Drawing.Color.LightGreen;
            this.comboBox_height.SelectedValueChanged += new System.EventHandler(this.comboBox_height_SelectedValueChanged);
            // 
            // tbLpnlWeight
            // 
            resources.ApplyResources(this.tbLpnlWeight, "tbLpnlWeight");
            this.tbLpnlWeight.Controls.Add(this.label_weightUnit, 2, 0);
            this.tbLpnlWeight.Controls.Add(this.label_weight, 0, 0);
            this.tbLpnlWeight.Controls.Add(this.txtWeight, 1, 0);
            this.tbLpnlWeight.Controls.Add(this.comboBox_weight, 3, 0);
            this.tbLpnlWeight.Name = "tbLpnlWeight";
            // 
            // label_weightUnit
            // 
            resources.ApplyResources(this.label_weightUnit, "label_weightUnit");
            this.label_weightUnit.Name = "label_weightUnit";
            // 
            // label_weight
            // 
            resources.ApplyResources(this.label_weight, "label_weight");
            this.label_weight.Name = "label_weight";
            this.label_weight.UseCompatibleTextRendering = true;
            // 
            // txtWeight
            // 
            this.txtWeight.AllowEmpty = true;
            this.txtWeight.BackColor = System.Drawing.Color.White;
            this.txtWeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtWeight, "txtWeight");
            this.txtWeight.InputLength = 0;
            this.txtWeight.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.IntNumberWithRange;
            this.txtWeight.PatternString = "0-999";
            this.txtWeight.UseColors = true;
            this.txtWeight.UseInvalidTextException = true;
            this.txtWeight.UseTooltip = true;
            this.txtWeight.ValidTextBackColor = System.Drawing.Color.White;
            this.txtWeight.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // comboBox_weight
            // 
            this.comboBox_weight.AdjustListWidth = true;
            this.comboBox_weight.AllowEmpty = true;
            this.comboBox_weight.BackColor = System.Drawing.Color.LightGreen;
            this.comboBox_weight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_weight.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_weight, "comboBox_weight");
            this.comboBox_weight.FormattingEnabled = true;
            this.comboBox_weight.InputLength = 0;
            this.comboBox_weight.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_weight.Name = "comboBox_weight";
            this.comboBox_weight.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBox_weight.PatternString = "";
            this.comboBox_weight.TabStop = false;
            this.comboBox_weight.UseColors = true;
            this.comboBox_weight.UseInvalidTextException = true;
            this.comboBox_weight.UseTooltip = true;
            this.comboBox_weight.ValidTextBackColor = System.Drawing.Color.LightGreen;
            this.comboBox_weight.SelectedValueChanged += new System.EventHandler(this.comboBox_weight_SelectedValueChanged);
            // 
            // tbLpnlMailingAddress
            // 
            resources.ApplyResources(this.tbLpnlMailingAddress, "tbLpnlMailingAddress");
            this.tbLpnlMailingAddress.Controls.Add(this.label_address, 0, 0);
            this.tbLpnlMailingAddress.Controls.Add(this.txtAddress, 1, 0);
            this.tbLpnlMailingAddress.Name = "tbLpnlMailingAddress";
            // 
            // label_address
            // 
            resources.ApplyResources(this.label_address, "label_address");
            this.label_address.Name = "label_address";
            this.label_address.UseCompatibleTextRendering = true;
            // 
            // txtAddress
            // 
            this.txtAddress.AllowEmpty = true;
            this.txtAddress.BackColor = System.Drawing.Color.White;
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.InputLength = 200;
            this.txtAddress.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.txtAddress.PatternString = "";
            this.txtAddress.UseColors = true;
            this.txtAddress.UseInvalidTextException = true;
            this.txtAddress.UseTooltip = true;
            this.txtAddress.ValidTextBackColor = System.Drawing.Color.White;
            this.txtAddress.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // ixsanixGroupBox2
            // 
            resources.ApplyResources(this.ixsanixGroupBox2, "ixsanixGroupBox2");
            this.ixsanixGroupBox2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.ixsanixGroupBox2.Controls.Add(this.tableLayoutPanel2);
            this.ixsanixGroupBox2.FontColor = System.Drawing.SystemColors.ControlText;
            this.ixsanixGroupBox2.IsPaintBorder = true;
            this.ixsanixGroupBox2.Name = "ixsanixGroupBox2";
            this.ixsanixGroupBox2.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel20, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel21, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // flowLayoutPanel20
            // 
            this.flowLayoutPanel20.Controls.Add(this.tbLpnlExamDept);
            this.flowLayoutPanel20.Controls.Add(this.tbLpnlSickBedNo);
            this.flowLayoutPanel20.Controls.Add(this.tbLpnlMachine);
            this.flowLayoutPanel20.Controls.Add(this.tbLpnlWardNo);
            this.flowLayoutPanel20.Controls.Add(this.tbLpnlVisitID);
            this.flowLayoutPanel20.Controls.Add(this.tbLpnlPatientSource);
            this.flowLayoutPanel20.Controls.Add(this.tbLpnl_AppointID);
            this.flowLayoutPanel20.Controls.Add(this.tbLpnlPressure);
            this.flowLayoutPanel20.Controls.Add(this.tbLpnlReqDept);
            this.flowLayoutPanel20.Controls.Add(this.tbLpnlDiagPhysician);
            this.flowLayoutPanel20.Controls.Add(this.tbLpnl_PRIORITY);
            this.flowLayoutPanel20.Controls.Add(this.tableLayoutPanel_RateFee);
            this.flowLayoutPanel20.Controls.Add(this.tbLpnlTechnician);
            this.flowLayoutPanel20.Controls.Add(this.tbLpnlReqPhysician);
            this.flowLayoutPanel20.Controls.Add(this.tbLpnlSeverity);
            this.flowLayoutPanel20.Controls.Add(this.tbLpnlCustom1);
            this.flowLayoutPanel20.Controls.Add(this.tbLpnlCustom2);
            this.flowLayoutPanel20.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.flowLayoutPanel20, "flowLayoutPanel20");
            this.flowLayoutPanel20.Name = "flowLayoutPanel20";
            // 
            // tbLpnlExamDept
            // 
            resources.ApplyResources(this.tbLpnlExamDept, "tbLpnlExamDept");
            this.tbLpnlExamDept.Controls.Add(this.flowLayoutPanel5, 1, 0);
            this.tbLpnlExamDept.Controls.Add(this.label1, 0, 0);
            this.tbLpnlExamDept.Name = "tbLpnlExamDept";
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel5.Controls.Add(this.comboBox_examDept);
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // comboBox_examDept
            // 
            this.comboBox_examDept.AdjustListWidth = false;
            this.comboBox_examDept.AllowEmpty = true;
            this.comboBox_examDept.BackColor = System.Drawing.Color.White;
            this.comboBox_examDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_examDept.DropDownWidth = 150;
            resources.ApplyResources(this.comboBox_examDept, "comboBox_examDept");
            this.comboBox_examDept.FormattingEnabled = true;
            this.comboBox_examDept.InputLength = 0;
            this.comboBox_examDept.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_examDept.Name = "comboBox_examDept";
            this.comboBox_examDept.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBox_examDept.PatternString = "";
            this.comboBox_examDept.UseColors = true;
            this.comboBox_examDept.UseInvalidTextException = true;
            this.comboBox_examDept.UseTooltip = true;
            this.comboBox_examDept.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBox_examDept.SelectedValueChanged += new System.EventHandler(this.comboBox_examDept_SelectedValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // tbLpnlSickBedNo
            // 
            resources.ApplyResources(this.tbLpnlSickBedNo, "tbLpnlSickBedNo");
            this.tbLpnlSickBedNo.Controls.Add(this.txtBedNO, 1, 0);
            this.tbLpnlSickBedNo.Controls.Add(this.label3, 0, 0);
            this.tbLpnlSickBedNo.Name = "tbLpnlSickBedNo";
            // 
            // txtBedNO
            // 
            this.txtBedNO.AllowEmpty = true;
            this.txtBedNO.BackColor = System.Drawing.Color.White;
            this.txtBedNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtBedNO, "txtBedNO");
            this.txtBedNO.InputLength = 30;
            this.txtBedNO.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtBedNO.Name = "txtBedNO";
            this.txtBedNO.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.txtBedNO.PatternString = "";
            this.txtBedNO.UseColors = true;
            this.txtBedNO.UseInvalidTextException = true;
            this.txtBedNO.UseTooltip = true;
            this.txtBedNO.ValidTextBackColor = System.Drawing.Color.White;
            this.txtBedNO.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.UseCompatibleTextRendering = true;
            // 
            // tbLpnlMachine
            // 
            resources.ApplyResources(this.tbLpnlMachine, "tbLpnlMachine");
            this.tbLpnlMachine.Controls.Add(this.flowLayoutPanel4, 1, 0);
            this.tbLpnlMachine.Controls.Add(this.label_machine, 0, 0);
            this.tbLpnlMachine.Name = "tbLpnlMachine";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel4.Controls.Add(this.comboBox_machine);
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // comboBox_machine
            // 
            this.comboBox_machine.AdjustListWidth = false;
            this.comboBox_machine.AllowEmpty = true;
            this.comboBox_machine.BackColor = System.Drawing.Color.White;
            this.comboBox_machine.DropDownWidth = 150;
            resources.ApplyResources(this.comboBox_machine, "comboBox_machine");
            this.comboBox_machine.FormattingEnabled = true;
            this.comboBox_machine.InputLength = 0;
            this.comboBox_machine.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_machine.Name = "comboBox_machine";
            this.comboBox_machine.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBox_machine.PatternString = "";
            this.comboBox_machine.UseColors = true;
            this.comboBox_machine.UseInvalidTextException = true;
            this.comboBox_machine.UseTooltip = true;
            this.comboBox_machine.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_machine
            // 
            resources.ApplyResources(this.label_machine, "label_machine");
            this.label_machine.Name = "label_machine";
            this.label_machine.UseCompatibleTextRendering = true;
            // 
            // tbLpnlWardNo
            // 
            resources.ApplyResources(this.tbLpnlWardNo, "tbLpnlWardNo");
            this.tbLpnlWardNo.Controls.Add(this.flowLayoutPanel10, 1, 0);
            this.tbLpnlWardNo.Controls.Add(this.label2, 0, 0);
            this.tbLpnlWardNo.Name = "tbLpnlWardNo";
            // 
            // flowLayoutPanel10
            // 
            this.flowLayoutPanel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel10.Controls.Add(this.comboBox_wardNO);
            resources.ApplyResources(this.flowLayoutPanel10, "flowLayoutPanel10");
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            // 
            // comboBox_wardNO
            // 
            this.comboBox_wardNO.AdjustListWidth = false;
            this.comboBox_wardNO.AllowEmpty = true;
            this.comboBox_wardNO.BackColor = System.Drawing.Color.White;
            this.comboBox_wardNO.DropDownWidth = 150;
            resources.ApplyResources(this.comboBox_wardNO, "comboBox_wardNO");
            this.comboBox_wardNO.FormattingEnabled = true;
            this.comboBox_wardNO.InputLength = 30;
            this.comboBox_wardNO.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_wardNO.Name = "comboBox_wardNO";
            this.comboBox_wardNO.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBox_wardNO.PatternString = "";
            this.comboBox_wardNO.UseColors = true;
            this.comboBox_wardNO.UseInvalidTextException = true;
            this.comboBox_wardNO.UseTooltip = true;
            this.comboBox_wardNO.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBox_wardNO.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.comboBox_wardNO.SelectedIndexChanged += new System.EventHandler(this.comboBox_wardNO_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.UseCompatibleTextRendering = true;
            // 
            // tbLpnlVisitID
            // 
            resources.ApplyResources(this.tbLpnlVisitID, "tbLpnlVisitID");
            this.tbLpnlVisitID.Controls.Add(this.txtOutpatientID, 1, 0);
            this.tbLpnlVisitID.Controls.Add(this.panel2, 0, 0);
            this.tbLpnlVisitID.Name = "tbLpnlVisitID";
            // 
            // txtOutpatientID
            // 
            this.txtOutpatientID.AllowEmpty = true;
            this.txtOutpatientID.BackColor = System.Drawing.Color.White;
            this.txtOutpatientID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtOutpatientID, "txtOutpatientID");
            this.txtOutpatientID.InputLength = 30;
            this.txtOutpatientID.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtOutpatientID.Name = "txtOutpatientID";
            this.txtOutpatientID.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.AsciiIgnoreBlank;
            this.txtOutpatientID.PatternString = "";
            this.txtOutpatientID.UseColors = true;
            this.txtOutpatientID.UseInvalidTextException = true;
            this.txtOutpatientID.UseTooltip = true;
            this.txtOutpatientID.ValidTextBackColor = System.Drawing.Color.White;
            this.txtOutpatientID.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblZYH);
            this.panel2.Controls.Add(this.lblTJH);
            this.panel2.Controls.Add(this.lblMZH);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lblZYH
            // 
            resources.ApplyResources(this.lblZYH, "lblZYH");
            this.lblZYH.Name = "lblZYH";
            // 
            // lblTJH
            // 
            resources.ApplyResources(this.lblTJH, "lblTJH");
            this.lblTJH.Name = "lblTJH";
            // 
            // lblMZH
            // 
            this.lblMZH.AutoEllipsis = true;
            resources.ApplyResources(this.lblMZH, "lblMZH");
            this.lblMZH.Name = "lblMZH";
            this.lblMZH.UseCompatibleTextRendering = true;
            // 
            // tbLpnlPatientSource
            // 
            resources.ApplyResources(this.tbLpnlPatientSource, "tbLpnlPatientSource");
            this.tbLpnlPatientSource.Controls.Add(this.flowLayoutPanel3, 1, 0);
            this.tbLpnlPatientSource.Controls.Add(this.label_patientComeFrom, 0, 0);
            this.tbLpnlPatientSource.Name = "tbLpnlPatientSource";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel3.Controls.Add(this.comboBox_patientComeFrom);
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // comboBox_patientComeFrom
            // 
            this.comboBox_patientComeFrom.AdjustListWidth = false;
            this.comboBox_patientComeFrom.AllowEmpty = true;
            this.comboBox_patientComeFrom.BackColor = System.Drawing.Color.White;
            this.comboBox_patientComeFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_patientComeFrom.DropDownWidth = 150;
            resources.ApplyResources(this.comboBox_patientComeFrom, "comboBox_patientComeFrom");
            this.comboBox_patientComeFrom.FormattingEnabled = true;
            this.comboBox_patientComeFrom.InputLength = 0;
            this.comboBox_patientComeFrom.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_patientComeFrom.Name = "comboBox_patientComeFrom";
            this.comboBox_patientComeFrom.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBox_patientComeFrom.PatternString = "";
            this.comboBox_patientComeFrom.UseColors = true;
            this.comboBox_patientComeFrom.UseInvalidTextException = true;
            this.comboBox_patientComeFrom.UseTooltip = true;
            this.comboBox_patientComeFrom.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBox_patientComeFrom.SelectedValueChanged += new System.EventHandler(this.comboBox_patientComeFrom_SelectedValueChanged);
            // 
            // label_patientComeFrom
            // 
            resources.ApplyResources(this.label_patientComeFrom, "label_patientComeFrom");
            this.label_patientComeFrom.Name = "label_patientComeFrom";
            this.label_patientComeFrom.UseCompatibleTextRendering = true;
            // 
            // tbLpnl_AppointID
            // 
            resources.ApplyResources(this.tbLpnl_AppointID, "tbLpnl_AppointID");
            this.tbLpnl_AppointID.Controls.Add(this.label13, 2, 0);
            this.tbLpnl_AppointID.Controls.Add(this.labelRequestID, 0, 0);
            this.tbLpnl_AppointID.Controls.Add(this.textBoxRequestID, 1, 0);
            this.tbLpnl_AppointID.Controls.Add(this.comboBoxRegex2, 3, 0);
            this.tbLpnl_AppointID.Name = "tbLpnl_AppointID";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // labelRequestID
            // 
            resources.ApplyResources(this.labelRequestID, "labelRequestID");
            this.labelRequestID.Name = "labelRequestID";
            this.labelRequestID.UseCompatibleTextRendering = true;
            // 
            // textBoxRequestID
            // 
            this.textBoxRequestID.AllowEmpty = true;
            this.textBoxRequestID.BackColor = System.Drawing.Color.White;
            this.textBoxRequestID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxRequestID, "textBoxRequestID");
            this.textBoxRequestID.InputLength = 64;
            this.textBoxRequestID.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxRequestID.Name = "textBoxRequestID";
            this.textBoxRequestID.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.AsciiIgnoreBlank;
            this.textBoxRequestID.PatternString = "";
            this.textBoxRequestID.UseColors = true;
            this.textBoxRequestID.UseInvalidTextException = true;
            this.textBoxRequestID.UseTooltip = true;
            this.textBoxRequestID.ValidTextBackColor = System.Drawing.Color.White;
            this.textBoxRequestID.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // comboBoxRegex2
            // 
            this.comboBoxRegex2.AdjustListWidth = true;
            this.comboBoxRegex2.AllowEmpty = true;
            this.comboBoxRegex2.BackColor = System.Drawing.Color.LightGreen;
            this.comboBoxRegex2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRegex2.DropDownWidth = 180;
            resources.ApplyResources(this.comboBoxRegex2, "comboBoxRegex2");
            this.comboBoxRegex2.FormattingEnabled = true;
            this.comboBoxRegex2.InputLength = 0;
            this.comboBoxRegex2.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBoxRegex2.Name = "comboBoxRegex2";
            this.comboBoxRegex2.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBoxRegex2.PatternString = "";
            this.comboBoxRegex2.TabStop = false;
            this.comboBoxRegex2.UseColors = true;
            this.comboBoxRegex2.UseInvalidTextException = true;
            this.comboBoxRegex2.UseTooltip = true;
            this.comboBoxRegex2.ValidTextBackColor = System.Drawing.Color.LightGreen;
            // 
            // tbLpnlPressure
            // 
            resources.ApplyResources(this.tbLpnlPressure, "tbLpnlPressure");
            this.tbLpnlPressure.Controls.Add(this.label_pressureUnit, 4, 0);
            this.tbLpnlPressure.Controls.Add(this.label_systolic, 0, 0);
            this.tbLpnlPressure.Controls.Add(this.txtSystolic, 1, 0);
            this.tbLpnlPressure.Controls.Add(this.label_sys_dias_sep, 2, 0);
            this.tbLpnlPressure.Controls.Add(this.txtDiastolic, 3, 0);
            this.tbLpnlPressure.Controls.Add(this.comboBox_pressure, 5, 0);
            this.tbLpnlPressure.Name = "tbLpnlPressure";
            // 
            // label_pressureUnit
            // 
            resources.ApplyResources(this.label_pressureUnit, "label_pressureUnit");
            this.label_pressureUnit.Name = "label_pressureUnit";
            // 
            // label_systolic
            // 
            resources.ApplyResources(this.label_systolic, "label_systolic");
            this.label_systolic.Name = "label_systolic";
            this.label_systolic.UseCompatibleTextRendering = true;
            // 
            // txtSystolic
            // 
            this.txtSystolic.AllowEmpty = true;
            this.txtSystolic.BackColor = System.Drawing.Color.White;
            this.txtSystolic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtSystolic, "txtSystolic");
            this.txtSystolic.InputLength = 0;
            this.txtSystolic.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtSystolic.Name = "txtSystolic";
            this.txtSystolic.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.None;
            this.txtSystolic.PatternString = "";
            this.txtSystolic.UseColors = true;
            this.txtSystolic.UseInvalidTextException = true;
            this.txtSystolic.UseTooltip = true;
            this.txtSystolic.ValidTextBackColor = System.Drawing.Color.White;
            this.txtSystolic.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // label_sys_dias_sep
            // 
            resources.ApplyResources(this.label_sys_dias_sep, "label_sys_dias_sep");
            this.label_sys_dias_sep.Name = "label_sys_dias_sep";
            // 
            // txtDiastolic
            // 
            this.txtDiastolic.AllowEmpty = true;
            this.txtDiastolic.BackColor = System.Drawing.Color.White;
            this.txtDiastolic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtDiastolic, "txtDiastolic");
            this.txtDiastolic.InputLength = 0;
            this.txtDiastolic.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtDiastolic.Name = "txtDiastolic";
            this.txtDiastolic.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.None;
            this.txtDiastolic.PatternString = "";
            this.txtDiastolic.UseColors = true;
            this.txtDiastolic.UseInvalidTextException = true;
            this.txtDiastolic.UseTooltip = true;
            this.txtDiastolic.ValidTextBackColor = System.Drawing.Color.White;
            this.txtDiastolic.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // comboBox_pressure
            // 
            this.comboBox_pressure.AdjustListWidth = true;
            this.comboBox_pressure.AllowEmpty = true;
            this.comboBox_pressure.BackColor = System.Drawing.Color.LightGreen;
            this.comboBox_pressure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_pressure.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_pressure, "comboBox_pressure");
            this.comboBox_pressure.FormattingEnabled = true;
            this.comboBox_pressure.InputLength = 0;
            this.comboBox_pressure.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_pressure.Name = "comboBox_pressure";
            this.comboBox_pressure.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBox_pressure.PatternString = "";
            this.comboBox_pressure.UseColors = true;
            this.comboBox_pressure.UseInvalidTextException = true;
            this.comboBox_pressure.UseTooltip = true;
            this.comboBox_pressure.ValidTextBackColor = System.Drawing.Color.LightGreen;
            this.comboBox_pressure.SelectedValueChanged += new System.EventHandler(this.comboBox_pressure_SelectedValueChanged);
            // 
            // tbLpnlReqDept
            // 
            resources.ApplyResources(this.tbLpnlReqDept, "tbLpnlReqDept");
            this.tbLpnlReqDept.Controls.Add(this.flowLayoutPanel6, 1, 0);
            this.tbLpnlReqDept.Controls.Add(this.label_requestDept, 0, 0);
            this.tbLpnlReqDept.Name = "tbLpnlReqDept";
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel6.Controls.Add(this.comboBox_requestDept);
            resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // comboBox_requestDept
            // 
            this.comboBox_requestDept.AdjustListWidth = false;
            this.comboBox_requestDept.AllowEmpty = true;
            this.comboBox_requestDept.BackColor = System.Drawing.Color.White;
            this.comboBox_requestDept.DropDownWidth = 150;
            resources.ApplyResources(this.comboBox_requestDept, "comboBox_requestDept");
            this.comboBox_requestDept.FormattingEnabled = true;
            this.comboBox_requestDept.InputLength = 30;
            this.comboBox_requestDept.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_requestDept.Name = "comboBox_requestDept";
            this.comboBox_requestDept.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBox_requestDept.PatternString = "";
            this.comboBox_requestDept.UseColors = true;
            this.comboBox_requestDept.UseInvalidTextException = true;
            this.comboBox_requestDept.UseTooltip = true;
            this.comboBox_requestDept.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBox_requestDept.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.comboBox_requestDept.SelectedIndexChanged += new System.EventHandler(this.comboBox_requestDept_SelectedIndexChanged);
            // 
            // label_requestDept
            // 
            resources.ApplyResources(this.label_requestDept, "label_requestDept");
            this.label_requestDept.Name = "label_requestDept";
            this.label_requestDept.UseCompatibleTextRendering = true;
            // 
            // tbLpnlDiagPhysician
            // 
            resources.ApplyResources(this.tbLpnlDiagPhysician, "tbLpnlDiagPhysician");
            this.tbLpnlDiagPhysician.Controls.Add(this.flowLayoutPanel18, 1, 0);
            this.tbLpnlDiagPhysician.Controls.Add(this.lblDiagPhysician, 0, 0);
            this.tbLpnlDiagPhysician.Name = "tbLpnlDiagPhysician";
            // 
            // flowLayoutPanel18
            // 
            this.flowLayoutPanel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel18.Controls.Add(this.cboDiagPhysician);
            resources.ApplyResources(this.flowLayoutPanel18, "flowLayoutPanel18");
            this.flowLayoutPanel18.Name = "flowLayoutPanel18";
            // 
            // cboDiagPhysician
            // 
            this.cboDiagPhysician.AdjustListWidth = false;
            this.cboDiagPhysician.AllowEmpty = true;
            this.cboDiagPhysician.BackColor = System.Drawing.Color.White;
            this.cboDiagPhysician.DropDownWidth = 150;
            resources.ApplyResources(this.cboDiagPhysician, "cboDiagPhysician");
            this.cboDiagPhysician.FormattingEnabled = true;
            this.cboDiagPhysician.InputLength = 60;
            this.cboDiagPhysician.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cboDiagPhysician.Name = "cboDiagPhysician";
            this.cboDiagPhysician.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.cboDiagPhysician.PatternString = "";
            this.cboDiagPhysician.UseColors = true;
            this.cboDiagPhysician.UseInvalidTextException = true;
            this.cboDiagPhysician.UseTooltip = true;
            this.cboDiagPhysician.ValidTextBackColor = System.Drawing.Color.White;
            this.cboDiagPhysician.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.cboDiagPhysician.SelectedIndexChanged += new System.EventHandler(this.cboDiagPhysician_SelectedIndexChanged);
            // 
            // lblDiagPhysician
            // 
            resources.ApplyResources(this.lblDiagPhysician, "lblDiagPhysician");
            this.lblDiagPhysician.Name = "lblDiagPhysician";
            this.lblDiagPhysician.UseCompatibleTextRendering = true;
            // 
            // tbLpnl_PRIORITY
            // 
            resources.ApplyResources(this.tbLpnl_PRIORITY, "tbLpnl_PRIORITY");
            this.tbLpnl_PRIORITY.Controls.Add(this.flowLayoutPanel17, 1, 0);
            this.tbLpnl_PRIORITY.Controls.Add(this.label10, 0, 0);
            this.tbLpnl_PRIORITY.Name = "tbLpnl_PRIORITY";
            // 
            // flowLayoutPanel17
            // 
            this.flowLayoutPanel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel17.Controls.Add(this.cbo_PRIORITY);
            resources.ApplyResources(this.flowLayoutPanel17, "flowLayoutPanel17");
            this.flowLayoutPanel17.Name = "flowLayoutPanel17";
            // 
            // cbo_PRIORITY
            // 
            this.cbo_PRIORITY.AdjustListWidth = true;
            this.cbo_PRIORITY.AllowEmpty = true;
            this.cbo_PRIORITY.BackColor = System.Drawing.Color.White;
            this.cbo_PRIORITY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_PRIORITY.DropDownWidth = 180;
            resources.ApplyResources(this.cbo_PRIORITY, "cbo_PRIORITY");
            this.cbo_PRIORITY.FormattingEnabled = true;
            this.cbo_PRIORITY.InputLength = 0;
            this.cbo_PRIORITY.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cbo_PRIORITY.Name = "cbo_PRIORITY";
            this.cbo_PRIORITY.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.cbo_PRIORITY.PatternString = "";
            this.cbo_PRIORITY.UseColors = true;
            this.cbo_PRIORITY.UseInvalidTextException = true;
            this.cbo_PRIORITY.UseTooltip = true;
            this.cbo_PRIORITY.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.label10.UseCompatibleTextRendering = true;
            // 
            // tableLayoutPanel_RateFee
            // 
            resources.ApplyResources(this.tableLayoutPanel_RateFee, "tableLayoutPanel_RateFee");
            this.tableLayoutPanel_RateFee.Controls.Add(this.lblRateFeeUnit, 2, 0);
            this.tableLayoutPanel_RateFee.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel_RateFee.Controls.Add(this.textBoxRateFee, 1, 0);
            this.tableLayoutPanel_RateFee.Controls.Add(this.comboBoxRegex1, 3, 0);
            this.tableLayoutPanel_RateFee.Name = "tableLayoutPanel_RateFee";
            // 
            // lblRateFeeUnit
            // 
            resources.ApplyResources(this.lblRateFeeUnit, "lblRateFeeUnit");
            this.lblRateFeeUnit.Name = "lblRateFeeUnit";
            this.lblRateFeeUnit.UseCompatibleTextRendering = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.label12.UseCompatibleTextRendering = true;
            // 
            // textBoxRateFee
            // 
            this.textBoxRateFee.AllowEmpty = true;
            this.textBoxRateFee.BackColor = System.Drawing.Color.White;
            this.textBoxRateFee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxRateFee, "textBoxRateFee");
            this.textBoxRateFee.InputLength = WM_SETREDRAW;
            this.textBoxRateFee.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxRateFee.Name = "textBoxRateFee";
            this.textBoxRateFee.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NumberWithDecimalPoint;
            this.textBoxRateFee.PatternString = "^(([1-9][0-9]{0,3}[\\\\.|,][0-9]{0,2})|([0-9][\\\\.|,][0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";
            this.textBoxRateFee.UseColors = true;
            this.textBoxRateFee.UseInvalidTextException = true;
            this.textBoxRateFee.UseTooltip = true;
            this.textBoxRateFee.ValidTextBackColor = System.Drawing.Color.White;
            this.textBoxRateFee.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.textBoxRateFee.KeyPress += new KeyPressEventHandler(this.textBoxRateFee_KeyPress);
            // 
            // comboBoxRegex1
            // 
            this.comboBoxRegex1.AdjustListWidth = true;
            this.comboBoxRegex1.AllowEmpty = true;
            this.comboBoxRegex1.BackColor = System.Drawing.Color.LightGreen;
            this.comboBoxRegex1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRegex1.DropDownWidth = 180;
            resources.ApplyResources(this.comboBoxRegex1, "comboBoxRegex1");
            this.comboBoxRegex1.FormattingEnabled = true;
            this.comboBoxRegex1.InputLength = 0;
            this.comboBoxRegex1.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBoxRegex1.Name = "comboBoxRegex1";
            this.comboBoxRegex1.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBoxRegex1.PatternString = "";
            this.comboBoxRegex1.TabStop = false;
            this.comboBoxRegex1.UseColors = true;
            this.comboBoxRegex1.UseInvalidTextException = true;
            this.comboBoxRegex1.UseTooltip = true;
            this.comboBoxRegex1.ValidTextBackColor = System.Drawing.Color.LightGreen;
            // 
            // tbLpnlTechnician
            // 
            resources.ApplyResources(this.tbLpnlTechnician, "tbLpnlTechnician");
            this.tbLpnlTechnician.Controls.Add(this.flowLayoutPanel13, 1, 0);
            this.tbLpnlTechnician.Controls.Add(this.lblExamPhysician, 0, 0);
            this.tbLpnlTechnician.Name = "tbLpnlTechnician";
            // 
            // flowLayoutPanel13
            // 
            this.flowLayoutPanel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel13.Controls.Add(this.cboTechnician);
            resources.ApplyResources(this.flowLayoutPanel13, "flowLayoutPanel13");
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            // 
            // cboTechnician
            // 
            this.cboTechnician.AdjustListWidth = false;
            this.cboTechnician.AllowEmpty = true;
            this.cboTechnician.BackColor = System.Drawing.Color.White;
            this.cboTechnician.DropDownWidth = 150;
            resources.ApplyResources(this.cboTechnician, "cboTechnician");
            this.cboTechnician.FormattingEnabled = true;
            this.cboTechnician.InputLength = 60;
            this.cboTechnician.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cboTechnician.Name = "cboTechnician";
            this.cboTechnician.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.cboTechnician.PatternString = "";
            this.cboTechnician.UseColors = true;
            this.cboTechnician.UseInvalidTextException = true;
            this.cboTechnician.UseTooltip = true;
            this.cboTechnician.ValidTextBackColor = System.Drawing.Color.White;
            this.cboTechnician.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.cboTechnician.SelectedIndexChanged += new System.EventHandler(this.cboTechnician_SelectedIndexChanged);
            // 
            // lblExamPhysician
            // 
            resources.ApplyResources(this.lblExamPhysician, "lblExamPhysician");
            this.lblExamPhysician.Name = "lblExamPhysician";
            this.lblExamPhysician.UseCompatibleTextRendering = true;
            // 
            // tbLpnlReqPhysician
            // 
            resources.ApplyResources(this.tbLpnlReqPhysician, "tbLpnlReqPhysician");
            this.tbLpnlReqPhysician.Controls.Add(this.flowLayoutPanel8, 1, 0);
            this.tbLpnlReqPhysician.Controls.Add(this.label_requestDoctor, 0, 0);
            this.tbLpnlReqPhysician.Name = "tbLpnlReqPhysician";
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel8.Controls.Add(this.comboBox_requestDoctor);
            resources.ApplyResources(this.flowLayoutPanel8, "flowLayoutPanel8");
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            // 
            // comboBox_requestDoctor
            // 
            this.comboBox_requestDoctor.AdjustListWidth = false;
            this.comboBox_requestDoctor.AllowEmpty = true;
            this.comboBox_requestDoctor.BackColor = System.Drawing.Color.White;
            this.comboBox_requestDoctor.DropDownWidth = 150;
            resources.ApplyResources(this.comboBox_requestDoctor, "comboBox_requestDoctor");
            this.comboBox_requestDoctor.FormattingEnabled = true;
            this.comboBox_requestDoctor.InputLength = 60;
            this.comboBox_requestDoctor.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_requestDoctor.Name = "comboBox_requestDoctor";
            this.comboBox_requestDoctor.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBox_requestDoctor.PatternString = "";
            this.comboBox_requestDoctor.UseColors = true;
            this.comboBox_requestDoctor.UseInvalidTextException = true;
            this.comboBox_requestDoctor.UseTooltip = true;
            this.comboBox_requestDoctor.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBox_requestDoctor.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.comboBox_requestDoctor.SelectedIndexChanged += new System.EventHandler(this.comboBox_requestDoctor_SelectedIndexChanged);
            // 
            // label_requestDoctor
            // 
            resources.ApplyResources(this.label_requestDoctor, "label_requestDoctor");
            this.label_requestDoctor.Name = "label_requestDoctor";
            this.label_requestDoctor.UseCompatibleTextRendering = true;
            // 
            // tbLpnlSeverity
            // 
            resources.ApplyResources(this.tbLpnlSeverity, "tbLpnlSeverity");
            this.tbLpnlSeverity.Controls.Add(this.flowLayoutPanel12, 1, 0);
            this.tbLpnlSeverity.Controls.Add(this.label_severity, 0, 0);
            this.tbLpnlSeverity.Name = "tbLpnlSeverity";
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel12.Controls.Add(this.comboBox_severity);
            resources.ApplyResources(this.flowLayoutPanel12, "flowLayoutPanel12");
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            // 
            // comboBox_severity
            // 
            this.comboBox_severity.AdjustListWidth = true;
            this.comboBox_severity.AllowEmpty = true;
            this.comboBox_severity.BackColor = System.Drawing.Color.White;
            this.comboBox_severity.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_severity, "comboBox_severity");
            this.comboBox_severity.FormattingEnabled = true;
            this.comboBox_severity.InputLength = 0;
            this.comboBox_severity.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_severity.Name = "comboBox_severity";
            this.comboBox_severity.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBox_severity.PatternString = "";
            this.comboBox_severity.UseColors = true;
            this.comboBox_severity.UseInvalidTextException = true;
            this.comboBox_severity.UseTooltip = true;
            this.comboBox_severity.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_severity
            // 
            resources.ApplyResources(this.label_severity, "label_severity");
            this.label_severity.Name = "label_severity";
            this.label_severity.UseCompatibleTextRendering = true;
            // 
            // tbLpnlCustom1
            // 
            resources.ApplyResources(this.tbLpnlCustom1, "tbLpnlCustom1");
            this.tbLpnlCustom1.Controls.Add(this.flowLayoutPanel15, 1, 0);
            this.tbLpnlCustom1.Controls.Add(this.label_Custom1, 0, 0);
            this.tbLpnlCustom1.Name = "tbLpnlCustom1";
            // 
            // flowLayoutPanel15
            // 
            this.flowLayoutPanel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel15.Controls.Add(this.txtCustom1);
            resources.ApplyResources(this.flowLayoutPanel15, "flowLayoutPanel15");
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            // 
            // txtCustom1
            // 
            this.txtCustom1.AdjustListWidth = false;
            this.txtCustom1.AllowEmpty = true;
            this.txtCustom1.BackColor = System.Drawing.Color.White;
            this.txtCustom1.DropDownWidth = 150;
            resources.ApplyResources(this.txtCustom1, "txtCustom1");
            this.txtCustom1.InputLength = 30;
            this.txtCustom1.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtCustom1.Name = "txtCustom1";
            this.txtCustom1.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.txtCustom1.PatternString = "";
            this.txtCustom1.UseColors = true;
            this.txtCustom1.UseInvalidTextException = true;
            this.txtCustom1.UseTooltip = true;
            this.txtCustom1.ValidTextBackColor = System.Drawing.Color.White;
            this.txtCustom1.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.txtCustom1.SelectedValueChanged += new System.EventHandler(this.txtCustom1_SelectedValueChanged);
            // 
            // label_Custom1
            // 
            resources.ApplyResources(this.label_Custom1, "label_Custom1");
            this.label_Custom1.Name = "label_Custom1";
            this.label_Custom1.UseCompatibleTextRendering = true;
            // 
            // tbLpnlCustom2
            // 
            resources.ApplyResources(this.tbLpnlCustom2, "tbLpnlCustom2");
            this.tbLpnlCustom2.Controls.Add(this.flowLayoutPanel14, 1, 0);
            this.tbLpnlCustom2.Controls.Add(this.label_Custom2, 0, 0);
            this.tbLpnlCustom2.Name = "tbLpnlCustom2";
            // 
            // flowLayoutPanel14
            // 
            this.flowLayoutPanel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel14.Controls.Add(this.txtCustom2);
            resources.ApplyResources(this.flowLayoutPanel14, "flowLayoutPanel14");
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            // 
            // txtCustom2
            // 
            this.txtCustom2.AdjustListWidth = false;
            this.txtCustom2.AllowEmpty = true;
            this.txtCustom2.BackColor = System.Drawing.Color.White;
            this.txtCustom2.DropDownWidth = 150;
            resources.ApplyResources(this.txtCustom2, "txtCustom2");
            this.txtCustom2.InputLength = 30;
            this.txtCustom2.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtCustom2.Name = "txtCustom2";
            this.txtCustom2.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.txtCustom2.PatternString = "";
            this.txtCustom2.UseColors = true;
            this.txtCustom2.UseInvalidTextException = true;
            this.txtCustom2.UseTooltip = true;
            this.txtCustom2.ValidTextBackColor = System.Drawing.Color.White;
            this.txtCustom2.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.txtCustom2.SelectedValueChanged += new System.EventHandler(this.txtCustom2_SelectedValueChanged);
            // 
            // label_Custom2
            // 
            resources.ApplyResources(this.label_Custom2, "label_Custom2");
            this.label_Custom2.Name = "label_Custom2";
            this.label_Custom2.UseCompatibleTextRendering = true;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.label_Pacemaker, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.chkPacemaker, 1, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // label_Pacemaker
            // 
            resources.ApplyResources(this.label_Pacemaker, "label_Pacemaker");
            this.label_Pacemaker.Name = "label_Pacemaker";
            this.label_Pacemaker.UseCompatibleTextRendering = true;
            // 
            // chkPacemaker
            // 
            resources.ApplyResources(this.chkPacemaker, "chkPacemaker");
            this.chkPacemaker.Name = "chkPacemaker";
            this.chkPacemaker.UseVisualStyleBackColor = true;
            this.chkPacemaker.CheckedChanged += new System.EventHandler(this.chkPacemaker_CheckedChanged);
            // 
            // flowLayoutPanel21
            // 
            this.flowLayoutPanel21.Controls.Add(this.tbLpnlClinSymp);
            this.flowLayoutPanel21.Controls.Add(this.tbLpnlMedicineHistory);
            this.flowLayoutPanel21.Controls.Add(this.tbLpnlDOCTORADVICE);
            this.flowLayoutPanel21.Controls.Add(this.tbLpnlExamReason);
            this.flowLayoutPanel21.Controls.Add(this.tbLpnlDiseaseHistory);
            this.flowLayoutPanel21.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.flowLayoutPanel21, "flowLayoutPanel21");
            this.flowLayoutPanel21.Name = "flowLayoutPanel21";
            // 
            // tbLpnlClinSymp
            // 
            resources.ApplyResources(this.tbLpnlClinSymp, "tbLpnlClinSymp");
            this.tbLpnlClinSymp.Controls.Add(this.labelClinicalDiagnose, 0, 0);
            this.tbLpnlClinSymp.Controls.Add(this.flowLayoutPanel2, 1, 0);
            this.tbLpnlClinSymp.Name = "tbLpnlClinSymp";
            // 
            // labelClinicalDiagnose
            // 
            resources.ApplyResources(this.labelClinicalDiagnose, "labelClinicalDiagnose");
            this.labelClinicalDiagnose.Name = "labelClinicalDiagnose";
            this.labelClinicalDiagnose.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel2.Controls.Add(this.cboClinicalDiagnose);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // cboClinicalDiagnose
            // 
            this.cboClinicalDiagnose.AdjustListWidth = false;
            this.cboClinicalDiagnose.AllowEmpty = true;
            this.cboClinicalDiagnose.BackColor = System.Drawing.Color.White;
            this.cboClinicalDiagnose.DropDownWidth = 150;
            resources.ApplyResources(this.cboClinicalDiagnose, "cboClinicalDiagnose");
            this.cboClinicalDiagnose.FormattingEnabled = true;
            this.cboClinicalDiagnose.InputLength = 60;
            this.cboClinicalDiagnose.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cboClinicalDiagnose.Name = "cboClinicalDiagnose";
            this.cboClinicalDiagnose.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.cboClinicalDiagnose.PatternString = "";
            this.cboClinicalDiagnose.UseColors = true;
            this.cboClinicalDiagnose.UseInvalidTextException = true;
            this.cboClinicalDiagnose.UseTooltip = true;
            this.cboClinicalDiagnose.ValidTextBackColor = System.Drawing.Color.White;
            this.cboClinicalDiagnose.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.cboClinicalDiagnose.SelectedIndexChanged += new System.EventHandler(this.cboClinicalDiagnose_SelectedIndexChanged);
            // 
            // tbLpnlMedicineHistory
            // 
            resources.ApplyResources(this.tbLpnlMedicineHistory, "tbLpnlMedicineHistory");
            this.tbLpnlMedicineHistory.Controls.Add(this.flowLayoutPanel16, 1, 0);
            this.tbLpnlMedicineHistory.Controls.Add(this.label_drug, 0, 0);
            this.tbLpnlMedicineHistory.Name = "tbLpnlMedicineHistory";
            // 
            // flowLayoutPanel16
            // 
            this.flowLayoutPanel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel16.Controls.Add(this.comboBox_drug);
            resources.ApplyResources(this.flowLayoutPanel16, "flowLayoutPanel16");
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            // 
            // comboBox_drug
            // 
            this.comboBox_drug.AdjustListWidth = false;
            this.comboBox_drug.AllowEmpty = true;
            this.comboBox_drug.BackColor = System.Drawing.Color.White;
            this.comboBox_drug.DropDownWidth = 150;
            resources.ApplyResources(this.comboBox_drug, "comboBox_drug");
            this.comboBox_drug.FormattingEnabled = true;
            this.comboBox_drug.InputLength = 60;
            this.comboBox_drug.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_drug.Name = "comboBox_drug";
            this.comboBox_drug.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBox_drug.PatternString = "";
            this.comboBox_drug.UseColors = true;
            this.comboBox_drug.UseInvalidTextException = true;
            this.comboBox_drug.UseTooltip = true;
            this.comboBox_drug.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBox_drug.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.comboBox_drug.SelectedValueChanged += new System.EventHandler(this.comboBox_drug_SelectedValueChanged);
            // 
            // label_drug
            // 
            resources.ApplyResources(this.label_drug, "label_drug");
            this.label_drug.Name = "label_drug";
            this.label_drug.UseCompatibleTextRendering = true;
            // 
            // tbLpnlDOCTORADVICE
            // 
            resources.ApplyResources(this.tbLpnlDOCTORADVICE, "tbLpnlDOCTORADVICE");
            this.tbLpnlDOCTORADVICE.Controls.Add(this.textBox_DOCTORADVICE, 1, 0);
            this.tbLpnlDOCTORADVICE.Controls.Add(this.label9, 0, 0);
            this.tbLpnlDOCTORADVICE.Name = "tbLpnlDOCTORADVICE";
            // 
            // textBox_DOCTORADVICE
            // 
            this.textBox_DOCTORADVICE.AllowEmpty = true;
            this.textBox_DOCTORADVICE.BackColor = System.Drawing.Color.White;
            this.textBox_DOCTORADVICE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_DOCTORADVICE, "textBox_DOCTORADVICE");
            this.textBox_DOCTORADVICE.InputLength = 60;
            this.textBox_DOCTORADVICE.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBox_DOCTORADVICE.Name = "textBox_DOCTORADVICE";
            this.textBox_DOCTORADVICE.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.textBox_DOCTORADVICE.PatternString = "";
            this.textBox_DOCTORADVICE.UseColors = true;
            this.textBox_DOCTORADVICE.UseInvalidTextException = true;
            this.textBox_DOCTORADVICE.UseTooltip = true;
            this.textBox_DOCTORADVICE.ValidTextBackColor = System.Drawing.Color.White;
            this.textBox_DOCTORADVICE.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.label9.UseCompatibleTextRendering = true;
            // 
            // tbLpnlExamReason
            // 
            resources.ApplyResources(this.tbLpnlExamReason, "tbLpnlExamReason");
            this.tbLpnlExamReason.Controls.Add(this.flowLayoutPanel9, 1, 0);
            this.tbLpnlExamReason.Controls.Add(this.label_examPurpose, 0, 0);
            this.tbLpnlExamReason.Name = "tbLpnlExamReason";
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel9.Controls.Add(this.comboBox_examPurpose);
            resources.ApplyResources(this.flowLayoutPanel9, "flowLayoutPanel9");
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            // 
            // comboBox_examPurpose
            // 
            this.comboBox_examPurpose.AdjustListWidth = false;
            this.comboBox_examPurpose.AllowEmpty = true;
            this.comboBox_examPurpose.BackColor = System.Drawing.Color.White;
            this.comboBox_examPurpose.DropDownWidth = 150;
            resources.ApplyResources(this.comboBox_examPurpose, "comboBox_examPurpose");
            this.comboBox_examPurpose.FormattingEnabled = true;
            this.comboBox_examPurpose.InputLength = 60;
            this.comboBox_examPurpose.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_examPurpose.Name = "comboBox_examPurpose";
            this.comboBox_examPurpose.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBox_examPurpose.PatternString = "";
            this.comboBox_examPurpose.UseColors = true;
            this.comboBox_examPurpose.UseInvalidTextException = true;
            this.comboBox_examPurpose.UseTooltip = true;
            this.comboBox_examPurpose.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBox_examPurpose.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.comboBox_examPurpose.SelectedValueChanged += new System.EventHandler(this.comboBox_examPurpose_SelectedValueChanged);
            // 
            // label_examPurpose
            // 
            resources.ApplyResources(this.label_examPurpose, "label_examPurpose");
            this.label_examPurpose.Name = "label_examPurpose";
            this.label_examPurpose.UseCompatibleTextRendering = true;
            // 
            // tbLpnlDiseaseHistory
            // 
            resources.ApplyResources(this.tbLpnlDiseaseHistory, "tbLpnlDiseaseHistory");
            this.tbLpnlDiseaseHistory.Controls.Add(this.label_history, 0, 0);
            this.tbLpnlDiseaseHistory.Controls.Add(this.flowLayoutPanel7, 1, 0);
            this.tbLpnlDiseaseHistory.Name = "tbLpnlDiseaseHistory";
            // 
            // label_history
            // 
            resources.ApplyResources(this.label_history, "label_history");
            this.label_history.Name = "label_history";
            this.label_history.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.flowLayoutPanel7.Controls.Add(this.cboHistory);
            resources.ApplyResources(this.flowLayoutPanel7, "flowLayoutPanel7");
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            // 
            // cboHistory
            // 
            this.cboHistory.AdjustListWidth = false;
            this.cboHistory.AllowEmpty = true;
            this.cboHistory.BackColor = System.Drawing.Color.White;
            this.cboHistory.DropDownWidth = 150;
            resources.ApplyResources(this.cboHistory, "cboHistory");
            this.cboHistory.FormattingEnabled = true;
            this.cboHistory.InputLength = 60;
            this.cboHistory.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cboHistory.Name = "cboHistory";
            this.cboHistory.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.cboHistory.PatternString = "";
            this.cboHistory.UseColors = true;
            this.cboHistory.UseInvalidTextException = true;
            this.cboHistory.UseTooltip = true;
            this.cboHistory.ValidTextBackColor = System.Drawing.Color.White;
            this.cboHistory.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.cboHistory.SelectedIndexChanged += new System.EventHandler(this.cboHistory_SelectedIndexChanged);
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.txtcheckmsg, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // txtcheckmsg
            // 
            this.txtcheckmsg.AllowEmpty = true;
            this.txtcheckmsg.BackColor = System.Drawing.SystemColors.Window;
            this.txtcheckmsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtcheckmsg, "txtcheckmsg");
            this.txtcheckmsg.InputLength = 200;
            this.txtcheckmsg.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtcheckmsg.Name = "txtcheckmsg";
            this.txtcheckmsg.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.txtcheckmsg.PatternString = "";
            this.txtcheckmsg.UseColors = false;
            this.txtcheckmsg.UseInvalidTextException = false;
            this.txtcheckmsg.UseTooltip = false;
            this.txtcheckmsg.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.UseCompatibleTextRendering = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBoxExamItem, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBoxExamItem
            // 
            resources.ApplyResources(this.groupBoxExamItem, "groupBoxExamItem");
            this.groupBoxExamItem.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.groupBoxExamItem.Controls.Add(this.radioButtonExerciseECG);
            this.groupBoxExamItem.Controls.Add(this.raoDrugStudy);
            this.groupBoxExamItem.Controls.Add(this.rdoVECGandSAECG);
            this.groupBoxExamItem.Controls.Add(this.rdoHRV);
            this.groupBoxExamItem.Controls.Add(this.rdoRestingECG);
            this.groupBoxExamItem.FontColor = System.Drawing.SystemColors.ControlText;
            this.groupBoxExamItem.IsPaintBorder = true;
            this.groupBoxExamItem.Name = "groupBoxExamItem";
            this.groupBoxExamItem.TabStop = false;
            // 
            // radioButtonExerciseECG
            // 
            resources.ApplyResources(this.radioButtonExerciseECG, "radioButtonExerciseECG");
            this.radioButtonExerciseECG.Name = "radioButtonExerciseECG";
            this.radioButtonExerciseECG.TabStop = true;
            this.radioButtonExerciseECG.UseVisualStyleBackColor = true;
            // 
            // raoDrugStudy
            // 
            resources.ApplyResources(this.raoDrugStudy, "raoDrugStudy");
            this.raoDrugStudy.Name = "raoDrugStudy";
            this.raoDrugStudy.TabStop = true;
            this.raoDrugStudy.UseVisualStyleBackColor = true;
            this.raoDrugStudy.CheckedChanged += new System.EventHandler(this.raoDrugStudy_CheckedChanged);
            // 
            // rdoVECGandSAECG
            // 
            resources.ApplyResources(this.rdoVECGandSAECG, "rdoVECGandSAECG");
            this.rdoVECGandSAECG.Name = "rdoVECGandSAECG";
            this.rdoVECGandSAECG.TabStop = true;
            this.rdoVECGandSAECG.UseVisualStyleBackColor = true;
            this.rdoVECGandSAECG.CheckedChanged += new System.EventHandler(this.rdoVECGandSAECG_CheckedChanged);
            // 
            // rdoHRV
            // 
            resources.ApplyResources(this.rdoHRV, "rdoHRV");
            this.rdoHRV.Name = "rdoHRV";
            this.rdoHRV.TabStop = true;
            this.rdoHRV.UseVisualStyleBackColor = true;
            this.rdoHRV.CheckedChanged += new System.EventHandler(this.rdoHRV_CheckedChanged);
            // 
            // rdoRestingECG
            // 
            this.rdoRestingECG.Checked = true;
            resources.ApplyResources(this.rdoRestingECG, "rdoRestingECG");
            this.rdoRestingECG.Name = "rdoRestingECG";
            this.rdoRestingECG.TabStop = true;
            this.rdoRestingECG.UseVisualStyleBackColor = true;
            this.rdoRestingECG.CheckedChanged += new System.EventHandler(this.rdoRestingECG_CheckedChanged);
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnSetting);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnCancel
            // 
            this.btnCancel.AutoEllipsis = true;
            this.btnCancel.BackgroundColor = System.Drawing.Color.Empty;
            this.btnCancel.FocusImage = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForegroundColor = System.Drawing.Color.Empty;
            this.btnCancel.IsPaintImage = false;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AutoEllipsis = true;
            this.btnOK.BackgroundColor = System.Drawing.Color.Empty;
            this.btnOK.FocusImage = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ForegroundColor = System.Drawing.Color.Empty;
            this.btnOK.IsPaintImage = false;
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.AutoEllipsis = true;
            this.btnSetting.BackgroundColor = System.Drawing.Color.Empty;
            this.btnSetting.FocusImage = null;
            resources.ApplyResources(this.btnSetting, "btnSetting");
            this.btnSetting.ForegroundColor = System.Drawing.Color.Empty;
            this.btnSetting.IsPaintImage = false;
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.NormalImage = null;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // label_examDept
            // 
            resources.ApplyResources(this.label_examDept, "label_examDept");
            this.label_examDept.Name = "label_examDept";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label7);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.textBoxRegex_FirstName, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // textBoxRegex_FirstName
            // 
            this.textBoxRegex_FirstName.AllowEmpty = true;
            this.textBoxRegex_FirstName.BackColor = System.Drawing.Color.White;
            this.textBoxRegex_FirstName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxRegex_FirstName, "textBoxRegex_FirstName");
            this.textBoxRegex_FirstName.InputLength = 30;
            this.textBoxRegex_FirstName.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxRegex_FirstName.Name = "textBoxRegex_FirstName";
            this.textBoxRegex_FirstName.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.textBoxRegex_FirstName.PatternString = "";
            this.textBoxRegex_FirstName.UseColors = true;
            this.textBoxRegex_FirstName.UseInvalidTextException = true;
            this.textBoxRegex_FirstName.UseTooltip = true;
            this.textBoxRegex_FirstName.ValidTextBackColor = System.Drawing.Color.White;
            this.textBoxRegex_FirstName.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // tbLpnlAppointID
            // 
            resources.ApplyResources(this.tbLpnlAppointID, "tbLpnlAppointID");
            this.tbLpnlAppointID.Controls.Add(this.textBox_requestID, 1, 0);
            this.tbLpnlAppointID.Name = "tbLpnlAppointID";
            // 
            // textBox_requestID
            // 
            this.textBox_requestID.AllowEmpty = true;
            this.textBox_requestID.BackColor = System.Drawing.Color.White;
            this.textBox_requestID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_requestID, "textBox_requestID");
            this.textBox_requestID.InputLength = 30;
            this.textBox_requestID.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBox_requestID.Name = "textBox_requestID";
            this.textBox_requestID.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.AsciiIgnoreBlank;
            this.textBox_requestID.PatternString = "";
            this.textBox_requestID.UseColors = true;
            this.textBox_requestID.UseInvalidTextException = true;
            this.textBox_requestID.UseTooltip = true;
            this.textBox_requestID.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_requestID
            // 
            resources.ApplyResources(this.label_requestID, "label_requestID");
            this.label_requestID.Name = "label_requestID";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.label14, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.label15, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.textBoxRegex4, 1, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // textBoxRegex4
            // 
            this.textBoxRegex4.AllowEmpty = true;
            this.textBoxRegex4.BackColor = System.Drawing.Color.White;
            this.textBoxRegex4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxRegex4, "textBoxRegex4");
            this.textBoxRegex4.InputLength = 30;
            this.textBoxRegex4.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxRegex4.Name = "textBoxRegex4";
            this.textBoxRegex4.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.AsciiIgnoreBlank;
            this.textBoxRegex4.PatternString = "";
            this.textBoxRegex4.UseColors = true;
            this.textBoxRegex4.UseInvalidTextException = true;
            this.textBoxRegex4.UseTooltip = true;
            this.textBoxRegex4.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.label16, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.label17, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.textBoxRegex5, 1, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // textBoxRegex5
            // 
            this.textBoxRegex5.AllowEmpty = true;
            this.textBoxRegex5.BackColor = System.Drawing.Color.White;
            this.textBoxRegex5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxRegex5, "textBoxRegex5");
            this.textBoxRegex5.InputLength = 30;
            this.textBoxRegex5.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxRegex5.Name = "textBoxRegex5";
            this.textBoxRegex5.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.AsciiIgnoreBlank;
            this.textBoxRegex5.PatternString = "";
            this.textBoxRegex5.UseColors = true;
            this.textBoxRegex5.UseInvalidTextException = true;
            this.textBoxRegex5.UseTooltip = true;
            this.textBoxRegex5.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.label20, 0, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.radioButton4);
            this.panel6.Controls.Add(this.radioButton5);
            this.panel6.Controls.Add(this.radioButton6);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // radioButton4
            // 
            resources.ApplyResources(this.radioButton4, "radioButton4");
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.UseVisualStyleBackColor = true;
            // 
            // radioButton5
            // 
            resources.ApplyResources(this.radioButton5, "radioButton5");
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.UseVisualStyleBackColor = true;
            // 
            // radioButton6
            // 
            resources.ApplyResources(this.radioButton6, "radioButton6");
            this.radioButton6.Checked = true;
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.TabStop = true;
            this.radioButton6.UseVisualStyleBackColor = true;
            // 
            // comboBoxRegex3
            // 
            this.comboBoxRegex3.AdjustListWidth = true;
            this.comboBoxRegex3.AllowEmpty = true;
            this.comboBoxRegex3.BackColor = System.Drawing.Color.LightGreen;
            this.comboBoxRegex3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRegex3.DropDownWidth = 180;
            resources.ApplyResources(this.comboBoxRegex3, "comboBoxRegex3");
            this.comboBoxRegex3.FormattingEnabled = true;
            this.comboBoxRegex3.InputLength = 0;
            this.comboBoxRegex3.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBoxRegex3.Name = "comboBoxRegex3";
            this.comboBoxRegex3.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBoxRegex3.PatternString = "";
            this.comboBoxRegex3.TabStop = false;
            this.comboBoxRegex3.UseColors = true;
            this.comboBoxRegex3.UseInvalidTextException = true;
            this.comboBoxRegex3.UseTooltip = true;
            this.comboBoxRegex3.ValidTextBackColor = System.Drawing.Color.LightGreen;
            // 
            // comboBoxRegex4
            // 
            this.comboBoxRegex4.AdjustListWidth = true;
            this.comboBoxRegex4.AllowEmpty = true;
            this.comboBoxRegex4.BackColor = System.Drawing.Color.LightGreen;
            this.comboBoxRegex4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRegex4.DropDownWidth = 180;
            resources.ApplyResources(this.comboBoxRegex4, "comboBoxRegex4");
            this.comboBoxRegex4.FormattingEnabled = true;
            this.comboBoxRegex4.InputLength = 0;
            this.comboBoxRegex4.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBoxRegex4.Name = "comboBoxRegex4";
            this.comboBoxRegex4.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.All;
            this.comboBoxRegex4.PatternString = "";
            this.comboBoxRegex4.TabStop = false;
            this.comboBoxRegex4.UseColors = true;
            this.comboBoxRegex4.UseInvalidTextException = true;
            this.comboBoxRegex4.UseTooltip = true;
            this.comboBoxRegex4.ValidTextBackColor = System.Drawing.Color.LightGreen;
            // 
            // FormNewPatient
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.Controls.Add(this.tableLayoutPanelNewPatient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewPatient";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormNewPatient_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormNewPatient_FormClosed);
            this.Load += new System.EventHandler(this.FormNewPatient_Load);
            this.tableLayoutPanelNewPatient.ResumeLayout(false);
            this.tableLayoutPanelNewPatient.PerformLayout();
            this.tableLayoutPanelBasic.ResumeLayout(false);
            this.tableLayoutPanelBasic.PerformLayout();
            this.leftcontrol.ResumeLayout(false);
            this.leftcontrol.PerformLayout();
            this.ixsanixGroupBox1.ResumeLayout(false);
            this.patientbaseControl.ResumeLayout(false);
            this.tbLpnlPtientID.ResumeLayout(false);
            this.tbLpnlPtientID.PerformLayout();
            this.tbLpnlName.ResumeLayout(false);
            this.panel_back.ResumeLayout(false);
            this.panel_back.PerformLayout();
            this.tableLayoutPanel_LastName.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tbLpnlSex.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.flowLayoutPanel19.ResumeLayout(false);
            this.tbLpnlBirthday.ResumeLayout(false);
            this.tbLpnlAge.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tbLpnlRace.ResumeLayout(false);
            this.flowLayoutPanel11.ResumeLayout(false);
            this.tbLpnlPhoneNumber.ResumeLayout(false);
            this.tbLpnlPhoneNumber.PerformLayout();
            this.tbLpnlHeight.ResumeLayout(false);
            this.tbLpnlHeight.PerformLayout();
            this.tbLpnlWeight.ResumeLayout(false);
            this.tbLpnlWeight.PerformLayout();
            this.tbLpnlMailingAddress.ResumeLayout(false);
            this.tbLpnlMailingAddress.PerformLayout();
            this.ixsanixGroupBox2.ResumeLayout(false);
            this.ixsanixGroupBox2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel20.ResumeLayout(false);
            this.tbLpnlExamDept.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.tbLpnlSickBedNo.ResumeLayout(false);
            this.tbLpnlSickBedNo.PerformLayout();
            this.tbLpnlMachine.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.tbLpnlWardNo.ResumeLayout(false);
            this.flowLayoutPanel10.ResumeLayout(false);
            this.tbLpnlVisitID.ResumeLayout(false);
            this.tbLpnlVisitID.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tbLpnlPatientSource.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.tbLpnl_AppointID.ResumeLayout(false);
            this.tbLpnl_AppointID.PerformLayout();
            this.tbLpnlPressure.ResumeLayout(false);
            this.tbLpnlPressure.PerformLayout();
            this.tbLpnlReqDept.ResumeLayout(false);
            this.flowLayoutPanel6.ResumeLayout(false);
            this.tbLpnlDiagPhysician.ResumeLayout(false);
            this.flowLayoutPanel18.ResumeLayout(false);
            this.tbLpnl_PRIORITY.ResumeLayout(false);
            this.flowLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel_RateFee.ResumeLayout(false);
            this.tableLayoutPanel_RateFee.PerformLayout();
            this.tbLpnlTechnician.ResumeLayout(false);
            this.flowLayoutPanel13.ResumeLayout(false);
            this.tbLpnlReqPhysician.ResumeLayout(false);
            this.flowLayoutPanel8.ResumeLayout(false);
            this.tbLpnlSeverity.ResumeLayout(false);
            this.flowLayoutPanel12.ResumeLayout(false);
            this.tbLpnlCustom1.ResumeLayout(false);
            this.flowLayoutPanel15.ResumeLayout(false);
            this.tbLpnlCustom2.ResumeLayout(false);
            this.flowLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel21.ResumeLayout(false);
            this.tbLpnlClinSymp.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.tbLpnlMedicineHistory.ResumeLayout(false);
            this.flowLayoutPanel16.ResumeLayout(false);
            this.tbLpnlDOCTORADVICE.ResumeLayout(false);
            this.tbLpnlDOCTORADVICE.PerformLayout();
            this.tbLpnlExamReason.ResumeLayout(false);
            this.flowLayoutPanel9.ResumeLayout(false);
            this.tbLpnlDiseaseHistory.ResumeLayout(false);
            this.flowLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBoxExamItem.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tbLpnlAppointID.ResumeLayout(false);
            this.tbLpnlAppointID.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
