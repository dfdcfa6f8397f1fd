/*
 * Lets the user choose which fields appear in the united search conditions. On Load, each checkbox
 * takes its state from a Setting.FormUnitedSearchSetting object, after the labels are localized.
 * The two custom fields are shown only when PcecgXml supplies a name for them. OK builds a new
 * settings object, copies all seventeen checkbox states into it, calls Save, and returns OK.
 * Cancel returns Cancel and saves nothing. The Setting class shares this form's name but lives in
 * the Setting namespace; it is the one that holds and stores the flags.
 */
using System;
using System.Windows.Forms;


using IXSANIX.Core.Controls;
using MultiLanguageLibrary;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 联合检索条件设置界面
    /// </summary>
    public class FormUnitedSearchSetting : Form
    {
        private System.ComponentModel.IContainer components;
        private CheckBox chkAge;
        private CheckBox chkVisitID;
        private CheckBox chkPatientSource;
        private CheckBox chkSickBedNo;
        private CheckBox chkAppointID;
        private CheckBox chkReqDeptName;
        private CheckBox chkReporter;
        private CheckBox chkPatientId;
        private CheckBox chkSex;
        private CheckBox chkExamID;
        private CheckBox chkStatus;
        private CheckBox chkPerformedBy;
        private CheckBox chkCustom1;
        private CheckBox chkCustom2;
        private CheckBox chkReqPhysician;
        private IXSANIXButton btnOK;
        private IXSANIXButton btnCancel;
        private CheckBox chkTechnician;
        private CheckBox chkPatientName;
        private IXSANIXGroupBox groupBox1;
        /// <summary>
        /// 无参构造方法 
        /// </summary>
        public FormUnitedSearchSetting()
        {
            // Only builds the controls. Checkbox states are filled in later, by the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// A new settings object is created, and every flag is assigned from its checkbox before
        /// Save. A hidden custom field was unchecked on Load, so it is saved as false.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Setting.FormUnitedSearchSetting formUnit = new IXSANIX.Core.UI.Setting.FormUnitedSearchSetting();
            formUnit.AppointID = chkAppointID.Checked;
            formUnit.Age = chkAge.Checked;
            formUnit.PatientId = chkPatientId.Checked;
            formUnit.Sex = chkSex.Checked;
            formUnit.Custom1 = chkCustom1.Checked;
            formUnit.Custom2 = chkCustom2.Checked;
            formUnit.PatientSource = chkPatientSource.Checked;
            formUnit.PerformedBy = chkPerformedBy.Checked;
            formUnit.Status = chkStatus.Checked;
            formUnit.ExamID = chkExamID.Checked;
            formUnit.Reporter = chkReporter.Checked;
            formUnit.ReqDeptName = chkReqDeptName.Checked;
            formUnit.ReqPhysician = chkReqPhysician.Checked;
            formUnit.SickBedNo = chkSickBedNo.Checked;
            formUnit.Technician = chkTechnician.Checked;
            formUnit.VisitID = chkVisitID.Checked;
            formUnit.PatientName = chkPatientName.Checked;
            formUnit.Save();
            // Close is not called here. Setting DialogResult is enough to end a form shown with
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }

        private void FormUnitedSearchSetting_Load(object sender, EventArgs e)
        {
            // Must run first. It sets the custom checkboxes to generic labels, and the configured
            // custom names below have to overwrite them, not the other way round.
            ReloadControlStringForLanguage();
            // A fresh settings object is read each time the form loads, so the checkboxes show the
            // last saved values.
            IXSANIX.Core.UI.Setting.FormUnitedSearchSetting formUnit = new IXSANIX.Core.UI.Setting.FormUnitedSearchSetting();
            chkAppointID.Checked = formUnit.AppointID;
            chkAge.Checked = formUnit.Age;
            chkPatientId.Checked = formUnit.PatientId;
            chkPatientName.Checked = formUnit.PatientName;
            chkSex.Checked = formUnit.Sex;
            chkCustom1.Checked = formUnit.Custom1;
            chkCustom2.Checked = formUnit.Custom2;
            chkPatientSource.Checked = formUnit.PatientSource;
            chkPerformedBy.Checked = formUnit.PerformedBy;
            chkStatus.Checked = formUnit.Status;
            chkExamID.Checked = formUnit.ExamID;
            chkReporter.Checked = formUnit.Reporter;
            chkReqDeptName.Checked = formUnit.ReqDeptName;
            chkReqPhysician.Checked = formUnit.ReqPhysician;
            chkSickBedNo.Checked = formUnit.SickBedNo;
            chkTechnician.Checked = formUnit.Technician;
            chkVisitID.Checked = formUnit.VisitID;

            // The custom field names come from the PcecgXml configuration, not from the language
            // table.
            PcecgXml xmlConfig = new PcecgXml();

            if (!string.IsNullOrEmpty(xmlConfig.CustomFirstName))
            {
                chkCustom1.Text = xmlConfig.CustomFirstName;
            }
            else
            {
                // Unchecked before hiding, so a field with no configured name can never be saved
                // as enabled. For example, if CustomSecondName is empty, chkCustom2 ends up
                // unchecked and invisible, and OK stores Custom2 as false.
                chkCustom1.Checked = false;
                chkCustom1.Visible = false;
            }
            if (!string.IsNullOrEmpty(xmlConfig.CustomSecondName))
            {
                chkCustom2.Text = xmlConfig.CustomSecondName;
            }
            else
            {
                chkCustom2.Checked = false;
                chkCustom2.Visible = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Unlike OK, this also calls Close, so the form closes even when it is not shown as a
            // modal dialog.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Each label is looked up by key, with a built-in text passed alongside. The custom labels
        /// set here are generic and get replaced on Load when names are configured.
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            this.Text = MultiLanguageSet.GetString("CustomizeSearch", "检索条件自定义");
            groupBox1.Text = MultiLanguageSet.GetString("UnitSearchSetting", "联合检索条件设置");
            chkPatientId.Text = MultiLanguageSet.GetString("PatientID", "病人ID");
            chkPatientName.Text = MultiLanguageSet.GetString("PatientName", "病人姓名");
            chkSex.Text = MultiLanguageSet.GetString("Sex", "性别");
            chkAge.Text = MultiLanguageSet.GetString("Age", "年龄");
            chkPatientSource.Text = MultiLanguageSet.GetString("PatientSource", "病人来源");
            chkVisitID.Text = MultiLanguageSet.GetString("Visit_ID", "门诊/住院/体检号");
            chkSickBedNo.Text = MultiLanguageSet.GetString("Sickbed_No", "病床号");
            chkStatus.Text = MultiLanguageSet.GetString("Status", "状态");
            chkAppointID.Text = MultiLanguageSet.GetString("Req_ID", "申请号");
            chkReqDeptName.Text = MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
            chkReqPhysician.Text = MultiLanguageSet.GetString("RequestDoctor", "申请医生");
            chkReporter.Text = MultiLanguageSet.GetString("DiagPhsician", "诊断医生");
            chkExamID.Text = MultiLanguageSet.GetString("ExamID", "检查号");
            chkPerformedBy.Text = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            chkTechnician.Text = MultiLanguageSet.GetString("Technician", "检查医生");
            chkCustom1.Text = MultiLanguageSet.GetString("Custom_1", "自定义1");
            chkCustom2.Text = MultiLanguageSet.GetString("Custom_2", "自定义2");
            btnOK.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
            btnCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. All seventeen checkboxes sit inside groupBox1, and only the two buttons
        /// have click handlers, so checkbox changes have no effect until OK is pressed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUnitedSearchSetting));
            this.chkAge = new System.Windows.Forms.CheckBox();
            this.chkVisitID = new System.Windows.Forms.CheckBox();
            this.chkPatientSource = new System.Windows.Forms.CheckBox();
            this.chkSickBedNo = new System.Windows.Forms.CheckBox();
            this.chkAppointID = new System.Windows.Forms.CheckBox();
            this.chkReqDeptName = new System.Windows.Forms.CheckBox();
            this.chkReporter = new System.Windows.Forms.CheckBox();
            this.chkPatientId = new System.Windows.Forms.CheckBox();
            this.chkSex = new System.Windows.Forms.CheckBox();
            this.chkExamID = new System.Windows.Forms.CheckBox();
            this.chkStatus = new System.Windows.Forms.CheckBox();
            this.chkPerformedBy = new System.Windows.Forms.CheckBox();
            this.chkCustom1 = new System.Windows.Forms.CheckBox();
            this.chkCustom2 = new System.Windows.Forms.CheckBox();
            this.chkReqPhysician = new System.Windows.Forms.CheckBox();
            this.btnOK = new IXSANIX.Core.Controls.IXSANIXButton();
            this.btnCancel = new IXSANIX.Core.Controls.IXSANIXButton();
            this.chkTechnician = new System.Windows.Forms.CheckBox();
            this.chkPatientName = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new IXSANIX.Core.Controls.IXSANIXGroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkAge
            // 
            resources.ApplyResources(this.chkAge, "chkAge");
            this.chkAge.Name = "chkAge";
            this.chkAge.UseVisualStyleBackColor = true;
            // 
            // chkVisitID
            // 
            this.chkVisitID.AutoEllipsis = true;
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
            // chkPatientId
            // 
            resources.ApplyResources(this.chkPatientId, "chkPatientId");
            this.chkPatientId.Name = "chkPatientId";
            this.chkPatientId.UseVisualStyleBackColor = true;
            // 
            // chkSex
            // 
            resources.ApplyResources(this.chkSex, "chkSex");
            this.chkSex.Name = "chkSex";
            this.chkSex.UseVisualStyleBackColor = true;
            // 
            // chkExamID
            // 
            resources.ApplyResources(this.chkExamID, "chkExamID");
            this.chkExamID.Name = "chkExamID";
            this.chkExamID.UseVisualStyleBackColor = true;
            // 
            // chkStatus
            // 
            resources.ApplyResources(this.chkStatus, "chkStatus");
            this.chkStatus.Name = "chkStatus";
            this.chkStatus.UseVisualStyleBackColor = true;
            // 
            // chkPerformedBy
            // 
            resources.ApplyResources(this.chkPerformedBy, "chkPerformedBy");
            this.chkPerformedBy.Name = "chkPerformedBy";
            this.chkPerformedBy.UseVisualStyleBackColor = true;
            // 
            // chkCustom1
            // 
            resources.ApplyResources(this.chkCustom1, "chkCustom1");
            this.chkCustom1.Name = "chkCustom1";
            this.chkCustom1.UseVisualStyleBackColor = true;
            // 
            // chkCustom2
            // 
            resources.ApplyResources(this.chkCustom2, "chkCustom2");
            this.chkCustom2.Name = "chkCustom2";
            this.chkCustom2.UseVisualStyleBackColor = true;
            // 
            // chkReqPhysician
            // 
            resources.ApplyResources(this.chkReqPhysician, "chkReqPhysician");
            this.chkReqPhysician.Name = "chkReqPhysician";
            this.chkReqPhysician.UseVisualStyleBackColor = true;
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
            // chkPatientName
            // 
            resources.ApplyResources(this.chkPatientName, "chkPatientName");
            this.chkPatientName.Name = "chkPatientName";
            this.chkPatientName.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(92)))), ((int)(((byte)(125)))));
            this.groupBox1.Controls.Add(this.chkPatientName);
            this.groupBox1.Controls.Add(this.chkAge);
            this.groupBox1.Controls.Add(this.chkPatientId);
            this.groupBox1.Controls.Add(this.chkSex);
            this.groupBox1.Controls.Add(this.chkReqPhysician);
            this.groupBox1.Controls.Add(this.chkCustom2);
            this.groupBox1.Controls.Add(this.chkExamID);
            this.groupBox1.Controls.Add(this.chkCustom1);
            this.groupBox1.Controls.Add(this.chkStatus);
            this.groupBox1.Controls.Add(this.chkTechnician);
            this.groupBox1.Controls.Add(this.chkAppointID);
            this.groupBox1.Controls.Add(this.chkVisitID);
            this.groupBox1.Controls.Add(this.chkSickBedNo);
            this.groupBox1.Controls.Add(this.chkReqDeptName);
            this.groupBox1.Controls.Add(this.chkPerformedBy);
            this.groupBox1.Controls.Add(this.chkPatientSource);
            this.groupBox1.Controls.Add(this.chkReporter);
            this.groupBox1.FontColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.IsPaintBorder = true;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // FormUnitedSearchSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(248)))), ((int)(((byte)(251)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUnitedSearchSetting";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FormUnitedSearchSetting_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
