using System;
using System.Drawing;
using System.Windows.Forms;
using IXSANIX.Core.Controls;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 检查登记窗体
    /// </summary>
    public partial class RegisterDialog : Form
    {
        /// <summary>
        /// Builds the form; control properties come from resources, with FixedDialog and no
        /// scaling.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterDialog));
            this.label_examDept = new Label();
            this.label_sex = new Label();
            this.label_examType = new Label();
            this.groupBox_basic = new IXSANIXGroupBox();
            this.flpnlPtioentInfo = new FlowLayoutPanel();
            this.tbLpnlPtientID = new TableLayoutPanel();
            this.label_patientID = new Label();
            this.textBox_patientID = new TextBoxRegex();
            this.tbLpnlName = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.textBox_name = new TextBoxRegex();
            this.txtFirstName = new TextBoxRegex();
            this.label_name = new Label();
            this.tbLpnlLastName = new TableLayoutPanel();
            this.lbl_LastName = new Label();
            this.txtLastName = new TextBoxRegex();
            this.tbLpnlAge = new TableLayoutPanel();
            this.label_age = new Label();
            this.flowLayoutPanel19 = new FlowLayoutPanel();
            this.comboBox_age = new ComboBoxRegex();
            this.textBox_age = new TextBoxRegex();
            this.tbLpnlSex = new TableLayoutPanel();
            this.panel4 = new Panel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.cbosex = new ComboBoxRegex();
            this.tbLpnlExamClass = new TableLayoutPanel();
            this.flowLayoutPanel8 = new FlowLayoutPanel();
            this.comboBox_examType = new ComboBoxRegex();
            this.tbLpnlExamItem = new TableLayoutPanel();
            this.label_examItem = new Label();
            this.flowLayoutPanel13 = new FlowLayoutPanel();
            this.comboBox_examItem = new ComboBoxRegex();
            this.tbLpnlBirthday = new TableLayoutPanel();
            this.panel5 = new Panel();
            this.label5 = new Label();
            this.dateTimePicker_birth = new IXSANIXDateTimePicker();
            this.tbLpnlPatientSource = new TableLayoutPanel();
            this.panel3 = new Panel();
            this.comboBox_patientComeFrom = new ComboBoxRegex();
            this.label_patientComeFrom = new Label();
            this.tbLpnlVisitID = new TableLayoutPanel();
            this.textBox_outpatientID = new TextBoxRegex();
            this.panel1 = new Panel();
            this.label_ZYH = new Label();
            this.label_TJH = new Label();
            this.label_MZH = new Label();
            this.tbLpnlAppointID = new TableLayoutPanel();
            this.textBox_requestID = new TextBoxRegex();
            this.label_requestID = new Label();
            this.tbLpnlReqDept = new TableLayoutPanel();
            this.label_requestDept = new Label();
            this.flowLayoutPanel21 = new FlowLayoutPanel();
            this.comboBox_requestDept = new ComboBoxRegex();
            this.tbLpnlReqPhysician = new TableLayoutPanel();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.comboBox_requestDoctor = new ComboBoxRegex();
            this.label_requestDoctor = new Label();
            this.tbLpnlExamDept = new TableLayoutPanel();
            this.flowLayoutPanel9 = new FlowLayoutPanel();
            this.comboBox_examDept = new ComboBoxRegex();
            this.tbLpnlMachine = new TableLayoutPanel();
            this.label_machine = new Label();
            this.flowLayoutPanel14 = new FlowLayoutPanel();
            this.comboBox_machine = new ComboBoxRegex();
            this.tbLpnlClinSymp = new TableLayoutPanel();
            this.labelClinicalDiagnose = new Label();
            this.flowLayoutPanel20 = new FlowLayoutPanel();
            this.cboClinicalDiagnose = new ComboBoxRegex();
            this.tbLpnlRace = new TableLayoutPanel();
            this.label_race = new Label();
            this.flowLayoutPanel3 = new FlowLayoutPanel();
            this.comboBox_race = new ComboBoxRegex();
            this.tbLpnlHeight = new TableLayoutPanel();
            this.textBox_height = new TextBoxRegex();
            this.comboBox_height = new ComboBoxRegex();
            this.label_height = new Label();
            this.label_heightUnit = new Label();
            this.tbLpnlWeight = new TableLayoutPanel();
            this.textBox_weight = new TextBoxRegex();
            this.label_weight = new Label();
            this.comboBox_weight = new ComboBoxRegex();
            this.label_weightUnit = new Label();
            this.tbLpnlPressure = new TableLayoutPanel();
            this.label_pressureUnit = new Label();
            this.label_systolic = new Label();
            this.textBox_systolic = new TextBoxRegex();
            this.label_sys_dias_sep = new Label();
            this.textBox_diastolic = new TextBoxRegex();
            this.comboBox_pressure = new ComboBoxRegex();
            this.tbLpnlWardNo = new TableLayoutPanel();
            this.label2 = new Label();
            this.flowLayoutPanel4 = new FlowLayoutPanel();
            this.comboBox_wardNO = new ComboBoxRegex();
            this.tbLpnlSickBedNo = new TableLayoutPanel();
            this.label_BCH_Reg = new Label();
            this.textBox_bedNO = new TextBoxRegex();
            this.tbLpnlPhoneNumber = new TableLayoutPanel();
            this.label_telephone = new Label();
            this.textBox_telephone = new TextBoxRegex();
            this.tbLpnlMailingAddress = new TableLayoutPanel();
            this.label_address = new Label();
            this.textBox_address = new TextBoxRegex();
            this.tbLpnlExamReason = new TableLayoutPanel();
            this.label_examPurpose = new Label();
            this.flowLayoutPanel5 = new FlowLayoutPanel();
            this.comboBox_examPurpose = new ComboBoxRegex();
            this.tbLpnlDiseaseHistory = new TableLayoutPanel();
            this.label_history = new Label();
            this.flowLayoutPanel10 = new FlowLayoutPanel();
            this.cboHistory = new ComboBoxRegex();
            this.tbLpnlMedicineHistory = new TableLayoutPanel();
            this.label_drug = new Label();
            this.flowLayoutPanel15 = new FlowLayoutPanel();
            this.comboBox_drug = new ComboBoxRegex();
            this.tbLpnlRegistDateTime = new TableLayoutPanel();
            this.panel6 = new Panel();
            this.label7 = new Label();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.txtMinute = new TextBoxRegex();
            this.label8 = new Label();
            this.dtpRegistDateTime = new IXSANIXDateTimePicker();
            this.txtHour = new TextBoxRegex();
            this.tbLpnlCustom1 = new TableLayoutPanel();
            this.labelCustom1 = new Label();
            this.flowLayoutPanel6 = new FlowLayoutPanel();
            this.txtCustom1 = new ComboBoxRegex();
            this.tbLpnlCustom2 = new TableLayoutPanel();
            this.labelCustom2 = new Label();
            this.flowLayoutPanel11 = new FlowLayoutPanel();
            this.txtCustom2 = new ComboBoxRegex();
            this.tbLpnlSeverity = new TableLayoutPanel();
            this.label_severity = new Label();
            this.flowLayoutPanel16 = new FlowLayoutPanel();
            this.comboBox_severity = new ComboBoxRegex();
            this.tbLpnlZipCode = new TableLayoutPanel();
            this.label_zipcode = new Label();
            this.txtcheckmsg = new TextBoxRegex();
            this.tbLpnlCompany = new TableLayoutPanel();
            this.label_company = new Label();
            this.textBox_company = new TextBoxRegex();
            this.tbLpnlTechnician = new TableLayoutPanel();
            this.lblTechnician = new Label();
            this.flowLayoutPanel12 = new FlowLayoutPanel();
            this.cboTechnician = new ComboBoxRegex();
            this.tbLpnlDiagPhysician = new TableLayoutPanel();
            this.lbleDiagPhsician = new Label();
            this.flowLayoutPanel17 = new FlowLayoutPanel();
            this.cboDiagPhysician = new ComboBoxRegex();
            this.tbLpnlDOCTORADVICE = new TableLayoutPanel();
            this.lblDOCTORADVICE = new Label();
            this.textBox_DOCTORADVICE = new TextBoxRegex();
            this.tbLpnlPRIORITY = new TableLayoutPanel();
            this.lblPRIORITY = new Label();
            this.flowLayoutPanel7 = new FlowLayoutPanel();
            this.cboPRIORITY = new ComboBoxRegex();
            this.tbLpnlRate = new TableLayoutPanel();
            this.label_fee = new Label();
            this.textBox_Rate = new TextBoxRegex();
            this.label_feeUnit = new Label();
            this.tbLpnlPacemaker = new TableLayoutPanel();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.label4 = new Label();
            this.flowLayoutPanel23 = new FlowLayoutPanel();
            this.comboBoxRegex2 = new ComboBoxRegex();
            this.label_QBQ_Reg = new Label();
            this.flowLayoutPanel18 = new FlowLayoutPanel();
            this.cmbPacemaker = new ComboBoxRegex();
            this.tlpRequestedProcedureId = new TableLayoutPanel();
            this.lblRequestedProcedureId = new Label();
            this.textRequestedProcedureID = new TextBoxRegex();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.button_query = new IXSANIXButton();
            this.button_regist = new IXSANIXButton();
            this.button_save = new IXSANIXButton();
            this.button_search = new IXSANIXButton();
            this.labelMultiResult = new Label();
            this.button_reset = new IXSANIXButton();
            this.panel2 = new Panel();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.tableLayoutPanel30 = new TableLayoutPanel();
            this.labelMultiResult2 = new Label();
            this.lblRateUnit = new Label();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.comboBoxRegex1 = new ComboBoxRegex();
            this.label1 = new Label();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.label6 = new Label();
            this.textBoxRegex2 = new TextBoxRegex();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.dicomRefresh = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.label3 = new Label();
            this.flowLayoutPanel22 = new FlowLayoutPanel();
            this.tableLayoutPanel13 = new TableLayoutPanel();
            this.tableLayoutPanel14 = new TableLayoutPanel();
            this.label13 = new Label();
            this.flowLayoutPanel28 = new FlowLayoutPanel();
            this.comboBoxRegex7 = new ComboBoxRegex();
            this.label14 = new Label();
            this.flowLayoutPanel29 = new FlowLayoutPanel();
            this.groupBox_basic.SuspendLayout();
            this.flpnlPtioentInfo.SuspendLayout();
            this.tbLpnlPtientID.SuspendLayout();
            this.tbLpnlName.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tbLpnlLastName.SuspendLayout();
            this.tbLpnlAge.SuspendLayout();
            this.flowLayoutPanel19.SuspendLayout();
            this.tbLpnlSex.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tbLpnlExamClass.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.tbLpnlExamItem.SuspendLayout();
            this.flowLayoutPanel13.SuspendLayout();
            this.tbLpnlBirthday.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tbLpnlPatientSource.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tbLpnlVisitID.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tbLpnlAppointID.SuspendLayout();
            this.tbLpnlReqDept.SuspendLayout();
            this.flowLayoutPanel21.SuspendLayout();
            this.tbLpnlReqPhysician.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.tbLpnlExamDept.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.tbLpnlMachine.SuspendLayout();
            this.flowLayoutPanel14.SuspendLayout();
            this.tbLpnlClinSymp.SuspendLayout();
            this.flowLayoutPanel20.SuspendLayout();
            this.tbLpnlRace.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.tbLpnlHeight.SuspendLayout();
            this.tbLpnlWeight.SuspendLayout();
            this.tbLpnlPressure.SuspendLayout();
            this.tbLpnlWardNo.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.tbLpnlSickBedNo.SuspendLayout();
            this.tbLpnlPhoneNumber.SuspendLayout();
            this.tbLpnlMailingAddress.SuspendLayout();
            this.tbLpnlExamReason.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.tbLpnlDiseaseHistory.SuspendLayout();
            this.flowLayoutPanel10.SuspendLayout();
            this.tbLpnlMedicineHistory.SuspendLayout();
            this.flowLayoutPanel15.SuspendLayout();
            this.tbLpnlRegistDateTime.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tbLpnlCustom1.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.tbLpnlCustom2.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.tbLpnlSeverity.SuspendLayout();
            this.flowLayoutPanel16.SuspendLayout();
            this.tbLpnlZipCode.SuspendLayout();
            this.tbLpnlCompany.SuspendLayout();
            this.tbLpnlTechnician.SuspendLayout();
            this.flowLayoutPanel12.SuspendLayout();
            this.tbLpnlDiagPhysician.SuspendLayout();
            this.flowLayoutPanel17.SuspendLayout();
            this.tbLpnlDOCTORADVICE.SuspendLayout();
            this.tbLpnlPRIORITY.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.tbLpnlRate.SuspendLayout();
            this.tbLpnlPacemaker.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.flowLayoutPanel23.SuspendLayout();
            this.flowLayoutPanel18.SuspendLayout();
            this.tlpRequestedProcedureId.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.flowLayoutPanel28.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_examDept
            // 
            resources.ApplyResources(this.label_examDept, "label_examDept");
            this.label_examDept.Name = "label_examDept";
            this.label_examDept.UseCompatibleTextRendering = true;
            // 
            // label_sex
            // 
            resources.ApplyResources(this.label_sex, "label_sex");
            this.label_sex.Name = "label_sex";
            this.label_sex.UseCompatibleTextRendering = true;
            // 
            // label_examType
            // 
            resources.ApplyResources(this.label_examType, "label_examType");
            this.label_examType.Name = "label_examType";
            this.label_examType.UseCompatibleTextRendering = true;
            // 
            // groupBox_basic
            // 
            resources.ApplyResources(this.groupBox_basic, "groupBox_basic");
            this.groupBox_basic.BorderColor = Color.FromArgb(63, 92, 125);
            this.groupBox_basic.Controls.Add(this.flpnlPtioentInfo);
            this.groupBox_basic.FontColor = SystemColors.ControlText;
            this.groupBox_basic.IsPaintBorder = true;
            this.groupBox_basic.Name = "groupBox_basic";
            this.groupBox_basic.TabStop = false;
            // 
            // flpnlPtioentInfo
            // 
            resources.ApplyResources(this.flpnlPtioentInfo, "flpnlPtioentInfo");
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlPtientID);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlName);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlLastName);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlAge);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlSex);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlExamClass);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlExamItem);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlBirthday);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlPatientSource);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlVisitID);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlAppointID);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlReqDept);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlReqPhysician);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlExamDept);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlMachine);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlClinSymp);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlRace);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlHeight);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlWeight);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlPressure);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlWardNo);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlSickBedNo);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlPhoneNumber);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlMailingAddress);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlExamReason);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlDiseaseHistory);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlMedicineHistory);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlRegistDateTime);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlCustom1);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlCustom2);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlSeverity);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlZipCode);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlCompany);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlTechnician);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlDiagPhysician);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlDOCTORADVICE);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlPRIORITY);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlRate);
            this.flpnlPtioentInfo.Controls.Add(this.tbLpnlPacemaker);
            this.flpnlPtioentInfo.Controls.Add(this.tlpRequestedProcedureId);
            this.flpnlPtioentInfo.Name = "flpnlPtioentInfo";
            // 
            // tbLpnlPtientID
            // 
            resources.ApplyResources(this.tbLpnlPtientID, "tbLpnlPtientID");
            this.tbLpnlPtientID.Controls.Add(this.label_patientID, 0, 0);
            this.tbLpnlPtientID.Controls.Add(this.textBox_patientID, 1, 0);
            this.tbLpnlPtientID.Name = "tbLpnlPtientID";
            // 
            // label_patientID
            // 
            resources.ApplyResources(this.label_patientID, "label_patientID");
            this.label_patientID.Name = "label_patientID";
            this.label_patientID.UseCompatibleTextRendering = true;
            // 
            // textBox_patientID
            // 
            this.textBox_patientID.AllowEmpty = false;
            this.textBox_patientID.BackColor = Color.LightPink;
            this.textBox_patientID.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_patientID, "textBox_patientID");
            this.textBox_patientID.InputLength = 30;
            this.textBox_patientID.InvalidTextBackColor = Color.LightPink;
            this.textBox_patientID.Name = "textBox_patientID";
            this.textBox_patientID.Pattern = RegexCheck.Patterns.LetterOrDigit;
            this.textBox_patientID.PatternString = "";
            this.textBox_patientID.UseColors = true;
            this.textBox_patientID.UseInvalidTextException = true;
            this.textBox_patientID.UseTooltip = true;
            this.textBox_patientID.ValidTextBackColor = Color.White;
            this.textBox_patientID.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.textBox_patientID.VisibleChanged += new EventHandler(this.button_search_VisibleChanged);
            this.textBox_patientID.KeyPress += new KeyPressEventHandler(this.textBox_patientID_KeyPress);
            this.textBox_patientID.Leave += new EventHandler(this.textBox_patientID_Leave);
            // 
            // tbLpnlName
            // 
            resources.ApplyResources(this.tbLpnlName, "tbLpnlName");
            this.tbLpnlName.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tbLpnlName.Controls.Add(this.label_name, 0, 0);
            this.tbLpnlName.Name = "tbLpnlName";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.textBox_name, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtFirstName, 1, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // textBox_name
            // 
            this.textBox_name.AllowEmpty = true;
            this.textBox_name.BackColor = Color.White;
            this.textBox_name.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_name, "textBox_name");
            this.textBox_name.InputLength = 60;
            this.textBox_name.InvalidTextBackColor = Color.LightPink;
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Pattern = RegexCheck.Patterns.Any;
            this.textBox_name.PatternString = "";
            this.textBox_name.UseColors = true;
            this.textBox_name.UseInvalidTextException = true;
            this.textBox_name.UseTooltip = true;
            this.textBox_name.ValidTextBackColor = Color.White;
            this.textBox_name.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.textBox_name.TextChanged += new EventHandler(this.textBox_name_TextChanged);
            // 
            // txtFirstName
            // 
            this.txtFirstName.AllowEmpty = true;
            this.txtFirstName.BackColor = Color.White;
            this.txtFirstName.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtFirstName, "txtFirstName");
            this.txtFirstName.InputLength = 30;
            this.txtFirstName.InvalidTextBackColor = Color.LightPink;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Pattern = RegexCheck.Patterns.Any;
            this.txtFirstName.PatternString = "";
            this.txtFirstName.UseColors = true;
            this.txtFirstName.UseInvalidTextException = true;
            this.txtFirstName.UseTooltip = true;
            this.txtFirstName.ValidTextBackColor = Color.White;
            this.txtFirstName.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.txtFirstName.TextChanged += new EventHandler(this.txtFirstName_TextChanged);
            // 
            // label_name
            // 
            resources.ApplyResources(this.label_name, "label_name");
            this.label_name.Name = "label_name";
            this.label_name.UseCompatibleTextRendering = true;
            // 
            // tbLpnlLastName
            // 
            resources.ApplyResources(this.tbLpnlLastName, "tbLpnlLastName");
            this.tbLpnlLastName.Controls.Add(this.lbl_LastName, 0, 0);
            this.tbLpnlLastName.Controls.Add(this.txtLastName, 1, 0);
            this.tbLpnlLastName.Name = "tbLpnlLastName";
            // 
            // lbl_LastName
            // 
            resources.ApplyResources(this.lbl_LastName, "lbl_LastName");
            this.lbl_LastName.Name = "lbl_LastName";
            this.lbl_LastName.UseCompatibleTextRendering = true;
            // 
            // txtLastName
            // 
            this.txtLastName.AllowEmpty = true;
            this.txtLastName.BackColor = Color.White;
            this.txtLastName.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtLastName, "txtLastName");
            this.txtLastName.InputLength = 30;
            this.txtLastName.InvalidTextBackColor = Color.LightPink;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Pattern = RegexCheck.Patterns.Any;
            this.txtLastName.PatternString = "";
            this.txtLastName.UseColors = true;
            this.txtLastName.UseInvalidTextException = true;
            this.txtLastName.UseTooltip = true;
            this.txtLastName.ValidTextBackColor = Color.White;
            this.txtLastName.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.txtLastName.TextChanged += new EventHandler(this.txtLastName_TextChanged);
            // 
            // tbLpnlAge
            // 
            resources.ApplyResources(this.tbLpnlAge, "tbLpnlAge");
            this.tbLpnlAge.Controls.Add(this.label_age, 0, 0);
            this.tbLpnlAge.Controls.Add(this.flowLayoutPanel19, 2, 0);
            this.tbLpnlAge.Controls.Add(this.textBox_age, 1, 0);
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlAge, true);
            this.tbLpnlAge.Name = "tbLpnlAge";
            // 
            // label_age
            // 
            resources.ApplyResources(this.label_age, "label_age");
            this.label_age.Name = "label_age";
            this.label_age.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel19
            // 
            this.flowLayoutPanel19.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel19.Controls.Add(this.comboBox_age);
            resources.ApplyResources(this.flowLayoutPanel19, "flowLayoutPanel19");
            this.flowLayoutPanel19.Name = "flowLayoutPanel19";
            // 
            // comboBox_age
            // 
            this.comboBox_age.AdjustListWidth = true;
            this.comboBox_age.AllowEmpty = true;
            this.comboBox_age.BackColor = Color.White;
            this.comboBox_age.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_age.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_age, "comboBox_age");
            this.comboBox_age.FormattingEnabled = true;
            this.comboBox_age.InputLength = 0;
            this.comboBox_age.InvalidTextBackColor = Color.LightPink;
            this.comboBox_age.Name = "comboBox_age";
            this.comboBox_age.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_age.PatternString = "";
            this.comboBox_age.UseColors = true;
            this.comboBox_age.UseInvalidTextException = true;
            this.comboBox_age.UseTooltip = true;
            this.comboBox_age.ValidTextBackColor = Color.White;
            this.comboBox_age.SelectedValueChanged += new EventHandler(this.comboBox_age_SelectedValueChanged);
            // 
            // textBox_age
            // 
            this.textBox_age.AllowEmpty = true;
            this.textBox_age.BackColor = Color.White;
            this.textBox_age.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_age, "textBox_age");
            this.textBox_age.InputLength = 0;
            this.textBox_age.InvalidTextBackColor = Color.LightPink;
            this.textBox_age.Name = "textBox_age";
            this.textBox_age.Pattern = RegexCheck.Patterns.IntegerRange;
            this.textBox_age.PatternString = "0-220";
            this.textBox_age.UseColors = true;
            this.textBox_age.UseInvalidTextException = true;
            this.textBox_age.UseTooltip = true;
            this.textBox_age.ValidTextBackColor = Color.White;
            this.textBox_age.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // tbLpnlSex
            // 
            resources.ApplyResources(this.tbLpnlSex, "tbLpnlSex");
            this.tbLpnlSex.BackColor = Color.Transparent;
            this.tbLpnlSex.Controls.Add(this.panel4, 0, 0);
            this.tbLpnlSex.Name = "tbLpnlSex";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label_sex);
            this.panel4.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel1.Controls.Add(this.cbosex);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // cbosex
            // 
            this.cbosex.AdjustListWidth = false;
            this.cbosex.AllowEmpty = true;
            this.cbosex.BackColor = Color.White;
            this.cbosex.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbosex.DropDownWidth = 150;
            resources.ApplyResources(this.cbosex, "cbosex");
            this.cbosex.FormattingEnabled = true;
            this.cbosex.InputLength = 0;
            this.cbosex.InvalidTextBackColor = Color.LightPink;
            this.cbosex.Name = "cbosex";
            this.cbosex.Pattern = RegexCheck.Patterns.Any;
            this.cbosex.PatternString = "";
            this.cbosex.UseColors = true;
            this.cbosex.UseInvalidTextException = true;
            this.cbosex.UseTooltip = true;
            this.cbosex.ValidTextBackColor = Color.White;
            // 
            // tbLpnlExamClass
            // 
            resources.ApplyResources(this.tbLpnlExamClass, "tbLpnlExamClass");
            this.tbLpnlExamClass.Controls.Add(this.label_examType, 0, 0);
            this.tbLpnlExamClass.Controls.Add(this.flowLayoutPanel8, 1, 0);
            this.tbLpnlExamClass.Name = "tbLpnlExamClass";
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel8.Controls.Add(this.comboBox_examType);
            resources.ApplyResources(this.flowLayoutPanel8, "flowLayoutPanel8");
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            // 
            // comboBox_examType
            // 
            this.comboBox_examType.AdjustListWidth = false;
            this.comboBox_examType.AllowEmpty = true;
            this.comboBox_examType.BackColor = Color.White;
            this.comboBox_examType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_examType.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_examType, "comboBox_examType");
            this.comboBox_examType.FormattingEnabled = true;
            this.comboBox_examType.InputLength = 0;
            this.comboBox_examType.InvalidTextBackColor = Color.LightPink;
            this.comboBox_examType.Name = "comboBox_examType";
            this.comboBox_examType.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_examType.PatternString = "";
            this.comboBox_examType.UseColors = true;
            this.comboBox_examType.UseInvalidTextException = true;
            this.comboBox_examType.UseTooltip = true;
            this.comboBox_examType.ValidTextBackColor = Color.White;
            this.comboBox_examType.SelectedIndexChanged += new EventHandler(this.comboBox_examType_SelectedIndexChanged);
            this.comboBox_examType.SelectedValueChanged += new EventHandler(this.comboBox_examType_SelectedValueChanged);
            // 
            // tbLpnlExamItem
            // 
            resources.ApplyResources(this.tbLpnlExamItem, "tbLpnlExamItem");
            this.tbLpnlExamItem.Controls.Add(this.label_examItem, 0, 0);
            this.tbLpnlExamItem.Controls.Add(this.flowLayoutPanel13, 1, 0);
            this.tbLpnlExamItem.Name = "tbLpnlExamItem";
            // 
            // label_examItem
            // 
            resources.ApplyResources(this.label_examItem, "label_examItem");
            this.label_examItem.Name = "label_examItem";
            this.label_examItem.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel13
            // 
            this.flowLayoutPanel13.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel13.Controls.Add(this.comboBox_examItem);
            resources.ApplyResources(this.flowLayoutPanel13, "flowLayoutPanel13");
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            // 
            // comboBox_examItem
            // 
            this.comboBox_examItem.AdjustListWidth = false;
            this.comboBox_examItem.AllowEmpty = true;
            this.comboBox_examItem.BackColor = Color.White;
            this.comboBox_examItem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_examItem.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_examItem, "comboBox_examItem");
            this.comboBox_examItem.FormattingEnabled = true;
            this.comboBox_examItem.InputLength = 0;
            this.comboBox_examItem.InvalidTextBackColor = Color.LightPink;
            this.comboBox_examItem.Name = "comboBox_examItem";
            this.comboBox_examItem.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_examItem.PatternString = "";
            this.comboBox_examItem.UseColors = true;
            this.comboBox_examItem.UseInvalidTextException = true;
            this.comboBox_examItem.UseTooltip = true;
            this.comboBox_examItem.ValidTextBackColor = Color.White;
            this.comboBox_examItem.SelectedIndexChanged += new EventHandler(this.comboBox_examItem_SelectedIndexChanged);
            this.comboBox_examItem.SelectedValueChanged += new EventHandler(this.comboBox_examItem_SelectedValueChanged);
            // 
            // tbLpnlBirthday
            // 
            resources.ApplyResources(this.tbLpnlBirthday, "tbLpnlBirthday");
            this.tbLpnlBirthday.Controls.Add(this.panel5, 0, 0);
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlBirthday, true);
            this.tbLpnlBirthday.Name = "tbLpnlBirthday";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.dateTimePicker_birth);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.label5.UseCompatibleTextRendering = true;
            // 
            // dateTimePicker_birth
            // 
            resources.ApplyResources(this.dateTimePicker_birth, "dateTimePicker_birth");
            this.dateTimePicker_birth.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker_birth.Name = "dateTimePicker_birth";
            this.dateTimePicker_birth.ValueChanged += new EventHandler(this.DateTimePicker_birth_ValueChanged);
            // 
            // tbLpnlPatientSource
            // 
            resources.ApplyResources(this.tbLpnlPatientSource, "tbLpnlPatientSource");
            this.tbLpnlPatientSource.Controls.Add(this.panel3, 1, 0);
            this.tbLpnlPatientSource.Controls.Add(this.label_patientComeFrom, 0, 0);
            this.tbLpnlPatientSource.Name = "tbLpnlPatientSource";
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.FromArgb(180, 180, 180);
            this.panel3.Controls.Add(this.comboBox_patientComeFrom);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // comboBox_patientComeFrom
            // 
            this.comboBox_patientComeFrom.AdjustListWidth = false;
            this.comboBox_patientComeFrom.AllowEmpty = true;
            this.comboBox_patientComeFrom.BackColor = Color.White;
            this.comboBox_patientComeFrom.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_patientComeFrom.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_patientComeFrom, "comboBox_patientComeFrom");
            this.comboBox_patientComeFrom.FormattingEnabled = true;
            this.comboBox_patientComeFrom.InputLength = 0;
            this.comboBox_patientComeFrom.InvalidTextBackColor = Color.LightPink;
            this.comboBox_patientComeFrom.Name = "comboBox_patientComeFrom";
            this.comboBox_patientComeFrom.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_patientComeFrom.PatternString = "";
            this.comboBox_patientComeFrom.UseColors = true;
            this.comboBox_patientComeFrom.UseInvalidTextException = true;
            this.comboBox_patientComeFrom.UseTooltip = true;
            this.comboBox_patientComeFrom.ValidTextBackColor = Color.White;
            this.comboBox_patientComeFrom.SelectedValueChanged += new EventHandler(this.comboBox_patientComeFrom_SelectedValueChanged);
            // 
            // label_patientComeFrom
            // 
            resources.ApplyResources(this.label_patientComeFrom, "label_patientComeFrom");
            this.label_patientComeFrom.Name = "label_patientComeFrom";
            this.label_patientComeFrom.UseCompatibleTextRendering = true;
            // 
            // tbLpnlVisitID
            // 
            resources.ApplyResources(this.tbLpnlVisitID, "tbLpnlVisitID");
            this.tbLpnlVisitID.BackColor = Color.Transparent;
            this.tbLpnlVisitID.Controls.Add(this.textBox_outpatientID, 1, 0);
            this.tbLpnlVisitID.Controls.Add(this.panel1, 0, 0);
            this.tbLpnlVisitID.Name = "tbLpnlVisitID";
            // 
            // textBox_outpatientID
            // 
            this.textBox_outpatientID.AllowEmpty = true;
            this.textBox_outpatientID.BackColor = Color.White;
            this.textBox_outpatientID.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_outpatientID, "textBox_outpatientID");
            this.textBox_outpatientID.InputLength = 30;
            this.textBox_outpatientID.InvalidTextBackColor = Color.LightPink;
            this.textBox_outpatientID.Name = "textBox_outpatientID";
            this.textBox_outpatientID.Pattern = RegexCheck.Patterns.LetterOrDigit;
            this.textBox_outpatientID.PatternString = "";
            this.textBox_outpatientID.UseColors = true;
            this.textBox_outpatientID.UseInvalidTextException = true;
            this.textBox_outpatientID.UseTooltip = true;
            this.textBox_outpatientID.ValidTextBackColor = Color.White;
            this.textBox_outpatientID.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.textBox_outpatientID.VisibleChanged += new EventHandler(this.button_search_VisibleChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_ZYH);
            this.panel1.Controls.Add(this.label_TJH);
            this.panel1.Controls.Add(this.label_MZH);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label_ZYH
            // 
            this.label_ZYH.AutoEllipsis = true;
            resources.ApplyResources(this.label_ZYH, "label_ZYH");
            this.label_ZYH.Name = "label_ZYH";
            // 
            // label_TJH
            // 
            this.label_TJH.AutoEllipsis = true;
            resources.ApplyResources(this.label_TJH, "label_TJH");
            this.label_TJH.Name = "label_TJH";
            // 
            // label_MZH
            // 
            this.label_MZH.AutoEllipsis = true;
            resources.ApplyResources(this.label_MZH, "label_MZH");
            this.label_MZH.Name = "label_MZH";
            this.label_MZH.UseCompatibleTextRendering = true;
            // 
            // tbLpnlAppointID
            // 
            resources.ApplyResources(this.tbLpnlAppointID, "tbLpnlAppointID");
            this.tbLpnlAppointID.Controls.Add(this.textBox_requestID, 1, 0);
            this.tbLpnlAppointID.Controls.Add(this.label_requestID, 0, 0);
            this.tbLpnlAppointID.Name = "tbLpnlAppointID";
            // 
            // textBox_requestID
            // 
            this.textBox_requestID.AllowEmpty = true;
            this.textBox_requestID.BackColor = Color.White;
            this.textBox_requestID.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_requestID, "textBox_requestID");
            this.textBox_requestID.InputLength = 64;
            this.textBox_requestID.InvalidTextBackColor = Color.LightPink;
            this.textBox_requestID.Name = "textBox_requestID";
            this.textBox_requestID.Pattern = RegexCheck.Patterns.LetterOrDigit;
            this.textBox_requestID.PatternString = "";
            this.textBox_requestID.UseColors = true;
            this.textBox_requestID.UseInvalidTextException = true;
            this.textBox_requestID.UseTooltip = true;
            this.textBox_requestID.ValidTextBackColor = Color.White;
            this.textBox_requestID.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.textBox_requestID.VisibleChanged += new EventHandler(this.button_search_VisibleChanged);
            // 
            // label_requestID
            // 
            resources.ApplyResources(this.label_requestID, "label_requestID");
            this.label_requestID.Name = "label_requestID";
            this.label_requestID.UseCompatibleTextRendering = true;
            // 
            // tbLpnlReqDept
            // 
            resources.ApplyResources(this.tbLpnlReqDept, "tbLpnlReqDept");
            this.tbLpnlReqDept.Controls.Add(this.label_requestDept, 0, 0);
            this.tbLpnlReqDept.Controls.Add(this.flowLayoutPanel21, 1, 0);
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlReqDept, true);
            this.tbLpnlReqDept.Name = "tbLpnlReqDept";
            // 
            // label_requestDept
            // 
            resources.ApplyResources(this.label_requestDept, "label_requestDept");
            this.label_requestDept.Name = "label_requestDept";
            this.label_requestDept.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel21
            // 
            this.flowLayoutPanel21.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel21.Controls.Add(this.comboBox_requestDept);
            resources.ApplyResources(this.flowLayoutPanel21, "flowLayoutPanel21");
            this.flowLayoutPanel21.Name = "flowLayoutPanel21";
            // 
            // comboBox_requestDept
            // 
            this.comboBox_requestDept.AdjustListWidth = false;
            this.comboBox_requestDept.AllowEmpty = true;
            this.comboBox_requestDept.BackColor = Color.White;
            this.comboBox_requestDept.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_requestDept, "comboBox_requestDept");
            this.comboBox_requestDept.FormattingEnabled = true;
            this.comboBox_requestDept.InputLength = 30;
            this.comboBox_requestDept.InvalidTextBackColor = Color.LightPink;
            this.comboBox_requestDept.Name = "comboBox_requestDept";
            this.comboBox_requestDept.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_requestDept.PatternString = "";
            this.comboBox_requestDept.UseColors = true;
            this.comboBox_requestDept.UseInvalidTextException = true;
            this.comboBox_requestDept.UseTooltip = true;
            this.comboBox_requestDept.ValidTextBackColor = Color.White;
            this.comboBox_requestDept.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.comboBox_requestDept.SelectedValueChanged += new EventHandler(this.comboBox_requestDept_SelectedIndexChanged);
            // 
            // tbLpnlReqPhysician
            // 
            resources.ApplyResources(this.tbLpnlReqPhysician, "tbLpnlReqPhysician");
            this.tbLpnlReqPhysician.Controls.Add(this.flowLayoutPanel2, 1, 0);
            this.tbLpnlReqPhysician.Controls.Add(this.label_requestDoctor, 0, 0);
            this.tbLpnlReqPhysician.Name = "tbLpnlReqPhysician";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel2.Controls.Add(this.comboBox_requestDoctor);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // comboBox_requestDoctor
            // 
            this.comboBox_requestDoctor.AdjustListWidth = true;
            this.comboBox_requestDoctor.AllowEmpty = true;
            this.comboBox_requestDoctor.BackColor = Color.White;
            this.comboBox_requestDoctor.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_requestDoctor, "comboBox_requestDoctor");
            this.comboBox_requestDoctor.FormattingEnabled = true;
            this.comboBox_requestDoctor.InputLength = 60;
            this.comboBox_requestDoctor.InvalidTextBackColor = Color.LightPink;
            this.comboBox_requestDoctor.Name = "comboBox_requestDoctor";
            this.comboBox_requestDoctor.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_requestDoctor.PatternString = "";
            this.comboBox_requestDoctor.UseColors = true;
            this.comboBox_requestDoctor.UseInvalidTextException = true;
            this.comboBox_requestDoctor.UseTooltip = true;
            this.comboBox_requestDoctor.ValidTextBackColor = Color.White;
            this.comboBox_requestDoctor.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.comboBox_requestDoctor.SelectedIndexChanged += new EventHandler(this.comboBox_requestDoctor_SelectedIndexChanged);
            // 
            // label_requestDoctor
            // 
            resources.ApplyResources(this.label_requestDoctor, "label_requestDoctor");
            this.label_requestDoctor.Name = "label_requestDoctor";
            this.label_requestDoctor.UseCompatibleTextRendering = true;
            // 
            // tbLpnlExamDept
            // 
            resources.ApplyResources(this.tbLpnlExamDept, "tbLpnlExamDept");
            this.tbLpnlExamDept.Controls.Add(this.label_examDept, 0, 0);
            this.tbLpnlExamDept.Controls.Add(this.flowLayoutPanel9, 1, 0);
            this.tbLpnlExamDept.Name = "tbLpnlExamDept";
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel9.Controls.Add(this.comboBox_examDept);
            resources.ApplyResources(this.flowLayoutPanel9, "flowLayoutPanel9");
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            // 
            // comboBox_examDept
            // 
            this.comboBox_examDept.AdjustListWidth = false;
            this.comboBox_examDept.AllowEmpty = true;
            this.comboBox_examDept.BackColor = Color.White;
            this.comboBox_examDept.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_examDept.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_examDept, "comboBox_examDept");
            this.comboBox_examDept.FormattingEnabled = true;
            this.comboBox_examDept.InputLength = 0;
            this.comboBox_examDept.InvalidTextBackColor = Color.LightPink;
            this.comboBox_examDept.Name = "comboBox_examDept";
            this.comboBox_examDept.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_examDept.PatternString = "";
            this.comboBox_examDept.UseColors = true;
            this.comboBox_examDept.UseInvalidTextException = true;
            this.comboBox_examDept.UseTooltip = true;
            this.comboBox_examDept.ValidTextBackColor = Color.White;
            this.comboBox_examDept.SelectedValueChanged += new EventHandler(this.ComboBox_examDept_SelectedValueChanged);
            // 
            // tbLpnlMachine
            // 
            resources.ApplyResources(this.tbLpnlMachine, "tbLpnlMachine");
            this.tbLpnlMachine.Controls.Add(this.label_machine, 0, 0);
            this.tbLpnlMachine.Controls.Add(this.flowLayoutPanel14, 1, 0);
            this.tbLpnlMachine.Name = "tbLpnlMachine";
            // 
            // label_machine
            // 
            resources.ApplyResources(this.label_machine, "label_machine");
            this.label_machine.Name = "label_machine";
            this.label_machine.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel14
            // 
            this.flowLayoutPanel14.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel14.Controls.Add(this.comboBox_machine);
            resources.ApplyResources(this.flowLayoutPanel14, "flowLayoutPanel14");
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            // 
            // comboBox_machine
            // 
            this.comboBox_machine.AdjustListWidth = false;
            this.comboBox_machine.AllowEmpty = true;
            this.comboBox_machine.BackColor = Color.White;
            this.comboBox_machine.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_machine.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_machine, "comboBox_machine");
            this.comboBox_machine.FormattingEnabled = true;
            this.comboBox_machine.InputLength = 0;
            this.comboBox_machine.InvalidTextBackColor = Color.LightPink;
            this.comboBox_machine.Name = "comboBox_machine";
            this.comboBox_machine.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_machine.PatternString = "";
            this.comboBox_machine.UseColors = true;
            this.comboBox_machine.UseInvalidTextException = true;
            this.comboBox_machine.UseTooltip = true;
            this.comboBox_machine.ValidTextBackColor = Color.White;
            // 
            // tbLpnlClinSymp
            // 
            resources.ApplyResources(this.tbLpnlClinSymp, "tbLpnlClinSymp");
            this.tbLpnlClinSymp.Controls.Add(this.labelClinicalDiagnose, 0, 0);
            this.tbLpnlClinSymp.Controls.Add(this.flowLayoutPanel20, 1, 0);
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlClinSymp, true);
            this.tbLpnlClinSymp.Name = "tbLpnlClinSymp";
            // 
            // labelClinicalDiagnose
            // 
            resources.ApplyResources(this.labelClinicalDiagnose, "labelClinicalDiagnose");
            this.labelClinicalDiagnose.Name = "labelClinicalDiagnose";
            this.labelClinicalDiagnose.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel20
            // 
            this.flowLayoutPanel20.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel20.Controls.Add(this.cboClinicalDiagnose);
            resources.ApplyResources(this.flowLayoutPanel20, "flowLayoutPanel20");
            this.flowLayoutPanel20.Name = "flowLayoutPanel20";
            // 
            // cboClinicalDiagnose
            // 
            this.cboClinicalDiagnose.AdjustListWidth = false;
            this.cboClinicalDiagnose.AllowEmpty = true;
            this.cboClinicalDiagnose.BackColor = Color.White;
            this.cboClinicalDiagnose.DropDownWidth = 180;
            resources.ApplyResources(this.cboClinicalDiagnose, "cboClinicalDiagnose");
            this.cboClinicalDiagnose.FormattingEnabled = true;
            this.cboClinicalDiagnose.InputLength = 60;
            this.cboClinicalDiagnose.InvalidTextBackColor = Color.LightPink;
            this.cboClinicalDiagnose.Name = "cboClinicalDiagnose";
            this.cboClinicalDiagnose.Pattern = RegexCheck.Patterns.Any;
            this.cboClinicalDiagnose.PatternString = "";
            this.cboClinicalDiagnose.UseColors = true;
            this.cboClinicalDiagnose.UseInvalidTextException = true;
            this.cboClinicalDiagnose.UseTooltip = true;
            this.cboClinicalDiagnose.ValidTextBackColor = Color.White;
            this.cboClinicalDiagnose.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.cboClinicalDiagnose.SelectedIndexChanged += new EventHandler(this.cboClinicalDiagnose_SelectedIndexChanged);
            // 
            // tbLpnlRace
            // 
            resources.ApplyResources(this.tbLpnlRace, "tbLpnlRace");
            this.tbLpnlRace.Controls.Add(this.label_race, 0, 0);
            this.tbLpnlRace.Controls.Add(this.flowLayoutPanel3, 1, 0);
            this.tbLpnlRace.Name = "tbLpnlRace";
            // 
            // label_race
            // 
            resources.ApplyResources(this.label_race, "label_race");
            this.label_race.Name = "label_race";
            this.label_race.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel3.Controls.Add(this.comboBox_race);
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // comboBox_race
            // 
            this.comboBox_race.AdjustListWidth = false;
            this.comboBox_race.AllowEmpty = true;
            this.comboBox_race.BackColor = Color.White;
            this.comboBox_race.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_race.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_race, "comboBox_race");
            this.comboBox_race.FormattingEnabled = true;
            this.comboBox_race.InputLength = 0;
            this.comboBox_race.InvalidTextBackColor = Color.LightPink;
            this.comboBox_race.Name = "comboBox_race";
            this.comboBox_race.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_race.PatternString = "";
            this.comboBox_race.UseColors = true;
            this.comboBox_race.UseInvalidTextException = true;
            this.comboBox_race.UseTooltip = true;
            this.comboBox_race.ValidTextBackColor = Color.White;
            // 
            // tbLpnlHeight
            // 
            resources.ApplyResources(this.tbLpnlHeight, "tbLpnlHeight");
            this.tbLpnlHeight.Controls.Add(this.textBox_height, 1, 0);
            this.tbLpnlHeight.Controls.Add(this.comboBox_height, 3, 0);
            this.tbLpnlHeight.Controls.Add(this.label_height, 0, 0);
            this.tbLpnlHeight.Controls.Add(this.label_heightUnit, 2, 0);
            this.tbLpnlHeight.Name = "tbLpnlHeight";
            // 
            // textBox_height
            // 
            this.textBox_height.AllowEmpty = true;
            this.textBox_height.BackColor = Color.White;
            this.textBox_height.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_height, "textBox_height");
            this.textBox_height.InputLength = 0;
            this.textBox_height.InvalidTextBackColor = Color.LightPink;
            this.textBox_height.Name = "textBox_height";
            this.textBox_height.Pattern = RegexCheck.Patterns.IntegerRange;
            this.textBox_height.PatternString = "0-999";
            this.textBox_height.UseColors = true;
            this.textBox_height.UseInvalidTextException = true;
            this.textBox_height.UseTooltip = true;
            this.textBox_height.ValidTextBackColor = Color.White;
            this.textBox_height.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // comboBox_height
            // 
            this.comboBox_height.AdjustListWidth = true;
            this.comboBox_height.AllowEmpty = true;
            this.comboBox_height.BackColor = Color.LightGreen;
            this.comboBox_height.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_height.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_height, "comboBox_height");
            this.comboBox_height.FormattingEnabled = true;
            this.comboBox_height.InputLength = 0;
            this.comboBox_height.InvalidTextBackColor = Color.LightPink;
            this.comboBox_height.Name = "comboBox_height";
            this.comboBox_height.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_height.PatternString = "";
            this.comboBox_height.TabStop = false;
            this.comboBox_height.UseColors = true;
            this.comboBox_height.UseInvalidTextException = true;
            this.comboBox_height.UseTooltip = true;
            this.comboBox_height.ValidTextBackColor = Color.LightGreen;
            this.comboBox_height.SelectedValueChanged += new EventHandler(this.comboBox_height_SelectedValueChanged);
            // 
            // label_height
            // 
            resources.ApplyResources(this.label_height, "label_height");
            this.label_height.Name = "label_height";
            this.label_height.UseCompatibleTextRendering = true;
            // 
            // label_heightUnit
            // 
            resources.ApplyResources(this.label_heightUnit, "label_heightUnit");
            this.label_heightUnit.Name = "label_heightUnit";
            // 
            // tbLpnlWeight
            // 
            resources.ApplyResources(this.tbLpnlWeight, "tbLpnlWeight");
            this.tbLpnlWeight.Controls.Add(this.textBox_weight, 1, 0);
            this.tbLpnlWeight.Controls.Add(this.label_weight, 0, 0);
            this.tbLpnlWeight.Controls.Add(this.comboBox_weight, 3, 0);
            this.tbLpnlWeight.Controls.Add(this.label_weightUnit, 2, 0);
            this.tbLpnlWeight.Name = "tbLpnlWeight";
            // 
            // textBox_weight
            // 
            this.textBox_weight.AllowEmpty = true;
            this.textBox_weight.BackColor = Color.White;
            this.textBox_weight.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_weight, "textBox_weight");
            this.textBox_weight.InputLength = WM_SETREDRAW;
            this.textBox_weight.InvalidTextBackColor = Color.LightPink;
            this.textBox_weight.Name = "textBox_weight";
            this.textBox_weight.Pattern = RegexCheck.Patterns.IntegerRange;
            this.textBox_weight.PatternString = "0-999";
            this.textBox_weight.UseColors = true;
            this.textBox_weight.UseInvalidTextException = true;
            this.textBox_weight.UseTooltip = true;
            this.textBox_weight.ValidTextBackColor = Color.White;
            this.textBox_weight.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // label_weight
            // 
            resources.ApplyResources(this.label_weight, "label_weight");
            this.label_weight.Name = "label_weight";
            this.label_weight.UseCompatibleTextRendering = true;
            // 
            // comboBox_weight
            // 
            this.comboBox_weight.AdjustListWidth = true;
            this.comboBox_weight.AllowEmpty = true;
            this.comboBox_weight.BackColor = Color.LightGreen;
            this.comboBox_weight.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_weight.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_weight, "comboBox_weight");
            this.comboBox_weight.FormattingEnabled = true;
            this.comboBox_weight.InputLength = 0;
            this.comboBox_weight.InvalidTextBackColor = Color.LightPink;
            this.comboBox_weight.Name = "comboBox_weight";
            this.comboBox_weight.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_weight.PatternString = "";
            this.comboBox_weight.TabStop = false;
            this.comboBox_weight.UseColors = true;
            this.comboBox_weight.UseInvalidTextException = true;
            this.comboBox_weight.UseTooltip = true;
            this.comboBox_weight.ValidTextBackColor = Color.LightGreen;
            this.comboBox_weight.SelectedValueChanged += new EventHandler(this.comboBox_weight_SelectedValueChanged);
            // 
            // label_weightUnit
            // 
            resources.ApplyResources(this.label_weightUnit, "label_weightUnit");
            this.label_weightUnit.Name = "label_weightUnit";
            // 
            // tbLpnlPressure
            // 
            this.tbLpnlPressure.BackColor = Color.Transparent;
            resources.ApplyResources(this.tbLpnlPressure, "tbLpnlPressure");
            this.tbLpnlPressure.Controls.Add(this.label_pressureUnit, 4, 0);
            this.tbLpnlPressure.Controls.Add(this.label_systolic, 0, 0);
            this.tbLpnlPressure.Controls.Add(this.textBox_systolic, 1, 0);
            this.tbLpnlPressure.Controls.Add(this.label_sys_dias_sep, 2, 0);
            this.tbLpnlPressure.Controls.Add(this.textBox_diastolic, 3, 0);
            this.tbLpnlPressure.Controls.Add(this.comboBox_pressure, 5, 0);
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlPressure, true);
            this.tbLpnlPressure.Name = "tbLpnlPressure";
            // 
            // label_pressureUnit
            // 
            resources.ApplyResources(this.label_pressureUnit, "label_pressureUnit");
            this.label_pressureUnit.Name = "label_pressureUnit";
            this.label_pressureUnit.UseCompatibleTextRendering = true;
            // 
            // label_systolic
            // 
            resources.ApplyResources(this.label_systolic, "label_systolic");
            this.label_systolic.Name = "label_systolic";
            this.label_systolic.UseCompatibleTextRendering = true;
            // 
            // textBox_systolic
            // 
            this.textBox_systolic.AllowEmpty = true;
            this.textBox_systolic.BackColor = Color.White;
            this.textBox_systolic.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_systolic, "textBox_systolic");
            this.textBox_systolic.InputLength = 0;
            this.textBox_systolic.InvalidTextBackColor = Color.LightPink;
            this.textBox_systolic.Name = "textBox_systolic";
            this.textBox_systolic.Pattern = RegexCheck.Patterns.Custom;
            this.textBox_systolic.PatternString = "^(([1-9][0-9]{0,3}[\\\\.|,][0-9]{0,2})|([0-9][\\\\.|,][0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";
            this.textBox_systolic.UseColors = true;
            this.textBox_systolic.UseInvalidTextException = true;
            this.textBox_systolic.UseTooltip = true;
            this.textBox_systolic.ValidTextBackColor = Color.White;
            this.textBox_systolic.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // label_sys_dias_sep
            // 
            resources.ApplyResources(this.label_sys_dias_sep, "label_sys_dias_sep");
            this.label_sys_dias_sep.Name = "label_sys_dias_sep";
            // 
            // textBox_diastolic
            // 
            this.textBox_diastolic.AllowEmpty = true;
            this.textBox_diastolic.BackColor = Color.White;
            this.textBox_diastolic.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_diastolic, "textBox_diastolic");
            this.textBox_diastolic.InputLength = 0;
            this.textBox_diastolic.InvalidTextBackColor = Color.LightPink;
            this.textBox_diastolic.Name = "textBox_diastolic";
            this.textBox_diastolic.Pattern = RegexCheck.Patterns.Custom;
            this.textBox_diastolic.PatternString = "^(([1-9][0-9]{0,3}[\\\\.|,][0-9]{0,2})|([0-9][\\\\.|,][0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";
            this.textBox_diastolic.UseColors = true;
            this.textBox_diastolic.UseInvalidTextException = true;
            this.textBox_diastolic.UseTooltip = true;
            this.textBox_diastolic.ValidTextBackColor = Color.White;
            this.textBox_diastolic.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // comboBox_pressure
            // 
            this.comboBox_pressure.AdjustListWidth = true;
            this.comboBox_pressure.AllowEmpty = true;
            this.comboBox_pressure.BackColor = Color.LightGreen;
            this.comboBox_pressure.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_pressure.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_pressure, "comboBox_pressure");
            this.comboBox_pressure.FormattingEnabled = true;
            this.comboBox_pressure.InputLength = 0;
            this.comboBox_pressure.InvalidTextBackColor = Color.LightPink;
            this.comboBox_pressure.Name = "comboBox_pressure";
            this.comboBox_pressure.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_pressure.PatternString = "";
            this.comboBox_pressure.UseColors = true;
            this.comboBox_pressure.UseInvalidTextException = true;
            this.comboBox_pressure.UseTooltip = true;
            this.comboBox_pressure.ValidTextBackColor = Color.LightGreen;
            this.comboBox_pressure.SelectedValueChanged += new EventHandler(this.comboBox_pressure_SelectedValueChanged);
            // 
            // tbLpnlWardNo
            // 
            resources.ApplyResources(this.tbLpnlWardNo, "tbLpnlWardNo");
            this.tbLpnlWardNo.Controls.Add(this.label2, 0, 0);
            this.tbLpnlWardNo.Controls.Add(this.flowLayoutPanel4, 1, 0);
            this.tbLpnlWardNo.Name = "tbLpnlWardNo";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.label2.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel4.Controls.Add(this.comboBox_wardNO);
            resources.ApplyResources(this.flowLayoutPanel4, "flowLayoutPanel4");
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            // 
            // comboBox_wardNO
            // 
            this.comboBox_wardNO.AdjustListWidth = false;
            this.comboBox_wardNO.AllowEmpty = true;
            this.comboBox_wardNO.BackColor = Color.White;
            this.comboBox_wardNO.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_wardNO, "comboBox_wardNO");
            this.comboBox_wardNO.FormattingEnabled = true;
            this.comboBox_wardNO.InputLength = 30;
            this.comboBox_wardNO.InvalidTextBackColor = Color.LightPink;
            this.comboBox_wardNO.Name = "comboBox_wardNO";
            this.comboBox_wardNO.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_wardNO.PatternString = "";
            this.comboBox_wardNO.UseColors = true;
            this.comboBox_wardNO.UseInvalidTextException = true;
            this.comboBox_wardNO.UseTooltip = true;
            this.comboBox_wardNO.ValidTextBackColor = Color.White;
            this.comboBox_wardNO.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.comboBox_wardNO.SelectedIndexChanged += new EventHandler(this.comboBox_wardNO_SelectedIndexChanged);
            // 
            // tbLpnlSickBedNo
            // 
            resources.ApplyResources(this.tbLpnlSickBedNo, "tbLpnlSickBedNo");
            this.tbLpnlSickBedNo.Controls.Add(this.label_BCH_Reg, 0, 0);
            this.tbLpnlSickBedNo.Controls.Add(this.textBox_bedNO, 1, 0);
            this.tbLpnlSickBedNo.Name = "tbLpnlSickBedNo";
            // 
            // label_BCH_Reg
            // 
            resources.ApplyResources(this.label_BCH_Reg, "label_BCH_Reg");
            this.label_BCH_Reg.Name = "label_BCH_Reg";
            this.label_BCH_Reg.UseCompatibleTextRendering = true;
            // 
            // textBox_bedNO
            // 
            this.textBox_bedNO.AllowEmpty = true;
            this.textBox_bedNO.BackColor = Color.White;
            this.textBox_bedNO.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_bedNO, "textBox_bedNO");
            this.textBox_bedNO.InputLength = 30;
            this.textBox_bedNO.InvalidTextBackColor = Color.LightPink;
            this.textBox_bedNO.Name = "textBox_bedNO";
            this.textBox_bedNO.Pattern = RegexCheck.Patterns.Any;
            this.textBox_bedNO.PatternString = "";
            this.textBox_bedNO.UseColors = true;
            this.textBox_bedNO.UseInvalidTextException = true;
            this.textBox_bedNO.UseTooltip = true;
            this.textBox_bedNO.ValidTextBackColor = Color.White;
            this.textBox_bedNO.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // tbLpnlPhoneNumber
            // 
            resources.ApplyResources(this.tbLpnlPhoneNumber, "tbLpnlPhoneNumber");
            this.tbLpnlPhoneNumber.BackColor = Color.Transparent;
            this.tbLpnlPhoneNumber.Controls.Add(this.label_telephone, 0, 0);
            this.tbLpnlPhoneNumber.Controls.Add(this.textBox_telephone, 1, 0);
            this.tbLpnlPhoneNumber.Name = "tbLpnlPhoneNumber";
            // 
            // label_telephone
            // 
            resources.ApplyResources(this.label_telephone, "label_telephone");
            this.label_telephone.Name = "label_telephone";
            this.label_telephone.UseCompatibleTextRendering = true;
            // 
            // textBox_telephone
            // 
            this.textBox_telephone.AllowEmpty = true;
            this.textBox_telephone.BackColor = Color.White;
            this.textBox_telephone.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_telephone, "textBox_telephone");
            this.textBox_telephone.InputLength = 30;
            this.textBox_telephone.InvalidTextBackColor = Color.LightPink;
            this.textBox_telephone.Name = "textBox_telephone";
            this.textBox_telephone.Pattern = RegexCheck.Patterns.Number;
            this.textBox_telephone.PatternString = "";
            this.textBox_telephone.UseColors = true;
            this.textBox_telephone.UseInvalidTextException = true;
            this.textBox_telephone.UseTooltip = true;
            this.textBox_telephone.ValidTextBackColor = Color.White;
            this.textBox_telephone.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.textBox_telephone.KeyPress += new KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // tbLpnlMailingAddress
            // 
            resources.ApplyResources(this.tbLpnlMailingAddress, "tbLpnlMailingAddress");
            this.tbLpnlMailingAddress.Controls.Add(this.label_address, 0, 0);
            this.tbLpnlMailingAddress.Controls.Add(this.textBox_address, 1, 0);
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlMailingAddress, true);
            this.tbLpnlMailingAddress.Name = "tbLpnlMailingAddress";
            // 
            // label_address
            // 
            resources.ApplyResources(this.label_address, "label_address");
            this.label_address.Name = "label_address";
            this.label_address.UseCompatibleTextRendering = true;
            // 
            // textBox_address
            // 
            this.textBox_address.AllowEmpty = true;
            this.textBox_address.BackColor = Color.White;
            this.textBox_address.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_address, "textBox_address");
            this.textBox_address.InputLength = 200;
            this.textBox_address.InvalidTextBackColor = Color.LightPink;
            this.textBox_address.Name = "textBox_address";
            this.textBox_address.Pattern = RegexCheck.Patterns.Any;
            this.textBox_address.PatternString = "";
            this.textBox_address.UseColors = true;
            this.textBox_address.UseInvalidTextException = true;
            this.textBox_address.UseTooltip = true;
            this.textBox_address.ValidTextBackColor = Color.White;
            this.textBox_address.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // tbLpnlExamReason
            // 
            resources.ApplyResources(this.tbLpnlExamReason, "tbLpnlExamReason");
            this.tbLpnlExamReason.Controls.Add(this.label_examPurpose, 0, 0);
            this.tbLpnlExamReason.Controls.Add(this.flowLayoutPanel5, 1, 0);
            this.tbLpnlExamReason.Name = "tbLpnlExamReason";
            // 
            // label_examPurpose
            // 
            resources.ApplyResources(this.label_examPurpose, "label_examPurpose");
            this.label_examPurpose.Name = "label_examPurpose";
            this.label_examPurpose.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel5.Controls.Add(this.comboBox_examPurpose);
            resources.ApplyResources(this.flowLayoutPanel5, "flowLayoutPanel5");
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            // 
            // comboBox_examPurpose
            // 
            this.comboBox_examPurpose.AdjustListWidth = false;
            this.comboBox_examPurpose.AllowEmpty = true;
            this.comboBox_examPurpose.BackColor = Color.White;
            this.comboBox_examPurpose.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_examPurpose, "comboBox_examPurpose");
            this.comboBox_examPurpose.InputLength = 60;
            this.comboBox_examPurpose.InvalidTextBackColor = Color.LightPink;
            this.comboBox_examPurpose.Name = "comboBox_examPurpose";
            this.comboBox_examPurpose.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_examPurpose.PatternString = "";
            this.comboBox_examPurpose.UseColors = true;
            this.comboBox_examPurpose.UseInvalidTextException = true;
            this.comboBox_examPurpose.UseTooltip = true;
            this.comboBox_examPurpose.ValidTextBackColor = Color.White;
            this.comboBox_examPurpose.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.comboBox_examPurpose.SelectedValueChanged += new EventHandler(this.comboBoxEdit_SelectedValueChanged);
            // 
            // tbLpnlDiseaseHistory
            // 
            resources.ApplyResources(this.tbLpnlDiseaseHistory, "tbLpnlDiseaseHistory");
            this.tbLpnlDiseaseHistory.Controls.Add(this.label_history, 0, 0);
            this.tbLpnlDiseaseHistory.Controls.Add(this.flowLayoutPanel10, 1, 0);
            this.tbLpnlDiseaseHistory.Name = "tbLpnlDiseaseHistory";
            // 
            // label_history
            // 
            resources.ApplyResources(this.label_history, "label_history");
            this.label_history.Name = "label_history";
            this.label_history.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel10
            // 
            this.flowLayoutPanel10.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel10.Controls.Add(this.cboHistory);
            resources.ApplyResources(this.flowLayoutPanel10, "flowLayoutPanel10");
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            // 
            // cboHistory
            // 
            this.cboHistory.AdjustListWidth = false;
            this.cboHistory.AllowEmpty = true;
            this.cboHistory.BackColor = Color.White;
            this.cboHistory.DropDownWidth = 180;
            resources.ApplyResources(this.cboHistory, "cboHistory");
            this.cboHistory.FormattingEnabled = true;
            this.cboHistory.InputLength = 60;
            this.cboHistory.InvalidTextBackColor = Color.LightPink;
            this.cboHistory.Name = "cboHistory";
            this.cboHistory.Pattern = RegexCheck.Patterns.Any;
            this.cboHistory.PatternString = "";
            this.cboHistory.UseColors = true;
            this.cboHistory.UseInvalidTextException = true;
            this.cboHistory.UseTooltip = true;
            this.cboHistory.ValidTextBackColor = Color.White;
            this.cboHistory.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.cboHistory.SelectedIndexChanged += new EventHandler(this.cboHistory_SelectedIndexChanged);
            // 
            // tbLpnlMedicineHistory
            // 
            resources.ApplyResources(this.tbLpnlMedicineHistory, "tbLpnlMedicineHistory");
            this.tbLpnlMedicineHistory.Controls.Add(this.label_drug, 0, 0);
            this.tbLpnlMedicineHistory.Controls.Add(this.flowLayoutPanel15, 1, 0);
            this.tbLpnlMedicineHistory.Name = "tbLpnlMedicineHistory";
            // 
            // label_drug
            // 
            resources.ApplyResources(this.label_drug, "label_drug");
            this.label_drug.Name = "label_drug";
            this.label_drug.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel15
            // 
            this.flowLayoutPanel15.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel15.Controls.Add(this.comboBox_drug);
            resources.ApplyResources(this.flowLayoutPanel15, "flowLayoutPanel15");
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            // 
            // comboBox_drug
            // 
            this.comboBox_drug.AdjustListWidth = true;
            this.comboBox_drug.AllowEmpty = true;
            this.comboBox_drug.BackColor = Color.White;
            this.comboBox_drug.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_drug, "comboBox_drug");
            this.comboBox_drug.InputLength = 60;
            this.comboBox_drug.InvalidTextBackColor = Color.LightPink;
            this.comboBox_drug.Name = "comboBox_drug";
            this.comboBox_drug.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_drug.PatternString = "";
            this.comboBox_drug.UseColors = true;
            this.comboBox_drug.UseInvalidTextException = true;
            this.comboBox_drug.UseTooltip = true;
            this.comboBox_drug.ValidTextBackColor = Color.White;
            this.comboBox_drug.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.comboBox_drug.SelectedValueChanged += new EventHandler(this.comboBoxEdit_SelectedValueChanged);
            // 
            // tbLpnlRegistDateTime
            // 
            resources.ApplyResources(this.tbLpnlRegistDateTime, "tbLpnlRegistDateTime");
            this.tbLpnlRegistDateTime.Controls.Add(this.panel6, 0, 0);
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlRegistDateTime, true);
            this.tbLpnlRegistDateTime.Name = "tbLpnlRegistDateTime";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label7);
            this.panel6.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.label7.UseCompatibleTextRendering = true;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.txtMinute, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.label8, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.dtpRegistDateTime, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.txtHour, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // txtMinute
            // 
            this.txtMinute.AllowEmpty = true;
            this.txtMinute.BackColor = SystemColors.Window;
            this.txtMinute.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtMinute, "txtMinute");
            this.txtMinute.InputLength = 0;
            this.txtMinute.InvalidTextBackColor = Color.Transparent;
            this.txtMinute.Name = "txtMinute";
            this.txtMinute.Pattern = RegexCheck.Patterns.None;
            this.txtMinute.PatternString = "";
            this.txtMinute.UseColors = false;
            this.txtMinute.UseInvalidTextException = true;
            this.txtMinute.UseTooltip = true;
            this.txtMinute.ValidTextBackColor = Color.White;
            this.txtMinute.TextChanged += new EventHandler(this.txtMinute_TextChanged);
            this.txtMinute.KeyPress += new KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // dtpRegistDateTime
            // 
            resources.ApplyResources(this.dtpRegistDateTime, "dtpRegistDateTime");
            this.dtpRegistDateTime.Format = DateTimePickerFormat.Custom;
            this.dtpRegistDateTime.Name = "dtpRegistDateTime";
            // 
            // txtHour
            // 
            this.txtHour.AllowEmpty = true;
            this.txtHour.BackColor = SystemColors.Window;
            this.txtHour.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtHour, "txtHour");
            this.txtHour.InputLength = 0;
            this.txtHour.InvalidTextBackColor = Color.Transparent;
            this.txtHour.Name = "txtHour";
            this.txtHour.Pattern = RegexCheck.Patterns.None;
            this.txtHour.PatternString = "";
            this.txtHour.UseColors = false;
            this.txtHour.UseInvalidTextException = true;
            this.txtHour.UseTooltip = true;
            this.txtHour.ValidTextBackColor = Color.White;
            this.txtHour.TextChanged += new EventHandler(this.txtHour_TextChanged);
            this.txtHour.KeyPress += new KeyPressEventHandler(this.txtHour_KeyPress);
            // 
            // tbLpnlCustom1
            // 
            resources.ApplyResources(this.tbLpnlCustom1, "tbLpnlCustom1");
            this.tbLpnlCustom1.Controls.Add(this.labelCustom1, 0, 0);
            this.tbLpnlCustom1.Controls.Add(this.flowLayoutPanel6, 1, 0);
            this.tbLpnlCustom1.Name = "tbLpnlCustom1";
            // 
            // labelCustom1
            // 
            resources.ApplyResources(this.labelCustom1, "labelCustom1");
            this.labelCustom1.Name = "labelCustom1";
            this.labelCustom1.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel6.Controls.Add(this.txtCustom1);
            resources.ApplyResources(this.flowLayoutPanel6, "flowLayoutPanel6");
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            // 
            // txtCustom1
            // 
            this.txtCustom1.AdjustListWidth = false;
            this.txtCustom1.AllowEmpty = true;
            this.txtCustom1.BackColor = Color.White;
            this.txtCustom1.DropDownWidth = 180;
            resources.ApplyResources(this.txtCustom1, "txtCustom1");
            this.txtCustom1.InputLength = 30;
            this.txtCustom1.InvalidTextBackColor = Color.LightPink;
            this.txtCustom1.Name = "txtCustom1";
            this.txtCustom1.Pattern = RegexCheck.Patterns.Any;
            this.txtCustom1.PatternString = "";
            this.txtCustom1.UseColors = true;
            this.txtCustom1.UseInvalidTextException = true;
            this.txtCustom1.UseTooltip = true;
            this.txtCustom1.ValidTextBackColor = Color.White;
            this.txtCustom1.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.txtCustom1.SelectedIndexChanged += new EventHandler(this.txtCustom1_SelectedIndexChanged);
            // 
            // tbLpnlCustom2
            // 
            resources.ApplyResources(this.tbLpnlCustom2, "tbLpnlCustom2");
            this.tbLpnlCustom2.Controls.Add(this.labelCustom2, 0, 0);
            this.tbLpnlCustom2.Controls.Add(this.flowLayoutPanel11, 1, 0);
            this.tbLpnlCustom2.Name = "tbLpnlCustom2";
            // 
            // labelCustom2
            // 
            resources.ApplyResources(this.labelCustom2, "labelCustom2");
            this.labelCustom2.Name = "labelCustom2";
            this.labelCustom2.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel11.Controls.Add(this.txtCustom2);
            resources.ApplyResources(this.flowLayoutPanel11, "flowLayoutPanel11");
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            // 
            // txtCustom2
            // 
            this.txtCustom2.AdjustListWidth = false;
            this.txtCustom2.AllowEmpty = true;
            this.txtCustom2.BackColor = Color.White;
            this.txtCustom2.DropDownWidth = 180;
            resources.ApplyResources(this.txtCustom2, "txtCustom2");
            this.txtCustom2.InputLength = 30;
            this.txtCustom2.InvalidTextBackColor = Color.LightPink;
            this.txtCustom2.Name = "txtCustom2";
            this.txtCustom2.Pattern = RegexCheck.Patterns.Any;
            this.txtCustom2.PatternString = "";
            this.txtCustom2.UseColors = true;
            this.txtCustom2.UseInvalidTextException = true;
            this.txtCustom2.UseTooltip = true;
            this.txtCustom2.ValidTextBackColor = Color.White;
            this.txtCustom2.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.txtCustom2.SelectedIndexChanged += new EventHandler(this.txtCustom2_SelectedIndexChanged);
            // 
            // tbLpnlSeverity
            // 
            resources.ApplyResources(this.tbLpnlSeverity, "tbLpnlSeverity");
            this.tbLpnlSeverity.Controls.Add(this.label_severity, 0, 0);
            this.tbLpnlSeverity.Controls.Add(this.flowLayoutPanel16, 1, 0);
            this.tbLpnlSeverity.Name = "tbLpnlSeverity";
            // 
            // label_severity
            // 
            resources.ApplyResources(this.label_severity, "label_severity");
            this.label_severity.Name = "label_severity";
            this.label_severity.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel16
            // 
            this.flowLayoutPanel16.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel16.Controls.Add(this.comboBox_severity);
            resources.ApplyResources(this.flowLayoutPanel16, "flowLayoutPanel16");
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            // 
            // comboBox_severity
            // 
            this.comboBox_severity.AdjustListWidth = true;
            this.comboBox_severity.AllowEmpty = true;
            this.comboBox_severity.BackColor = Color.White;
            this.comboBox_severity.DropDownWidth = 180;
            resources.ApplyResources(this.comboBox_severity, "comboBox_severity");
            this.comboBox_severity.InputLength = 60;
            this.comboBox_severity.InvalidTextBackColor = Color.LightPink;
            this.comboBox_severity.Name = "comboBox_severity";
            this.comboBox_severity.Pattern = RegexCheck.Patterns.Any;
            this.comboBox_severity.PatternString = "";
            this.comboBox_severity.UseColors = true;
            this.comboBox_severity.UseInvalidTextException = true;
            this.comboBox_severity.UseTooltip = true;
            this.comboBox_severity.ValidTextBackColor = Color.White;
            this.comboBox_severity.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // tbLpnlZipCode
            // 
            resources.ApplyResources(this.tbLpnlZipCode, "tbLpnlZipCode");
            this.tbLpnlZipCode.BackColor = Color.Transparent;
            this.tbLpnlZipCode.Controls.Add(this.label_zipcode, 0, 0);
            this.tbLpnlZipCode.Controls.Add(this.txtcheckmsg, 1, 0);
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlZipCode, true);
            this.tbLpnlZipCode.Name = "tbLpnlZipCode";
            // 
            // label_zipcode
            // 
            this.label_zipcode.AutoEllipsis = true;
            resources.ApplyResources(this.label_zipcode, "label_zipcode");
            this.label_zipcode.Name = "label_zipcode";
            this.label_zipcode.UseCompatibleTextRendering = true;
            this.label_zipcode.MouseEnter += new EventHandler(this.label_zipcode_MouseEnter);
            this.label_zipcode.MouseLeave += new EventHandler(this.label_zipcode_MouseLeave);
            // 
            // txtcheckmsg
            // 
            this.txtcheckmsg.AllowEmpty = true;
            this.txtcheckmsg.BackColor = Color.White;
            this.txtcheckmsg.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtcheckmsg, "txtcheckmsg");
            this.txtcheckmsg.InputLength = 200;
            this.txtcheckmsg.InvalidTextBackColor = Color.LightPink;
            this.txtcheckmsg.Name = "txtcheckmsg";
            this.txtcheckmsg.Pattern = RegexCheck.Patterns.Any;
            this.txtcheckmsg.PatternString = "";
            this.txtcheckmsg.UseColors = true;
            this.txtcheckmsg.UseInvalidTextException = true;
            this.txtcheckmsg.UseTooltip = true;
            this.txtcheckmsg.ValidTextBackColor = Color.White;
            this.txtcheckmsg.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // tbLpnlCompany
            // 
            resources.ApplyResources(this.tbLpnlCompany, "tbLpnlCompany");
            this.tbLpnlCompany.BackColor = Color.Transparent;
            this.tbLpnlCompany.Controls.Add(this.label_company, 0, 0);
            this.tbLpnlCompany.Controls.Add(this.textBox_company, 1, 0);
            this.tbLpnlCompany.Name = "tbLpnlCompany";
            // 
            // label_company
            // 
            resources.ApplyResources(this.label_company, "label_company");
            this.label_company.Name = "label_company";
            this.label_company.UseCompatibleTextRendering = true;
            // 
            // textBox_company
            // 
            this.textBox_company.AllowEmpty = true;
            this.textBox_company.BackColor = Color.White;
            this.textBox_company.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_company, "textBox_company");
            this.textBox_company.InputLength = 40;
            this.textBox_company.InvalidTextBackColor = Color.LightPink;
            this.textBox_company.Name = "textBox_company";
            this.textBox_company.Pattern = RegexCheck.Patterns.Any;
            this.textBox_company.PatternString = "";
            this.textBox_company.UseColors = true;
            this.textBox_company.UseInvalidTextException = true;
            this.textBox_company.UseTooltip = true;
            this.textBox_company.ValidTextBackColor = Color.White;
            this.textBox_company.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // tbLpnlTechnician
            // 
            resources.ApplyResources(this.tbLpnlTechnician, "tbLpnlTechnician");
            this.tbLpnlTechnician.Controls.Add(this.lblTechnician, 0, 0);
            this.tbLpnlTechnician.Controls.Add(this.flowLayoutPanel12, 1, 0);
            this.tbLpnlTechnician.Name = "tbLpnlTechnician";
            // 
            // lblTechnician
            // 
            resources.ApplyResources(this.lblTechnician, "lblTechnician");
            this.lblTechnician.Name = "lblTechnician";
            this.lblTechnician.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel12.Controls.Add(this.cboTechnician);
            resources.ApplyResources(this.flowLayoutPanel12, "flowLayoutPanel12");
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            // 
            // cboTechnician
            // 
            this.cboTechnician.AdjustListWidth = false;
            this.cboTechnician.AllowEmpty = true;
            this.cboTechnician.BackColor = Color.White;
            this.cboTechnician.DropDownWidth = 180;
            resources.ApplyResources(this.cboTechnician, "cboTechnician");
            this.cboTechnician.FormattingEnabled = true;
            this.cboTechnician.InputLength = 60;
            this.cboTechnician.InvalidTextBackColor = Color.LightPink;
            this.cboTechnician.Name = "cboTechnician";
            this.cboTechnician.Pattern = RegexCheck.Patterns.Any;
            this.cboTechnician.PatternString = "";
            this.cboTechnician.UseColors = true;
            this.cboTechnician.UseInvalidTextException = true;
            this.cboTechnician.UseTooltip = true;
            this.cboTechnician.ValidTextBackColor = Color.White;
            this.cboTechnician.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.cboTechnician.SelectedIndexChanged += new EventHandler(this.cboTechnician_SelectedIndexChanged);
            // 
            // tbLpnlDiagPhysician
            // 
            resources.ApplyResources(this.tbLpnlDiagPhysician, "tbLpnlDiagPhysician");
            this.tbLpnlDiagPhysician.Controls.Add(this.lbleDiagPhsician, 0, 0);
            this.tbLpnlDiagPhysician.Controls.Add(this.flowLayoutPanel17, 1, 0);
            this.tbLpnlDiagPhysician.Name = "tbLpnlDiagPhysician";
            // 
            // lbleDiagPhsician
            // 
            resources.ApplyResources(this.lbleDiagPhsician, "lbleDiagPhsician");
            this.lbleDiagPhsician.Name = "lbleDiagPhsician";
            this.lbleDiagPhsician.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel17
            // 
            this.flowLayoutPanel17.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel17.Controls.Add(this.cboDiagPhysician);
            resources.ApplyResources(this.flowLayoutPanel17, "flowLayoutPanel17");
            this.flowLayoutPanel17.Name = "flowLayoutPanel17";
            // 
            // cboDiagPhysician
            // 
            this.cboDiagPhysician.AdjustListWidth = false;
            this.cboDiagPhysician.AllowEmpty = true;
            this.cboDiagPhysician.BackColor = Color.White;
            this.cboDiagPhysician.DropDownWidth = 180;
            resources.ApplyResources(this.cboDiagPhysician, "cboDiagPhysician");
            this.cboDiagPhysician.FormattingEnabled = true;
            this.cboDiagPhysician.InputLength = 60;
            this.cboDiagPhysician.InvalidTextBackColor = Color.LightPink;
            this.cboDiagPhysician.Name = "cboDiagPhysician";
            this.cboDiagPhysician.Pattern = RegexCheck.Patterns.Any;
            this.cboDiagPhysician.PatternString = "";
            this.cboDiagPhysician.UseColors = true;
            this.cboDiagPhysician.UseInvalidTextException = true;
            this.cboDiagPhysician.UseTooltip = true;
            this.cboDiagPhysician.ValidTextBackColor = Color.White;
            this.cboDiagPhysician.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            this.cboDiagPhysician.SelectedIndexChanged += new EventHandler(this.cboDiagPhysician_SelectedIndexChanged);
            // 
            // tbLpnlDOCTORADVICE
            // 
            resources.ApplyResources(this.tbLpnlDOCTORADVICE, "tbLpnlDOCTORADVICE");
            this.tbLpnlDOCTORADVICE.Controls.Add(this.lblDOCTORADVICE, 0, 0);
            this.tbLpnlDOCTORADVICE.Controls.Add(this.textBox_DOCTORADVICE, 1, 0);
            this.flpnlPtioentInfo.SetFlowBreak(this.tbLpnlDOCTORADVICE, true);
            this.tbLpnlDOCTORADVICE.Name = "tbLpnlDOCTORADVICE";
            // 
            // lblDOCTORADVICE
            // 
            resources.ApplyResources(this.lblDOCTORADVICE, "lblDOCTORADVICE");
            this.lblDOCTORADVICE.Name = "lblDOCTORADVICE";
            this.lblDOCTORADVICE.UseCompatibleTextRendering = true;
            // 
            // textBox_DOCTORADVICE
            // 
            this.textBox_DOCTORADVICE.AllowEmpty = true;
            this.textBox_DOCTORADVICE.BackColor = Color.White;
            this.textBox_DOCTORADVICE.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_DOCTORADVICE, "textBox_DOCTORADVICE");
            this.textBox_DOCTORADVICE.InputLength = 60;
            this.textBox_DOCTORADVICE.InvalidTextBackColor = Color.LightPink;
            this.textBox_DOCTORADVICE.Name = "textBox_DOCTORADVICE";
            this.textBox_DOCTORADVICE.Pattern = RegexCheck.Patterns.Any;
            this.textBox_DOCTORADVICE.PatternString = "";
            this.textBox_DOCTORADVICE.UseColors = true;
            this.textBox_DOCTORADVICE.UseInvalidTextException = true;
            this.textBox_DOCTORADVICE.UseTooltip = true;
            this.textBox_DOCTORADVICE.ValidTextBackColor = Color.White;
            this.textBox_DOCTORADVICE.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // tbLpnlPRIORITY
            // 
            resources.ApplyResources(this.tbLpnlPRIORITY, "tbLpnlPRIORITY");
            this.tbLpnlPRIORITY.BackColor = Color.Transparent;
            this.tbLpnlPRIORITY.Controls.Add(this.lblPRIORITY, 0, 0);
            this.tbLpnlPRIORITY.Controls.Add(this.flowLayoutPanel7, 1, 0);
            this.tbLpnlPRIORITY.Name = "tbLpnlPRIORITY";
            // 
            // lblPRIORITY
            // 
            resources.ApplyResources(this.lblPRIORITY, "lblPRIORITY");
            this.lblPRIORITY.Name = "lblPRIORITY";
            this.lblPRIORITY.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel7.Controls.Add(this.cboPRIORITY);
            resources.ApplyResources(this.flowLayoutPanel7, "flowLayoutPanel7");
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            // 
            // cboPRIORITY
            // 
            this.cboPRIORITY.AdjustListWidth = true;
            this.cboPRIORITY.AllowEmpty = true;
            this.cboPRIORITY.BackColor = Color.White;
            this.cboPRIORITY.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPRIORITY.DropDownWidth = 180;
            resources.ApplyResources(this.cboPRIORITY, "cboPRIORITY");
            this.cboPRIORITY.FormattingEnabled = true;
            this.cboPRIORITY.InputLength = 0;
            this.cboPRIORITY.InvalidTextBackColor = Color.LightPink;
            this.cboPRIORITY.Name = "cboPRIORITY";
            this.cboPRIORITY.Pattern = RegexCheck.Patterns.Any;
            this.cboPRIORITY.PatternString = "";
            this.cboPRIORITY.UseColors = true;
            this.cboPRIORITY.UseInvalidTextException = true;
            this.cboPRIORITY.UseTooltip = true;
            this.cboPRIORITY.ValidTextBackColor = Color.White;
            // 
            // tbLpnlRate
            // 
            resources.ApplyResources(this.tbLpnlRate, "tbLpnlRate");
            this.tbLpnlRate.Controls.Add(this.label_fee, 0, 0);
            this.tbLpnlRate.Controls.Add(this.textBox_Rate, 1, 0);
            this.tbLpnlRate.Controls.Add(this.label_feeUnit, 2, 0);
            this.tbLpnlRate.Name = "tbLpnlRate";
            // 
            // label_fee
            // 
            resources.ApplyResources(this.label_fee, "label_fee");
            this.label_fee.Name = "label_fee";
            this.label_fee.UseCompatibleTextRendering = true;
            // 
            // textBox_Rate
            // 
            this.textBox_Rate.AllowEmpty = true;
            this.textBox_Rate.BackColor = Color.White;
            this.textBox_Rate.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBox_Rate, "textBox_Rate");
            this.textBox_Rate.InputLength = WM_SETREDRAW;
            this.textBox_Rate.InvalidTextBackColor = Color.LightPink;
            this.textBox_Rate.Name = "textBox_Rate";
            this.textBox_Rate.Pattern = RegexCheck.Patterns.Custom;
            this.textBox_Rate.PatternString = "^(([1-9][0-9]{0,3}[\\\\.|,][0-9]{0,2})|([0-9][\\\\.|,][0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";
            this.textBox_Rate.UseColors = true;
            this.textBox_Rate.UseInvalidTextException = true;
            this.textBox_Rate.UseTooltip = true;
            this.textBox_Rate.ValidTextBackColor = Color.White;
            this.textBox_Rate.TextInvalidEvent += new TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // label_feeUnit
            // 
            resources.ApplyResources(this.label_feeUnit, "label_feeUnit");
            this.label_feeUnit.Name = "label_feeUnit";
            this.label_feeUnit.UseCompatibleTextRendering = true;
            // 
            // tbLpnlPacemaker
            // 
            resources.ApplyResources(this.tbLpnlPacemaker, "tbLpnlPacemaker");
            this.tbLpnlPacemaker.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tbLpnlPacemaker.Controls.Add(this.label_QBQ_Reg, 0, 0);
            this.tbLpnlPacemaker.Controls.Add(this.flowLayoutPanel18, 1, 0);
            this.tbLpnlPacemaker.Name = "tbLpnlPacemaker";
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.flowLayoutPanel23, 1, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.label4.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel23
            // 
            this.flowLayoutPanel23.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel23.Controls.Add(this.comboBoxRegex2);
            resources.ApplyResources(this.flowLayoutPanel23, "flowLayoutPanel23");
            this.flowLayoutPanel23.Name = "flowLayoutPanel23";
            // 
            // comboBoxRegex2
            // 
            this.comboBoxRegex2.AdjustListWidth = true;
            this.comboBoxRegex2.AllowEmpty = true;
            this.comboBoxRegex2.BackColor = Color.White;
            this.comboBoxRegex2.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRegex2.DropDownWidth = 180;
            resources.ApplyResources(this.comboBoxRegex2, "comboBoxRegex2");
            this.comboBoxRegex2.FormattingEnabled = true;
            this.comboBoxRegex2.InputLength = 0;
            this.comboBoxRegex2.InvalidTextBackColor = Color.LightPink;
            this.comboBoxRegex2.Name = "comboBoxRegex2";
            this.comboBoxRegex2.Pattern = RegexCheck.Patterns.Any;
            this.comboBoxRegex2.PatternString = "";
            this.comboBoxRegex2.UseColors = true;
            this.comboBoxRegex2.UseInvalidTextException = true;
            this.comboBoxRegex2.UseTooltip = true;
            this.comboBoxRegex2.ValidTextBackColor = Color.White;
            // 
            // label_QBQ_Reg
            // 
            resources.ApplyResources(this.label_QBQ_Reg, "label_QBQ_Reg");
            this.label_QBQ_Reg.Name = "label_QBQ_Reg";
            this.label_QBQ_Reg.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel18
            // 
            this.flowLayoutPanel18.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel18.Controls.Add(this.cmbPacemaker);
            resources.ApplyResources(this.flowLayoutPanel18, "flowLayoutPanel18");
            this.flowLayoutPanel18.Name = "flowLayoutPanel18";
            // 
            // cmbPacemaker
            // 
            this.cmbPacemaker.AdjustListWidth = true;
            this.cmbPacemaker.AllowEmpty = true;
            this.cmbPacemaker.BackColor = Color.White;
            this.cmbPacemaker.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPacemaker.DropDownWidth = 180;
            resources.ApplyResources(this.cmbPacemaker, "cmbPacemaker");
            this.cmbPacemaker.FormattingEnabled = true;
            this.cmbPacemaker.InputLength = 0;
            this.cmbPacemaker.InvalidTextBackColor = Color.LightPink;
            this.cmbPacemaker.Name = "cmbPacemaker";
            this.cmbPacemaker.Pattern = RegexCheck.Patterns.Any;
            this.cmbPacemaker.PatternString = "";
            this.cmbPacemaker.UseColors = true;
            this.cmbPacemaker.UseInvalidTextException = true;
            this.cmbPacemaker.UseTooltip = true;
            this.cmbPacemaker.ValidTextBackColor = Color.White;
            // 
            // tlpRequestedProcedureId
            // 
            resources.ApplyResources(this.tlpRequestedProcedureId, "tlpRequestedProcedureId");
            this.tlpRequestedProcedureId.Controls.Add(this.lblRequestedProcedureId, 0, 0);
            this.tlpRequestedProcedureId.Controls.Add(this.textRequestedProcedureID, 1, 0);
            this.tlpRequestedProcedureId.Name = "tlpRequestedProcedureId";
            // 
            // lblRequestedProcedureId
            // 
            resources.ApplyResources(this.lblRequestedProcedureId, "lblRequestedProcedureId");
            this.lblRequestedProcedureId.Name = "lblRequestedProcedureId";
            this.lblRequestedProcedureId.UseCompatibleTextRendering = true;
            // 
            // textRequestedProcedureID
            // 
            this.textRequestedProcedureID.AllowEmpty = true;
            this.textRequestedProcedureID.BackColor = Color.White;
            this.textRequestedProcedureID.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textRequestedProcedureID, "textRequestedProcedureID");
            this.textRequestedProcedureID.InputLength = 64;
            this.textRequestedProcedureID.InvalidTextBackColor = Color.LightPink;
            this.textRequestedProcedureID.Name = "textRequestedProcedureID";
            this.textRequestedProcedureID.Pattern = RegexCheck.Patterns.Any;
            this.textRequestedProcedureID.PatternString = "";
            this.textRequestedProcedureID.UseColors = true;
            this.textRequestedProcedureID.UseInvalidTextException = true;
            this.textRequestedProcedureID.UseTooltip = true;
            this.textRequestedProcedureID.ValidTextBackColor = Color.White;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox_basic, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.button_query, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_regist, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_save, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_search, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelMultiResult, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.button_reset, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // button_query
            // 
            this.button_query.AutoEllipsis = true;
            this.button_query.BackgroundColor = Color.Empty;
            this.button_query.FocusImage = null;
            resources.ApplyResources(this.button_query, "button_query");
            this.button_query.ForegroundColor = Color.Empty;
            this.button_query.IsPaintImage = false;
            this.button_query.Name = "button_query";
            this.button_query.NormalImage = null;
            this.button_query.Click += new EventHandler(this.button_query_Click);
            // 
            // button_regist
            // 
            this.button_regist.AutoEllipsis = true;
            this.button_regist.BackgroundColor = Color.Empty;
            this.button_regist.FocusImage = null;
            resources.ApplyResources(this.button_regist, "button_regist");
            this.button_regist.ForegroundColor = Color.Empty;
            this.button_regist.IsPaintImage = false;
            this.button_regist.Name = "button_regist";
            this.button_regist.NormalImage = null;
            this.button_regist.Click += new EventHandler(this.Button_regist_Click);
            // 
            // button_save
            // 
            this.button_save.AutoEllipsis = true;
            this.button_save.BackgroundColor = Color.Empty;
            this.button_save.FocusImage = null;
            resources.ApplyResources(this.button_save, "button_save");
            this.button_save.ForegroundColor = Color.Empty;
            this.button_save.IsPaintImage = false;
            this.button_save.Name = "button_save";
            this.button_save.NormalImage = null;
            this.button_save.Click += new EventHandler(this.Button_save_Click);
            // 
            // button_search
            // 
            this.button_search.AutoEllipsis = true;
            this.button_search.BackgroundColor = Color.Empty;
            this.button_search.FocusImage = null;
            resources.ApplyResources(this.button_search, "button_search");
            this.button_search.ForegroundColor = Color.Empty;
            this.button_search.IsPaintImage = false;
            this.button_search.Name = "button_search";
            this.button_search.NormalImage = null;
            this.button_search.Click += new EventHandler(this.button_search_Click);
            // 
            // labelMultiResult
            // 
            resources.ApplyResources(this.labelMultiResult, "labelMultiResult");
            this.labelMultiResult.ForeColor = Color.Blue;
            this.labelMultiResult.Name = "labelMultiResult";
            // 
            // button_reset
            // 
            this.button_reset.AutoEllipsis = true;
            this.button_reset.BackgroundColor = Color.Empty;
            this.button_reset.FocusImage = null;
            resources.ApplyResources(this.button_reset, "button_reset");
            this.button_reset.ForegroundColor = Color.Empty;
            this.button_reset.IsPaintImage = false;
            this.button_reset.Name = "button_reset";
            this.button_reset.NormalImage = null;
            this.button_reset.Click += new EventHandler(this.Button_reset_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // tableLayoutPanel30
            // 
            resources.ApplyResources(this.tableLayoutPanel30, "tableLayoutPanel30");
            this.tableLayoutPanel30.Name = "tableLayoutPanel30";
            // 
            // labelMultiResult2
            // 
            resources.ApplyResources(this.labelMultiResult2, "labelMultiResult2");
            this.labelMultiResult2.ForeColor = Color.Blue;
            this.labelMultiResult2.Name = "labelMultiResult2";
            // 
            // lblRateUnit
            // 
            resources.ApplyResources(this.lblRateUnit, "lblRateUnit");
            this.lblRateUnit.Name = "lblRateUnit";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.comboBoxRegex1, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // comboBoxRegex1
            // 
            this.comboBoxRegex1.AdjustListWidth = true;
            this.comboBoxRegex1.AllowEmpty = true;
            this.comboBoxRegex1.BackColor = Color.White;
            this.comboBoxRegex1.DropDownWidth = 180;
            resources.ApplyResources(this.comboBoxRegex1, "comboBoxRegex1");
            this.comboBoxRegex1.FormattingEnabled = true;
            this.comboBoxRegex1.InputLength = 0;
            this.comboBoxRegex1.InvalidTextBackColor = Color.LightPink;
            this.comboBoxRegex1.Name = "comboBoxRegex1";
            this.comboBoxRegex1.Pattern = RegexCheck.Patterns.Any;
            this.comboBoxRegex1.PatternString = "";
            this.comboBoxRegex1.UseColors = true;
            this.comboBoxRegex1.UseInvalidTextException = true;
            this.comboBoxRegex1.UseTooltip = true;
            this.comboBoxRegex1.ValidTextBackColor = Color.White;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // textBoxRegex2
            // 
            this.textBoxRegex2.AllowEmpty = true;
            this.textBoxRegex2.BackColor = Color.White;
            this.textBoxRegex2.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.textBoxRegex2, "textBoxRegex2");
            this.textBoxRegex2.InputLength = 6;
            this.textBoxRegex2.InvalidTextBackColor = Color.LightPink;
            this.textBoxRegex2.Name = "textBoxRegex2";
            this.textBoxRegex2.Pattern = RegexCheck.Patterns.Number;
            this.textBoxRegex2.PatternString = "";
            this.textBoxRegex2.UseColors = true;
            this.textBoxRegex2.UseInvalidTextException = true;
            this.textBoxRegex2.UseTooltip = true;
            this.textBoxRegex2.ValidTextBackColor = Color.White;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // dicomRefresh
            // 
            this.dicomRefresh.Interval = 300000;
            this.dicomRefresh.Tick += new EventHandler(this.dicomRefresh_Tick);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.Controls.Add(this.label3, 0, 0);
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.label3.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel22
            // 
            this.flowLayoutPanel22.BackColor = Color.FromArgb(180, 180, 180);
            resources.ApplyResources(this.flowLayoutPanel22, "flowLayoutPanel22");
            this.flowLayoutPanel22.Name = "flowLayoutPanel22";
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.Controls.Add(this.tableLayoutPanel14, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.label14, 0, 0);
            resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.Controls.Add(this.label13, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.flowLayoutPanel28, 1, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.label13.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel28
            // 
            this.flowLayoutPanel28.BackColor = Color.FromArgb(180, 180, 180);
            this.flowLayoutPanel28.Controls.Add(this.comboBoxRegex7);
            resources.ApplyResources(this.flowLayoutPanel28, "flowLayoutPanel28");
            this.flowLayoutPanel28.Name = "flowLayoutPanel28";
            // 
            // comboBoxRegex7
            // 
            this.comboBoxRegex7.AdjustListWidth = true;
            this.comboBoxRegex7.AllowEmpty = true;
            this.comboBoxRegex7.BackColor = Color.White;
            this.comboBoxRegex7.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxRegex7.DropDownWidth = 180;
            resources.ApplyResources(this.comboBoxRegex7, "comboBoxRegex7");
            this.comboBoxRegex7.FormattingEnabled = true;
            this.comboBoxRegex7.InputLength = 0;
            this.comboBoxRegex7.InvalidTextBackColor = Color.LightPink;
            this.comboBoxRegex7.Name = "comboBoxRegex7";
            this.comboBoxRegex7.Pattern = RegexCheck.Patterns.Any;
            this.comboBoxRegex7.PatternString = "";
            this.comboBoxRegex7.UseColors = true;
            this.comboBoxRegex7.UseInvalidTextException = true;
            this.comboBoxRegex7.UseTooltip = true;
            this.comboBoxRegex7.ValidTextBackColor = Color.White;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.label14.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel29
            // 
            this.flowLayoutPanel29.BackColor = Color.FromArgb(180, 180, 180);
            resources.ApplyResources(this.flowLayoutPanel29, "flowLayoutPanel29");
            this.flowLayoutPanel29.Name = "flowLayoutPanel29";
            // 
            // RegisterDialog
            // 
            this.AcceptButton = this.button_regist;
            this.AutoScaleMode = AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = Color.FromArgb(239, 244, 246);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegisterDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.RegisterDialog_FormClosing);
            this.Load += new EventHandler(this.RegisterDialog_Load);
            this.TextChanged += new EventHandler(this.RegisterDialog_TextChanged);
            this.groupBox_basic.ResumeLayout(false);
            this.groupBox_basic.PerformLayout();
            this.flpnlPtioentInfo.ResumeLayout(false);
            this.tbLpnlPtientID.ResumeLayout(false);
            this.tbLpnlPtientID.PerformLayout();
            this.tbLpnlName.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tbLpnlLastName.ResumeLayout(false);
            this.tbLpnlLastName.PerformLayout();
            this.tbLpnlAge.ResumeLayout(false);
            this.tbLpnlAge.PerformLayout();
            this.flowLayoutPanel19.ResumeLayout(false);
            this.tbLpnlSex.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tbLpnlExamClass.ResumeLayout(false);
            this.flowLayoutPanel8.ResumeLayout(false);
            this.tbLpnlExamItem.ResumeLayout(false);
            this.flowLayoutPanel13.ResumeLayout(false);
            this.tbLpnlBirthday.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tbLpnlPatientSource.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tbLpnlVisitID.ResumeLayout(false);
            this.tbLpnlVisitID.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tbLpnlAppointID.ResumeLayout(false);
            this.tbLpnlAppointID.PerformLayout();
            this.tbLpnlReqDept.ResumeLayout(false);
            this.flowLayoutPanel21.ResumeLayout(false);
            this.tbLpnlReqPhysician.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.tbLpnlExamDept.ResumeLayout(false);
            this.flowLayoutPanel9.ResumeLayout(false);
            this.tbLpnlMachine.ResumeLayout(false);
            this.flowLayoutPanel14.ResumeLayout(false);
            this.tbLpnlClinSymp.ResumeLayout(false);
            this.flowLayoutPanel20.ResumeLayout(false);
            this.tbLpnlRace.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.tbLpnlHeight.ResumeLayout(false);
            this.tbLpnlHeight.PerformLayout();
            this.tbLpnlWeight.ResumeLayout(false);
            this.tbLpnlWeight.PerformLayout();
            this.tbLpnlPressure.ResumeLayout(false);
            this.tbLpnlPressure.PerformLayout();
            this.tbLpnlWardNo.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.tbLpnlSickBedNo.ResumeLayout(false);
            this.tbLpnlSickBedNo.PerformLayout();
            this.tbLpnlPhoneNumber.ResumeLayout(false);
            this.tbLpnlPhoneNumber.PerformLayout();
            this.tbLpnlMailingAddress.ResumeLayout(false);
            this.tbLpnlMailingAddress.PerformLayout();
            this.tbLpnlExamReason.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.tbLpnlDiseaseHistory.ResumeLayout(false);
            this.flowLayoutPanel10.ResumeLayout(false);
            this.tbLpnlMedicineHistory.ResumeLayout(false);
            this.flowLayoutPanel15.ResumeLayout(false);
            this.tbLpnlRegistDateTime.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tbLpnlCustom1.ResumeLayout(false);
            this.flowLayoutPanel6.ResumeLayout(false);
            this.tbLpnlCustom2.ResumeLayout(false);
            this.flowLayoutPanel11.ResumeLayout(false);
            this.tbLpnlSeverity.ResumeLayout(false);
            this.flowLayoutPanel16.ResumeLayout(false);
            this.tbLpnlZipCode.ResumeLayout(false);
            this.tbLpnlZipCode.PerformLayout();
            this.tbLpnlCompany.ResumeLayout(false);
            this.tbLpnlCompany.PerformLayout();
            this.tbLpnlTechnician.ResumeLayout(false);
            this.flowLayoutPanel12.ResumeLayout(false);
            this.tbLpnlDiagPhysician.ResumeLayout(false);
            this.flowLayoutPanel17.ResumeLayout(false);
            this.tbLpnlDOCTORADVICE.ResumeLayout(false);
            this.tbLpnlDOCTORADVICE.PerformLayout();
            this.tbLpnlPRIORITY.ResumeLayout(false);
            this.flowLayoutPanel7.ResumeLayout(false);
            this.tbLpnlRate.ResumeLayout(false);
            this.tbLpnlRate.PerformLayout();
            this.tbLpnlPacemaker.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.flowLayoutPanel23.ResumeLayout(false);
            this.flowLayoutPanel18.ResumeLayout(false);
            this.tlpRequestedProcedureId.ResumeLayout(false);
            this.tlpRequestedProcedureId.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.flowLayoutPanel28.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
