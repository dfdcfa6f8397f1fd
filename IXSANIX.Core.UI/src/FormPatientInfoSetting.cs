/*
 * Lets the user choose which patient-information fields are turned on, using one checkbox per
 * field. On load, captions are set through MultiLanguageSet, and the checkboxes are filled from a
 * Setting.FormPatientInfoSetting instance. On OK, the checkbox states are copied back to a new
 * settings instance and saved. Fourteen of them are then also written as "1"/"0" strings onto a
 * PcecgXml object, and any exception from that step is logged. The isNewPatientFlag passed to the
 * constructor decides whether the RegistDateTime option is shown, loaded and saved.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using IXSANIX.Core.Error;
using IXSANIX.Core.UI.Setting;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 病人信息选项设置
    /// </summary>
    public partial class FormPatientInfoSetting : Form
    {
        /// <summary>
        /// True means new-patient mode, where the RegistDateTime option is hidden and is neither
        /// loaded nor saved. The constructor always overwrites this default.
        /// </summary>
        private bool isNewPatientFlag = true;

        /// <summary>
        /// 初始化病人信息菜单
        /// </summary>
        /// <param name="isNewPatientInfo">病人信息地址（注册、预约）</param>
        public FormPatientInfoSetting(bool isNewPatientInfo)
        {
            // Must come first, because it creates chkRegistDateTime and every other control that
            // the following lines touch.
            InitializeComponent();
            isNewPatientFlag = isNewPatientInfo;
            if (isNewPatientFlag)
            {
                // The Load handler sets this visibility again, so hiding it here only matters
                // before Load runs.
                chkRegistDateTime.Visible = false;
            }
        }

        /// <summary>
        /// 保存病人信息页面信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A fresh instance is built on every click. Any property not assigned below is saved
            // with whatever value the new instance starts with.
            Setting.FormPatientInfoSetting patientInfoSetting = new Setting.FormPatientInfoSetting();
            patientInfoSetting.AppointID = chkAppointID.Checked;
            // The settings property Name is fed from the first/last-name checkbox, not from a
            // control called Name.
            patientInfoSetting.Name = chkFirstLastName.Checked;
            patientInfoSetting.Birthday = chkBirthday.Checked;
            patientInfoSetting.BodyHeight = chkBodyHeight.Checked;
            patientInfoSetting.BodyWeight = chkBodyWeight.Checked;
            patientInfoSetting.ClinDiag = chkClinDiag.Checked;
            patientInfoSetting.Device = chkDevice.Checked;
            patientInfoSetting.DiseaseHistory = chkDiseaseHistory.Checked;
            patientInfoSetting.ExamReason = chkExamReason.Checked;
            patientInfoSetting.MailingAddress = chkMailingAddress.Checked;
            patientInfoSetting.MedicineHistory = chkMedicineHistory.Checked;
            patientInfoSetting.Pacemake = chkPacemake.Checked;
            patientInfoSetting.PatientSource = chkPatientSource.Checked;
            patientInfoSetting.PerformedBy = chkPerformedBy.Checked;
            patientInfoSetting.PhoneNumber = chkPhoneNumber.Checked;
            patientInfoSetting.Pressure = chkPressure.Checked;
            patientInfoSetting.Race = chkRace.Checked;
            // In new-patient mode the hidden checkbox is ignored, so RegistDateTime keeps the
            // instance's starting value.
            if (!isNewPatientFlag)
                patientInfoSetting.RegistDateTime = chkRegistDateTime.Checked;
            patientInfoSetting.Reporter = chkReporter.Checked;
            patientInfoSetting.ReqDeptName = chkReqDeptName.Checked;
            patientInfoSetting.ReqPhysician = chkReqPhysician.Checked;
            patientInfoSetting.SickBedNo = chkSickBedNo.Checked;
            patientInfoSetting.Technician = chkTechnician.Checked;
            patientInfoSetting.VisitID = chkVisitID.Checked;
            patientInfoSetting.WardNo = chkWardNo.Checked;
            // chkCompany sits directly on the form rather than in the flow panel, but it is saved
            // like the others.
            patientInfoSetting.Company = chkCompany.Checked;
            patientInfoSetting.DOCTORADVICE = chkDOCTORADVICE.Checked;
            patientInfoSetting.PRIORITY = chkPRIORITY.Checked;
            patientInfoSetting.Rate = chkRate.Checked;
            // Save runs before the try block, so the settings are kept even if filling PcecgXml
            // throws.
            patientInfoSetting.Save();

            // Only the PcecgXml step is guarded. An exception here is logged, and the form still
            // closes below.
            try
            {
                // Fourteen of the options are mirrored here, each as the string "1" when checked
                // and "0" when not. Several are renamed on the way, for example the sick-bed
                // option becomes BedNo and pressure becomes BloodPressure.
                IXSANIX.Core.Data.PcecgXml PcecgXml = new IXSANIX.Core.Data.PcecgXml();

                if (chkSickBedNo.Checked)
                    PcecgXml.BedNo = "1";
                else
                    PcecgXml.BedNo = "0";

                if (chkBirthday.Checked)
                    PcecgXml.Birthday = "1";
                else
                    PcecgXml.Birthday = "0";

                if (chkPressure.Checked)
                    PcecgXml.BloodPressure = "1";
                else
                    PcecgXml.BloodPressure = "0";

                // The medicine-history option is stored under the name Drug.
                if (chkMedicineHistory.Checked)
                    PcecgXml.Drug = "1";
                else
                    PcecgXml.Drug = "0";

                if (chkBodyHeight.Checked)
                    PcecgXml.Height = "1";
                else
                    PcecgXml.Height = "0";

                if (chkPacemake.Checked)
                    PcecgXml.Pacemaker = "1";
                else
                    PcecgXml.Pacemaker = "0";

                // The disease-history option is stored under the name Pathography.
                if (chkDiseaseHistory.Checked)
                    PcecgXml.Pathography = "1";
                else
                    PcecgXml.Pathography = "0";

                if (chkRace.Checked)
                    PcecgXml.Race = "1";
                else
                    PcecgXml.Race = "0";

                if (chkReporter.Checked)
                    PcecgXml.Reporter = "1";
                else
                    PcecgXml.Reporter = "0";

                // The requesting-department and requesting-physician options map to RequestDept
                // and RequestDoc.
                if (chkReqDeptName.Checked)
                    PcecgXml.RequestDept = "1";
                else
                    PcecgXml.RequestDept = "0";

                if (chkReqPhysician.Checked)
                    PcecgXml.RequestDoc = "1";
                else
                    PcecgXml.RequestDoc = "0";

                // The target property is spelled Technican, so it must be referenced exactly that
                // way.
                if (chkTechnician.Checked)
                    PcecgXml.Technican = "1";
                else
                    PcecgXml.Technican = "0";

                // The visit-ID option maps to VisitNo.
                if (chkVisitID.Checked)
                    PcecgXml.VisitNo = "1";
                else
                    PcecgXml.VisitNo = "0";

                if (chkBodyWeight.Checked)
                    PcecgXml.Weight = "1";
                else
                    PcecgXml.Weight = "0";
            }
            catch (Exception ex)
            {
                // The log entry is the exception message, a newline, then the stack trace.
                ErrorProcessing.WriteErrorLog(ex.Message + "\n" + ex.StackTrace);
            }

            // Reached on both the success path and the logged-failure path. No DialogResult is set
            // before closing.
            this.Close();
        }

        /// <summary>
        /// 读入配置好的病人信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPatientInfoSetting_Load(object sender, EventArgs e)
        {
            // Captions are set first. Because Load runs after InitializeComponent, these texts
            // replace the ones applied from resources.
            ReloadControlStringForLanguage();
            // Each checkbox below is filled from the matching property of this new instance,
            // mirroring the assignments in btnOK_Click.
            Setting.FormPatientInfoSetting patientInfoSetting = new Setting.FormPatientInfoSetting();
            chkAppointID.Checked = patientInfoSetting.AppointID;
            chkFirstLastName.Checked = patientInfoSetting.Name;
            chkBirthday.Checked = patientInfoSetting.Birthday;
            chkBodyHeight.Checked = patientInfoSetting.BodyHeight;
            chkBodyWeight.Checked = patientInfoSetting.BodyWeight;
            chkClinDiag.Checked = patientInfoSetting.ClinDiag;
            chkDevice.Checked = patientInfoSetting.Device;
            chkDiseaseHistory.Checked = patientInfoSetting.DiseaseHistory;
            chkExamReason.Checked = patientInfoSetting.ExamReason;
            chkMailingAddress.Checked = patientInfoSetting.MailingAddress;
            chkMedicineHistory.Checked = patientInfoSetting.MedicineHistory;
            chkPacemake.Checked = patientInfoSetting.Pacemake;
            chkPatientSource.Checked = patientInfoSetting.PatientSource;
            chkPerformedBy.Checked = patientInfoSetting.PerformedBy;
            chkPhoneNumber.Checked = patientInfoSetting.PhoneNumber;
            chkPressure.Checked = patientInfoSetting.Pressure;
            chkRace.Checked = patientInfoSetting.Race;
            // Visibility is set again here so it matches isNewPatientFlag in both directions.
            if (this.isNewPatientFlag)
            {
                chkRegistDateTime.Visible = false;
            }
            else
            {
                chkRegistDateTime.Visible = true;
                // Only read in existing-patient mode, matching the condition under which
                // btnOK_Click writes it.
                chkRegistDateTime.Checked = patientInfoSetting.RegistDateTime;
            }
            chkReporter.Checked = patientInfoSetting.Reporter;
            chkReqDeptName.Checked = patientInfoSetting.ReqDeptName;
            chkReqPhysician.Checked = patientInfoSetting.ReqPhysician;
            chkSickBedNo.Checked = patientInfoSetting.SickBedNo;
            chkTechnician.Checked = patientInfoSetting.Technician;
            chkVisitID.Checked = patientInfoSetting.VisitID;
            chkWardNo.Checked = patientInfoSetting.WardNo;
            // Company, DOCTORADVICE, PRIORITY and Rate are loaded here but are not among the flags
            // mirrored to PcecgXml on save.
            chkCompany.Checked = patientInfoSetting.Company;
            chkDOCTORADVICE.Checked = patientInfoSetting.DOCTORADVICE;
            chkPRIORITY.Checked = patientInfoSetting.PRIORITY;
            chkRate.Checked = patientInfoSetting.Rate;
        }

        /// <summary>
        /// Closes without writing anything, so checkbox changes made since Load are discarded.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 按照语言选择初始化控件字符串
        /// 如果语言文件里面没有对应的语言选项，则采用默认语言（代码里的语言）
        /// </summary>
        private void ReloadControlStringForLanguage()
        {
            // Each call passes a lookup key and a default caption. The key often differs from the
            // control name, for example Req_ID for chkAppointID.
            this.Text = MultiLanguageSet.GetString("PatientInfoSetting", "病人信息显示设置");
            this.btnCancel.Text = MultiLanguageSet.GetString("Btn_Cancel", "取消");
            this.btnOK.Text = MultiLanguageSet.GetString("Btn_Ok", "确定");
            this.chkAppointID.Text = MultiLanguageSet.GetString("Req_ID", "申请号");
            this.chkBirthday.Text = MultiLanguageSet.GetString("BirthDate", "出生日期");
            this.chkBodyHeight.Text = MultiLanguageSet.GetString("BodyHeight", "身高");
            this.chkBodyWeight.Text = MultiLanguageSet.GetString("BodyWeight", "体重");
            this.chkClinDiag.Text = MultiLanguageSet.GetString("ClinicalDiag", "临床诊断");
            // chkCompany uses the key JobPlace.
            this.chkCompany.Text = MultiLanguageSet.GetString("JobPlace", "工作单位");
            this.chkDevice.Text = MultiLanguageSet.GetString("Exam_Device_Name", "检查设备");
            this.chkDiseaseHistory.Text = MultiLanguageSet.GetString("DiseaseHistory", "病史");
            this.chkDOCTORADVICE.Text = MultiLanguageSet.GetString("DoctorAdvice", "医嘱");
            this.chkExamReason.Text = MultiLanguageSet.GetString("ExamReason", "检查目的");
            // The escaped backslash produces one literal backslash between the two characters of
            // the default caption.
            this.chkFirstLastName.Text = MultiLanguageSet.GetString("FirstLastName", "姓\\名");
            this.chkMailingAddress.Text = MultiLanguageSet.GetString("MailingAddress", "联系地址");
            this.chkMedicineHistory.Text = MultiLanguageSet.GetString("MedicineHistory", "用药");
            this.chkPacemake.Text = MultiLanguageSet.GetString("Pacemake", "起搏器");
            this.chkPatientSource.Text = MultiLanguageSet.GetString("PatientSource", "病人来源");
            this.chkPerformedBy.Text = MultiLanguageSet.GetString("Exam_Dept_Name", "检查科室");
            this.chkPhoneNumber.Text = MultiLanguageSet.GetString("PhoneNumber", "联系电话");
            this.chkPressure.Text = MultiLanguageSet.GetString("Pressure", "血压");
            this.chkPRIORITY.Text = MultiLanguageSet.GetString("Priority", "优先级");
            this.chkRace.Text = MultiLanguageSet.GetString("Race", "种族");
            // chkRate takes its caption from the key Fee.
            this.chkRate.Text = MultiLanguageSet.GetString("Fee", "费用");
            // chkRegistDateTime uses the key OrderTime. In new-patient mode this caption is set
            // but the checkbox stays hidden.
            this.chkRegistDateTime.Text = MultiLanguageSet.GetString("OrderTime", "预约时间");
            // chkReporter uses the key DiagPhsician, spelled exactly as written.
            this.chkReporter.Text = MultiLanguageSet.GetString("DiagPhsician", "诊断医生");
            this.chkReqDeptName.Text = MultiLanguageSet.GetString("Req_Dept_Name", "申请科室");
            this.chkReqPhysician.Text = MultiLanguageSet.GetString("RequestDoctor", "申请医生");
            this.chkSickBedNo.Text = MultiLanguageSet.GetString("Sickbed_No", "病床号");
            // chkTechnician uses the key Technician, although the PcecgXml property it feeds is
            // spelled Technican.
            this.chkTechnician.Text = MultiLanguageSet.GetString("Technician", "检查医生");
            this.chkVisitID.Text = MultiLanguageSet.GetString("Visit_ID", "门诊/住院/体检号");
            this.chkWardNo.Text = MultiLanguageSet.GetString("Ward_No", "病区");
            // The group box caption is set last, and its default text asks the user to tick the
            // fields to be entered on the new-patient and appointment screens.
            this.groupBox1.Text = MultiLanguageSet.GetString("PatientDisplay", "请勾选在新病人和预约界面需要输入的病人信息项");
        }
    }
}
