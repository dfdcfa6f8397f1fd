/*
 * Shows a patient's exam record in this form, writes edits back to the exam master table, checks
 * whether a typed patient ID is already registered, and guards closing against unsaved changes. A
 * record comes in through LoadPatientInfo, which fills the controls and then enables or locks
 * fields according to the ShowNewPatienInfo mode. ModifyPatientInfo sends a filled
 * PatientInformation to AcRgExam in one positional call and reports success from the returned exam
 * id. IsPatientIDExist reads the typed patient ID, copies the stored identity into the controls
 * and either locks them for checking or registers a new record and opens the sample viewer. On
 * closing, controlInitialState is the snapshot CheckModified compares against; SaveInitialState
 * refreshes it after each close that is not cancelled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using IXSANIX.Core.Data;
using IXSANIX.Core.Controls;
using IXSANIX.Core.AccessData;
using IXSANIX.Core.Error;
using System.Text;
using MultiLanguageLibrary;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// 修改病人信息或合并病人记录时显示的病人信息窗体
    /// </summary>
    public partial class FormNewPatientMergeOrModify : Form
    {
        #region 加载病人信息
        /// <summary>
        /// Copies each field of patientInfo into its control, then sets which panels are editable.
        /// Most text boxes are cleared when the value is null or empty, but several controls keep
        /// their previous value in that case: the sex, age unit, patient source, race and device
        /// combos, the exam message and the two custom boxes. Calling this on a form that already
        /// shows another record can therefore leave stale values in those controls.
        /// </summary>
        private void LoadPatientInfo(PatientInformation patientInfo)
        {
            txtPatientID.Text = patientInfo.PatientID;
            //修改病人姓名的分栏显示,首先读取病人姓名是否需要分栏显示
            IXSANIX.Core.UI.Setting.FormPatientInfoSetting patientInfoSetting = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
            // A new settings object is read on every call. When its Name flag is true, the name is
            // split over two boxes and the last-name panel is shown; otherwise the whole name goes
            // into txtName.
            if (patientInfoSetting.Name)//是分栏显示名和姓
            {
                tableLayoutPanel_LastName.Visible = true;
                //新风格-处理名与姓的显示
                if (!string.IsNullOrEmpty(patientInfo.PatientName))
                {
                    string firstName = string.Empty;
                    string lastName = string.Empty;
                    // Stored names use '^' between parts, last name first. "Smith^John" gives
                    // lastName "Smith" and firstName "John". "Smith" alone gives lastName "Smith"
                    // and an empty first-name box. A third or later part is dropped.
                    string[] _patientName = patientInfo.PatientName.Split('^');
                    if (_patientName != null)
                    {
                        if (_patientName.Length > 1)
                        {
                            firstName = _patientName[1].ToString();
                            lastName = _patientName[0].ToString();
                        }
                        else
                        {
                            lastName = _patientName[0].ToString();
                        }
                        txtName.Text = firstName;
                        textBoxRegex_LastName.Text = lastName;
                    }
                }
                else
                {
                    txtName.Text = "";
                    textBoxRegex_LastName.Text = "";
                }
            }
            else//不分栏显示名和姓
            {
                tableLayoutPanel_LastName.Visible = false;
                if(!string.IsNullOrEmpty(patientInfo.PatientName))
                {
                    // Every '^' becomes a space, so "Smith^John" shows as "Smith John".
                    txtName.Text = patientInfo.PatientName.Replace('^', ' ');
                }
                else
                {
                    txtName.Text = "";
                }
            }
            // SelectedValue is set only for a non-empty value, so an empty sex leaves whatever
            // item was selected before.
            if (!string.IsNullOrEmpty(patientInfo.PatientSex))
            {
                cbosex.SelectedValue = patientInfo.PatientSex;
            }
            if (!string.IsNullOrEmpty(patientInfo.ConsultationPurpose))
            {
                //新界面获取检查提示消息
                txtcheckmsg.Text = patientInfo.ConsultationPurpose;
            }
            //出生日期为空时用age
            if (patientInfo.BirthDate != null)
            {
                // A birth date wins over age: txtAge is only written when BirthDate is null. With
                // a birth date present, the age box keeps its earlier text.
                dtpBirth.Value = (DateTime)patientInfo.BirthDate;
            }
            else
            {
                if (patientInfo.Age != null)
                {
                    txtAge.Text = patientInfo.Age.ToString();
                }
                else
                {
                    txtAge.Text = null;
                }

            }
            // The age unit is applied whether or not a birth date was present.
            if (!string.IsNullOrEmpty(patientInfo.AgeUnit))
            {
                cboAge.SelectedValue = patientInfo.AgeUnit;
            }
            if (!string.IsNullOrEmpty(patientInfo.RequestDeptName))
            {
                comboBox_requestDept.Text = patientInfo.RequestDeptName;
            }
            else
            {
                comboBox_requestDept.Text = null;
            }
            if (!string.IsNullOrEmpty(patientInfo.PatientSource))
            {
                comboBox_patientComeFrom.SelectedValue = patientInfo.PatientSource;
            }
            if (!string.IsNullOrEmpty(patientInfo.VisitID))
            {
                txtOutpatientID.Text = patientInfo.VisitID;
            }
            else
            {
                txtOutpatientID.Text = null;
            }
            if (!string.IsNullOrEmpty(patientInfo.SickbedNo))
            {
                txtBedNO.Text = patientInfo.SickbedNo;
            }
            else
            {
                txtBedNO.Text = null;
            }
            if (!string.IsNullOrEmpty(patientInfo.ClinDiag))
            {
                cboClinicalDiagnose.Text = patientInfo.ClinDiag;
            }
            else
            {
                cboClinicalDiagnose.Text = null;
            }

            // Only the exact string "1" checks the pacemaker box; null, empty or any other text
            // unchecks it.
            if (patientInfo.Pacemake == "1")
            {
                chkPacemaker.Checked = true;
            }
            else
            {
                chkPacemaker.Checked = false;
            }
            // In modify-by-patient-ID mode, every direct child of leftcontrol is disabled first.
            // The assignments after the loop run last, so the options group and the name, sex,
            // birthday, race, phone and address panels end up enabled whatever the loop set. The
            // pacemaker box stays disabled.
            if (Common.ShowPatientInfoType.ModifyPatientInfoByPatientID == ShowNewPatienInfo)
            {
                foreach (Control control in leftcontrol.Controls)
                {
                    control.Enabled = false;
                }
                ixsanixGroupBox1.Enabled = true;//选项设置
                chkPacemaker.Enabled = false;
                tbLpnlName.Enabled = true;
                tbLpnlSex.Enabled = true;
                tbLpnlBirthday.Enabled = true;
                tbLpnlRace.Enabled = true;
                tbLpnlPhoneNumber.Enabled = true;
                tbLpnlMailingAddress.Enabled = true;

            }
            else if (Common.ShowPatientInfoType.ModifyPatientInfoByExamID == ShowNewPatienInfo)
            {
                // In modify-by-exam-ID mode, only the exam department panel is locked.
                tbLpnlExamDept.Enabled = false;
            }
            // This check is separate from the if/else above, so it also runs in both modify modes.
            // Merge mode locks the identity panels, including age, and leaves only the patient ID
            // editable. Every other mode, including both modify modes, locks the patient ID box.
            if (Common.ShowPatientInfoType.MergePatienInfo == ShowNewPatienInfo)
            {
                tbLpnlName.Enabled = false;
                tbLpnlSex.Enabled = false;
                tbLpnlBirthday.Enabled = false;
                tbLpnlAge.Enabled = false;
                tbLpnlRace.Enabled = false;
                tbLpnlPhoneNumber.Enabled = false;
                tbLpnlMailingAddress.Enabled = false;
                txtPatientID.Enabled = true;
            }
            else
            {
                txtPatientID.Enabled = false;
            }
            // The shown pressure depends on the text of label_pressureUnit. "mmHg" and any
            // unrecognised unit show the stored value unchanged. "kPa" divides it by 1000, so a
            // stored 16000 shows as "16". The diastolic block below uses the same rule.
            if (patientInfo.SystolicPressure != null)
            {
                if (label_pressureUnit.Text.Trim() == "mmHg")
                {
                    txtSystolic.Text = patientInfo.SystolicPressure.ToString();
                }
                else if (label_pressureUnit.Text.Trim() == "kPa")
                {
                    double pressureDisplay = (Convert.ToDouble(patientInfo.SystolicPressure) / 1000);
                    txtSystolic.Text = pressureDisplay.ToString();
                }
                else
                {
                    txtSystolic.Text = patientInfo.SystolicPressure.ToString();
                }
            }
            else
            {
                txtSystolic.Text = null;
            }
            if (patientInfo.DiastolicPressure != null)
            {
                if (label_pressureUnit.Text.Trim() == "mmHg")
                {
                    txtDiastolic.Text = patientInfo.DiastolicPressure.ToString();
                }
                else if (label_pressureUnit.Text.Trim() == "kPa")
                {
                    double pressureDisplay = (Convert.ToDouble(patientInfo.DiastolicPressure) / 1000);
                    txtDiastolic.Text = pressureDisplay.ToString();
                }
                else
                {
                    txtDiastolic.Text = patientInfo.DiastolicPressure.ToString();
                }
            }
            else
            {
                txtDiastolic.Text = null;
            }
            if (patientInfo.BodyHeight != null)
            {
                txtHeight.Text = patientInfo.BodyHeight.ToString();
            }
            else
            {
                txtHeight.Text = null;
            }
            
            if (!string.IsNullOrEmpty(patientInfo.Race))
            {
                comboBox_race.SelectedValue = patientInfo.Race;
            }
            if (!string.IsNullOrEmpty(patientInfo.WardNo))
            {
                comboBox_wardNO.Text = patientInfo.WardNo;
            }
            else
            {
                comboBox_wardNO.Text = null;
            }
            if (!string.IsNullOrEmpty(patientInfo.ExamReason))
            {
                comboBox_examPurpose.Text = patientInfo.ExamReason;
            }
            else
            {
                comboBox_examPurpose.Text = null;
            }
            AcUserManagement userManage = AcUserManagement.GetInstance();
            if (!string.IsNullOrEmpty(patientInfo.RequestPhysician))
            {
                // The request physician is passed through CommonFunc.ChangeOtherName before it is
                // shown, so the text may differ from the stored value.
                comboBox_requestDoctor.Text = IXSANIX.Core.CommonSettings.CommonFunc.ChangeOtherName(patientInfo.RequestPhysician);
            }
            else
            {
                comboBox_requestDoctor.Text = null;
            }
            if (!string.IsNullOrEmpty(patientInfo.DiseaseHistory))
            {
                cboHistory.Text = patientInfo.DiseaseHistory;
            }
            else
            {
                cboHistory.Text = null;
            }
            // These three are assigned directly; a null value simply empties the box.
            comboBox_drug.Text = patientInfo.DrugUsage;
            txtTelephone.Text = patientInfo.PhoneNumber;
            txtAddress.Text = patientInfo.MailingAddress;
            // The custom fields are written only when non-empty, so an empty value leaves earlier
            // text in place.
            if (!string.IsNullOrEmpty(patientInfo.Custom1))
            {
                txtCustom1.Text = patientInfo.Custom1;
            }
            if (!string.IsNullOrEmpty(patientInfo.Custom2))
            {
                txtCustom2.Text = patientInfo.Custom2;
            }
            // A non-empty PerformedDept is selected by value. An empty string selects the first
            // department if the list has any. A null value is not equal to string.Empty, so it
            // goes to SelectedValue. Any exception is swallowed, leaving the combo as it was.
            try
            {
                if (patientInfo.PerformedDept != string.Empty)
                {
                    comboBox_examDept.SelectedValue = patientInfo.PerformedDept;
                }
                else
                {
                    if (comboBox_examDept.Items.Count > 0)
                    {
                        comboBox_examDept.SelectedIndex = 0;
                    }
                }
            }
            catch
            { }
            // A stored technician is selected by value. In modify mode an empty value is still
            // assigned, which clears the selection. Otherwise the default text comes from
            // custom.Technician and is blanked again if the combo is disabled. Errors are ignored.
            // The diagnostician block below follows the same steps with custom.DiagPhysician.
            try
            {
                if (!string.IsNullOrEmpty(patientInfo.Technician))
                {
                    cboTechnician.SelectedValue = patientInfo.Technician;
                }
                else if (isModify)
                {
                    cboTechnician.SelectedValue = patientInfo.Technician;
                }
                else
                {
                    cboTechnician.Text = this.custom.Technician;
                    if (!this.cboTechnician.Enabled)
                    {
                        this.cboTechnician.Text = string.Empty;
                    }
                }
            }
            catch
            {

            }
            try
            {
                if (!string.IsNullOrEmpty(patientInfo.Diagnostician))
                {
                    cboDiagPhysician.SelectedValue = patientInfo.Diagnostician;
                }
                else if (isModify)
                {
                    cboDiagPhysician.SelectedValue = patientInfo.Diagnostician;
                }
                else
                {
                    cboDiagPhysician.Text = this.custom.DiagPhysician;
                    if (!this.cboDiagPhysician.Enabled)
                    {
                        this.cboDiagPhysician.Text = string.Empty;
                    }
                }
            }
            catch
            {

            }
            // Severity and priority values are assigned as they are; a value that fails to bind is
            // ignored so loading can continue.
            try
            {
                comboBox_severity.SelectedValue = patientInfo.SeverityCode;
            }
            catch
            { }
            try
            {
                cbo_PRIORITY.SelectedValue = patientInfo.Priority;
            }
            catch
            { }
            //显示费用和单位
            textBoxRateFee.Text = patientInfo.FEE.ToString();

            // Only EUR, RMB, USD and HKD get a localized currency label. Any other code, or null,
            // leaves the label text unchanged.
            if (patientInfo.CURRENCY_UNIT == "EUR")
            {
                lblRateFeeUnit.Text = MultiLanguageSet.GetString("eur_eur", "欧元");
            }
            else if (patientInfo.CURRENCY_UNIT == "RMB")
            {
                lblRateFeeUnit.Text = MultiLanguageSet.GetString("rmb_rmb", "元");
            }
            else if (patientInfo.CURRENCY_UNIT == "USD")
            {
                lblRateFeeUnit.Text = MultiLanguageSet.GetString("usb_usb", "美元");
            }
            else if (patientInfo.CURRENCY_UNIT == "HKD")
            {
                lblRateFeeUnit.Text = MultiLanguageSet.GetString("hkd_hkd", "港元");
            }
            if (patientInfo.BodyWeight != null)
            {
                txtWeight.Text = patientInfo.BodyWeight.ToString();
            }
            else
            {
                txtWeight.Text = null;
            }
            textBoxRequestID.Text = patientInfo.AppointID;
            //补充医嘱

            textBox_DOCTORADVICE.Text = patientInfo.DoctorAdvice;

            if (!string.IsNullOrEmpty(patientInfo.DeviceID))
            {
                comboBox_machine.SelectedValue = patientInfo.DeviceID;
            }
            // An ExamClass of "3" limits the check message to 60 characters; any other class
            // allows 200. In WinForms, MaxLength only limits what the user types, so a longer
            // message loaded earlier is not cut.
            if (patientInfo.ExamClass == "3")//分类是运动分类，则将提示消息的长度改为60
            {
                txtcheckmsg.MaxLength = 60;
            }
            else
            {
                txtcheckmsg.MaxLength = 200;
            }
        }
        #endregion
        #region 修改病人信息
        private bool ModifyPatientInfo(PatientInformation patientInfo)
        {
            // All fields are passed by position, so the order must match the parameters of
            // UpdateExamMasterRow exactly; a swapped pair would store values in the wrong columns.
            // Height, weight and both pressures go through Common.ToInt. The current user from
            // IXSANIXDataCenter is passed between Pacemake and Priority.
            string examid = AcRgExam.GetAcRgExam().UpdateExamMasterRow(patientInfo.ExamID, patientInfo.AppointID, patientInfo.PerformedDept, patientInfo.ExamClass,
                       patientInfo.ExamItem, patientInfo.PatientID, patientInfo.PatientName, patientInfo.PatientSex, patientInfo.BirthDate, patientInfo.Race, patientInfo.Unit,
                       patientInfo.MailingAddress, patientInfo.ZipCode, patientInfo.PhoneNumber, patientInfo.Age, patientInfo.AgeUnit, Common.ToInt(patientInfo.BodyHeight),
                       patientInfo.BodyHeightUnit, Common.ToInt(patientInfo.BodyWeight), patientInfo.BodyWeightUnit, Common.ToInt(patientInfo.SystolicPressure), Common.ToInt(patientInfo.DiastolicPressure),
                       patientInfo.PressureUnit, patientInfo.ExamReason, patientInfo.ClinSYMP, patientInfo.PhysSign, patientInfo.RelevantLabTest,
                       patientInfo.RelevantDiag, patientInfo.PatientSource, patientInfo.VisitID, patientInfo.WardNo, patientInfo.SickbedNo, patientInfo.FEE,
                       patientInfo.CURRENCY_UNIT, patientInfo.RequestDateTime, patientInfo.RequestDeptName,
                       patientInfo.RequestPhysician, patientInfo.ReqMEMO, patientInfo.DeviceID, patientInfo.ClinDiag, patientInfo.ResultStatus,
                       patientInfo.Custom1, patientInfo.Custom2, patientInfo.DrugUsage, patientInfo.PatientStatement, patientInfo.DiseaseHistory,
                       patientInfo.RegistUserID, patientInfo.OrderDatetime, patientInfo.Pacemake, IXSANIXDataCenter.Default.User, patientInfo.Priority, patientInfo.ReasonStatements, patientInfo.SeverityCode,
                       patientInfo.Diagnostician, patientInfo.Technician, patientInfo.DoctorAdvice, patientInfo.PrintStatus);
            //检查是否已经保存到数据库
            if (!string.IsNullOrEmpty(examid))
            {
                // A non-empty returned exam id is the only success signal; any empty or null id
                // returns false.
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #region 检查病人是否存在
        /// <summary>
        /// Returns false in merge mode without querying, and also when no row matches
        /// txtPatientID.Text. When a row exists, the stored identity is copied into the controls
        /// and the user is asked whether to check it. The method then returns true whether the
        /// answer is Yes or No.
        /// </summary>
        private bool IsPatientIDExist()
        {
            if (Common.ShowPatientInfoType.MergePatienInfo == ShowNewPatienInfo)
            {
                return false;
            }
            DataTable patientIDDt = AcRgExam.GetAcRgExam().GetPatientInfoByPatientID(txtPatientID.Text);
            if (patientIDDt.Rows.Count > 0)
            {
                IXSANIX.Core.UI.Setting.FormPatientInfoSetting patientInfoSetting = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
                string firstName = string.Empty;//名
                string lastName = string.Empty;//姓
                // Only the first matching row is used, for the name, sex, birth date and race.
                string name = patientIDDt.Rows[0]["patient_name"].ToString();
                if (!string.IsNullOrEmpty(name))
                {
                    string[] _patientName = name.Split('^');
                    // This first split handles only one or two parts. In split mode the block
                    // below re-splits the name and overwrites both values, so a name with three or
                    // more parts still shows its first two parts there.
                    if (_patientName != null && _patientName.Length == 1)
                    {
                        lastName = _patientName[0].ToString();
                    }
                    else if (_patientName != null && _patientName.Length == 2)
                    {
                        firstName = _patientName[1].ToString();
                        lastName = _patientName[0].ToString();
                    }
                    //读取病人姓名是否需要分栏显示
                    if (patientInfoSetting.Name)//是分栏显示名和姓
                    {
                        tableLayoutPanel_LastName.Visible = true;
                        if (!string.IsNullOrEmpty(name))
                        {
                            string[] patientName = name.Split('^');
                            if (patientName.Length > 1)//表示既有名， 又有姓
                            {
                                firstName = patientName[1].ToString();
                                lastName = patientName[0].ToString();
                            }
                            else//表示只有姓
                            {
                                lastName = patientName[0].ToString();
                            }
                            txtName.Text = firstName;
                            textBoxRegex_LastName.Text = lastName;
                        }
                    }
                    else//不分栏显示名和姓
                    {
                        tableLayoutPanel_LastName.Visible = false;
                        // This branch shows '^' as a space, so "Smith^John" shows as "Smith John",
                        // as when loading a record.
                        txtName.Text = name.Replace("^", " ");
                    }
                }
                //性别
                string sex = patientIDDt.Rows[0]["sex"].ToString();
                // An empty sex column leaves the current selection.
                if (!string.IsNullOrEmpty(sex))
                {
                    this.cbosex.SelectedValue = sex;
                }
                //出生日期
                try
                {
                    // The birth date is taken from the column text. When it is empty, age and age
                    // unit come from the first exam master row for the same patient ID instead. If
                    // that table has no rows, or the date text cannot be parsed, the exception is
                    // logged and loading continues with race.
                    if (patientIDDt.Rows[0]["date_of_birth"].ToString() != "")
                    {
                        dtpBirth.Value = Convert.ToDateTime(patientIDDt.Rows[0]["date_of_birth"].ToString());
                    }
                    else
                    {
                        DataTable getAge = AcUcExam.GetUcExamInstance().GetExamMasterTableByPatientID(txtPatientID.Text);
                        if (getAge.Rows[0]["age"].ToString() != "")
                        {
                            txtAge.Text = getAge.Rows[0]["age"].ToString();
                            if (!string.IsNullOrEmpty(getAge.Rows[0]["age_unit"].ToString()))
                            {
                                cboAge.SelectedValue = getAge.Rows[0]["age_unit"].ToString();
                            }
                        }
                    }
                }
                catch (Exception error)
                {
                    // Logging here keeps a bad date or a missing exam row from stopping the check.
                    // In that case the birth date and age controls keep their previous values.
                    ErrorProcessing.WriteErrorLog(error.Message + "\n" + error.StackTrace);
                }
                //种族
                this.comboBox_race.SelectedValue = patientIDDt.Rows[0]["race"].ToString();
                // Race is assigned from the row even when the text is empty. Yes keeps this form
                // open and locks the identity fields so the user can compare them against the
                // stored record.
                if (MessageBox.Show(MultiLanguageSet.GetString("PatientExist", "当前病人已经存在，是否核对病人信息？"), this.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    tbLpnlName.Enabled = false;
                    tbLpnlSex.Enabled = false;
                    tbLpnlRace.Enabled = false;
                    txtName.Enabled = false;
                    textBoxRegex_LastName.Enabled = false;
                    dtpBirth.Enabled = false;
                    //病人没有生日只有年龄时，年龄可修改
                    if (dtpBirth.Visible)
                    {
                        // When the birth date picker is visible, the age controls are locked and
                        // the picker is enabled again after the lock above, so the birth date
                        // remains editable.
                        this.txtAge.Enabled = false;
                        this.cboAge.Enabled = false;
                        this.tbLpnlAge.Enabled = false;
                        dtpBirth.Enabled = true;
                    }
                    else
                    {
                        this.txtAge.Enabled = true;
                        this.cboAge.Enabled = true;
                        this.tbLpnlAge.Enabled = true;
                    }
                }
                else
                {
                    // The No path first requires 200 * 1024 * 1024 = 209,715,200 bytes of free
                    // space. If there is not enough, it returns true with no record created and
                    // this form still open.
                    if (!Common.CheckIsFreeSpaceEnough(200 * 1024 * 1024, true))
                    {
                        return true;
                    }
                    // The form values are built into a new record and stored, and the form is
                    // hidden before Common.AddNewRecord runs. The record it returns replaces the
                    // stored one. Setting checkModified to false makes the FormClosing handler
                    // skip the unsaved-changes prompt when this form closes below.
                    PatientInformation newPatient = EvaluateFromViewer();
                    this.patientInfomation = newPatient;
                    this.Visible = false;
                    newPatient = Common.AddNewRecord(newPatient);
                    this.patientInfomation = newPatient;
                    this.checkModified = false;
                    try
                    {
                        // Any shared sample viewer is closed and cleared before a new modal one
                        // opens with the new record. ShowDialog blocks until the viewer closes.
                        // The finally block closes this form even if the viewer throws.
                        if (Common.samleViewer != null)
                        {
                            Common.samleViewer.Close();
                            Common.samleViewer = null;
                        }
                        FormSampleViewer sampleViewer = new FormSampleViewer(newPatient, true);
                        Common.isSampleViewer = true;
                        sampleViewer.ShowDialog();
                    }
                    catch (Exception error)
                    {
                        ErrorProcessing.WriteErrorLog(error.Message + error.StackTrace);
                    }
                    finally
                    {
                        this.Close();//此窗口不在需要
                    }
                }
                // True here means the ID already existed, whichever answer the user gave.
                return true;
            }
            return false;
        }
        #endregion
        #region 鼠标事件
        /// <summary>
        /// Closing goes through FormNewPatient_FormClosing, so unsaved changes can still cancel it.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #region 窗体事件
        /// <summary>
        /// Clears the shared form flag and page reference in Common. When Common.IsOk is set, it
        /// raises refresh events on five search and statistics views. Errors are logged so the
        /// remaining cleanup still runs. DialogResult is then set to Cancel and a collection is
        /// forced.
        /// </summary>
        private void FormNewPatient_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                Common.IsNewPatientForm = false;
                Common.FormNewPatientPage = null;
                if (Common.IsOk)//当处方登记允许多次登记时，此句主要保证，在处方登记界面能看见登记的记录
                {
                    UcSearchRetrieve.InvokingEvent();
                    UcSearchRegister.InvokingEvent();
                    UcStatisticReqDoctor.InvokingEvent();
                    UcStatisticReqDept.InvokingEvent();
                    UcStatisticAllRateTotal.InvokingEvent();
                }
            }
            catch (Exception error)
            {
                ErrorProcessing.WriteErrorLog(error.Message + Environment.NewLine + error.StackTrace);
            }
            this.DialogResult = DialogResult.Cancel;
            GC.Collect();
        }
        /// <summary>
        /// In demo mode no prompt appears. Otherwise, when checkModified is false the close goes
        /// ahead without a prompt and sets it to true for later closes. When it is true,
        /// CheckModified compares the controls with the snapshot, and answering No cancels the
        /// close. Any close that is not cancelled saves a new snapshot.
        /// </summary>
        private void FormNewPatient_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Common.IsPcecgDemo)
            {
                if (checkModified)
                {
                    if (CheckModified())
                    {
                        if (MessageBox.Show(MultiLanguageSet.GetString("ModifiedAttention", "对话框内容已经改变，是否关闭对话框？"), this.Text, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.No)
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                else//第一次点击关闭按钮，不弹出修改提示消息
                {
                    checkModified = true;
                }
            }
            SaveInitialState();
        }
        /// <summary>
        /// Records the current control values in controlInitialState, which CheckModified later
        /// compares against. Combo boxes store their SelectedValue as a string, or an empty string
        /// when nothing is selected, so an empty selection and an empty value look the same.
        /// </summary>
        private void SaveInitialState()
        {
            controlInitialState.patientID = txtPatientID.Text;
            //处理病人姓名
            IXSANIX.Core.UI.Setting.FormPatientInfoSetting patientInfo = new IXSANIX.Core.UI.Setting.FormPatientInfoSetting();
            // In split mode the stored name is the trimmed last name joined to the trimmed first
            // name with no separator. "Smith" and "John" give "SmithJohn", so only the joined text
            // is compared.
            if (patientInfo.Name)
            {
                tableLayoutPanel_LastName.Visible = true;
                //处理病人姓名
                controlInitialState.name = textBoxRegex_LastName.Text.Trim() + txtName.Text.Trim();
            }
            else
            {
                tableLayoutPanel_LastName.Visible = false;
                controlInitialState.name = txtName.Text;
            }
            controlInitialState.sex = cbosex.Text;
            controlInitialState.birthday = dtpBirth.Value;
            controlInitialState.age = txtAge.Text;
            if (cboAge.SelectedValue != null)
            {
                controlInitialState.ageUnit = cboAge.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.ageUnit = string.Empty;
            }
            controlInitialState.requestDept = comboBox_requestDept.Text;
            if (comboBox_examDept.SelectedValue != null)
            {
                controlInitialState.examDept = comboBox_examDept.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.examDept = string.Empty;
            }
            if (comboBox_patientComeFrom.SelectedValue != null)
            {
                controlInitialState.patientSource = comboBox_patientComeFrom.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.patientSource = string.Empty;
            }
            controlInitialState.visitID = txtOutpatientID.Text;
            controlInitialState.bedNO = txtBedNO.Text;
            controlInitialState.ClinDiag = cboClinicalDiagnose.Text;
            // Both pressures are kept in one joined string: "120" and "80" give "12080". A change
            // that keeps the same joined text, such as "12" and "080", is not seen as a change.
            controlInitialState.systolic = txtSystolic.Text + txtDiastolic.Text;
            if (comboBox_pressure.SelectedValue != null)
            {
                controlInitialState.pressureUnit = comboBox_pressure.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.pressureUnit = string.Empty;
            }
            controlInitialState.height = txtHeight.Text;
            if (comboBox_height.SelectedValue != null)
            {
                controlInitialState.heightUnit = comboBox_height.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.heightUnit = string.Empty;
            }
            controlInitialState.weight = txtWeight.Text;
            if (comboBox_weight.SelectedValue != null)
            {
                controlInitialState.weightUnit = comboBox_weight.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.weightUnit = string.Empty;
            }
            if (comboBox_race.SelectedValue != null)
            {
                controlInitialState.race = comboBox_race.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.race = string.Empty;
            }
            controlInitialState.wardNO = comboBox_wardNO.Text;
            controlInitialState.examPurpose = comboBox_examPurpose.Text;
            controlInitialState.requestDoctor = comboBox_requestDoctor.Text;
            controlInitialState.history = cboHistory.Text;
            controlInitialState.drug = comboBox_drug.Text;
            controlInitialState.telephone = txtTelephone.Text;
            controlInitialState.address = txtAddress.Text;
            controlInitialState.custom_1 = txtCustom1.Text;
            controlInitialState.custom_2 = txtCustom2.Text;
            controlInitialState.Technician = cboTechnician.Text;
            controlInitialState.DiagPhysician = cboDiagPhysician.Text;
            controlInitialState.DoctorAdvice = textBox_DOCTORADVICE.Text;
            if (cbo_PRIORITY.SelectedValue != null)
            {
                controlInitialState.Priority = cbo_PRIORITY.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.Priority = string.Empty;
            }
            controlInitialState.rate = textBoxRateFee.Text;
            controlInitialState.requestID = textBoxRequestID.Text;

            // The selected device is also written to custom.RegisterECGMachine, the same settings
            // object that supplies the default technician and diagnostician when a record loads.
            // With no selection, that setting keeps its previous value.
            if (comboBox_machine.SelectedValue != null)
            {
                controlInitialState.device = comboBox_machine.SelectedValue.ToString();
                this.custom.RegisterECGMachine = comboBox_machine.SelectedValue.ToString();
            }
            else
            {
                controlInitialState.device = string.Empty;
            }
        }
        #endregion
    }
}
