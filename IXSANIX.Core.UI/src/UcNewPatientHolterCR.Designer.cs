namespace IXSANIX.Core.UI
{
    partial class UcNewPatientHolterCR
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_CardRead = new System.Windows.Forms.Panel();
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
            textBoxRegex_FirstName = new IXSANIX.Core.Controls.TextBoxRegex();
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
            this.chkPacemaker = new System.Windows.Forms.CheckBox();
            this.pacerType = new IXSANIX.Core.Controls.ComboBoxRegex();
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
            labelTip = new System.Windows.Forms.Label();
            this.panel_CardRead.SuspendLayout();
            leftcontrol.SuspendLayout();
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
            this.SuspendLayout();
            // 
            // panel_CardRead
            // 
            panel_CardRead.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            panel_CardRead.Controls.Add(leftcontrol);
            panel_CardRead.Location = new System.Drawing.Point(0, 0);
            panel_CardRead.Name = "panel_CardRead";
            panel_CardRead.Size = new System.Drawing.Size(757, 708);
            panel_CardRead.TabIndex = 1;
            // 
            // leftcontrol
            // 
            leftcontrol.AutoSize = true;
            leftcontrol.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            leftcontrol.ColumnCount = 1;
            leftcontrol.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            leftcontrol.Controls.Add(ixsanixGroupBox1, 0, 0);
            leftcontrol.Controls.Add(ixsanixGroupBox2, 0, 1);
            leftcontrol.Controls.Add(labelTip, 0, 2);
            leftcontrol.Location = new System.Drawing.Point(5, 5);
            leftcontrol.Name = "leftcontrol";
            leftcontrol.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            leftcontrol.RowCount = 3;
            leftcontrol.RowStyles.Add(new System.Windows.Forms.RowStyle());
            leftcontrol.RowStyles.Add(new System.Windows.Forms.RowStyle());
            leftcontrol.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            leftcontrol.Size = new System.Drawing.Size(740, 699);
            leftcontrol.TabIndex = 1;
            // 
            // ixsanixGroupBox1
            // 
            ixsanixGroupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            ixsanixGroupBox1.Controls.Add(this.patientbaseControl);
            ixsanixGroupBox1.Controls.Add(this.textBoxRegex_FirstName);
            ixsanixGroupBox1.FontColor = System.Drawing.SystemColors.ControlText;
            ixsanixGroupBox1.IsPaintBorder = true;
            ixsanixGroupBox1.Location = new System.Drawing.Point(3, 5);
            ixsanixGroupBox1.Margin = new System.Windows.Forms.Padding(3, 5, 0, 5);
            ixsanixGroupBox1.Name = "ixsanixGroupBox1";
            ixsanixGroupBox1.Size = new System.Drawing.Size(737, 173);
            ixsanixGroupBox1.TabIndex = 0;
            ixsanixGroupBox1.TabStop = false;
            ixsanixGroupBox1.Text = "基本信息";
            // 
            // patientbaseControl
            // 
            this.patientbaseControl.Controls.Add(tbLpnlPtientID);
            this.patientbaseControl.Controls.Add(tbLpnlName);
            this.patientbaseControl.Controls.Add(tableLayoutPanel_LastName);
            this.patientbaseControl.Controls.Add(tbLpnlSex);
            this.patientbaseControl.Controls.Add(tbLpnlBirthday);
            this.patientbaseControl.Controls.Add(tbLpnlAge);
            this.patientbaseControl.Controls.Add(tbLpnlRace);
            this.patientbaseControl.Controls.Add(tbLpnlPhoneNumber);
            this.patientbaseControl.Controls.Add(tbLpnlHeight);
            this.patientbaseControl.Controls.Add(tbLpnlWeight);
            this.patientbaseControl.Controls.Add(tbLpnlMailingAddress);
            this.patientbaseControl.Location = new System.Drawing.Point(3, 17);
            this.patientbaseControl.Margin = new System.Windows.Forms.Padding(0);
            this.patientbaseControl.Name = "patientbaseControl";
            this.patientbaseControl.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.patientbaseControl.Size = new System.Drawing.Size(731, 150);
            this.patientbaseControl.TabIndex = 0;
            // 
            // tbLpnlPtientID
            // 
            tbLpnlPtientID.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlPtientID.ColumnCount = 2;
            tbLpnlPtientID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlPtientID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlPtientID.Controls.Add(txtPatientID, 1, 0);
            tbLpnlPtientID.Controls.Add(label_patientID, 0, 0);
            tbLpnlPtientID.Location = new System.Drawing.Point(5, 1);
            tbLpnlPtientID.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlPtientID.Name = "tbLpnlPtientID";
            tbLpnlPtientID.RowCount = 1;
            tbLpnlPtientID.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlPtientID.Size = new System.Drawing.Size(230, 30);
            tbLpnlPtientID.TabIndex = 1;
            // 
            // txtPatientID
            // 
            this.txtPatientID.AllowEmpty = false;
            this.txtPatientID.BackColor = System.Drawing.Color.LightPink;
            this.txtPatientID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPatientID.ExceptionMessage = "";
            this.txtPatientID.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.txtPatientID.InputLength = 30;
            this.txtPatientID.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtPatientID.Location = new System.Drawing.Point(103, 3);
            this.txtPatientID.MaxLength = 30;
            this.txtPatientID.Name = "txtPatientID";
            this.txtPatientID.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.sOracleText;
            this.txtPatientID.PatternString = "";
            this.txtPatientID.Size = new System.Drawing.Size(120, 22);
            this.txtPatientID.TabIndex = 0;
            this.txtPatientID.TooltipMessage = "病人ID请输入1到30个字符(字母或数字)";
            this.txtPatientID.UseColors = true;
            this.txtPatientID.UseInvalidTextException = true;
            this.txtPatientID.UseTooltip = true;
            this.txtPatientID.ValidTextBackColor = System.Drawing.Color.White;
            this.txtPatientID.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.txtPatientID.TextChanged += new System.EventHandler(this.txtPatientID_TextChanged);
            this.txtPatientID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPatientID_KeyPress);
            // 
            // label_patientID
            // 
            label_patientID.Dock = System.Windows.Forms.DockStyle.Right;
            label_patientID.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_patientID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_patientID.Location = new System.Drawing.Point(3, 0);
            label_patientID.Name = "label_patientID";
            label_patientID.Size = new System.Drawing.Size(94, 30);
            label_patientID.TabIndex = 0;
            label_patientID.Text = "病人ID";
            label_patientID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_patientID.UseCompatibleTextRendering = true;
            // 
            // tbLpnlName
            // 
            tbLpnlName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlName.ColumnCount = 2;
            tbLpnlName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            tbLpnlName.Controls.Add(label_name, 0, 0);
            tbLpnlName.Controls.Add(panel_back, 1, 0);
            tbLpnlName.Location = new System.Drawing.Point(245, 1);
            tbLpnlName.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlName.Name = "tbLpnlName";
            tbLpnlName.RowCount = 2;
            tbLpnlName.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlName.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlName.Size = new System.Drawing.Size(230, 30);
            tbLpnlName.TabIndex = 2;
            // 
            // label_name
            // 
            label_name.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_name.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_name.Location = new System.Drawing.Point(3, 0);
            label_name.Name = "label_name";
            label_name.Size = new System.Drawing.Size(94, 28);
            label_name.TabIndex = 0;
            label_name.Text = "姓名";
            label_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_name.UseCompatibleTextRendering = true;
            // 
            // panel_back
            // 
            panel_back.Controls.Add(txtName);
            panel_back.Location = new System.Drawing.Point(103, 0);
            panel_back.Margin = new System.Windows.Forms.Padding(3, 0, 2, 0);
            panel_back.Name = "panel_back";
            panel_back.Size = new System.Drawing.Size(125, 28);
            panel_back.TabIndex = 1;
            // 
            // txtName
            // 
            this.txtName.AllowEmpty = true;
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.ExceptionMessage = "";
            this.txtName.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.txtName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtName.InputLength = 60;
            this.txtName.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtName.Location = new System.Drawing.Point(0, 3);
            this.txtName.Margin = new System.Windows.Forms.Padding(0);
            this.txtName.Name = "txtName";
            this.txtName.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.txtName.PatternString = "";
            this.txtName.Size = new System.Drawing.Size(120, 22);
            this.txtName.TabIndex = 1;
            this.txtName.TooltipMessage = "姓名请输入0~60个字符以内的";
            this.txtName.UseColors = true;
            this.txtName.UseInvalidTextException = true;
            this.txtName.UseTooltip = true;
            this.txtName.ValidTextBackColor = System.Drawing.Color.White;
            this.txtName.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // tableLayoutPanel_LastName
            // 
            tableLayoutPanel_LastName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel_LastName.ColumnCount = 2;
            tableLayoutPanel_LastName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tableLayoutPanel_LastName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            tableLayoutPanel_LastName.Controls.Add(label18, 0, 0);
            tableLayoutPanel_LastName.Controls.Add(panel4, 1, 0);
            tableLayoutPanel_LastName.Location = new System.Drawing.Point(485, 1);
            tableLayoutPanel_LastName.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tableLayoutPanel_LastName.Name = "tableLayoutPanel_LastName";
            tableLayoutPanel_LastName.RowCount = 2;
            tableLayoutPanel_LastName.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_LastName.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_LastName.Size = new System.Drawing.Size(230, 30);
            tableLayoutPanel_LastName.TabIndex = 3;
            // 
            // label18
            // 
            label18.Dock = System.Windows.Forms.DockStyle.Right;
            label18.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label18.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label18.Location = new System.Drawing.Point(3, 0);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(94, 30);
            label18.TabIndex = 0;
            label18.Text = "姓";
            label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label18.UseCompatibleTextRendering = true;
            // 
            // panel4
            // 
            panel4.Controls.Add(textBoxRegex_LastName);
            panel4.Location = new System.Drawing.Point(103, 1);
            panel4.Margin = new System.Windows.Forms.Padding(3, 1, 2, 1);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(125, 28);
            panel4.TabIndex = 1;
            // 
            // textBoxRegex_LastName
            // 
            this.textBoxRegex_LastName.AllowEmpty = true;
            this.textBoxRegex_LastName.BackColor = System.Drawing.Color.White;
            this.textBoxRegex_LastName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRegex_LastName.ExceptionMessage = "";
            this.textBoxRegex_LastName.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.textBoxRegex_LastName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxRegex_LastName.InputLength = 30;
            this.textBoxRegex_LastName.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxRegex_LastName.Location = new System.Drawing.Point(0, 2);
            this.textBoxRegex_LastName.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxRegex_LastName.Name = "textBoxRegex_LastName";
            this.textBoxRegex_LastName.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.textBoxRegex_LastName.PatternString = "";
            this.textBoxRegex_LastName.Size = new System.Drawing.Size(120, 22);
            this.textBoxRegex_LastName.TabIndex = 2;
            this.textBoxRegex_LastName.TooltipMessage = "姓请输入0~30个字符";
            this.textBoxRegex_LastName.UseColors = true;
            this.textBoxRegex_LastName.UseInvalidTextException = true;
            this.textBoxRegex_LastName.UseTooltip = true;
            this.textBoxRegex_LastName.ValidTextBackColor = System.Drawing.Color.White;
            this.textBoxRegex_LastName.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.textBoxRegex_LastName.TextChanged += new System.EventHandler(this.textBoxRegex_LastName_TextChanged);
            // 
            // tbLpnlSex
            // 
            tbLpnlSex.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlSex.ColumnCount = 1;
            tbLpnlSex.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            tbLpnlSex.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tbLpnlSex.Controls.Add(panel7, 0, 0);
            tbLpnlSex.Location = new System.Drawing.Point(5, 38);
            tbLpnlSex.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlSex.Name = "tbLpnlSex";
            tbLpnlSex.RowCount = 1;
            tbLpnlSex.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlSex.Size = new System.Drawing.Size(230, 30);
            tbLpnlSex.TabIndex = 4;
            // 
            // panel7
            // 
            panel7.Controls.Add(flowLayoutPanel19);
            panel7.Controls.Add(label_sex);
            panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            panel7.Location = new System.Drawing.Point(0, 0);
            panel7.Margin = new System.Windows.Forms.Padding(0);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(230, 30);
            panel7.TabIndex = 4;
            // 
            // flowLayoutPanel19
            // 
            flowLayoutPanel19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel19.Controls.Add(cbosex);
            flowLayoutPanel19.Location = new System.Drawing.Point(103, 1);
            flowLayoutPanel19.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel19.Name = "flowLayoutPanel19";
            flowLayoutPanel19.Size = new System.Drawing.Size(122, 27);
            flowLayoutPanel19.TabIndex = 4;
            // 
            // cbosex
            // 
            this.cbosex.AdjustListWidth = true;
            this.cbosex.AllowEmpty = true;
            this.cbosex.BackColor = System.Drawing.Color.White;
            this.cbosex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbosex.DropDownWidth = 150;
            this.cbosex.ExceptionMessage = "";
            this.cbosex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbosex.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.cbosex.FormattingEnabled = true;
            this.cbosex.InputLength = 0;
            this.cbosex.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cbosex.Location = new System.Drawing.Point(1, 1);
            this.cbosex.Margin = new System.Windows.Forms.Padding(1);
            this.cbosex.Name = "cbosex";
            this.cbosex.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.cbosex.PatternString = "";
            this.cbosex.Size = new System.Drawing.Size(120, 24);
            this.cbosex.TabIndex = 3;
            this.cbosex.TooltipMessage = "";
            this.cbosex.UseColors = true;
            this.cbosex.UseInvalidTextException = true;
            this.cbosex.UseTooltip = true;
            this.cbosex.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_sex
            // 
            label_sex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            label_sex.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_sex.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_sex.Location = new System.Drawing.Point(18, 3);
            label_sex.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            label_sex.Name = "label_sex";
            label_sex.Size = new System.Drawing.Size(81, 24);
            label_sex.TabIndex = 0;
            label_sex.Text = "性别";
            label_sex.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_sex.UseCompatibleTextRendering = true;
            // 
            // tbLpnlBirthday
            // 
            tbLpnlBirthday.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlBirthday.ColumnCount = 2;
            tbLpnlBirthday.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlBirthday.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlBirthday.Controls.Add(label19, 0, 0);
            tbLpnlBirthday.Controls.Add(dtpBirth, 1, 0);
            tbLpnlBirthday.Location = new System.Drawing.Point(245, 37);
            tbLpnlBirthday.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            tbLpnlBirthday.Name = "tbLpnlBirthday";
            tbLpnlBirthday.RowCount = 1;
            tbLpnlBirthday.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlBirthday.Size = new System.Drawing.Size(230, 29);
            tbLpnlBirthday.TabIndex = 5;
            // 
            // label19
            // 
            label19.Dock = System.Windows.Forms.DockStyle.Top;
            label19.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label19.Location = new System.Drawing.Point(3, 0);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(94, 26);
            label19.TabIndex = 5;
            label19.Text = "出生日期";
            label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label19.UseCompatibleTextRendering = true;
            // 
            // dtpBirth
            // 
            this.dtpBirth.CustomFormat = "yyyy-MM-dd";
            this.dtpBirth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBirth.Location = new System.Drawing.Point(103, 3);
            this.dtpBirth.Name = "dtpBirth";
            this.dtpBirth.Size = new System.Drawing.Size(122, 22);
            this.dtpBirth.TabIndex = 5;
            this.dtpBirth.ValueChanged += new System.EventHandler(this.dtpBirth_ValueChanged);
            // 
            // tbLpnlAge
            // 
            tbLpnlAge.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlAge.ColumnCount = 3;
            tbLpnlAge.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlAge.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tbLpnlAge.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlAge.Controls.Add(label_age, 0, 0);
            tbLpnlAge.Controls.Add(panel5, 1, 0);
            tbLpnlAge.Location = new System.Drawing.Point(485, 38);
            tbLpnlAge.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlAge.Name = "tbLpnlAge";
            tbLpnlAge.RowCount = 1;
            tbLpnlAge.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlAge.Size = new System.Drawing.Size(230, 30);
            tbLpnlAge.TabIndex = 6;
            // 
            // label_age
            // 
            label_age.Dock = System.Windows.Forms.DockStyle.Right;
            label_age.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_age.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_age.Location = new System.Drawing.Point(3, 0);
            label_age.Name = "label_age";
            label_age.Size = new System.Drawing.Size(94, 30);
            label_age.TabIndex = 0;
            label_age.Text = "年龄";
            label_age.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_age.UseCompatibleTextRendering = true;
            // 
            // panel5
            // 
            panel5.Controls.Add(txtAge);
            panel5.Controls.Add(flowLayoutPanel1);
            panel5.Location = new System.Drawing.Point(100, 0);
            panel5.Margin = new System.Windows.Forms.Padding(0);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(130, 29);
            panel5.TabIndex = 1;
            // 
            // txtAge
            // 
            this.txtAge.AllowEmpty = true;
            this.txtAge.BackColor = System.Drawing.Color.White;
            this.txtAge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAge.ExceptionMessage = "";
            this.txtAge.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.txtAge.InputLength = 0;
            this.txtAge.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtAge.Location = new System.Drawing.Point(3, 3);
            this.txtAge.Name = "txtAge";
            this.txtAge.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.n3;
            this.txtAge.PatternString = "0-220";
            this.txtAge.Size = new System.Drawing.Size(46, 22);
            this.txtAge.TabIndex = 1;
            this.txtAge.TooltipMessage = "";
            this.txtAge.UseColors = true;
            this.txtAge.UseInvalidTextException = true;
            this.txtAge.UseTooltip = true;
            this.txtAge.ValidTextBackColor = System.Drawing.Color.White;
            this.txtAge.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel1.Controls.Add(cboAge);
            flowLayoutPanel1.Location = new System.Drawing.Point(55, 1);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(68, 27);
            flowLayoutPanel1.TabIndex = 2;
            // 
            // cboAge
            // 
            this.cboAge.AdjustListWidth = true;
            this.cboAge.AllowEmpty = true;
            this.cboAge.BackColor = System.Drawing.Color.White;
            this.cboAge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAge.DropDownWidth = 180;
            this.cboAge.ExceptionMessage = "";
            this.cboAge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboAge.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.cboAge.FormattingEnabled = true;
            this.cboAge.InputLength = 0;
            this.cboAge.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cboAge.Location = new System.Drawing.Point(1, 1);
            this.cboAge.Margin = new System.Windows.Forms.Padding(1);
            this.cboAge.Name = "cboAge";
            this.cboAge.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.cboAge.PatternString = "";
            this.cboAge.Size = new System.Drawing.Size(66, 24);
            this.cboAge.TabIndex = 7;
            this.cboAge.TooltipMessage = "";
            this.cboAge.UseColors = true;
            this.cboAge.UseInvalidTextException = true;
            this.cboAge.UseTooltip = true;
            this.cboAge.ValidTextBackColor = System.Drawing.Color.White;
            this.cboAge.SelectedValueChanged += new System.EventHandler(this.cboAge_SelectedValueChanged);
            // 
            // tbLpnlRace
            // 
            tbLpnlRace.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlRace.ColumnCount = 2;
            tbLpnlRace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlRace.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlRace.Controls.Add(flowLayoutPanel11, 1, 0);
            tbLpnlRace.Controls.Add(label_race, 0, 0);
            tbLpnlRace.Location = new System.Drawing.Point(5, 75);
            tbLpnlRace.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlRace.Name = "tbLpnlRace";
            tbLpnlRace.RowCount = 1;
            tbLpnlRace.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlRace.Size = new System.Drawing.Size(230, 30);
            tbLpnlRace.TabIndex = 7;
            // 
            // flowLayoutPanel11
            // 
            flowLayoutPanel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel11.Controls.Add(comboBox_race);
            flowLayoutPanel11.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel11.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel11.Name = "flowLayoutPanel11";
            flowLayoutPanel11.Size = new System.Drawing.Size(122, 27);
            flowLayoutPanel11.TabIndex = 3;
            // 
            // comboBox_race
            // 
            this.comboBox_race.AdjustListWidth = false;
            this.comboBox_race.AllowEmpty = true;
            this.comboBox_race.BackColor = System.Drawing.Color.White;
            this.comboBox_race.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_race.DropDownWidth = 150;
            this.comboBox_race.ExceptionMessage = "";
            this.comboBox_race.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_race.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.comboBox_race.FormattingEnabled = true;
            this.comboBox_race.InputLength = 0;
            this.comboBox_race.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_race.Location = new System.Drawing.Point(1, 1);
            this.comboBox_race.Margin = new System.Windows.Forms.Padding(1);
            this.comboBox_race.Name = "comboBox_race";
            this.comboBox_race.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.comboBox_race.PatternString = "";
            this.comboBox_race.Size = new System.Drawing.Size(120, 24);
            this.comboBox_race.TabIndex = 7;
            this.comboBox_race.TooltipMessage = "";
            this.comboBox_race.UseColors = true;
            this.comboBox_race.UseInvalidTextException = true;
            this.comboBox_race.UseTooltip = true;
            this.comboBox_race.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_race
            // 
            label_race.Dock = System.Windows.Forms.DockStyle.Right;
            label_race.Font = new System.Drawing.Font("微软雅黑", 9F);
            label_race.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_race.Location = new System.Drawing.Point(3, 0);
            label_race.Name = "label_race";
            label_race.Size = new System.Drawing.Size(94, 30);
            label_race.TabIndex = 0;
            label_race.Text = "种族";
            label_race.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_race.UseCompatibleTextRendering = true;
            // 
            // tbLpnlPhoneNumber
            // 
            tbLpnlPhoneNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlPhoneNumber.ColumnCount = 2;
            tbLpnlPhoneNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlPhoneNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlPhoneNumber.Controls.Add(label_telephone, 0, 0);
            tbLpnlPhoneNumber.Controls.Add(txtTelephone, 1, 0);
            tbLpnlPhoneNumber.Location = new System.Drawing.Point(245, 75);
            tbLpnlPhoneNumber.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlPhoneNumber.Name = "tbLpnlPhoneNumber";
            tbLpnlPhoneNumber.RowCount = 1;
            tbLpnlPhoneNumber.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlPhoneNumber.Size = new System.Drawing.Size(230, 30);
            tbLpnlPhoneNumber.TabIndex = 8;
            // 
            // label_telephone
            // 
            label_telephone.Dock = System.Windows.Forms.DockStyle.Right;
            label_telephone.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_telephone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_telephone.Location = new System.Drawing.Point(3, 0);
            label_telephone.Name = "label_telephone";
            label_telephone.Size = new System.Drawing.Size(94, 30);
            label_telephone.TabIndex = 0;
            label_telephone.Text = "联系电话";
            label_telephone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_telephone.UseCompatibleTextRendering = true;
            // 
            // txtTelephone
            // 
            this.txtTelephone.AllowEmpty = true;
            this.txtTelephone.BackColor = System.Drawing.Color.White;
            this.txtTelephone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTelephone.ExceptionMessage = "";
            this.txtTelephone.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.txtTelephone.InputLength = 30;
            this.txtTelephone.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtTelephone.Location = new System.Drawing.Point(103, 3);
            this.txtTelephone.Name = "txtTelephone";
            this.txtTelephone.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.n;
            this.txtTelephone.PatternString = "";
            this.txtTelephone.Size = new System.Drawing.Size(120, 22);
            this.txtTelephone.TabIndex = 8;
            this.txtTelephone.TooltipMessage = "联系电话请输入0~30个数字";
            this.txtTelephone.UseColors = true;
            this.txtTelephone.UseInvalidTextException = true;
            this.txtTelephone.UseTooltip = true;
            this.txtTelephone.ValidTextBackColor = System.Drawing.Color.White;
            this.txtTelephone.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.txtTelephone.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelephone_KeyPress);
            // 
            // tbLpnlHeight
            // 
            tbLpnlHeight.ColumnCount = 4;
            tbLpnlHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tbLpnlHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlHeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            tbLpnlHeight.Controls.Add(label_heightUnit, 2, 0);
            tbLpnlHeight.Controls.Add(label_height, 0, 0);
            tbLpnlHeight.Controls.Add(txtHeight, 1, 0);
            tbLpnlHeight.Controls.Add(comboBox_height, 3, 0);
            tbLpnlHeight.Location = new System.Drawing.Point(485, 75);
            tbLpnlHeight.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlHeight.Name = "tbLpnlHeight";
            tbLpnlHeight.RowCount = 1;
            tbLpnlHeight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlHeight.Size = new System.Drawing.Size(230, 30);
            tbLpnlHeight.TabIndex = 9;
            // 
            // label_heightUnit
            // 
            label_heightUnit.Dock = System.Windows.Forms.DockStyle.Left;
            label_heightUnit.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_heightUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_heightUnit.Location = new System.Drawing.Point(185, 0);
            label_heightUnit.Name = "label_heightUnit";
            label_heightUnit.Size = new System.Drawing.Size(42, 34);
            label_heightUnit.TabIndex = 0;
            label_heightUnit.Text = "cm";
            label_heightUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_height
            // 
            label_height.Dock = System.Windows.Forms.DockStyle.Right;
            label_height.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_height.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_height.Location = new System.Drawing.Point(3, 0);
            label_height.Name = "label_height";
            label_height.Size = new System.Drawing.Size(94, 34);
            label_height.TabIndex = 0;
            label_height.Text = "身高";
            label_height.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_height.UseCompatibleTextRendering = true;
            // 
            // txtHeight
            // 
            this.txtHeight.AllowEmpty = true;
            this.txtHeight.BackColor = System.Drawing.Color.White;
            this.txtHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHeight.ExceptionMessage = "";
            this.txtHeight.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.txtHeight.InputLength = 0;
            this.txtHeight.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtHeight.Location = new System.Drawing.Point(103, 3);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.n;
            this.txtHeight.PatternString = "";
            this.txtHeight.Size = new System.Drawing.Size(76, 22);
            this.txtHeight.TabIndex = 9;
            this.txtHeight.TooltipMessage = "";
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
            this.comboBox_height.ExceptionMessage = "";
            this.comboBox_height.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_height.FormattingEnabled = true;
            this.comboBox_height.InputLength = 0;
            this.comboBox_height.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_height.Location = new System.Drawing.Point(233, 5);
            this.comboBox_height.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.comboBox_height.Name = "comboBox_height";
            this.comboBox_height.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.comboBox_height.PatternString = "";
            this.comboBox_height.Size = new System.Drawing.Size(1, 24);
            this.comboBox_height.TabIndex = 8;
            this.comboBox_height.TabStop = false;
            this.comboBox_height.TooltipMessage = "";
            this.comboBox_height.UseColors = true;
            this.comboBox_height.UseInvalidTextException = true;
            this.comboBox_height.UseTooltip = true;
            this.comboBox_height.ValidTextBackColor = System.Drawing.Color.LightGreen;
            this.comboBox_height.Visible = false;
            this.comboBox_height.SelectedValueChanged += new System.EventHandler(this.comboBox_height_SelectedValueChanged);
            // 
            // tbLpnlWeight
            // 
            tbLpnlWeight.ColumnCount = 4;
            tbLpnlWeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlWeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlWeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlWeight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
            tbLpnlWeight.Controls.Add(label_weightUnit, 2, 0);
            tbLpnlWeight.Controls.Add(label_weight, 0, 0);
            tbLpnlWeight.Controls.Add(txtWeight, 1, 0);
            tbLpnlWeight.Controls.Add(comboBox_weight, 3, 0);
            tbLpnlWeight.Location = new System.Drawing.Point(5, 112);
            tbLpnlWeight.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlWeight.Name = "tbLpnlWeight";
            tbLpnlWeight.RowCount = 1;
            tbLpnlWeight.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlWeight.Size = new System.Drawing.Size(230, 30);
            tbLpnlWeight.TabIndex = 10;
            // 
            // label_weightUnit
            // 
            label_weightUnit.Dock = System.Windows.Forms.DockStyle.Left;
            label_weightUnit.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_weightUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_weightUnit.Location = new System.Drawing.Point(182, 0);
            label_weightUnit.Name = "label_weightUnit";
            label_weightUnit.Size = new System.Drawing.Size(38, 34);
            label_weightUnit.TabIndex = 0;
            label_weightUnit.Text = "Kg";
            label_weightUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_weight
            // 
            label_weight.Dock = System.Windows.Forms.DockStyle.Right;
            label_weight.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_weight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_weight.Location = new System.Drawing.Point(3, 0);
            label_weight.Name = "label_weight";
            label_weight.Size = new System.Drawing.Size(94, 34);
            label_weight.TabIndex = 0;
            label_weight.Text = "体重";
            label_weight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_weight.UseCompatibleTextRendering = true;
            // 
            // txtWeight
            // 
            this.txtWeight.AllowEmpty = true;
            this.txtWeight.BackColor = System.Drawing.Color.White;
            this.txtWeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWeight.ExceptionMessage = "";
            this.txtWeight.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.txtWeight.InputLength = 0;
            this.txtWeight.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtWeight.Location = new System.Drawing.Point(103, 3);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.n3;
            this.txtWeight.PatternString = "0-999";
            this.txtWeight.Size = new System.Drawing.Size(73, 22);
            this.txtWeight.TabIndex = 10;
            this.txtWeight.TooltipMessage = "";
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
            this.comboBox_weight.ExceptionMessage = "";
            this.comboBox_weight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_weight.FormattingEnabled = true;
            this.comboBox_weight.InputLength = 0;
            this.comboBox_weight.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_weight.Location = new System.Drawing.Point(226, 5);
            this.comboBox_weight.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.comboBox_weight.Name = "comboBox_weight";
            this.comboBox_weight.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.comboBox_weight.PatternString = "";
            this.comboBox_weight.Size = new System.Drawing.Size(1, 24);
            this.comboBox_weight.TabIndex = 10;
            this.comboBox_weight.TabStop = false;
            this.comboBox_weight.TooltipMessage = "";
            this.comboBox_weight.UseColors = true;
            this.comboBox_weight.UseInvalidTextException = true;
            this.comboBox_weight.UseTooltip = true;
            this.comboBox_weight.ValidTextBackColor = System.Drawing.Color.LightGreen;
            this.comboBox_weight.Visible = false;
            this.comboBox_weight.SelectedValueChanged += new System.EventHandler(this.comboBox_weight_SelectedValueChanged);
            // 
            // tbLpnlMailingAddress
            // 
            tbLpnlMailingAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlMailingAddress.ColumnCount = 2;
            tbLpnlMailingAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlMailingAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlMailingAddress.Controls.Add(label_address, 0, 0);
            tbLpnlMailingAddress.Controls.Add(txtAddress, 1, 0);
            tbLpnlMailingAddress.Location = new System.Drawing.Point(245, 112);
            tbLpnlMailingAddress.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlMailingAddress.Name = "tbLpnlMailingAddress";
            tbLpnlMailingAddress.RowCount = 1;
            tbLpnlMailingAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlMailingAddress.Size = new System.Drawing.Size(470, 30);
            tbLpnlMailingAddress.TabIndex = 11;
            // 
            // label_address
            // 
            label_address.Dock = System.Windows.Forms.DockStyle.Right;
            label_address.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_address.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_address.Location = new System.Drawing.Point(3, 0);
            label_address.Name = "label_address";
            label_address.Size = new System.Drawing.Size(94, 30);
            label_address.TabIndex = 0;
            label_address.Text = "联系地址";
            label_address.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_address.UseCompatibleTextRendering = true;
            // 
            // txtAddress
            // 
            this.txtAddress.AllowEmpty = true;
            this.txtAddress.BackColor = System.Drawing.Color.White;
            this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAddress.ExceptionMessage = "";
            this.txtAddress.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.txtAddress.InputLength = 200;
            this.txtAddress.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtAddress.Location = new System.Drawing.Point(103, 3);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.txtAddress.PatternString = "";
            this.txtAddress.Size = new System.Drawing.Size(359, 22);
            this.txtAddress.TabIndex = 11;
            this.txtAddress.TooltipMessage = "联系地址请输入0~200个字符";
            this.txtAddress.UseColors = true;
            this.txtAddress.UseInvalidTextException = true;
            this.txtAddress.UseTooltip = true;
            this.txtAddress.ValidTextBackColor = System.Drawing.Color.White;
            this.txtAddress.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            // 
            // textBoxRegex_FirstName
            // 
            this.textBoxRegex_FirstName.AllowEmpty = true;
            this.textBoxRegex_FirstName.BackColor = System.Drawing.Color.White;
            this.textBoxRegex_FirstName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRegex_FirstName.ExceptionMessage = "";
            this.textBoxRegex_FirstName.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.textBoxRegex_FirstName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxRegex_FirstName.InputLength = 30;
            this.textBoxRegex_FirstName.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxRegex_FirstName.Location = new System.Drawing.Point(30, 20);
            this.textBoxRegex_FirstName.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxRegex_FirstName.Name = "textBoxRegex_FirstName";
            this.textBoxRegex_FirstName.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.textBoxRegex_FirstName.PatternString = "";
            this.textBoxRegex_FirstName.Size = new System.Drawing.Size(14, 22);
            this.textBoxRegex_FirstName.TabIndex = 7;
            this.textBoxRegex_FirstName.TooltipMessage = "姓请输入0~30个字符";
            this.textBoxRegex_FirstName.UseColors = true;
            this.textBoxRegex_FirstName.UseInvalidTextException = true;
            this.textBoxRegex_FirstName.UseTooltip = true;
            this.textBoxRegex_FirstName.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // ixsanixGroupBox2
            // 
            ixsanixGroupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            ixsanixGroupBox2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            ixsanixGroupBox2.Controls.Add(tableLayoutPanel2);
            ixsanixGroupBox2.FontColor = System.Drawing.SystemColors.ControlText;
            ixsanixGroupBox2.IsPaintBorder = true;
            ixsanixGroupBox2.Location = new System.Drawing.Point(3, 188);
            ixsanixGroupBox2.Margin = new System.Windows.Forms.Padding(3, 5, 0, 0);
            ixsanixGroupBox2.Name = "ixsanixGroupBox2";
            ixsanixGroupBox2.Size = new System.Drawing.Size(737, 483);
            ixsanixGroupBox2.TabIndex = 1;
            ixsanixGroupBox2.TabStop = false;
            ixsanixGroupBox2.Text = "其他信息";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(flowLayoutPanel20, 0, 0);
            tableLayoutPanel2.Controls.Add(flowLayoutPanel21, 0, 1);
            tableLayoutPanel2.Location = new System.Drawing.Point(3, 18);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.Size = new System.Drawing.Size(728, 444);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // flowLayoutPanel20
            // 
            flowLayoutPanel20.Controls.Add(tbLpnlExamDept);
            flowLayoutPanel20.Controls.Add(tbLpnlSickBedNo);
            flowLayoutPanel20.Controls.Add(tbLpnlMachine);
            flowLayoutPanel20.Controls.Add(tbLpnlWardNo);
            flowLayoutPanel20.Controls.Add(tbLpnlVisitID);
            flowLayoutPanel20.Controls.Add(tbLpnlPatientSource);
            flowLayoutPanel20.Controls.Add(this.tbLpnl_AppointID);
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
            flowLayoutPanel20.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanel20.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel20.Name = "flowLayoutPanel20";
            flowLayoutPanel20.Size = new System.Drawing.Size(725, 221);
            flowLayoutPanel20.TabIndex = 0;
            // 
            // tbLpnlExamDept
            // 
            tbLpnlExamDept.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlExamDept.ColumnCount = 2;
            tbLpnlExamDept.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlExamDept.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlExamDept.Controls.Add(flowLayoutPanel5, 1, 0);
            tbLpnlExamDept.Controls.Add(label1, 0, 0);
            tbLpnlExamDept.Location = new System.Drawing.Point(5, 1);
            tbLpnlExamDept.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlExamDept.Name = "tbLpnlExamDept";
            tbLpnlExamDept.RowCount = 1;
            tbLpnlExamDept.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tbLpnlExamDept.Size = new System.Drawing.Size(230, 30);
            tbLpnlExamDept.TabIndex = 0;
            // 
            // flowLayoutPanel5
            // 
            flowLayoutPanel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel5.Controls.Add(comboBox_examDept);
            flowLayoutPanel5.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel5.Name = "flowLayoutPanel5";
            flowLayoutPanel5.Size = new System.Drawing.Size(122, 27);
            flowLayoutPanel5.TabIndex = 3;
            // 
            // comboBox_examDept
            // 
            this.comboBox_examDept.AdjustListWidth = false;
            this.comboBox_examDept.AllowEmpty = true;
            this.comboBox_examDept.BackColor = System.Drawing.Color.White;
            this.comboBox_examDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_examDept.DropDownWidth = 150;
            this.comboBox_examDept.ExceptionMessage = "";
            this.comboBox_examDept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_examDept.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.comboBox_examDept.FormattingEnabled = true;
            this.comboBox_examDept.InputLength = 0;
            this.comboBox_examDept.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_examDept.Location = new System.Drawing.Point(1, 1);
            this.comboBox_examDept.Margin = new System.Windows.Forms.Padding(1);
            this.comboBox_examDept.Name = "comboBox_examDept";
            this.comboBox_examDept.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.comboBox_examDept.PatternString = "";
            this.comboBox_examDept.Size = new System.Drawing.Size(120, 24);
            this.comboBox_examDept.TabIndex = 9;
            this.comboBox_examDept.TooltipMessage = "";
            this.comboBox_examDept.UseColors = true;
            this.comboBox_examDept.UseInvalidTextException = true;
            this.comboBox_examDept.UseTooltip = true;
            this.comboBox_examDept.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBox_examDept.SelectedValueChanged += new System.EventHandler(this.comboBox_examDept_SelectedValueChanged);
            // 
            // label1
            // 
            label1.Dock = System.Windows.Forms.DockStyle.Right;
            label1.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label1.Location = new System.Drawing.Point(3, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(94, 30);
            label1.TabIndex = 15;
            label1.Text = "检查科室";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label1.UseCompatibleTextRendering = true;
            // 
            // tbLpnlSickBedNo
            // 
            tbLpnlSickBedNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlSickBedNo.ColumnCount = 2;
            tbLpnlSickBedNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlSickBedNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlSickBedNo.Controls.Add(txtBedNO, 1, 0);
            tbLpnlSickBedNo.Controls.Add(label3, 0, 0);
            tbLpnlSickBedNo.Location = new System.Drawing.Point(245, 1);
            tbLpnlSickBedNo.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlSickBedNo.Name = "tbLpnlSickBedNo";
            tbLpnlSickBedNo.RowCount = 1;
            tbLpnlSickBedNo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlSickBedNo.Size = new System.Drawing.Size(230, 30);
            tbLpnlSickBedNo.TabIndex = 1;
            // 
            // txtBedNO
            // 
            this.txtBedNO.AllowEmpty = true;
            this.txtBedNO.BackColor = System.Drawing.Color.White;
            this.txtBedNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBedNO.ExceptionMessage = "";
            this.txtBedNO.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.txtBedNO.InputLength = 30;
            this.txtBedNO.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtBedNO.Location = new System.Drawing.Point(103, 3);
            this.txtBedNO.Name = "txtBedNO";
            this.txtBedNO.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.txtBedNO.PatternString = "";
            this.txtBedNO.Size = new System.Drawing.Size(120, 22);
            this.txtBedNO.TabIndex = 12;
            this.txtBedNO.TooltipMessage = "病床号请输入0~30个字符";
            this.txtBedNO.UseColors = true;
            this.txtBedNO.UseInvalidTextException = true;
            this.txtBedNO.UseTooltip = true;
            this.txtBedNO.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label3
            // 
            label3.Dock = System.Windows.Forms.DockStyle.Right;
            label3.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label3.Location = new System.Drawing.Point(3, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(94, 30);
            label3.TabIndex = 0;
            label3.Text = "病床号";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label3.UseCompatibleTextRendering = true;
            // 
            // tbLpnlMachine
            // 
            tbLpnlMachine.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlMachine.ColumnCount = 2;
            tbLpnlMachine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlMachine.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlMachine.Controls.Add(flowLayoutPanel4, 1, 0);
            tbLpnlMachine.Controls.Add(label_machine, 0, 0);
            tbLpnlMachine.Location = new System.Drawing.Point(485, 1);
            tbLpnlMachine.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlMachine.Name = "tbLpnlMachine";
            tbLpnlMachine.RowCount = 1;
            tbLpnlMachine.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlMachine.Size = new System.Drawing.Size(230, 30);
            tbLpnlMachine.TabIndex = 2;
            // 
            // flowLayoutPanel4
            // 
            flowLayoutPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel4.Controls.Add(comboBox_machine);
            flowLayoutPanel4.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel4.Name = "flowLayoutPanel4";
            flowLayoutPanel4.Size = new System.Drawing.Size(122, 27);
            flowLayoutPanel4.TabIndex = 3;
            // 
            // comboBox_machine
            // 
            this.comboBox_machine.AdjustListWidth = false;
            this.comboBox_machine.AllowEmpty = true;
            this.comboBox_machine.BackColor = System.Drawing.Color.White;
            this.comboBox_machine.DropDownWidth = 150;
            this.comboBox_machine.ExceptionMessage = "";
            this.comboBox_machine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_machine.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.comboBox_machine.FormattingEnabled = true;
            this.comboBox_machine.InputLength = 0;
            this.comboBox_machine.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_machine.Location = new System.Drawing.Point(1, 1);
            this.comboBox_machine.Margin = new System.Windows.Forms.Padding(1);
            this.comboBox_machine.Name = "comboBox_machine";
            this.comboBox_machine.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.comboBox_machine.PatternString = "";
            this.comboBox_machine.Size = new System.Drawing.Size(120, 24);
            this.comboBox_machine.TabIndex = 15;
            this.comboBox_machine.TooltipMessage = "";
            this.comboBox_machine.UseColors = true;
            this.comboBox_machine.UseInvalidTextException = true;
            this.comboBox_machine.UseTooltip = true;
            this.comboBox_machine.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_machine
            // 
            label_machine.Dock = System.Windows.Forms.DockStyle.Right;
            label_machine.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_machine.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_machine.Location = new System.Drawing.Point(3, 0);
            label_machine.Name = "label_machine";
            label_machine.Size = new System.Drawing.Size(94, 30);
            label_machine.TabIndex = 0;
            label_machine.Text = "检查设备";
            label_machine.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_machine.UseCompatibleTextRendering = true;
            // 
            // tbLpnlWardNo
            // 
            tbLpnlWardNo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlWardNo.ColumnCount = 2;
            tbLpnlWardNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlWardNo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlWardNo.Controls.Add(flowLayoutPanel10, 1, 0);
            tbLpnlWardNo.Controls.Add(label2, 0, 0);
            tbLpnlWardNo.Location = new System.Drawing.Point(5, 38);
            tbLpnlWardNo.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlWardNo.Name = "tbLpnlWardNo";
            tbLpnlWardNo.RowCount = 1;
            tbLpnlWardNo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlWardNo.Size = new System.Drawing.Size(230, 30);
            tbLpnlWardNo.TabIndex = 3;
            // 
            // flowLayoutPanel10
            // 
            flowLayoutPanel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel10.Controls.Add(comboBox_wardNO);
            flowLayoutPanel10.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel10.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel10.Name = "flowLayoutPanel10";
            flowLayoutPanel10.Size = new System.Drawing.Size(122, 27);
            flowLayoutPanel10.TabIndex = 3;
            // 
            // comboBox_wardNO
            // 
            this.comboBox_wardNO.AdjustListWidth = false;
            this.comboBox_wardNO.AllowEmpty = true;
            this.comboBox_wardNO.BackColor = System.Drawing.Color.White;
            this.comboBox_wardNO.DropDownWidth = 150;
            this.comboBox_wardNO.ExceptionMessage = "";
            this.comboBox_wardNO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_wardNO.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.comboBox_wardNO.FormattingEnabled = true;
            this.comboBox_wardNO.InputLength = 30;
            this.comboBox_wardNO.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_wardNO.Location = new System.Drawing.Point(1, 1);
            this.comboBox_wardNO.Margin = new System.Windows.Forms.Padding(1);
            this.comboBox_wardNO.MaxDropDownItems = 100;
            this.comboBox_wardNO.MaxLength = 32767;
            this.comboBox_wardNO.Name = "comboBox_wardNO";
            this.comboBox_wardNO.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.comboBox_wardNO.PatternString = "";
            this.comboBox_wardNO.Size = new System.Drawing.Size(120, 24);
            this.comboBox_wardNO.TabIndex = 19;
            this.comboBox_wardNO.TooltipMessage = "病区请输入0~30个字符";
            this.comboBox_wardNO.UseColors = true;
            this.comboBox_wardNO.UseInvalidTextException = true;
            this.comboBox_wardNO.UseTooltip = true;
            this.comboBox_wardNO.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBox_wardNO.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.comboBox_wardNO.SelectedIndexChanged += new System.EventHandler(this.comboBox_wardNO_SelectedIndexChanged_1);
            // 
            // label2
            // 
            label2.Dock = System.Windows.Forms.DockStyle.Right;
            label2.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label2.Location = new System.Drawing.Point(3, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(94, 30);
            label2.TabIndex = 0;
            label2.Text = "病区";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label2.UseCompatibleTextRendering = true;
            // 
            // tbLpnlVisitID
            // 
            tbLpnlVisitID.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlVisitID.ColumnCount = 2;
            tbLpnlVisitID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlVisitID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlVisitID.Controls.Add(txtOutpatientID, 1, 0);
            tbLpnlVisitID.Controls.Add(panel2, 0, 0);
            tbLpnlVisitID.Location = new System.Drawing.Point(245, 38);
            tbLpnlVisitID.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlVisitID.Name = "tbLpnlVisitID";
            tbLpnlVisitID.RowCount = 1;
            tbLpnlVisitID.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlVisitID.Size = new System.Drawing.Size(230, 30);
            tbLpnlVisitID.TabIndex = 4;
            // 
            // txtOutpatientID
            // 
            this.txtOutpatientID.AllowEmpty = true;
            this.txtOutpatientID.BackColor = System.Drawing.Color.White;
            this.txtOutpatientID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOutpatientID.ExceptionMessage = "";
            this.txtOutpatientID.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.txtOutpatientID.InputLength = 30;
            this.txtOutpatientID.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtOutpatientID.Location = new System.Drawing.Point(103, 3);
            this.txtOutpatientID.Name = "txtOutpatientID";
            this.txtOutpatientID.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.sOracleText;
            this.txtOutpatientID.PatternString = "";
            this.txtOutpatientID.Size = new System.Drawing.Size(120, 22);
            this.txtOutpatientID.TabIndex = 11;
            this.txtOutpatientID.TooltipMessage = "The character length of Outpatient/Inpatient/PE No. can not exceed 30.";
            this.txtOutpatientID.UseColors = true;
            this.txtOutpatientID.UseInvalidTextException = true;
            this.txtOutpatientID.UseTooltip = true;
            this.txtOutpatientID.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // panel2
            // 
            panel2.Controls.Add(lblZYH);
            panel2.Controls.Add(lblTJH);
            panel2.Controls.Add(lblMZH);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Margin = new System.Windows.Forms.Padding(0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(100, 30);
            panel2.TabIndex = 10;
            // 
            // lblZYH
            // 
            lblZYH.Dock = System.Windows.Forms.DockStyle.Right;
            lblZYH.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            lblZYH.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblZYH.Location = new System.Drawing.Point(-174, 0);
            lblZYH.Name = "lblZYH";
            lblZYH.Size = new System.Drawing.Size(78, 30);
            lblZYH.TabIndex = 10;
            lblZYH.Text = "住院号";
            lblZYH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTJH
            // 
            lblTJH.Dock = System.Windows.Forms.DockStyle.Right;
            lblTJH.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            lblTJH.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblTJH.Location = new System.Drawing.Point(-96, 0);
            lblTJH.Name = "lblTJH";
            lblTJH.Size = new System.Drawing.Size(98, 30);
            lblTJH.TabIndex = 9;
            lblTJH.Text = "体检号";
            lblTJH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMZH
            // 
            lblMZH.AutoEllipsis = true;
            lblMZH.Dock = System.Windows.Forms.DockStyle.Right;
            lblMZH.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            lblMZH.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblMZH.Location = new System.Drawing.Point(2, 0);
            lblMZH.Name = "lblMZH";
            lblMZH.Size = new System.Drawing.Size(98, 30);
            lblMZH.TabIndex = 8;
            lblMZH.Text = "门诊号";
            lblMZH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblMZH.UseCompatibleTextRendering = true;
            // 
            // tbLpnlPatientSource
            // 
            tbLpnlPatientSource.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlPatientSource.ColumnCount = 2;
            tbLpnlPatientSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlPatientSource.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlPatientSource.Controls.Add(flowLayoutPanel3, 1, 0);
            tbLpnlPatientSource.Controls.Add(label_patientComeFrom, 0, 0);
            tbLpnlPatientSource.Location = new System.Drawing.Point(485, 38);
            tbLpnlPatientSource.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlPatientSource.Name = "tbLpnlPatientSource";
            tbLpnlPatientSource.RowCount = 1;
            tbLpnlPatientSource.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlPatientSource.Size = new System.Drawing.Size(230, 30);
            tbLpnlPatientSource.TabIndex = 5;
            // 
            // flowLayoutPanel3
            // 
            flowLayoutPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel3.Controls.Add(comboBox_patientComeFrom);
            flowLayoutPanel3.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel3.Name = "flowLayoutPanel3";
            flowLayoutPanel3.Size = new System.Drawing.Size(122, 27);
            flowLayoutPanel3.TabIndex = 3;
            // 
            // comboBox_patientComeFrom
            // 
            this.comboBox_patientComeFrom.AdjustListWidth = false;
            this.comboBox_patientComeFrom.AllowEmpty = true;
            this.comboBox_patientComeFrom.BackColor = System.Drawing.Color.White;
            this.comboBox_patientComeFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_patientComeFrom.DropDownWidth = 150;
            this.comboBox_patientComeFrom.ExceptionMessage = "";
            this.comboBox_patientComeFrom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_patientComeFrom.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.comboBox_patientComeFrom.FormattingEnabled = true;
            this.comboBox_patientComeFrom.InputLength = 0;
            this.comboBox_patientComeFrom.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_patientComeFrom.Location = new System.Drawing.Point(1, 1);
            this.comboBox_patientComeFrom.Margin = new System.Windows.Forms.Padding(1);
            this.comboBox_patientComeFrom.Name = "comboBox_patientComeFrom";
            this.comboBox_patientComeFrom.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.comboBox_patientComeFrom.PatternString = "";
            this.comboBox_patientComeFrom.Size = new System.Drawing.Size(120, 24);
            this.comboBox_patientComeFrom.TabIndex = 10;
            this.comboBox_patientComeFrom.TooltipMessage = "";
            this.comboBox_patientComeFrom.UseColors = true;
            this.comboBox_patientComeFrom.UseInvalidTextException = true;
            this.comboBox_patientComeFrom.UseTooltip = true;
            this.comboBox_patientComeFrom.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBox_patientComeFrom.SelectedValueChanged += new System.EventHandler(this.comboBox_patientComeFrom_SelectedValueChanged);
            // 
            // label_patientComeFrom
            // 
            label_patientComeFrom.Dock = System.Windows.Forms.DockStyle.Right;
            label_patientComeFrom.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_patientComeFrom.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_patientComeFrom.Location = new System.Drawing.Point(3, 0);
            label_patientComeFrom.Name = "label_patientComeFrom";
            label_patientComeFrom.Size = new System.Drawing.Size(94, 30);
            label_patientComeFrom.TabIndex = 0;
            label_patientComeFrom.Text = "病人来源";
            label_patientComeFrom.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_patientComeFrom.UseCompatibleTextRendering = true;
            // 
            // tbLpnl_AppointID
            // 
            this.tbLpnl_AppointID.ColumnCount = 4;
            this.tbLpnl_AppointID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tbLpnl_AppointID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbLpnl_AppointID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbLpnl_AppointID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tbLpnl_AppointID.Controls.Add(this.label13, 2, 0);
            this.tbLpnl_AppointID.Controls.Add(this.labelRequestID, 0, 0);
            this.tbLpnl_AppointID.Controls.Add(this.textBoxRequestID, 1, 0);
            this.tbLpnl_AppointID.Controls.Add(this.comboBoxRegex2, 3, 0);
            this.tbLpnl_AppointID.Location = new System.Drawing.Point(5, 75);
            this.tbLpnl_AppointID.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            this.tbLpnl_AppointID.Name = "tbLpnl_AppointID";
            this.tbLpnl_AppointID.RowCount = 1;
            this.tbLpnl_AppointID.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tbLpnl_AppointID.Size = new System.Drawing.Size(230, 30);
            this.tbLpnl_AppointID.TabIndex = 6;
            // 
            // label13
            // 
            this.label13.Dock = System.Windows.Forms.DockStyle.Left;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label13.Location = new System.Drawing.Point(229, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(24, 34);
            this.label13.TabIndex = 0;
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelRequestID
            // 
            this.labelRequestID.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelRequestID.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.labelRequestID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelRequestID.Location = new System.Drawing.Point(3, 0);
            this.labelRequestID.Name = "labelRequestID";
            this.labelRequestID.Size = new System.Drawing.Size(94, 34);
            this.labelRequestID.TabIndex = 0;
            this.labelRequestID.Text = "申请号";
            this.labelRequestID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelRequestID.UseCompatibleTextRendering = true;
            // 
            // textBoxRequestID
            // 
            this.textBoxRequestID.AllowEmpty = true;
            this.textBoxRequestID.BackColor = System.Drawing.Color.White;
            this.textBoxRequestID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRequestID.ExceptionMessage = "";
            this.textBoxRequestID.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.textBoxRequestID.InputLength = 64;
            this.textBoxRequestID.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxRequestID.Location = new System.Drawing.Point(103, 3);
            this.textBoxRequestID.Name = "textBoxRequestID";
            this.textBoxRequestID.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.sOracleText;
            this.textBoxRequestID.PatternString = "";
            this.textBoxRequestID.Size = new System.Drawing.Size(120, 22);
            this.textBoxRequestID.TabIndex = 8;
            this.textBoxRequestID.TooltipMessage = "申请号请输入0~64个字符(字母或数字)";
            this.textBoxRequestID.UseColors = true;
            this.textBoxRequestID.UseInvalidTextException = true;
            this.textBoxRequestID.UseTooltip = true;
            this.textBoxRequestID.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // comboBoxRegex2
            // 
            this.comboBoxRegex2.AdjustListWidth = true;
            this.comboBoxRegex2.AllowEmpty = true;
            this.comboBoxRegex2.BackColor = System.Drawing.Color.LightGreen;
            this.comboBoxRegex2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRegex2.DropDownWidth = 180;
            this.comboBoxRegex2.ExceptionMessage = "";
            this.comboBoxRegex2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxRegex2.FormattingEnabled = true;
            this.comboBoxRegex2.InputLength = 0;
            this.comboBoxRegex2.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBoxRegex2.Location = new System.Drawing.Point(259, 5);
            this.comboBoxRegex2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.comboBoxRegex2.Name = "comboBoxRegex2";
            this.comboBoxRegex2.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.comboBoxRegex2.PatternString = "";
            this.comboBoxRegex2.Size = new System.Drawing.Size(1, 24);
            this.comboBoxRegex2.TabIndex = 10;
            this.comboBoxRegex2.TabStop = false;
            this.comboBoxRegex2.TooltipMessage = "";
            this.comboBoxRegex2.UseColors = true;
            this.comboBoxRegex2.UseInvalidTextException = true;
            this.comboBoxRegex2.UseTooltip = true;
            this.comboBoxRegex2.ValidTextBackColor = System.Drawing.Color.LightGreen;
            // 
            // tbLpnlPressure
            // 
            tbLpnlPressure.ColumnCount = 6;
            tbLpnlPressure.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlPressure.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlPressure.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlPressure.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlPressure.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlPressure.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlPressure.Controls.Add(label_pressureUnit, 4, 0);
            tbLpnlPressure.Controls.Add(label_systolic, 0, 0);
            tbLpnlPressure.Controls.Add(txtSystolic, 1, 0);
            tbLpnlPressure.Controls.Add(label_sys_dias_sep, 2, 0);
            tbLpnlPressure.Controls.Add(txtDiastolic, 3, 0);
            tbLpnlPressure.Controls.Add(comboBox_pressure, 5, 0);
            tbLpnlPressure.Location = new System.Drawing.Point(245, 75);
            tbLpnlPressure.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlPressure.Name = "tbLpnlPressure";
            tbLpnlPressure.RowCount = 1;
            tbLpnlPressure.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlPressure.Size = new System.Drawing.Size(230, 30);
            tbLpnlPressure.TabIndex = 7;
            // 
            // label_pressureUnit
            // 
            label_pressureUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            label_pressureUnit.AutoSize = true;
            label_pressureUnit.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            label_pressureUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_pressureUnit.Location = new System.Drawing.Point(180, 1);
            label_pressureUnit.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            label_pressureUnit.Name = "label_pressureUnit";
            label_pressureUnit.Size = new System.Drawing.Size(51, 33);
            label_pressureUnit.TabIndex = 0;
            label_pressureUnit.Text = "mmHg";
            label_pressureUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_systolic
            // 
            label_systolic.Dock = System.Windows.Forms.DockStyle.Right;
            label_systolic.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_systolic.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_systolic.Location = new System.Drawing.Point(29, 1);
            label_systolic.Margin = new System.Windows.Forms.Padding(1);
            label_systolic.Name = "label_systolic";
            label_systolic.Size = new System.Drawing.Size(70, 32);
            label_systolic.TabIndex = 0;
            label_systolic.Text = "血压";
            label_systolic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_systolic.UseCompatibleTextRendering = true;
            // 
            // txtSystolic
            // 
            this.txtSystolic.AllowEmpty = true;
            this.txtSystolic.BackColor = System.Drawing.Color.White;
            this.txtSystolic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSystolic.ExceptionMessage = "";
            this.txtSystolic.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txtSystolic.InputLength = 0;
            this.txtSystolic.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtSystolic.Location = new System.Drawing.Point(103, 3);
            this.txtSystolic.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.txtSystolic.Name = "txtSystolic";
            this.txtSystolic.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Unreslv;
            this.txtSystolic.PatternString = "";
            this.txtSystolic.Size = new System.Drawing.Size(33, 25);
            this.txtSystolic.TabIndex = 14;
            this.txtSystolic.TooltipMessage = "";
            this.txtSystolic.UseColors = true;
            this.txtSystolic.UseInvalidTextException = true;
            this.txtSystolic.UseTooltip = true;
            this.txtSystolic.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_sys_dias_sep
            // 
            this.label_sys_dias_sep.Dock = System.Windows.Forms.DockStyle.Left;
            this.label_sys_dias_sep.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.label_sys_dias_sep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_sys_dias_sep.Location = new System.Drawing.Point(136, 0);
            this.label_sys_dias_sep.Margin = new System.Windows.Forms.Padding(0);
            this.label_sys_dias_sep.Name = "label_sys_dias_sep";
            this.label_sys_dias_sep.Size = new System.Drawing.Size(10, 34);
            this.label_sys_dias_sep.TabIndex = 0;
            this.label_sys_dias_sep.Text = "/";
            this.label_sys_dias_sep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDiastolic
            // 
            this.txtDiastolic.AllowEmpty = true;
            this.txtDiastolic.BackColor = System.Drawing.Color.White;
            this.txtDiastolic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiastolic.ExceptionMessage = "";
            this.txtDiastolic.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.txtDiastolic.InputLength = 0;
            this.txtDiastolic.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtDiastolic.Location = new System.Drawing.Point(147, 3);
            this.txtDiastolic.Margin = new System.Windows.Forms.Padding(1, 3, 0, 3);
            this.txtDiastolic.Name = "txtDiastolic";
            this.txtDiastolic.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.Unreslv;
            this.txtDiastolic.PatternString = "";
            this.txtDiastolic.Size = new System.Drawing.Size(33, 25);
            this.txtDiastolic.TabIndex = 15;
            this.txtDiastolic.TooltipMessage = "";
            this.txtDiastolic.UseColors = true;
            this.txtDiastolic.UseInvalidTextException = true;
            this.txtDiastolic.UseTooltip = true;
            this.txtDiastolic.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // comboBox_pressure
            // 
            this.comboBox_pressure.AdjustListWidth = true;
            this.comboBox_pressure.AllowEmpty = true;
            this.comboBox_pressure.BackColor = System.Drawing.Color.LightGreen;
            this.comboBox_pressure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_pressure.DropDownWidth = 180;
            this.comboBox_pressure.ExceptionMessage = "";
            this.comboBox_pressure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_pressure.FormattingEnabled = true;
            this.comboBox_pressure.InputLength = 0;
            this.comboBox_pressure.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_pressure.Location = new System.Drawing.Point(234, 5);
            this.comboBox_pressure.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.comboBox_pressure.Name = "comboBox_pressure";
            this.comboBox_pressure.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.comboBox_pressure.PatternString = "";
            this.comboBox_pressure.Size = new System.Drawing.Size(1, 24);
            this.comboBox_pressure.TabIndex = 23;
            this.comboBox_pressure.TooltipMessage = "";
            this.comboBox_pressure.UseColors = true;
            this.comboBox_pressure.UseInvalidTextException = true;
            this.comboBox_pressure.UseTooltip = true;
            this.comboBox_pressure.ValidTextBackColor = System.Drawing.Color.LightGreen;
            this.comboBox_pressure.Visible = false;
            this.comboBox_pressure.SelectedValueChanged += new System.EventHandler(this.comboBox_pressure_SelectedValueChanged);
            // 
            // tbLpnlReqDept
            // 
            tbLpnlReqDept.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlReqDept.ColumnCount = 2;
            tbLpnlReqDept.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlReqDept.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlReqDept.Controls.Add(flowLayoutPanel6, 1, 0);
            tbLpnlReqDept.Controls.Add(label_requestDept, 0, 0);
            tbLpnlReqDept.Location = new System.Drawing.Point(485, 75);
            tbLpnlReqDept.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlReqDept.Name = "tbLpnlReqDept";
            tbLpnlReqDept.RowCount = 1;
            tbLpnlReqDept.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlReqDept.Size = new System.Drawing.Size(230, 30);
            tbLpnlReqDept.TabIndex = 8;
            // 
            // flowLayoutPanel6
            // 
            flowLayoutPanel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel6.Controls.Add(comboBox_requestDept);
            flowLayoutPanel6.Location = new System.Drawing.Point(103, 3);
            flowLayoutPanel6.Name = "flowLayoutPanel6";
            flowLayoutPanel6.Size = new System.Drawing.Size(122, 27);
            flowLayoutPanel6.TabIndex = 3;
            // 
            // comboBox_requestDept
            // 
            this.comboBox_requestDept.AdjustListWidth = false;
            this.comboBox_requestDept.AllowEmpty = true;
            this.comboBox_requestDept.BackColor = System.Drawing.Color.White;
            this.comboBox_requestDept.DropDownWidth = 150;
            this.comboBox_requestDept.ExceptionMessage = "";
            this.comboBox_requestDept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_requestDept.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.comboBox_requestDept.FormattingEnabled = true;
            this.comboBox_requestDept.InputLength = 30;
            this.comboBox_requestDept.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_requestDept.Location = new System.Drawing.Point(1, 1);
            this.comboBox_requestDept.Margin = new System.Windows.Forms.Padding(1);
            this.comboBox_requestDept.MaxDropDownItems = 100;
            this.comboBox_requestDept.MaxLength = 30;
            this.comboBox_requestDept.Name = "comboBox_requestDept";
            this.comboBox_requestDept.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.comboBox_requestDept.PatternString = "";
            this.comboBox_requestDept.Size = new System.Drawing.Size(120, 24);
            this.comboBox_requestDept.TabIndex = 7;
            this.comboBox_requestDept.TooltipMessage = "申请科室请输入0~30个字符";
            this.comboBox_requestDept.UseColors = true;
            this.comboBox_requestDept.UseInvalidTextException = true;
            this.comboBox_requestDept.UseTooltip = true;
            this.comboBox_requestDept.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_requestDept
            // 
            label_requestDept.Dock = System.Windows.Forms.DockStyle.Right;
            label_requestDept.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_requestDept.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_requestDept.Location = new System.Drawing.Point(3, 0);
            label_requestDept.Name = "label_requestDept";
            label_requestDept.Size = new System.Drawing.Size(94, 33);
            label_requestDept.TabIndex = 0;
            label_requestDept.Text = "申请科室";
            label_requestDept.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_requestDept.UseCompatibleTextRendering = true;
            // 
            // tbLpnlDiagPhysician
            // 
            tbLpnlDiagPhysician.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlDiagPhysician.ColumnCount = 2;
            tbLpnlDiagPhysician.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlDiagPhysician.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlDiagPhysician.Controls.Add(flowLayoutPanel18, 1, 0);
            tbLpnlDiagPhysician.Controls.Add(lblDiagPhysician, 0, 0);
            tbLpnlDiagPhysician.Location = new System.Drawing.Point(5, 112);
            tbLpnlDiagPhysician.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlDiagPhysician.Name = "tbLpnlDiagPhysician";
            tbLpnlDiagPhysician.RowCount = 1;
            tbLpnlDiagPhysician.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlDiagPhysician.Size = new System.Drawing.Size(230, 30);
            tbLpnlDiagPhysician.TabIndex = 9;
            // 
            // flowLayoutPanel18
            // 
            flowLayoutPanel18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel18.Controls.Add(this.cboDiagPhysician);
            flowLayoutPanel18.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel18.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel18.Name = "flowLayoutPanel18";
            flowLayoutPanel18.Size = new System.Drawing.Size(122, 27);
            flowLayoutPanel18.TabIndex = 6;
            // 
            // cboDiagPhysician
            // 
            this.cboDiagPhysician.AdjustListWidth = false;
            this.cboDiagPhysician.AllowEmpty = true;
            this.cboDiagPhysician.BackColor = System.Drawing.Color.White;
            this.cboDiagPhysician.DropDownWidth = 150;
            this.cboDiagPhysician.ExceptionMessage = "";
            this.cboDiagPhysician.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboDiagPhysician.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.cboDiagPhysician.FormattingEnabled = true;
            this.cboDiagPhysician.InputLength = 60;
            this.cboDiagPhysician.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cboDiagPhysician.Location = new System.Drawing.Point(1, 1);
            this.cboDiagPhysician.Margin = new System.Windows.Forms.Padding(1);
            this.cboDiagPhysician.MaxDropDownItems = 100;
            this.cboDiagPhysician.MaxLength = 32767;
            this.cboDiagPhysician.Name = "cboDiagPhysician";
            this.cboDiagPhysician.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.cboDiagPhysician.PatternString = "";
            this.cboDiagPhysician.Size = new System.Drawing.Size(120, 24);
            this.cboDiagPhysician.TabIndex = 29;
            this.cboDiagPhysician.TooltipMessage = "诊断医生请输入0~60个字符";
            this.cboDiagPhysician.UseColors = true;
            this.cboDiagPhysician.UseInvalidTextException = true;
            this.cboDiagPhysician.UseTooltip = true;
            this.cboDiagPhysician.ValidTextBackColor = System.Drawing.Color.White;
            this.cboDiagPhysician.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.cboDiagPhysician.SelectedIndexChanged += new System.EventHandler(this.cboDiagPhysician_SelectedIndexChanged);
            // 
            // lblDiagPhysician
            // 
            lblDiagPhysician.Dock = System.Windows.Forms.DockStyle.Right;
            lblDiagPhysician.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            lblDiagPhysician.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblDiagPhysician.Location = new System.Drawing.Point(3, 0);
            lblDiagPhysician.Name = "lblDiagPhysician";
            lblDiagPhysician.Size = new System.Drawing.Size(94, 30);
            lblDiagPhysician.TabIndex = 0;
            lblDiagPhysician.Text = "诊断医生";
            lblDiagPhysician.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblDiagPhysician.UseCompatibleTextRendering = true;
            // 
            // tbLpnl_PRIORITY
            // 
            tbLpnl_PRIORITY.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnl_PRIORITY.ColumnCount = 2;
            tbLpnl_PRIORITY.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnl_PRIORITY.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnl_PRIORITY.Controls.Add(flowLayoutPanel17, 1, 0);
            tbLpnl_PRIORITY.Controls.Add(label10, 0, 0);
            tbLpnl_PRIORITY.Location = new System.Drawing.Point(245, 112);
            tbLpnl_PRIORITY.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnl_PRIORITY.Name = "tbLpnl_PRIORITY";
            tbLpnl_PRIORITY.RowCount = 1;
            tbLpnl_PRIORITY.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnl_PRIORITY.Size = new System.Drawing.Size(230, 30);
            tbLpnl_PRIORITY.TabIndex = 10;
            // 
            // flowLayoutPanel17
            // 
            flowLayoutPanel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel17.Controls.Add(cbo_PRIORITY);
            flowLayoutPanel17.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel17.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel17.Name = "flowLayoutPanel17";
            flowLayoutPanel17.Size = new System.Drawing.Size(122, 27);
            flowLayoutPanel17.TabIndex = 6;
            // 
            // cbo_PRIORITY
            // 
            this.cbo_PRIORITY.AdjustListWidth = true;
            this.cbo_PRIORITY.AllowEmpty = true;
            this.cbo_PRIORITY.BackColor = System.Drawing.Color.White;
            this.cbo_PRIORITY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbo_PRIORITY.DropDownWidth = 180;
            this.cbo_PRIORITY.ExceptionMessage = "";
            this.cbo_PRIORITY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbo_PRIORITY.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.cbo_PRIORITY.FormattingEnabled = true;
            this.cbo_PRIORITY.InputLength = 0;
            this.cbo_PRIORITY.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cbo_PRIORITY.Location = new System.Drawing.Point(1, 1);
            this.cbo_PRIORITY.Margin = new System.Windows.Forms.Padding(1);
            this.cbo_PRIORITY.MaxDropDownItems = 100;
            this.cbo_PRIORITY.MaxLength = 32767;
            this.cbo_PRIORITY.Name = "cbo_PRIORITY";
            this.cbo_PRIORITY.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.cbo_PRIORITY.PatternString = "";
            this.cbo_PRIORITY.Size = new System.Drawing.Size(120, 24);
            this.cbo_PRIORITY.TabIndex = 31;
            this.cbo_PRIORITY.TooltipMessage = "申请医生不能超过20个字符";
            this.cbo_PRIORITY.UseColors = true;
            this.cbo_PRIORITY.UseInvalidTextException = true;
            this.cbo_PRIORITY.UseTooltip = true;
            this.cbo_PRIORITY.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label10
            // 
            label10.Dock = System.Windows.Forms.DockStyle.Right;
            label10.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label10.Location = new System.Drawing.Point(3, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(94, 30);
            label10.TabIndex = 0;
            label10.Text = "优先级";
            label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label10.UseCompatibleTextRendering = true;
            // 
            // tableLayoutPanel_RateFee
            // 
            tableLayoutPanel_RateFee.ColumnCount = 4;
            tableLayoutPanel_RateFee.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tableLayoutPanel_RateFee.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_RateFee.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_RateFee.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel_RateFee.Controls.Add(lblRateFeeUnit, 2, 0);
            tableLayoutPanel_RateFee.Controls.Add(label12, 0, 0);
            tableLayoutPanel_RateFee.Controls.Add(textBoxRateFee, 1, 0);
            tableLayoutPanel_RateFee.Controls.Add(comboBoxRegex1, 3, 0);
            tableLayoutPanel_RateFee.Location = new System.Drawing.Point(485, 112);
            tableLayoutPanel_RateFee.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tableLayoutPanel_RateFee.Name = "tableLayoutPanel_RateFee";
            tableLayoutPanel_RateFee.RowCount = 1;
            tableLayoutPanel_RateFee.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel_RateFee.Size = new System.Drawing.Size(230, 30);
            tableLayoutPanel_RateFee.TabIndex = 11;
            // 
            // lblRateFeeUnit
            // 
            lblRateFeeUnit.Dock = System.Windows.Forms.DockStyle.Left;
            lblRateFeeUnit.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            lblRateFeeUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblRateFeeUnit.Location = new System.Drawing.Point(165, 0);
            lblRateFeeUnit.Name = "lblRateFeeUnit";
            lblRateFeeUnit.Size = new System.Drawing.Size(60, 34);
            lblRateFeeUnit.TabIndex = 0;
            lblRateFeeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblRateFeeUnit.UseCompatibleTextRendering = true;
            // 
            // label12
            // 
            label12.Dock = System.Windows.Forms.DockStyle.Right;
            label12.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label12.Location = new System.Drawing.Point(3, 0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(94, 34);
            label12.TabIndex = 0;
            label12.Text = "费用";
            label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label12.UseCompatibleTextRendering = true;
            // 
            // textBoxRateFee
            // 
            this.textBoxRateFee.AllowEmpty = true;
            this.textBoxRateFee.BackColor = System.Drawing.Color.White;
            this.textBoxRateFee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxRateFee.ExceptionMessage = "";
            this.textBoxRateFee.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.textBoxRateFee.InputLength = 11;
            this.textBoxRateFee.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBoxRateFee.Location = new System.Drawing.Point(103, 3);
            this.textBoxRateFee.Name = "textBoxRateFee";
            this.textBoxRateFee.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.sMoney10;
            this.textBoxRateFee.PatternString = "^(([1-9][0-9]{0,3}[\\\\.|,][0-9]{0,2})|([0-9][\\\\.|,][0-9]{0,2})|([1-9][0-9]{0,3})|([0-9]))$";
            this.textBoxRateFee.Size = new System.Drawing.Size(56, 22);
            this.textBoxRateFee.TabIndex = 32;
            this.textBoxRateFee.TooltipMessage = "费用最大允许输入XXXX.XX的数字";
            this.textBoxRateFee.UseColors = true;
            this.textBoxRateFee.UseInvalidTextException = true;
            this.textBoxRateFee.UseTooltip = true;
            this.textBoxRateFee.ValidTextBackColor = System.Drawing.Color.White;
            this.textBoxRateFee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxRateFee_KeyPress);
            // 
            // comboBoxRegex1
            // 
            this.comboBoxRegex1.AdjustListWidth = true;
            this.comboBoxRegex1.AllowEmpty = true;
            this.comboBoxRegex1.BackColor = System.Drawing.Color.LightGreen;
            this.comboBoxRegex1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRegex1.DropDownWidth = 180;
            this.comboBoxRegex1.ExceptionMessage = "";
            this.comboBoxRegex1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxRegex1.FormattingEnabled = true;
            this.comboBoxRegex1.InputLength = 0;
            this.comboBoxRegex1.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBoxRegex1.Location = new System.Drawing.Point(231, 5);
            this.comboBoxRegex1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.comboBoxRegex1.Name = "comboBoxRegex1";
            this.comboBoxRegex1.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.comboBoxRegex1.PatternString = "";
            this.comboBoxRegex1.Size = new System.Drawing.Size(1, 24);
            this.comboBoxRegex1.TabIndex = 10;
            this.comboBoxRegex1.TabStop = false;
            this.comboBoxRegex1.TooltipMessage = "";
            this.comboBoxRegex1.UseColors = true;
            this.comboBoxRegex1.UseInvalidTextException = true;
            this.comboBoxRegex1.UseTooltip = true;
            this.comboBoxRegex1.ValidTextBackColor = System.Drawing.Color.LightGreen;
            // 
            // tbLpnlTechnician
            // 
            tbLpnlTechnician.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlTechnician.ColumnCount = 2;
            tbLpnlTechnician.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlTechnician.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlTechnician.Controls.Add(flowLayoutPanel13, 1, 0);
            tbLpnlTechnician.Controls.Add(lblExamPhysician, 0, 0);
            tbLpnlTechnician.Location = new System.Drawing.Point(5, 149);
            tbLpnlTechnician.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlTechnician.Name = "tbLpnlTechnician";
            tbLpnlTechnician.RowCount = 1;
            tbLpnlTechnician.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlTechnician.Size = new System.Drawing.Size(230, 30);
            tbLpnlTechnician.TabIndex = 12;
            // 
            // flowLayoutPanel13
            // 
            flowLayoutPanel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel13.Controls.Add(this.cboTechnician);
            flowLayoutPanel13.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel13.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel13.Name = "flowLayoutPanel13";
            flowLayoutPanel13.Size = new System.Drawing.Size(122, 27);
            flowLayoutPanel13.TabIndex = 3;
            // 
            // cboTechnician
            // 
            this.cboTechnician.AdjustListWidth = false;
            this.cboTechnician.AllowEmpty = true;
            this.cboTechnician.BackColor = System.Drawing.Color.White;
            this.cboTechnician.DropDownWidth = 150;
            this.cboTechnician.ExceptionMessage = "";
            this.cboTechnician.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboTechnician.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.cboTechnician.FormattingEnabled = true;
            this.cboTechnician.InputLength = 60;
            this.cboTechnician.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cboTechnician.Location = new System.Drawing.Point(1, 1);
            this.cboTechnician.Margin = new System.Windows.Forms.Padding(1);
            this.cboTechnician.MaxDropDownItems = 100;
            this.cboTechnician.MaxLength = 32767;
            this.cboTechnician.Name = "cboTechnician";
            this.cboTechnician.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.cboTechnician.PatternString = "";
            this.cboTechnician.Size = new System.Drawing.Size(120, 24);
            this.cboTechnician.TabIndex = 28;
            this.cboTechnician.TooltipMessage = "检查医生请输入0~60个字符";
            this.cboTechnician.UseColors = true;
            this.cboTechnician.UseInvalidTextException = true;
            this.cboTechnician.UseTooltip = true;
            this.cboTechnician.ValidTextBackColor = System.Drawing.Color.White;
            this.cboTechnician.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.cboTechnician.SelectedIndexChanged += new System.EventHandler(this.cboTechnician_SelectedIndexChanged);
            // 
            // lblExamPhysician
            // 
            lblExamPhysician.Dock = System.Windows.Forms.DockStyle.Right;
            lblExamPhysician.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            lblExamPhysician.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            lblExamPhysician.Location = new System.Drawing.Point(3, 0);
            lblExamPhysician.Name = "lblExamPhysician";
            lblExamPhysician.Size = new System.Drawing.Size(94, 30);
            lblExamPhysician.TabIndex = 0;
            lblExamPhysician.Text = "检查医生";
            lblExamPhysician.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblExamPhysician.UseCompatibleTextRendering = true;
            // 
            // tbLpnlReqPhysician
            // 
            tbLpnlReqPhysician.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlReqPhysician.ColumnCount = 2;
            tbLpnlReqPhysician.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlReqPhysician.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlReqPhysician.Controls.Add(flowLayoutPanel8, 1, 0);
            tbLpnlReqPhysician.Controls.Add(label_requestDoctor, 0, 0);
            tbLpnlReqPhysician.Location = new System.Drawing.Point(245, 149);
            tbLpnlReqPhysician.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlReqPhysician.Name = "tbLpnlReqPhysician";
            tbLpnlReqPhysician.RowCount = 1;
            tbLpnlReqPhysician.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlReqPhysician.Size = new System.Drawing.Size(230, 30);
            tbLpnlReqPhysician.TabIndex = 13;
            // 
            // flowLayoutPanel8
            // 
            flowLayoutPanel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel8.Controls.Add(comboBox_requestDoctor);
            flowLayoutPanel8.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel8.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel8.Name = "flowLayoutPanel8";
            flowLayoutPanel8.Size = new System.Drawing.Size(122, 27);
            flowLayoutPanel8.TabIndex = 3;
            // 
            // comboBox_requestDoctor
            // 
            this.comboBox_requestDoctor.AdjustListWidth = false;
            this.comboBox_requestDoctor.AllowEmpty = true;
            this.comboBox_requestDoctor.BackColor = System.Drawing.Color.White;
            this.comboBox_requestDoctor.DropDownWidth = 150;
            this.comboBox_requestDoctor.ExceptionMessage = "";
            this.comboBox_requestDoctor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_requestDoctor.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.comboBox_requestDoctor.FormattingEnabled = true;
            this.comboBox_requestDoctor.InputLength = 60;
            this.comboBox_requestDoctor.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_requestDoctor.Location = new System.Drawing.Point(1, 1);
            this.comboBox_requestDoctor.Margin = new System.Windows.Forms.Padding(1);
            this.comboBox_requestDoctor.MaxDropDownItems = 100;
            this.comboBox_requestDoctor.MaxLength = 32767;
            this.comboBox_requestDoctor.Name = "comboBox_requestDoctor";
            this.comboBox_requestDoctor.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.comboBox_requestDoctor.PatternString = "";
            this.comboBox_requestDoctor.Size = new System.Drawing.Size(120, 24);
            this.comboBox_requestDoctor.TabIndex = 21;
            this.comboBox_requestDoctor.TooltipMessage = "申请医生请输入0~60个字符";
            this.comboBox_requestDoctor.UseColors = true;
            this.comboBox_requestDoctor.UseInvalidTextException = true;
            this.comboBox_requestDoctor.UseTooltip = true;
            this.comboBox_requestDoctor.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBox_requestDoctor.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.comboBox_requestDoctor.SelectedIndexChanged += new System.EventHandler(this.comboBox_requestDoctor_SelectedIndexChanged);
            // 
            // label_requestDoctor
            // 
            label_requestDoctor.Dock = System.Windows.Forms.DockStyle.Right;
            label_requestDoctor.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_requestDoctor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_requestDoctor.Location = new System.Drawing.Point(3, 0);
            label_requestDoctor.Name = "label_requestDoctor";
            label_requestDoctor.Size = new System.Drawing.Size(94, 30);
            label_requestDoctor.TabIndex = 0;
            label_requestDoctor.Text = "申请医生";
            label_requestDoctor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_requestDoctor.UseCompatibleTextRendering = true;
            // 
            // tbLpnlSeverity
            // 
            tbLpnlSeverity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlSeverity.ColumnCount = 2;
            tbLpnlSeverity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlSeverity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlSeverity.Controls.Add(flowLayoutPanel12, 1, 0);
            tbLpnlSeverity.Controls.Add(label_severity, 0, 0);
            tbLpnlSeverity.Location = new System.Drawing.Point(485, 149);
            tbLpnlSeverity.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlSeverity.Name = "tbLpnlSeverity";
            tbLpnlSeverity.RowCount = 1;
            tbLpnlSeverity.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlSeverity.Size = new System.Drawing.Size(230, 30);
            tbLpnlSeverity.TabIndex = 14;
            // 
            // flowLayoutPanel12
            // 
            flowLayoutPanel12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel12.Controls.Add(comboBox_severity);
            flowLayoutPanel12.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel12.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel12.Name = "flowLayoutPanel12";
            flowLayoutPanel12.Size = new System.Drawing.Size(122, 27);
            flowLayoutPanel12.TabIndex = 5;
            // 
            // comboBox_severity
            // 
            this.comboBox_severity.AdjustListWidth = true;
            this.comboBox_severity.AllowEmpty = true;
            this.comboBox_severity.BackColor = System.Drawing.Color.White;
            this.comboBox_severity.DropDownWidth = 180;
            this.comboBox_severity.ExceptionMessage = "";
            this.comboBox_severity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_severity.FormattingEnabled = true;
            this.comboBox_severity.InputLength = 0;
            this.comboBox_severity.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_severity.Location = new System.Drawing.Point(1, 1);
            this.comboBox_severity.Margin = new System.Windows.Forms.Padding(1);
            this.comboBox_severity.Name = "comboBox_severity";
            this.comboBox_severity.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.comboBox_severity.PatternString = "";
            this.comboBox_severity.Size = new System.Drawing.Size(120, 24);
            this.comboBox_severity.TabIndex = 33;
            this.comboBox_severity.TooltipMessage = "";
            this.comboBox_severity.UseColors = true;
            this.comboBox_severity.UseInvalidTextException = true;
            this.comboBox_severity.UseTooltip = true;
            this.comboBox_severity.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label_severity
            // 
            label_severity.Dock = System.Windows.Forms.DockStyle.Right;
            label_severity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_severity.Location = new System.Drawing.Point(3, 0);
            label_severity.Name = "label_severity";
            label_severity.Size = new System.Drawing.Size(94, 30);
            label_severity.TabIndex = 0;
            label_severity.Text = "严重级别";
            label_severity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_severity.UseCompatibleTextRendering = true;
            // 
            // tbLpnlCustom1
            // 
            tbLpnlCustom1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlCustom1.ColumnCount = 2;
            tbLpnlCustom1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlCustom1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlCustom1.Controls.Add(flowLayoutPanel15, 1, 0);
            tbLpnlCustom1.Controls.Add(label_Custom1, 0, 0);
            tbLpnlCustom1.Location = new System.Drawing.Point(5, 186);
            tbLpnlCustom1.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlCustom1.Name = "tbLpnlCustom1";
            tbLpnlCustom1.RowCount = 1;
            tbLpnlCustom1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlCustom1.Size = new System.Drawing.Size(230, 30);
            tbLpnlCustom1.TabIndex = 15;
            // 
            // flowLayoutPanel15
            // 
            flowLayoutPanel15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel15.Controls.Add(txtCustom1);
            flowLayoutPanel15.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel15.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel15.Name = "flowLayoutPanel15";
            flowLayoutPanel15.Size = new System.Drawing.Size(122, 27);
            flowLayoutPanel15.TabIndex = 3;
            // 
            // txtCustom1
            // 
            this.txtCustom1.AdjustListWidth = false;
            this.txtCustom1.AllowEmpty = true;
            this.txtCustom1.BackColor = System.Drawing.Color.White;
            this.txtCustom1.DropDownWidth = 150;
            this.txtCustom1.ExceptionMessage = "";
            this.txtCustom1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtCustom1.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.txtCustom1.InputLength = 30;
            this.txtCustom1.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtCustom1.Location = new System.Drawing.Point(1, 1);
            this.txtCustom1.Margin = new System.Windows.Forms.Padding(1);
            this.txtCustom1.MaxLength = 32767;
            this.txtCustom1.Name = "txtCustom1";
            this.txtCustom1.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.txtCustom1.PatternString = "";
            this.txtCustom1.Size = new System.Drawing.Size(120, 24);
            this.txtCustom1.TabIndex = 26;
            this.txtCustom1.TooltipMessage = "{0}请输入0~30个字符";
            this.txtCustom1.UseColors = true;
            this.txtCustom1.UseInvalidTextException = true;
            this.txtCustom1.UseTooltip = true;
            this.txtCustom1.ValidTextBackColor = System.Drawing.Color.White;
            this.txtCustom1.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.txtCustom1.SelectedValueChanged += new System.EventHandler(this.txtCustom1_SelectedValueChanged);
            // 
            // label_Custom1
            // 
            label_Custom1.Dock = System.Windows.Forms.DockStyle.Right;
            label_Custom1.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_Custom1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_Custom1.Location = new System.Drawing.Point(1, 1);
            label_Custom1.Margin = new System.Windows.Forms.Padding(1);
            label_Custom1.Name = "label_Custom1";
            label_Custom1.Size = new System.Drawing.Size(98, 28);
            label_Custom1.TabIndex = 0;
            label_Custom1.Text = "自定义1";
            label_Custom1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_Custom1.UseCompatibleTextRendering = true;
            // 
            // tbLpnlCustom2
            // 
            tbLpnlCustom2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlCustom2.ColumnCount = 2;
            tbLpnlCustom2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlCustom2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlCustom2.Controls.Add(flowLayoutPanel14, 1, 0);
            tbLpnlCustom2.Controls.Add(label_Custom2, 0, 0);
            tbLpnlCustom2.Location = new System.Drawing.Point(245, 186);
            tbLpnlCustom2.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlCustom2.Name = "tbLpnlCustom2";
            tbLpnlCustom2.RowCount = 1;
            tbLpnlCustom2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlCustom2.Size = new System.Drawing.Size(230, 30);
            tbLpnlCustom2.TabIndex = 16;
            // 
            // flowLayoutPanel14
            // 
            flowLayoutPanel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel14.Controls.Add(txtCustom2);
            flowLayoutPanel14.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel14.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel14.Name = "flowLayoutPanel14";
            flowLayoutPanel14.Size = new System.Drawing.Size(122, 27);
            flowLayoutPanel14.TabIndex = 3;
            // 
            // txtCustom2
            // 
            this.txtCustom2.AdjustListWidth = false;
            this.txtCustom2.AllowEmpty = true;
            this.txtCustom2.BackColor = System.Drawing.Color.White;
            this.txtCustom2.DropDownWidth = 150;
            this.txtCustom2.ExceptionMessage = "";
            this.txtCustom2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.txtCustom2.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.txtCustom2.InputLength = 30;
            this.txtCustom2.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtCustom2.Location = new System.Drawing.Point(1, 1);
            this.txtCustom2.Margin = new System.Windows.Forms.Padding(1);
            this.txtCustom2.MaxLength = 32767;
            this.txtCustom2.Name = "txtCustom2";
            this.txtCustom2.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.txtCustom2.PatternString = "";
            this.txtCustom2.Size = new System.Drawing.Size(120, 24);
            this.txtCustom2.TabIndex = 27;
            this.txtCustom2.TooltipMessage = "{0}请输入0~30个字符";
            this.txtCustom2.UseColors = true;
            this.txtCustom2.UseInvalidTextException = true;
            this.txtCustom2.UseTooltip = true;
            this.txtCustom2.ValidTextBackColor = System.Drawing.Color.White;
            this.txtCustom2.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.txtCustom2.SelectedValueChanged += new System.EventHandler(this.txtCustom2_SelectedValueChanged);
            // 
            // label_Custom2
            // 
            label_Custom2.Dock = System.Windows.Forms.DockStyle.Right;
            label_Custom2.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_Custom2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_Custom2.Location = new System.Drawing.Point(3, 0);
            label_Custom2.Name = "label_Custom2";
            label_Custom2.Size = new System.Drawing.Size(94, 34);
            label_Custom2.TabIndex = 0;
            label_Custom2.Text = "自定义2";
            label_Custom2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_Custom2.UseCompatibleTextRendering = true;
            // 
            // tableLayoutPanel8
            // 
            tableLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel8.ColumnCount = 3;
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel8.Controls.Add(label_Pacemaker, 0, 0);
            tableLayoutPanel8.Controls.Add(this.chkPacemaker, 1, 0);
            tableLayoutPanel8.Controls.Add(this.pacerType, 2, 0);
            tableLayoutPanel8.Location = new System.Drawing.Point(485, 186);
            tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tableLayoutPanel8.Name = "tableLayoutPanel8";
            tableLayoutPanel8.RowCount = 1;
            tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel8.Size = new System.Drawing.Size(230, 30);
            tableLayoutPanel8.TabIndex = 17;
            // 
            // label_Pacemaker
            // 
            label_Pacemaker.Dock = System.Windows.Forms.DockStyle.Right;
            label_Pacemaker.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_Pacemaker.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_Pacemaker.Location = new System.Drawing.Point(3, 0);
            label_Pacemaker.Name = "label_Pacemaker";
            label_Pacemaker.Size = new System.Drawing.Size(94, 34);
            label_Pacemaker.TabIndex = 4;
            label_Pacemaker.Text = "起搏器";
            label_Pacemaker.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_Pacemaker.UseCompatibleTextRendering = true;
            // 
            // chkPacemaker
            // 
            this.chkPacemaker.Dock = System.Windows.Forms.DockStyle.Left;
            this.chkPacemaker.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPacemaker.Location = new System.Drawing.Point(115, 6);
            this.chkPacemaker.Margin = new System.Windows.Forms.Padding(15, 6, 3, 3);
            this.chkPacemaker.Name = "chkPacemaker";
            this.chkPacemaker.Size = new System.Drawing.Size(21, 25);
            this.chkPacemaker.TabIndex = 3;
            this.chkPacemaker.UseVisualStyleBackColor = true;
            // 
            // pacerType
            // 
            this.pacerType.AdjustListWidth = false;
            this.pacerType.AllowEmpty = true;
            this.pacerType.BackColor = System.Drawing.Color.White;
            this.pacerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pacerType.DropDownWidth = 180;
            this.pacerType.ExceptionMessage = "";
            this.pacerType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pacerType.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.pacerType.FormattingEnabled = true;
            this.pacerType.InputLength = 0;
            this.pacerType.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.pacerType.Items.AddRange(new object[] {
            "DDD",
            "VVI",
            "DDDR",
            "VVIR",
            "AAIR",
            "AOO",
            "VOO",
            "AAI",
            "AAT",
            "VVT",
            "VAT",
            "VDD",
            "DVI",
            "ADD",
            "DAI",
            "DDI"});
            this.pacerType.Location = new System.Drawing.Point(141, 1);
            this.pacerType.Margin = new System.Windows.Forms.Padding(1);
            this.pacerType.Name = "pacerType";
            this.pacerType.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.pacerType.PatternString = "";
            this.pacerType.Size = new System.Drawing.Size(83, 24);
            this.pacerType.TabIndex = 5;
            this.pacerType.TooltipMessage = "";
            this.pacerType.UseColors = true;
            this.pacerType.UseInvalidTextException = true;
            this.pacerType.UseTooltip = true;
            this.pacerType.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // flowLayoutPanel21
            // 
            flowLayoutPanel21.Controls.Add(tbLpnlClinSymp);
            flowLayoutPanel21.Controls.Add(tbLpnlMedicineHistory);
            flowLayoutPanel21.Controls.Add(tbLpnlDOCTORADVICE);
            flowLayoutPanel21.Controls.Add(tbLpnlExamReason);
            flowLayoutPanel21.Controls.Add(tbLpnlDiseaseHistory);
            flowLayoutPanel21.Controls.Add(tableLayoutPanel3);
            flowLayoutPanel21.Location = new System.Drawing.Point(0, 221);
            flowLayoutPanel21.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel21.Name = "flowLayoutPanel21";
            flowLayoutPanel21.Size = new System.Drawing.Size(728, 223);
            flowLayoutPanel21.TabIndex = 1;
            // 
            // tbLpnlClinSymp
            // 
            tbLpnlClinSymp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlClinSymp.ColumnCount = 2;
            tbLpnlClinSymp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlClinSymp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlClinSymp.Controls.Add(labelClinicalDiagnose, 0, 0);
            tbLpnlClinSymp.Controls.Add(flowLayoutPanel2, 1, 0);
            tbLpnlClinSymp.Location = new System.Drawing.Point(5, 1);
            tbLpnlClinSymp.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlClinSymp.Name = "tbLpnlClinSymp";
            tbLpnlClinSymp.RowCount = 1;
            tbLpnlClinSymp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlClinSymp.Size = new System.Drawing.Size(715, 31);
            tbLpnlClinSymp.TabIndex = 40;
            // 
            // labelClinicalDiagnose
            // 
            labelClinicalDiagnose.Dock = System.Windows.Forms.DockStyle.Right;
            labelClinicalDiagnose.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            labelClinicalDiagnose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelClinicalDiagnose.Location = new System.Drawing.Point(3, 0);
            labelClinicalDiagnose.Name = "labelClinicalDiagnose";
            labelClinicalDiagnose.Size = new System.Drawing.Size(94, 31);
            labelClinicalDiagnose.TabIndex = 0;
            labelClinicalDiagnose.Text = "临床诊断";
            labelClinicalDiagnose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            labelClinicalDiagnose.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel2.Controls.Add(this.cboClinicalDiagnose);
            flowLayoutPanel2.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(603, 27);
            flowLayoutPanel2.TabIndex = 3;
            // 
            // cboClinicalDiagnose
            // 
            this.cboClinicalDiagnose.AdjustListWidth = false;
            this.cboClinicalDiagnose.AllowEmpty = true;
            this.cboClinicalDiagnose.BackColor = System.Drawing.Color.White;
            this.cboClinicalDiagnose.DropDownWidth = 150;
            this.cboClinicalDiagnose.ExceptionMessage = "";
            this.cboClinicalDiagnose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboClinicalDiagnose.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.cboClinicalDiagnose.FormattingEnabled = true;
            this.cboClinicalDiagnose.InputLength = 60;
            this.cboClinicalDiagnose.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cboClinicalDiagnose.Location = new System.Drawing.Point(1, 1);
            this.cboClinicalDiagnose.Margin = new System.Windows.Forms.Padding(1);
            this.cboClinicalDiagnose.MaxDropDownItems = 100;
            this.cboClinicalDiagnose.MaxLength = 32767;
            this.cboClinicalDiagnose.Name = "cboClinicalDiagnose";
            this.cboClinicalDiagnose.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.cboClinicalDiagnose.PatternString = "";
            this.cboClinicalDiagnose.Size = new System.Drawing.Size(601, 24);
            this.cboClinicalDiagnose.TabIndex = 13;
            this.cboClinicalDiagnose.TooltipMessage = "临床诊断请输入0~60个字符";
            this.cboClinicalDiagnose.UseColors = true;
            this.cboClinicalDiagnose.UseInvalidTextException = true;
            this.cboClinicalDiagnose.UseTooltip = true;
            this.cboClinicalDiagnose.ValidTextBackColor = System.Drawing.Color.White;
            this.cboClinicalDiagnose.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.cboClinicalDiagnose.SelectedIndexChanged += new System.EventHandler(this.cboClinicalDiagnose_SelectedIndexChanged);
            // 
            // tbLpnlMedicineHistory
            // 
            tbLpnlMedicineHistory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlMedicineHistory.ColumnCount = 2;
            tbLpnlMedicineHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlMedicineHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 615F));
            tbLpnlMedicineHistory.Controls.Add(flowLayoutPanel16, 1, 0);
            tbLpnlMedicineHistory.Controls.Add(label_drug, 0, 0);
            tbLpnlMedicineHistory.Location = new System.Drawing.Point(5, 39);
            tbLpnlMedicineHistory.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlMedicineHistory.Name = "tbLpnlMedicineHistory";
            tbLpnlMedicineHistory.RowCount = 1;
            tbLpnlMedicineHistory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tbLpnlMedicineHistory.Size = new System.Drawing.Size(715, 30);
            tbLpnlMedicineHistory.TabIndex = 41;
            // 
            // flowLayoutPanel16
            // 
            flowLayoutPanel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel16.Controls.Add(comboBox_drug);
            flowLayoutPanel16.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel16.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel16.Name = "flowLayoutPanel16";
            flowLayoutPanel16.Size = new System.Drawing.Size(603, 27);
            flowLayoutPanel16.TabIndex = 3;
            // 
            // comboBox_drug
            // 
            this.comboBox_drug.AdjustListWidth = false;
            this.comboBox_drug.AllowEmpty = true;
            this.comboBox_drug.BackColor = System.Drawing.Color.White;
            this.comboBox_drug.DropDownWidth = 150;
            this.comboBox_drug.ExceptionMessage = "";
            this.comboBox_drug.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_drug.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.comboBox_drug.FormattingEnabled = true;
            this.comboBox_drug.InputLength = 60;
            this.comboBox_drug.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_drug.Location = new System.Drawing.Point(1, 1);
            this.comboBox_drug.Margin = new System.Windows.Forms.Padding(1);
            this.comboBox_drug.MaxDropDownItems = 100;
            this.comboBox_drug.MaxLength = 32767;
            this.comboBox_drug.Name = "comboBox_drug";
            this.comboBox_drug.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.comboBox_drug.PatternString = "";
            this.comboBox_drug.Size = new System.Drawing.Size(601, 24);
            this.comboBox_drug.TabIndex = 23;
            this.comboBox_drug.TooltipMessage = "用药请输入0~60个字符";
            this.comboBox_drug.UseColors = true;
            this.comboBox_drug.UseInvalidTextException = true;
            this.comboBox_drug.UseTooltip = true;
            this.comboBox_drug.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBox_drug.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.comboBox_drug.SelectedValueChanged += new System.EventHandler(this.comboBox_drug_SelectedValueChanged);
            // 
            // label_drug
            // 
            label_drug.Dock = System.Windows.Forms.DockStyle.Right;
            label_drug.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_drug.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_drug.Location = new System.Drawing.Point(1, 1);
            label_drug.Margin = new System.Windows.Forms.Padding(1);
            label_drug.Name = "label_drug";
            label_drug.Size = new System.Drawing.Size(98, 28);
            label_drug.TabIndex = 0;
            label_drug.Text = "用药";
            label_drug.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_drug.UseCompatibleTextRendering = true;
            // 
            // tbLpnlDOCTORADVICE
            // 
            tbLpnlDOCTORADVICE.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlDOCTORADVICE.ColumnCount = 2;
            tbLpnlDOCTORADVICE.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlDOCTORADVICE.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlDOCTORADVICE.Controls.Add(textBox_DOCTORADVICE, 1, 0);
            tbLpnlDOCTORADVICE.Controls.Add(label9, 0, 0);
            tbLpnlDOCTORADVICE.Location = new System.Drawing.Point(5, 76);
            tbLpnlDOCTORADVICE.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlDOCTORADVICE.Name = "tbLpnlDOCTORADVICE";
            tbLpnlDOCTORADVICE.RowCount = 1;
            tbLpnlDOCTORADVICE.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlDOCTORADVICE.Size = new System.Drawing.Size(715, 28);
            tbLpnlDOCTORADVICE.TabIndex = 42;
            // 
            // textBox_DOCTORADVICE
            // 
            this.textBox_DOCTORADVICE.AllowEmpty = true;
            this.textBox_DOCTORADVICE.BackColor = System.Drawing.Color.White;
            this.textBox_DOCTORADVICE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox_DOCTORADVICE.ExceptionMessage = "";
            this.textBox_DOCTORADVICE.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.textBox_DOCTORADVICE.InputLength = 60;
            this.textBox_DOCTORADVICE.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.textBox_DOCTORADVICE.Location = new System.Drawing.Point(103, 3);
            this.textBox_DOCTORADVICE.Name = "textBox_DOCTORADVICE";
            this.textBox_DOCTORADVICE.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.textBox_DOCTORADVICE.PatternString = "";
            this.textBox_DOCTORADVICE.Size = new System.Drawing.Size(603, 22);
            this.textBox_DOCTORADVICE.TabIndex = 30;
            this.textBox_DOCTORADVICE.TooltipMessage = "医嘱请输入0~200个字符";
            this.textBox_DOCTORADVICE.UseColors = true;
            this.textBox_DOCTORADVICE.UseInvalidTextException = true;
            this.textBox_DOCTORADVICE.UseTooltip = true;
            this.textBox_DOCTORADVICE.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label9
            // 
            label9.Dock = System.Windows.Forms.DockStyle.Right;
            label9.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label9.Location = new System.Drawing.Point(3, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(94, 28);
            label9.TabIndex = 0;
            label9.Text = "医嘱";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label9.UseCompatibleTextRendering = true;
            // 
            // tbLpnlExamReason
            // 
            tbLpnlExamReason.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlExamReason.ColumnCount = 2;
            tbLpnlExamReason.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlExamReason.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlExamReason.Controls.Add(flowLayoutPanel9, 1, 0);
            tbLpnlExamReason.Controls.Add(label_examPurpose, 0, 0);
            tbLpnlExamReason.Location = new System.Drawing.Point(5, 111);
            tbLpnlExamReason.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlExamReason.Name = "tbLpnlExamReason";
            tbLpnlExamReason.RowCount = 1;
            tbLpnlExamReason.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlExamReason.Size = new System.Drawing.Size(715, 30);
            tbLpnlExamReason.TabIndex = 43;
            // 
            // flowLayoutPanel9
            // 
            flowLayoutPanel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel9.Controls.Add(comboBox_examPurpose);
            flowLayoutPanel9.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel9.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel9.Name = "flowLayoutPanel9";
            flowLayoutPanel9.Size = new System.Drawing.Size(603, 27);
            flowLayoutPanel9.TabIndex = 3;
            // 
            // comboBox_examPurpose
            // 
            this.comboBox_examPurpose.AdjustListWidth = false;
            this.comboBox_examPurpose.AllowEmpty = true;
            this.comboBox_examPurpose.BackColor = System.Drawing.Color.White;
            this.comboBox_examPurpose.DropDownWidth = 150;
            this.comboBox_examPurpose.ExceptionMessage = "";
            this.comboBox_examPurpose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox_examPurpose.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.comboBox_examPurpose.FormattingEnabled = true;
            this.comboBox_examPurpose.InputLength = 60;
            this.comboBox_examPurpose.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.comboBox_examPurpose.Location = new System.Drawing.Point(1, 1);
            this.comboBox_examPurpose.Margin = new System.Windows.Forms.Padding(1);
            this.comboBox_examPurpose.MaxDropDownItems = 100;
            this.comboBox_examPurpose.MaxLength = 32767;
            this.comboBox_examPurpose.Name = "comboBox_examPurpose";
            this.comboBox_examPurpose.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.comboBox_examPurpose.PatternString = "";
            this.comboBox_examPurpose.Size = new System.Drawing.Size(601, 24);
            this.comboBox_examPurpose.TabIndex = 20;
            this.comboBox_examPurpose.TooltipMessage = "检查目的请输入0~60个字符";
            this.comboBox_examPurpose.UseColors = true;
            this.comboBox_examPurpose.UseInvalidTextException = true;
            this.comboBox_examPurpose.UseTooltip = true;
            this.comboBox_examPurpose.ValidTextBackColor = System.Drawing.Color.White;
            this.comboBox_examPurpose.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.comboBox_examPurpose.SelectedValueChanged += new System.EventHandler(this.comboBox_examPurpose_SelectedValueChanged);
            // 
            // label_examPurpose
            // 
            label_examPurpose.Dock = System.Windows.Forms.DockStyle.Right;
            label_examPurpose.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_examPurpose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_examPurpose.Location = new System.Drawing.Point(1, 1);
            label_examPurpose.Margin = new System.Windows.Forms.Padding(1);
            label_examPurpose.Name = "label_examPurpose";
            label_examPurpose.Size = new System.Drawing.Size(98, 28);
            label_examPurpose.TabIndex = 0;
            label_examPurpose.Text = "检查目的";
            label_examPurpose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_examPurpose.UseCompatibleTextRendering = true;
            // 
            // tbLpnlDiseaseHistory
            // 
            tbLpnlDiseaseHistory.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tbLpnlDiseaseHistory.ColumnCount = 2;
            tbLpnlDiseaseHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tbLpnlDiseaseHistory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tbLpnlDiseaseHistory.Controls.Add(label_history, 0, 0);
            tbLpnlDiseaseHistory.Controls.Add(flowLayoutPanel7, 1, 0);
            tbLpnlDiseaseHistory.Location = new System.Drawing.Point(5, 148);
            tbLpnlDiseaseHistory.Margin = new System.Windows.Forms.Padding(5, 1, 5, 6);
            tbLpnlDiseaseHistory.Name = "tbLpnlDiseaseHistory";
            tbLpnlDiseaseHistory.RowCount = 1;
            tbLpnlDiseaseHistory.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tbLpnlDiseaseHistory.Size = new System.Drawing.Size(715, 30);
            tbLpnlDiseaseHistory.TabIndex = 44;
            // 
            // label_history
            // 
            label_history.Dock = System.Windows.Forms.DockStyle.Right;
            label_history.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            label_history.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label_history.Location = new System.Drawing.Point(3, 0);
            label_history.Name = "label_history";
            label_history.Size = new System.Drawing.Size(94, 30);
            label_history.TabIndex = 0;
            label_history.Text = "病史";
            label_history.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            label_history.UseCompatibleTextRendering = true;
            // 
            // flowLayoutPanel7
            // 
            flowLayoutPanel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            flowLayoutPanel7.Controls.Add(this.cboHistory);
            flowLayoutPanel7.Location = new System.Drawing.Point(103, 0);
            flowLayoutPanel7.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            flowLayoutPanel7.Name = "flowLayoutPanel7";
            flowLayoutPanel7.Size = new System.Drawing.Size(603, 27);
            flowLayoutPanel7.TabIndex = 4;
            // 
            // cboHistory
            // 
            this.cboHistory.AdjustListWidth = false;
            this.cboHistory.AllowEmpty = true;
            this.cboHistory.BackColor = System.Drawing.Color.White;
            this.cboHistory.DropDownWidth = 150;
            this.cboHistory.ExceptionMessage = "";
            this.cboHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboHistory.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.cboHistory.FormattingEnabled = true;
            this.cboHistory.InputLength = 60;
            this.cboHistory.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.cboHistory.Location = new System.Drawing.Point(1, 1);
            this.cboHistory.Margin = new System.Windows.Forms.Padding(1);
            this.cboHistory.MaxLength = 32767;
            this.cboHistory.Name = "cboHistory";
            this.cboHistory.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.cboHistory.PatternString = "";
            this.cboHistory.Size = new System.Drawing.Size(601, 24);
            this.cboHistory.TabIndex = 22;
            this.cboHistory.TooltipMessage = "病史请输入0~60个字符";
            this.cboHistory.UseColors = true;
            this.cboHistory.UseInvalidTextException = true;
            this.cboHistory.UseTooltip = true;
            this.cboHistory.ValidTextBackColor = System.Drawing.Color.White;
            this.cboHistory.TextInvalidEvent += new IXSANIX.Core.Controls.TextInvalidEventHandler(this.TextBoxInvalidError);
            this.cboHistory.SelectedIndexChanged += new System.EventHandler(this.cboHistory_SelectedIndexChanged);
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.ColumnCount = 2;
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.24581F));
            tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 85.75419F));
            tableLayoutPanel3.Controls.Add(this.txtcheckmsg, 1, 0);
            tableLayoutPanel3.Controls.Add(label4, 0, 0);
            tableLayoutPanel3.Location = new System.Drawing.Point(3, 187);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            tableLayoutPanel3.Size = new System.Drawing.Size(716, 32);
            tableLayoutPanel3.TabIndex = 45;
            // 
            // txtcheckmsg
            // 
            this.txtcheckmsg.AllowEmpty = true;
            this.txtcheckmsg.BackColor = System.Drawing.Color.White;
            this.txtcheckmsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtcheckmsg.ExceptionMessage = "";
            this.txtcheckmsg.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.txtcheckmsg.InputLength = 60;
            this.txtcheckmsg.InvalidTextBackColor = System.Drawing.Color.LightPink;
            this.txtcheckmsg.Location = new System.Drawing.Point(104, 3);
            this.txtcheckmsg.MaxLength = 60;
            this.txtcheckmsg.Name = "txtcheckmsg";
            this.txtcheckmsg.Pattern = IXSANIX.Core.Controls.RegexCheck.Patterns.NotNullStringNotEmpty;
            this.txtcheckmsg.PatternString = "";
            this.txtcheckmsg.Size = new System.Drawing.Size(603, 22);
            this.txtcheckmsg.TabIndex = 31;
            this.txtcheckmsg.TooltipMessage = "";
            this.txtcheckmsg.UseColors = true;
            this.txtcheckmsg.UseInvalidTextException = true;
            this.txtcheckmsg.UseTooltip = true;
            this.txtcheckmsg.ValidTextBackColor = System.Drawing.Color.White;
            // 
            // label4
            // 
            this.label4.AutoEllipsis = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Right;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 32);
            this.label4.TabIndex = 1;
            this.label4.Text = "检查描述";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.UseCompatibleTextRendering = true;
            // 
            // labelTip
            // 
            labelTip.AutoEllipsis = true;
            labelTip.Dock = System.Windows.Forms.DockStyle.Fill;
            labelTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            labelTip.Location = new System.Drawing.Point(3, 671);
            labelTip.Name = "labelTip";
            labelTip.Size = new System.Drawing.Size(734, 18);
            labelTip.TabIndex = 34;
            labelTip.Text = "Label";
            labelTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            labelTip.Visible = false;
            // 
            // UcNewPatientHolterCR
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            this.Controls.Add(panel_CardRead);
            this.Font = new System.Drawing.Font("微软雅黑", 8.25F);
            this.Name = "UcNewPatientHolterCR";
            this.Size = new System.Drawing.Size(760, 711);
            this.Load += new System.EventHandler(this.UcNewPatientHolterCR_Load);
            this.panel_CardRead.ResumeLayout(false);
            this.panel_CardRead.PerformLayout();
            leftcontrol.ResumeLayout(false);
            this.ixsanixGroupBox1.ResumeLayout(false);
            this.ixsanixGroupBox1.PerformLayout();
            this.patientbaseControl.ResumeLayout(false);
            tbLpnlPtientID.ResumeLayout(false);
            tbLpnlPtientID.PerformLayout();
            tbLpnlName.ResumeLayout(false);
            this.panel_back.ResumeLayout(false);
            this.panel_back.PerformLayout();
            tableLayoutPanel_LastName.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            tbLpnlSex.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            flowLayoutPanel19.ResumeLayout(false);
            tbLpnlBirthday.ResumeLayout(false);
            tbLpnlAge.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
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
            this.ixsanixGroupBox2.ResumeLayout(false);
            this.ixsanixGroupBox2.PerformLayout();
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
            this.tbLpnl_AppointID.ResumeLayout(false);
            this.tbLpnl_AppointID.PerformLayout();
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
            this.ResumeLayout(false);

        }
        #endregion
    }
}
