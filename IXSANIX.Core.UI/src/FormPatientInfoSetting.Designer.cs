namespace IXSANIX.Core.UI
{
    partial class FormPatientInfoSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPatientInfoSetting));
            this.chkBirthday = new System.Windows.Forms.CheckBox();
            this.chkVisitID = new System.Windows.Forms.CheckBox();
            this.chkPatientSource = new System.Windows.Forms.CheckBox();
            this.chkSickBedNo = new System.Windows.Forms.CheckBox();
            this.chkAppointID = new System.Windows.Forms.CheckBox();
            this.chkReqDeptName = new System.Windows.Forms.CheckBox();
            this.chkReporter = new System.Windows.Forms.CheckBox();
            this.chkBodyHeight = new System.Windows.Forms.CheckBox();
            this.chkBodyWeight = new System.Windows.Forms.CheckBox();
            this.chkRace = new System.Windows.Forms.CheckBox();
            this.chkPacemake = new System.Windows.Forms.CheckBox();
            this.chkPressure = new System.Windows.Forms.CheckBox();
            this.chkWardNo = new System.Windows.Forms.CheckBox();
            this.chkPhoneNumber = new System.Windows.Forms.CheckBox();
            this.chkExamReason = new System.Windows.Forms.CheckBox();
            this.chkRegistDateTime = new System.Windows.Forms.CheckBox();
            this.chkPerformedBy = new System.Windows.Forms.CheckBox();
            this.chkDevice = new System.Windows.Forms.CheckBox();
            this.chkMedicineHistory = new System.Windows.Forms.CheckBox();
            this.chkDiseaseHistory = new System.Windows.Forms.CheckBox();
            this.chkMailingAddress = new System.Windows.Forms.CheckBox();
            this.chkReqPhysician = new System.Windows.Forms.CheckBox();
            this.chkClinDiag = new System.Windows.Forms.CheckBox();
            this.btnOK = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.chkTechnician = new System.Windows.Forms.CheckBox();
            this.chkFirstLastName = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.chkDOCTORADVICE = new System.Windows.Forms.CheckBox();
            this.chkPRIORITY = new System.Windows.Forms.CheckBox();
            this.chkRate = new System.Windows.Forms.CheckBox();
            this.chkCompany = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkBirthday
            // 
            resources.ApplyResources(this.chkBirthday, "chkBirthday");
            this.chkBirthday.Name = "chkBirthday";
            this.chkBirthday.UseVisualStyleBackColor = true;
            // 
            // chkVisitID
            // 
            resources.ApplyResources(this.chkVisitID, "chkVisitID");
            this.chkVisitID.Name = "chkVisitID";
            this.chkVisitID.UseVisualStyleBackColor = true;
            // 
            // chkPatientSource
            // 
            resources.ApplyResources(this.chkPatientSource, "chkPatientSource");
            this.chkPatientSource.Name = "chkPatientSource";
            this.chkPatientSource.UseVisualStyleBackColor = true;
            // 
            // chkSickBedNo
            // 
            resources.ApplyResources(this.chkSickBedNo, "chkSickBedNo");
            this.chkSickBedNo.Name = "chkSickBedNo";
            this.chkSickBedNo.UseVisualStyleBackColor = true;
            // 
            // chkAppointID
            // 
            resources.ApplyResources(this.chkAppointID, "chkAppointID");
            this.chkAppointID.Name = "chkAppointID";
            this.chkAppointID.UseVisualStyleBackColor = true;
            // 
            // chkReqDeptName
            // 
            resources.ApplyResources(this.chkReqDeptName, "chkReqDeptName");
            this.chkReqDeptName.Name = "chkReqDeptName";
            this.chkReqDeptName.UseVisualStyleBackColor = true;
            // 
            // chkReporter
            // 
            resources.ApplyResources(this.chkReporter, "chkReporter");
            this.chkReporter.Name = "chkReporter";
            this.chkReporter.UseVisualStyleBackColor = true;
            // 
            // chkBodyHeight
            // 
            resources.ApplyResources(this.chkBodyHeight, "chkBodyHeight");
            this.chkBodyHeight.Name = "chkBodyHeight";
            this.chkBodyHeight.UseVisualStyleBackColor = true;
            // 
            // chkBodyWeight
            // 
            resources.ApplyResources(this.chkBodyWeight, "chkBodyWeight");
            this.chkBodyWeight.Name = "chkBodyWeight";
            this.chkBodyWeight.UseVisualStyleBackColor = true;
            // 
            // chkRace
            // 
            resources.ApplyResources(this.chkRace, "chkRace");
            this.chkRace.Name = "chkRace";
            this.chkRace.UseVisualStyleBackColor = true;
            // 
            // chkPacemake
            // 
            resources.ApplyResources(this.chkPacemake, "chkPacemake");
            this.chkPacemake.Name = "chkPacemake";
            this.chkPacemake.UseVisualStyleBackColor = true;
            // 
            // chkPressure
            // 
            resources.ApplyResources(this.chkPressure, "chkPressure");
            this.chkPressure.Name = "chkPressure";
            this.chkPressure.UseVisualStyleBackColor = true;
            // 
            // chkWardNo
            // 
            resources.ApplyResources(this.chkWardNo, "chkWardNo");
            this.chkWardNo.Name = "chkWardNo";
            this.chkWardNo.UseVisualStyleBackColor = true;
            // 
            // chkPhoneNumber
            // 
            resources.ApplyResources(this.chkPhoneNumber, "chkPhoneNumber");
            this.chkPhoneNumber.Name = "chkPhoneNumber";
            this.chkPhoneNumber.UseVisualStyleBackColor = true;
            // 
            // chkExamReason
            // 
            resources.ApplyResources(this.chkExamReason, "chkExamReason");
            this.chkExamReason.Name = "chkExamReason";
            this.chkExamReason.UseVisualStyleBackColor = true;
            // 
            // chkRegistDateTime
            // 
            resources.ApplyResources(this.chkRegistDateTime, "chkRegistDateTime");
            this.chkRegistDateTime.Name = "chkRegistDateTime";
            this.chkRegistDateTime.UseVisualStyleBackColor = true;
            // 
            // chkPerformedBy
            // 
            resources.ApplyResources(this.chkPerformedBy, "chkPerformedBy");
            this.chkPerformedBy.Name = "chkPerformedBy";
            this.chkPerformedBy.UseVisualStyleBackColor = true;
            // 
            // chkDevice
            // 
            resources.ApplyResources(this.chkDevice, "chkDevice");
            this.chkDevice.Name = "chkDevice";
            this.chkDevice.UseVisualStyleBackColor = true;
            // 
            // chkMedicineHistory
            // 
            resources.ApplyResources(this.chkMedicineHistory, "chkMedicineHistory");
            this.chkMedicineHistory.Name = "chkMedicineHistory";
            this.chkMedicineHistory.UseVisualStyleBackColor = true;
            // 
            // chkDiseaseHistory
            // 
            resources.ApplyResources(this.chkDiseaseHistory, "chkDiseaseHistory");
            this.chkDiseaseHistory.Name = "chkDiseaseHistory";
            this.chkDiseaseHistory.UseVisualStyleBackColor = true;
            // 
            // chkMailingAddress
            // 
            resources.ApplyResources(this.chkMailingAddress, "chkMailingAddress");
            this.chkMailingAddress.Name = "chkMailingAddress";
            this.chkMailingAddress.UseVisualStyleBackColor = true;
            // 
            // chkReqPhysician
            // 
            resources.ApplyResources(this.chkReqPhysician, "chkReqPhysician");
            this.chkReqPhysician.Name = "chkReqPhysician";
            this.chkReqPhysician.UseVisualStyleBackColor = true;
            // 
            // chkClinDiag
            // 
            resources.ApplyResources(this.chkClinDiag, "chkClinDiag");
            this.chkClinDiag.Name = "chkClinDiag";
            this.chkClinDiag.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.BackgroundColor = System.Drawing.Color.Empty;
            this.btnOK.FocusImage = null;
            this.btnOK.ForegroundColor = System.Drawing.Color.Empty;
            this.btnOK.IsPaintImage = false;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.NormalImage = null;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundColor = System.Drawing.Color.Empty;
            this.btnCancel.FocusImage = null;
            this.btnCancel.ForegroundColor = System.Drawing.Color.Empty;
            this.btnCancel.IsPaintImage = false;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormalImage = null;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkTechnician
            // 
            resources.ApplyResources(this.chkTechnician, "chkTechnician");
            this.chkTechnician.Name = "chkTechnician";
            this.chkTechnician.UseVisualStyleBackColor = true;
            // 
            // chkFirstLastName
            // 
            resources.ApplyResources(this.chkFirstLastName, "chkFirstLastName");
            this.chkFirstLastName.Name = "chkFirstLastName";
            this.chkFirstLastName.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(63, 92, 125);
            this.groupBox1.Controls.Add(this.flowLayoutPanel1);
            this.groupBox1.FontColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.IsPaintBorder = true;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.chkFirstLastName);
            this.flowLayoutPanel1.Controls.Add(this.chkVisitID);
            this.flowLayoutPanel1.Controls.Add(this.chkDevice);
            this.flowLayoutPanel1.Controls.Add(this.chkDiseaseHistory);
            this.flowLayoutPanel1.Controls.Add(this.chkBirthday);
            this.flowLayoutPanel1.Controls.Add(this.chkPatientSource);
            this.flowLayoutPanel1.Controls.Add(this.chkPerformedBy);
            this.flowLayoutPanel1.Controls.Add(this.chkMailingAddress);
            this.flowLayoutPanel1.Controls.Add(this.chkBodyHeight);
            this.flowLayoutPanel1.Controls.Add(this.chkExamReason);
            this.flowLayoutPanel1.Controls.Add(this.chkReporter);
            this.flowLayoutPanel1.Controls.Add(this.chkClinDiag);
            this.flowLayoutPanel1.Controls.Add(this.chkWardNo);
            this.flowLayoutPanel1.Controls.Add(this.chkReqDeptName);
            this.flowLayoutPanel1.Controls.Add(this.chkSickBedNo);
            this.flowLayoutPanel1.Controls.Add(this.chkPacemake);
            this.flowLayoutPanel1.Controls.Add(this.chkAppointID);
            this.flowLayoutPanel1.Controls.Add(this.chkTechnician);
            this.flowLayoutPanel1.Controls.Add(this.chkPhoneNumber);
            this.flowLayoutPanel1.Controls.Add(this.chkPressure);
            this.flowLayoutPanel1.Controls.Add(this.chkMedicineHistory);
            this.flowLayoutPanel1.Controls.Add(this.chkRace);
            this.flowLayoutPanel1.Controls.Add(this.chkReqPhysician);
            this.flowLayoutPanel1.Controls.Add(this.chkBodyWeight);
            this.flowLayoutPanel1.Controls.Add(this.chkDOCTORADVICE);
            this.flowLayoutPanel1.Controls.Add(this.chkPRIORITY);
            this.flowLayoutPanel1.Controls.Add(this.chkRate);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // chkDOCTORADVICE
            // 
            resources.ApplyResources(this.chkDOCTORADVICE, "chkDOCTORADVICE");
            this.chkDOCTORADVICE.Name = "chkDOCTORADVICE";
            this.chkDOCTORADVICE.UseVisualStyleBackColor = true;
            // 
            // chkPRIORITY
            // 
            resources.ApplyResources(this.chkPRIORITY, "chkPRIORITY");
            this.chkPRIORITY.Name = "chkPRIORITY";
            this.chkPRIORITY.UseVisualStyleBackColor = true;
            // 
            // chkRate
            // 
            resources.ApplyResources(this.chkRate, "chkRate");
            this.chkRate.Name = "chkRate";
            this.chkRate.UseVisualStyleBackColor = true;
            // 
            // chkCompany
            // 
            resources.ApplyResources(this.chkCompany, "chkCompany");
            this.chkCompany.Name = "chkCompany";
            this.chkCompany.UseVisualStyleBackColor = true;
            // 
            // FormPatientInfoSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(242, 248, 251);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkCompany);
            this.Controls.Add(this.chkRegistDateTime);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPatientInfoSetting";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FormPatientInfoSetting_Load);
            this.groupBox1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox chkBirthday;
        private System.Windows.Forms.CheckBox chkVisitID;
        private System.Windows.Forms.CheckBox chkPatientSource;
        private System.Windows.Forms.CheckBox chkSickBedNo;
        private System.Windows.Forms.CheckBox chkAppointID;
        private System.Windows.Forms.CheckBox chkReqDeptName;
        private System.Windows.Forms.CheckBox chkReporter;
        private System.Windows.Forms.CheckBox chkBodyHeight;
        private System.Windows.Forms.CheckBox chkBodyWeight;
        private System.Windows.Forms.CheckBox chkRace;
        private System.Windows.Forms.CheckBox chkPacemake;
        private System.Windows.Forms.CheckBox chkPressure;
        private System.Windows.Forms.CheckBox chkWardNo;
        private System.Windows.Forms.CheckBox chkPhoneNumber;
        private System.Windows.Forms.CheckBox chkExamReason;
        private System.Windows.Forms.CheckBox chkRegistDateTime;
        private System.Windows.Forms.CheckBox chkPerformedBy;
        private System.Windows.Forms.CheckBox chkDevice;
        private System.Windows.Forms.CheckBox chkMedicineHistory;
        private System.Windows.Forms.CheckBox chkDiseaseHistory;
        private System.Windows.Forms.CheckBox chkMailingAddress;
        private System.Windows.Forms.CheckBox chkReqPhysician;
        private System.Windows.Forms.CheckBox chkClinDiag;
        private IXSANIX.Core.Controls.IXSANIXButton btnOK;
        private IXSANIX.Core.Controls.IXSANIXButton btnCancel;
        private System.Windows.Forms.CheckBox chkTechnician;
        private System.Windows.Forms.CheckBox chkFirstLastName;
        private IXSANIX.Core.Controls.IXSANIXGroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkCompany;
        private System.Windows.Forms.CheckBox chkRate;
        private System.Windows.Forms.CheckBox chkPRIORITY;
        private System.Windows.Forms.CheckBox chkDOCTORADVICE;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
